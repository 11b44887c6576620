/*
 * Every frame, copies the target's position here, with its y scaled by height.
 */
using UnityEngine;

public class SmoothFollowTarget : MonoBehaviour {
	
	public Transform target;
	public float height = 1.0f;
	
	void Update () {
		Vector3 position;

		position = new Vector3(target.position.x,target.position.y*height,target.position.z);
		transform.position = position;
	} 
}
