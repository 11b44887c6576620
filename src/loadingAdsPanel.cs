using UnityEngine;

public class loadingAdsPanel : MonoBehaviour {
	// Use this for initialization
    private int random;
	void Start () {
        // Integer Random.Range excludes its max, so this yields only 0 or 1.
        random = Random.Range(0, 2);
    }
	
	// Update is called once per frame
	void Update () {
		
	}
}
