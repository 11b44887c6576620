// Stand-in for Unity's Collider, BoxCollider, Collision, ContactPoint and PhysicMaterial (engine stand-in; Unity can't be had here).
namespace UnityEngine
{
    // A plain Collider counts as a unit box for raycasts; BoxCollider sets its own centre and size.
    public partial class Collider : Component
    {
        public bool enabled { get; set; } = true;
        internal virtual Vector3 LocalCenter { get { return Vector3.zero; } }
        internal virtual Vector3 LocalSize { get { return Vector3.one; } }

        internal void WorldBox(out Vector3 min, out Vector3 max)
        {
            Transform t = transform;
            Vector3 c = t.TransformPoint(LocalCenter), h = Vector3.Scale(LocalSize, t.lossyScale) * 0.5f;
            Vector3 e = Abs(t.right) * Mathf.Abs(h.x) + Abs(t.up) * Mathf.Abs(h.y) + Abs(t.forward) * Mathf.Abs(h.z);
            min = c - e;
            max = c + e;
        }
        static Vector3 Abs(Vector3 v) { return new Vector3(Mathf.Abs(v.x), Mathf.Abs(v.y), Mathf.Abs(v.z)); }
    }

    public partial class BoxCollider : Collider
    {
        public Vector3 center { get; set; }
        public Vector3 size { get; set; } = Vector3.one;
        internal override Vector3 LocalCenter { get { return center; } }
        internal override Vector3 LocalSize { get { return size; } }
    }

    public struct ContactPoint
    {
        public ContactPoint(Vector3 point) { this.point = point; }
        public Vector3 point { get; }
    }

    // Built by the host to send OnCollisionEnter/Stay/Exit; it describes the other object.
    public partial class Collision
    {
        public Collision(GameObject other, Vector3 relativeVelocity = default, params ContactPoint[] contacts)
        {
            gameObject = other;
            this.relativeVelocity = relativeVelocity;
            this.contacts = contacts;
        }
        public GameObject gameObject { get; }
        public Transform transform { get { return gameObject.transform; } }
        public Vector3 relativeVelocity { get; }
        public ContactPoint[] contacts { get; }
    }

    public partial class PhysicMaterial : Object
    {
        public float dynamicFriction { get; set; } = 0.6f;
    }
}
