using UnityEngine;

public class RCCCamManager : MonoBehaviour {

	RCCCarCamera carCamera;	// Reference to the RCC Car Camera.
	internal int cameraChangeCount = 0;	// Camera change count.

	public bool useOrbitCamera = false;	// Use orbit camera instead of trailers?
	public bool useFixedCamera = false;	// Use fixed transforms for cameras instead of trailers?

	internal Transform target;						//Target to orbit around
	internal float dist = 10.0f;					//Distance of camera to target
	internal float height = 5.0f;					//Height above target

	// Use this for initialization
	void Start () {

		// Setting to zero.
		cameraChangeCount = 0;

		// Setting reference.
		carCamera = GetComponent<RCCCarCamera>();
		target = carCamera.playerCar;

	}
	
}
