using UnityEngine;

public class level7taskapat : MonoBehaviour
{
    public GameObject level7tas;
    public GameObject level7sol;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }
    void OnTriggerEnter(Collider aldi)
    {
        if(aldi.gameObject.layer==9)
        {
            level7tas.SetActive(false);
            level7sol.SetActive(true);
        }
    }
}
