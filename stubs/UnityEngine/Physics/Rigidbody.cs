// Stand-in for Unity's Rigidbody and ForceMode (engine stand-in; Unity can't be had here).
namespace UnityEngine
{
    public enum ForceMode { Force = 0, Acceleration = 5, Impulse = 1, VelocityChange = 2 }

    // Added forces wait for the next fixed step and only change velocities: no motion, gravity or contacts.
    // With no inertia tensor, torque is divided by mass the way force is.
    public partial class Rigidbody : Component
    {
        readonly Vector3[] linear = new Vector3[4], angular = new Vector3[4];

        public Vector3 velocity { get; set; }
        public Vector3 angularVelocity { get; set; }
        public float mass { get; set; } = 1f;
        /// <summary>
        /// drag and angularDrag are stored but never applied in EngineFixedStep, unlike Unity,
        /// where they slow the body each physics step.
        /// </summary>
        public float drag { get; set; }
        public float angularDrag { get; set; } = 0.05f;
        public bool isKinematic { get; set; }
        public bool freezeRotation { get; set; }
        public float maxAngularVelocity { get; set; } = 7f;

        static int Slot(ForceMode m) { return m == ForceMode.Force ? 0 : m == ForceMode.Acceleration ? 1 : m == ForceMode.Impulse ? 2 : 3; }
        public void AddForce(Vector3 force, ForceMode mode = ForceMode.Force) { linear[Slot(mode)] += force; }
        public void AddForce(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddForce(new Vector3(x, y, z), mode); }
        public void AddTorque(Vector3 torque, ForceMode mode = ForceMode.Force) { angular[Slot(mode)] += torque; }
        public void AddTorque(float x, float y, float z, ForceMode mode = ForceMode.Force) { AddTorque(new Vector3(x, y, z), mode); }
        public void AddForceAtPosition(Vector3 force, Vector3 position, ForceMode mode = ForceMode.Force)
        {
            AddForce(force, mode);
            AddTorque(Vector3.Cross(position - transform.position, force), mode);
        }

        Vector3 Change(Vector3[] a, float dt)
        {
            Vector3 d = (a[0] / mass + a[1]) * dt + a[2] / mass + a[3];
            a[0] = a[1] = a[2] = a[3] = Vector3.zero;
            return d;
        }

        internal override void EngineFixedStep(float dt)
        {
            Vector3 dv = Change(linear, dt), dw = Change(angular, dt);
            if (isKinematic) return;
            velocity += dv;
            if (!freezeRotation) angularVelocity += dw;
            if (angularVelocity.magnitude > maxAngularVelocity) angularVelocity = angularVelocity.normalized * maxAngularVelocity;
        }
    }
}
