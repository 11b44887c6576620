using UnityEngine;
using UnityEngine.UI;

public class lisansKontrol : MonoBehaviour
{
    public int sec;
    public Sprite[] spi;
    // Start is called before the first frame update
    void Start()
    {
        PlayerPrefs.SetInt("Lisans0", 1);
        transform.GetComponent<Image>().sprite = spi[sec];
        if (PlayerPrefs.GetInt("Lisans" + sec) == 1)
        {
            gameObject.SetActive(false);
        }
    }

   
}
