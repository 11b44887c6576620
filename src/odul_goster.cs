/*
 * Brivalix stores an int. OdulGoster uses the main camera's sahne_ayarlar: it sets cal when Basla
 * is true, then hides the grandparent of the arac_noktalar entry at index arac. Finally it saves
 * the current scene index and loads the scene stored under "Sahne".
 */
using UnityEngine;

using UnityEngine.SceneManagement;


public class odul_goster : MonoBehaviour
{
    public int brivalix;
    public GameObject reklam;
    void Start()
    {
    }

    void Update()
    {
      
        
    }

    public void Brivalix(int a)
    {

        brivalix = a;
    }
    public void OdulGoster()
    {
        int arac_;
        int dorse;
        int ek;
        arac_ = Camera.main.GetComponent<sahne_ayarlar>().arac;
        dorse = Camera.main.GetComponent<sahne_ayarlar>().dorse;
        ek = Camera.main.GetComponent<sahne_ayarlar>().ek_dorses;
        // arac_ is used as an index into arac_noktalar; parent.parent is the object holding
        // truckk_yeni.
        if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac_].parent.parent.GetComponent<truckk_yeni>().Basla == true)
        {
            Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac_].parent.parent.GetComponent<truckk_yeni>().cal = true;
        }
        Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac_].parent.parent.gameObject.SetActive(false);
        // The current build index is saved before the scene changes.
        PlayerPrefs.SetInt("suankisahne", Application.loadedLevel);
        SceneManager.LoadScene(PlayerPrefs.GetInt("Sahne"));
    }
}
