/*
 * Plays random clips, back to back, once the object is more than 0.2 units from the local position
 * recorded at Start.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class susSound : MonoBehaviour {

	public Vector3 esk;
	public AudioClip[] clip;



	void Start () {
		esk = this.transform.localPosition;
	}

	void FixedUpdate () {
		if(Vector3.Distance(esk, this.transform.localPosition) > 0.2f) {

			if(!this.transform.GetComponent<AudioSource>().isPlaying) {
			// The int overload of Random.Range excludes its upper bound, so the index stays inside
			// clip.
			this.transform.GetComponent<AudioSource>().clip = clip[UnityEngine.Random.Range(0, clip.Length)];
			this.transform.GetComponent<AudioSource>().Play();
			}
		}
    }
}
