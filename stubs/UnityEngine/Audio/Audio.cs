// Stand-in for Unity's audio components and clips (engine stand-in; Unity can't be had here).
using UnityEngine.Audio;

namespace UnityEngine.Audio
{
    public class AudioMixerGroup : Object { }
}

namespace UnityEngine
{
    public class AudioClip : Object { }

    public class AudioSource : Behaviour
    {
        bool playing;
        public AudioClip clip;
        public float volume = 1f, pitch = 1f, minDistance = 1f, spatialBlend;
        public bool loop, playOnAwake = true;
        public AudioMixerGroup outputAudioMixerGroup;
        public bool isPlaying { get { return playing && isActiveAndEnabled; } }
        public void Play() { playing = clip != null && isActiveAndEnabled; }
        public void Stop() { playing = false; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume = 1f;
        static void ResetStatics() { volume = 1f; }
    }

    public enum AudioReverbPreset { Off = 0, Generic = 1, Forest = 16 }

    public class AudioReverbZone : Behaviour
    {
        public AudioReverbPreset reverbPreset = AudioReverbPreset.Generic;
    }

    public class AudioReverbFilter : Behaviour { }
}
