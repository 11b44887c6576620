using UnityEngine;

public class evet : MonoBehaviour
{
    public GameObject PayPanel;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    public void Evet()
    {
        PayPanel.SetActive(false);
    }
}
