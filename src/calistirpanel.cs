/*
 * Grows this panel toward 42 by 57.2 at 40 units per second; at width 40 it calls the main
 * camera's sahne_ayarlar Call and deactivates its great-grandparent.
 */
using UnityEngine;

public class calistirpanel : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        GetComponent<RectTransform>().sizeDelta = Vector2.MoveTowards(GetComponent<RectTransform>().sizeDelta, new Vector2(42f, 57.2f), Time.deltaTime * 40);
        if (transform.GetComponent<RectTransform>().sizeDelta.x >= 40)
        {
            Camera.main.GetComponent<sahne_ayarlar>().Call();
            transform.parent.parent.parent.gameObject.SetActive(false);
        }
    }
}
