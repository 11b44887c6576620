/*
 * When enabled, the object drops 150 units below its position and then eases back up in
 * LateUpdate.
 */
using UnityEngine;

public class AlttanKayma : MonoBehaviour {
	private Vector3 Esk;

	public AlttanKayma () {}
	void Start () {
	}

	void OnEnable () {
		Esk = transform.position;
		transform.position = new Vector3 (transform.position.x, transform.position.y - 150, transform.position.z);
	}

	void LateUpdate () {
		if (transform.position != Esk) {
			// Each frame covers 3*deltaTime of the remaining gap, so the motion slows as it nears
			// Esk.
			transform.position = Vector3.Lerp (transform.position, Esk, 3 * Time.deltaTime);
		}
	}
}
