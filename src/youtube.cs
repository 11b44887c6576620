using UnityEngine;
using UnityEngine.UI;
using Heyzap;
using OPS.AntiCheat.Detector;
using UnityEngine.SceneManagement;

public class youtube : MonoBehaviour {

    // Use this for initialization
    void Start () {
        // Hides the button on later loads once the reward has been claimed.
        if (PlayerPrefs.GetInt("youtube") == 1)
        {
            this.gameObject.SetActive(false);
        }
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    /// <summary>
    /// One-time reward: opens an external URL, adds 10000 to the Money pref and sets the youtube
    /// flag to 1. Any later click does nothing.
    /// </summary>
    public void youtubex()
    {
        if (PlayerPrefs.GetInt("youtube")==0)
        { 
        Application.OpenURL("https://www.youtube.com/channel/YOUR_CHANNEL_ID");
        PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 10000);
            PlayerPrefs.SetInt("youtube" , 1);
        }
    }
}
