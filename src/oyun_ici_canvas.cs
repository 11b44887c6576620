using UnityEngine;
using UnityEngine.UI;

public class oyun_ici_canvas : MonoBehaviour {

	public string kilitacildi;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
