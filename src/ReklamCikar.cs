using UnityEngine;

public class ReklamCikar : MonoBehaviour
{
    public GameObject ReklamPanel;
    // Use this for initialization
    void Start ()
    {
		ReklamPanel.SetActive(true);
	}
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
