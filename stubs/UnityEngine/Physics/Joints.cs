// Stand-in for Unity's Joint, ConfigurableJoint and their drive/limit structs (engine stand-in; Unity can't be had here).
namespace UnityEngine
{
    public enum JointDriveMode { None, Position, Velocity, PositionAndVelocity }

    public struct JointDrive
    {
        public JointDriveMode mode { get; set; }
        public float positionSpring { get; set; }
        public float positionDamper { get; set; }
        public float maximumForce { get; set; }
    }

    public struct SoftJointLimit
    {
        public float limit { get; set; }
        public float bounciness { get; set; }
        public float contactDistance { get; set; }
    }

    public struct SoftJointLimitSpring
    {
        public float spring { get; set; }
        public float damper { get; set; }
    }

    // Joints keep their settings; nothing is simulated.
    public partial class Joint : Component
    {
        public Vector3 axis { get; set; } = Vector3.right;
    }

    public partial class ConfigurableJoint : Joint
    {
        static readonly JointDrive Free = new JointDrive { maximumForce = float.MaxValue };
        public Vector3 secondaryAxis { get; set; } = Vector3.up;
        public bool configuredInWorldSpace { get; set; }
        public Quaternion targetRotation { get; set; } = Quaternion.identity;
        public Vector3 targetPosition { get; set; }
        public JointDrive angularXDrive { get; set; } = Free;
        public JointDrive yDrive { get; set; } = Free;
        public SoftJointLimit linearLimit { get; set; }
        public SoftJointLimitSpring linearLimitSpring { get; set; }
    }
}
