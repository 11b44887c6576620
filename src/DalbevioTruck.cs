using UnityEngine;

public class DalbevioTruck : MonoBehaviour {
	public GameObject _body;
	public GameObject _centerMass;
	public GameObject[] _wheels;		//front[0]-[1] rear[2]-[5]
	public float _torque;
	public float _power;
	public float _steerAng;

	Rigidbody _rig;
	Quaternion _steer;
	// Use this for initialization
	void Start () {
	
	}
	
	// FixedUpdate is called once per physics step
	void FixedUpdate () {
		// Both axes read -1 to 1, so _power spans -1 to 1 and _steerAng spans -45 to 45 degrees.
		_power = Input.GetAxis("Vertical");
		_steerAng = Input.GetAxis("Horizontal") * 45f;

		_wheels[0].GetComponent<ConfigurableJoint>().targetRotation = Quaternion.Euler(10f, 90f, 20f);

		addPower(_wheels[0]);
		addPower(_wheels[1]);
		addPower(_wheels[2]);
		addPower(_wheels[3]);
		addPower(_wheels[4]);
		addPower(_wheels[5]);
	}

	 void LateUpdate1() {
		addPower(_wheels[0], _steerAng);
		addPower(_wheels[1], _steerAng);
	}

	void addPower(GameObject wheel) {
		// Torque is applied about the world X axis, not the wheel's own axle; with _power 0.5 and
		// _torque 200 the wheel gets 100 about X every physics step.
		wheel.GetComponent<Rigidbody>().AddTorque(_power * _torque, 0f, 0f);
	}

	void addPower(GameObject wheel, float steer) {
		_steer = wheel.transform.localRotation;
		wheel.GetComponent<ConfigurableJoint>().targetRotation = Quaternion.Euler(_steer.x, steer, _steer.z);
	}

	/// <summary>
	/// Joint target rotations are relative to the rotation the joint had when it was set up, so
	/// startLocalRotation must be that rotation, in local space.
	/// </summary>
	public void SetTargetRotationLocal (ConfigurableJoint joint, Quaternion targetLocalRotation, Quaternion startLocalRotation) {
        // Only logs; the target is still computed and written below.
        if (joint.configuredInWorldSpace) {
            Debug.LogError ("SetTargetRotationLocal should not be used with joints that are configured in world space. For world space joints, use SetTargetRotation.", joint);
        }
        SetTargetRotationInternal (joint, targetLocalRotation, startLocalRotation, Space.Self);
    }
 
    public void SetTargetRotation (ConfigurableJoint joint, Quaternion targetWorldRotation, Quaternion startWorldRotation) {
        if (!joint.configuredInWorldSpace) {
            Debug.LogError ("SetTargetRotation must be used with joints that are configured in world space. For local space joints, use SetTargetRotationLocal.", joint);
        }
        SetTargetRotationInternal (joint, targetWorldRotation, startWorldRotation, Space.World);
    }
 
    static void SetTargetRotationInternal (ConfigurableJoint joint, Quaternion targetRotation, Quaternion startRotation, Space space) {
        // Calculate the rotation expressed by the joint's axis and secondary axis
        var right = joint.axis;
        // axis and secondaryAxis must not be parallel, or this cross product is zero and no joint
        // frame can be built.
        var forward = Vector3.Cross(joint.axis, joint.secondaryAxis).normalized;
        var up = Vector3.Cross(forward, right).normalized;
        Quaternion worldToJointSpace = Quaternion.LookRotation(forward, up);
 
        // Transform into world space
        Quaternion resultRotation = Quaternion.Inverse(worldToJointSpace);
 
        // Counter-rotate and apply the new local rotation.
        // Joint space is the inverse of world space, so we need to invert our value
        if (space == Space.World) {
            // The order is the reverse of the local case because quaternion products do not
            // commute; swapping them mixes world and local axes.
            resultRotation *= startRotation * Quaternion.Inverse(targetRotation);
        }
        else {
            resultRotation *= Quaternion.Inverse(targetRotation) * startRotation;
        }
 
        // Transform back into joint space
        resultRotation *= worldToJointSpace;
 
        // Set target rotation to our newly calculated rotation
        joint.targetRotation = resultRotation;
    }

}
