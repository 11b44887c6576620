// Stand-in for EZ Camera Shake's shake instance and the game's shaker_camera_2 shaker (Asset Store script; the asset can't be had here).
using System.Collections.Generic;
using UnityEngine;

namespace EZCameraShake
{
    public class CameraShakeInstance
    {
        public float Magnitude, Roughness;
        public Vector3 PositionInfluence = new Vector3(0.15f, 0.15f, 0.15f), RotationInfluence = Vector3.one;
        readonly float fadeIn, fadeOut;
        float age, phase;

        public CameraShakeInstance(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            Magnitude = magnitude; Roughness = roughness; fadeIn = fadeInTime; fadeOut = fadeOutTime;
        }

        float CurrentFade { get { return age < fadeIn ? age / fadeIn : Mathf.Clamp01(1f - (age - fadeIn) / fadeOut); } }
        internal bool Finished { get { return age >= fadeIn + fadeOut; } }

        /// <summary>
        /// The offsets here are fixed sine waves whose phase advances with Roughness, unlike EZ
        /// Camera Shake, which samples Perlin noise for each axis.
        /// </summary>
        internal Vector3 Step(float dt)
        {
            age += dt;
            phase += dt * Roughness * 10f;
            float a = Magnitude * CurrentFade;
            return new Vector3(Mathf.Sin(phase * 1.3f), Mathf.Sin(phase * 1.7f + 1f), Mathf.Sin(phase * 2.1f + 2f)) * a;
        }
    }

    public class shaker_camera_2 : MonoBehaviour
    {
        public static shaker_camera_2 Instance;
        public bool shake = true;
        readonly List<CameraShakeInstance> shakes = new List<CameraShakeInstance>();
        Vector3 posOffset, rotOffset, setPos, setEuler;

        static void ResetStatics() { Instance = null; }

        void Awake() { Instance = this; }

        public CameraShakeInstance ShakeOnce(float magnitude, float roughness, float fadeInTime, float fadeOutTime)
        {
            var s = new CameraShakeInstance(magnitude, roughness, fadeInTime, fadeOutTime);
            shakes.Add(s);
            return s;
        }

        void LateUpdate()
        {
            if (transform.localPosition == setPos) transform.localPosition -= posOffset;
            if (transform.localEulerAngles == setEuler) transform.localEulerAngles -= rotOffset;
            posOffset = rotOffset = Vector3.zero;
            foreach (var s in shakes)
            {
                Vector3 n = s.Step(Time.deltaTime);
                posOffset += Vector3.Scale(n, s.PositionInfluence);
                rotOffset += Vector3.Scale(n, s.RotationInfluence);
            }
            shakes.RemoveAll(s => s.Finished);
            transform.localPosition += posOffset;
            transform.localEulerAngles += rotOffset;
            setPos = transform.localPosition;
            setEuler = transform.localEulerAngles;
        }
    }
}
