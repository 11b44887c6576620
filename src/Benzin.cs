/*
 * Refuels a truck from a pickup. When a collider on layer 9 enters the trigger, it sets Benzin on
 * the truckk_yeni found three parents above that collider to 320 and destroys the pickup.
 */
using UnityEngine;

public class Benzin : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        
    }
    private void OnTriggerEnter(Collider aldi)
    {
        if (aldi.gameObject.layer == 9)
        {
            // Only tutorial step 5 also clears benzon, shows Benzin_gst and advances to step 6.
            if (PlayerPrefs.GetInt("tutorial") == 5)
            {
                Camera.main.GetComponent<sahne_ayarlar>().benzon = false;
                aldi.transform.parent.parent.parent.GetComponent<truckk_yeni>().Benzin_gst.gameObject.SetActive(true);
                PlayerPrefs.SetInt("tutorial", 6);
            }
            aldi.transform.parent.parent.parent.GetComponent<truckk_yeni>().Benzin = 320f;
            Destroy(transform.gameObject);
        }
    }
}
