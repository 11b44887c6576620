// Stand-in for Unity's Camera, with a perspective projection from its transform (engine stand-in; Unity can't be had here).
using System.Linq;

namespace UnityEngine
{
    public class Camera : Behaviour
    {
        public float fieldOfView = 60f, farClipPlane = 1000f;

        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled && c.CompareTag("MainCamera")); }
        }

        float HalfHeight { get { return (float)System.Math.Tan(fieldOfView * 0.5f * Mathf.Deg2Rad); } }
        /// <summary>
        /// Aspect comes from Screen.width over Screen.height; this stub has no settable aspect or
        /// viewport rect, while Unity's Camera lets both be set.
        /// </summary>
        float Aspect { get { return (float)Screen.width / Screen.height; } }

        public Vector3 WorldToViewportPoint(Vector3 position)
        {
            Vector3 p = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float h = HalfHeight, w = h * Aspect;
            return new Vector3(0.5f + p.x / (2f * w * p.z), 0.5f + p.y / (2f * h * p.z), p.z);
        }

        internal Vector2 WorldToScreen(Vector3 position)
        {
            Vector3 v = WorldToViewportPoint(position);
            return new Vector2(v.x * Screen.width, v.y * Screen.height);
        }

        internal void ScreenRay(Vector2 screen, out Vector3 origin, out Vector3 direction)
        {
            float h = HalfHeight, w = h * Aspect;
            Vector3 local = new Vector3((screen.x / Screen.width * 2f - 1f) * w, (screen.y / Screen.height * 2f - 1f) * h, 1f);
            origin = transform.position;
            direction = (transform.rotation * local).normalized;
        }
    }
}
