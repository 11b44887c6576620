using UnityEngine;
using UnityEngine.UI;

public class tas_trigger1 : MonoBehaviour {

    public GameObject tas;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    private void OnTriggerEnter(Collider other) {

            if(other.gameObject.layer == 9) {
                tas.SetActive(true);
            }
        
    }
}
