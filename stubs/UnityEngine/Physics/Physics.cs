// Stand-in for Unity's Physics, Ray and RaycastHit (engine stand-in; Unity can't be had here).
namespace UnityEngine
{
    public struct Ray
    {
        public Ray(Vector3 origin, Vector3 direction) { this.origin = origin; this.direction = direction.normalized; }
        public Vector3 origin { get; }
        public Vector3 direction { get; }
    }

    public struct RaycastHit
    {
        public Vector3 point { get; internal set; }
        public float distance { get; internal set; }
        public Collider collider { get; internal set; }
        public Transform transform { get { return collider == null ? null : collider.transform; } }
    }

    // Raycasts test the world boxes of enabled colliders on active objects (triggers too, as queriesHitTriggers does);
    // as in Unity, a collider that holds the ray's origin is not hit.
    public static class Physics
    {
        public const int DefaultRaycastLayers = ~(1 << 2);
        public static int defaultSolverIterations = 6;
        static void ResetStatics() { defaultSolverIterations = 6; }

        public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity, int layerMask = DefaultRaycastLayers)
        {
            hitInfo = default(RaycastHit);
            float best = float.PositiveInfinity;
            foreach (Collider c in Object.FindObjectsOfType<Collider>())
            {
                if (!c.enabled || (layerMask & (1 << c.gameObject.layer)) == 0) continue;
                // The tested box is the axis-aligned bound of the rotated collider, so a ray can
                // hit empty space near the corners of a rotated box, unlike Unity's exact shape
                // test.
                c.WorldBox(out Vector3 min, out Vector3 max);
                float enter = float.NegativeInfinity, exit = float.PositiveInfinity;
                bool miss = false;
                for (int i = 0; i < 3 && !miss; i++)
                {
                    float o = ray.origin[i], d = ray.direction[i];
                    if (Mathf.Abs(d) < 1e-9f) { miss = o < min[i] || o > max[i]; continue; }
                    float t1 = (min[i] - o) / d, t2 = (max[i] - o) / d;
                    enter = Mathf.Max(enter, Mathf.Min(t1, t2));
                    exit = Mathf.Min(exit, Mathf.Max(t1, t2));
                }
                if (miss || enter > exit || enter < 0f || enter > maxDistance || enter >= best) continue;
                best = enter;
                hitInfo = new RaycastHit { point = ray.origin + ray.direction * enter, distance = enter, collider = c };
            }
            return hitInfo.collider != null;
        }
    }
}
