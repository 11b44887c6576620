/*
 * Runs an in-game settings panel: Start restores indicator states from PlayerPrefs and, one second
 * later, steps the camera mode once, while Update keeps the panel rocking about its local X axis.
 * Left/right handlers cycle three selectors, each pairing a float field with which child is shown
 * under a fixed child path of this transform: the camera mode Kamerra under child 1/5, Dif under
 * child 2/5 and Halat under child 3/5. The camera handlers also choose which camera scripts on
 * Camera.main run and which children under the player car's parent are active. Halat is mirrored
 * to the PlayerPrefs key "halat_acik" with inverted values, and it can only change once
 * "halat_satin_alindi" is 1.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;


public class oyun_ici : MonoBehaviour {

	/// <summary>
	/// Phase for Update's rocking; it climbs with frame time and wraps from just above 1 back to
	/// -1, so it stays within about -1 to 1.
	/// </summary>
	public float zaman;
	public Transform Scrool;
	/// <summary>
	/// Current camera mode, cycled by KameraSag and KameraSol; only the whole values 0 to 4 select
	/// a mode, and any other value matches no branch.
	/// </summary>
	public float Kamerra;
	/// <summary>
	/// Call counter for KameraDene; only its first four values are written to PlayerPrefs.
	/// </summary>
	int a;
	/// <summary>
	/// Camera GameObject that other modes switch on and off; it is read from Camera.main only in
	/// mode 1, so mode 1 must be reached first unless the field is set in the Inspector.
	/// </summary>
	public GameObject anakamera;
	/// <summary>
	/// Two-state value, 0 or 1, flipped by the Diffarensiyel handlers.
	/// </summary>
	public float Dif;
	/// <summary>
	/// Two-state value where 1 pairs with "halat_acik" = 0 and 0 pairs with "halat_acik" = 1.
	/// </summary>
	public float Halat;

	// Use this for initialization
	void Start () {
		// Shows camera indicator index 0 under child 1/5 and Dif indicator index 1 under child
		// 2/5, the same indicators the handlers show for mode 0 and Dif 0.
		transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
		transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (true);
		transform.GetChild (2).GetChild (5).GetChild (1).gameObject.SetActive (true);
		transform.GetChild (2).GetChild (5).GetChild (0).gameObject.SetActive (false);

		// PlayerPrefs.GetInt returns 0 for a missing key, so without a stored flag child 3/6 keeps
		// its scene state.
		if(PlayerPrefs.GetInt("halat_satin_alindi") == 1) {
			transform.GetChild (3).GetChild (6).gameObject.SetActive (false);
		}

		// Restores Halat with inverted mapping; for example, no saved key reads as 0, which gives
		// Halat 1 and shows indicator index 0. A stored value other than 0 or 1 matches neither
		// branch and keeps the Inspector value.
		if (PlayerPrefs.GetInt ("halat_acik") == 0) {
			Halat = 1f;
			transform.GetChild (3).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (3).GetChild (5).GetChild (0).gameObject.SetActive (true);
		}else if(PlayerPrefs.GetInt("halat_acik") == 1){
			Halat = 0f;
			transform.GetChild (3).GetChild (5).GetChild (1).gameObject.SetActive (true);
			transform.GetChild (3).GetChild (5).GetChild (0).gameObject.SetActive (false);
		}

		// After one second camm calls KameraSag once; from a starting Kamerra of 0 this selects
		// mode 1, which also captures anakamera.
		StartCoroutine (camm ());
	}
	bool bekle = true;
	IEnumerator camm(){
		yield return new WaitForSeconds (1f);
		KameraSag ();
	}
	void Update () {
			if (bekle) {
				zaman += Time.deltaTime;
				// The wrap makes a sawtooth: just before it, zaman near 1 gives 5 * sin(3) ≈ +0.7
				// degrees, and right after it, -1 gives about -0.7 degrees, a small visible step.
				if (zaman > 1f) {
					zaman = -1f;
				}
				// 5 * sin(3 * zaman) keeps the X angle within ±5 degrees while Y and Z stay as
				// they are; for example, zaman 0.5 gives sin(1.5) ≈ 0.997, about 5 degrees.
				transform.localEulerAngles = new Vector3 (5 * Mathf.Sin (zaman * 3), transform.localEulerAngles.y, transform.localEulerAngles.z);
			}

	}

	/// <summary>
	/// Each call increments a and stores it under "kamera" on the first through fourth calls; after
	/// that a keeps growing but nothing is written, so "kamera" stays 4.
	/// </summary>
	public void KameraDene(){

		a++;

		if (a == 1) {
			PlayerPrefs.SetInt ("kamera", 1);
		} else if (a == 2) {
			PlayerPrefs.SetInt ("kamera", 2);
		} else if (a == 3) {
			PlayerPrefs.SetInt ("kamera", 3);
		} else if (a == 4) {
			PlayerPrefs.SetInt ("kamera", 4);
		}
	}

	/// <summary>
	/// Steps Kamerra forward 0→1→2→3→4→0 and applies that mode. Each mode shows one of indicators
	/// 0–3 under child 1/5 (modes 3 and 4 both show index 3), chooses which of bl_CameraOrbit,
	/// RCCCamManager and RCCCarCamera run, and sets children 0/0/0 and 0/0/1 under the player car's
	/// parent.
	/// </summary>
	public void KameraSag(){

		if (Kamerra != 4f)
			Kamerra++;
		else
			Kamerra = 0;

		// Mode 1 re-reads anakamera from Camera.main; apart from the indicator index, it differs
		// from mode 0 only by setting sahne_ayarlar.cam to false.
		if (Kamerra == 1) {
			anakamera = Camera.main.GetComponent<Camera> ().gameObject;
			anakamera.GetComponent<Camera> ().enabled = true;
			// Hides both player-car children that modes 3 and 4 show.
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (false);
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (1).gameObject.SetActive (false);
			Camera.main.GetComponent<sahne_ayarlar> ().cam = false;
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (false);

			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = false;

		} else if (Kamerra == 0) {
			// Arriving from mode 4, the main camera is disabled, and Camera.main only returns an
			// enabled camera tagged MainCamera, so anakamera is enabled before the lookups below.
			anakamera.GetComponent<Camera> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (false);
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (1).gameObject.SetActive (false);
			Camera.main.GetComponent<sahne_ayarlar> ().cam = true;
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (false);
			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = false;

		} else if (Kamerra == 2) {
			// Mode 2 hands control to RCCCamManager and RCCCarCamera with a fixed distance of 10,
			// height of 8.33 and heightOffset of 0.24, applied each time the mode is entered.
			anakamera.GetComponent<Camera> ().enabled = true;
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (false);

			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = true;

			
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().distance = 10;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().height = 8.33f;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().heightOffset = 0.24f;
		} else if (Kamerra == 3) {
			// Mode 3 turns off all three camera scripts and the main camera itself, and shows
			// child 0/0/0 under the player car's parent instead.
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (true);
			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (true);
			// This must come last because, once the camera is disabled, Camera.main no longer
			// returns it.
			Camera.main.GetComponent<Camera> ().enabled = false;
		} else if (Kamerra == 4) {
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (true);
			// Mode 3 left the main camera disabled, so it is enabled again for the Camera.main
			// lookups. It is switched off at the end, leaving child 0/0/1 under the player car's
			// parent active.
			anakamera.GetComponent<Camera> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (false);
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (1).gameObject.SetActive (true);
			anakamera.GetComponent<Camera> ().enabled = false;
		}
	}

	/// <summary>
	/// Steps the same five modes backward 0→4→3→2→1→0; because the previous mode differs from
	/// KameraSag's, some branches also undo what that neighbour set.
	/// </summary>
	public void KameraSol(){

		if (Kamerra != 0)
			Kamerra--;
		else
			Kamerra = 4;
		
		if (Kamerra == 1) {
			anakamera = Camera.main.GetComponent<Camera> ().gameObject;
			anakamera.GetComponent<Camera> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (false);
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (1).gameObject.SetActive (false);
			Camera.main.GetComponent<sahne_ayarlar> ().cam = false;
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (false);

			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = false;

		} else if (Kamerra == 0) {
			anakamera.GetComponent<Camera> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (false);
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (1).gameObject.SetActive (false);
			Camera.main.GetComponent<sahne_ayarlar> ().cam = true;
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (false);
			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = false;

		} else if (Kamerra == 2) {
			// Arriving from mode 3, the main camera is off, so it is re-enabled before Camera.main
			// is used.
			anakamera.GetComponent<Camera> ().enabled = true;
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (true);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (false);

			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = true;

			
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().distance = 10;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().height = 8.33f;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().heightOffset = 0.24f;
			// Hides child 0/0/0, which mode 3 showed.
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (false);
		} else if (Kamerra == 3) {
			// Arriving from mode 4, the main camera is disabled, so it is enabled for the lookups
			// and disabled again at the end of this branch.
			anakamera.GetComponent<Camera> ().enabled = true;
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (true);
			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (true);
			// Hides child 0/0/1, which mode 4 showed.
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (1).gameObject.SetActive (false);
			anakamera.GetComponent<Camera> ().enabled = false;
		} else if (Kamerra == 4) {
			transform.GetChild (1).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (0).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (2).gameObject.SetActive (false);
			transform.GetChild (1).GetChild (5).GetChild (3).gameObject.SetActive (true);
			anakamera.GetComponent<Camera> ().enabled = true;
			Camera.main.GetComponent<Camera> ().GetComponent<bl_CameraOrbit> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCamManager> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().enabled = false;
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (0).gameObject.SetActive (false);
			Camera.main.GetComponent<Camera> ().GetComponent<RCCCarCamera> ().playerCar.transform.parent.transform.GetChild (0).GetChild (0).GetChild (1).gameObject.SetActive (true);
			anakamera.GetComponent<Camera> ().enabled = false;
		}
	}

	/// <summary>
	/// With only the values 0 and 1, stepping forward flips Dif; Dif 0 shows indicator index 1
	/// under child 2/5, and Dif 1 shows index 0.
	/// </summary>
	public void DiffarensiyelSag(){
		if (Dif != 1f)
			Dif++;
		else
			Dif = 0f;

		if (Dif == 0) {
			transform.GetChild (2).GetChild (5).GetChild (1).gameObject.SetActive (true);
			transform.GetChild (2).GetChild (5).GetChild (0).gameObject.SetActive (false);
		} else {
			transform.GetChild (2).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (2).GetChild (5).GetChild (0).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Stepping backward over the two values gives the same flip as DiffarensiyelSag.
	/// </summary>
	public void DiffarensiyelSol(){
		if (Dif != 0)
			Dif--;
		else
			Dif = 1f;

		if (Dif == 0) {
			transform.GetChild (2).GetChild (5).GetChild (1).gameObject.SetActive (true);
			transform.GetChild (2).GetChild (5).GetChild (0).gameObject.SetActive (false);
		} else {
			transform.GetChild (2).GetChild (5).GetChild (1).gameObject.SetActive (false);
			transform.GetChild (2).GetChild (5).GetChild (0).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Does nothing unless "halat_satin_alindi" is 1; otherwise it flips Halat, saves the inverted
	/// value and shows the matching indicator. For example, Halat 1 becomes 0, writes 1 to
	/// "halat_acik" and shows index 1 under child 3/5.
	/// </summary>
	public void HalatSag(){
		if (PlayerPrefs.GetInt ("halat_satin_alindi") == 1) {
			if (Halat != 1f)
				Halat++;
			else
				Halat = 0f;

			if (Halat == 1) {
				PlayerPrefs.SetInt ("halat_acik", 0);
				transform.GetChild (3).GetChild (5).GetChild (1).gameObject.SetActive (false);
				transform.GetChild (3).GetChild (5).GetChild (0).gameObject.SetActive (true);
			} else {
				PlayerPrefs.SetInt ("halat_acik", 1);
				transform.GetChild (3).GetChild (5).GetChild (1).gameObject.SetActive (true);
				transform.GetChild (3).GetChild (5).GetChild (0).gameObject.SetActive (false);
			}
		}
	}

	/// <summary>
	/// Same guard and same flip as HalatSag; for the values 0 and 1, stepping backward gives the
	/// same result.
	/// </summary>
	public void HalatSol(){
		if (PlayerPrefs.GetInt ("halat_satin_alindi") == 1) {
			if (Halat != 0f)
				Halat--;
			else
				Halat = 1f;

			if (Halat == 1) {
				PlayerPrefs.SetInt ("halat_acik", 0);
				transform.GetChild (3).GetChild (5).GetChild (1).gameObject.SetActive (false);
				transform.GetChild (3).GetChild (5).GetChild (0).gameObject.SetActive (true);
			} else {
				PlayerPrefs.SetInt ("halat_acik", 1);
				transform.GetChild (3).GetChild (5).GetChild (1).gameObject.SetActive (true);
				transform.GetChild (3).GetChild (5).GetChild (0).gameObject.SetActive (false);
			}
		}
	}

}
