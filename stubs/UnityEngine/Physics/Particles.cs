// Stand-in for Unity's ParticleSystem and legacy EllipsoidParticleEmitter (engine stand-in; Unity can't be had here).
namespace UnityEngine
{
    // Keeps its settings; Play/Stop set isPlaying (on child systems too when withChildren). No particles are made.
    public partial class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }
        public float emissionRate { get; set; } = 10f;
        public float startSpeed { get; set; } = 5f;
        public float startLifetime { get; set; } = 5f;
        public float startSize { get; set; } = 1f;

        void SetPlaying(bool on, bool withChildren)
        {
            foreach (ParticleSystem p in withChildren ? GetComponentsInChildren<ParticleSystem>(true) : new[] { this }) p.isPlaying = on;
        }
        public void Play(bool withChildren = true) { SetPlaying(true, withChildren); }
        public void Stop(bool withChildren = true) { SetPlaying(false, withChildren); }
    }

    public partial class EllipsoidParticleEmitter : Component
    {
        public float maxSize { get; set; } = 0.1f;
    }
}
