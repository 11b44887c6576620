using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using OPS.AntiCheat.Detector;
using UnityEngine.SceneManagement;

public class url : MonoBehaviour {

    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void tikla()
    {

        Application.OpenURL("http://studio.example/PrivacyPolicy.html");
    }
}
