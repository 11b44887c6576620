/*
 * Keeps its object alive across scene loads unless the loaded scene's build index is 10. In other
 * scenes except 0 and 2, it runs a one-time wiring step whenever calisti is set: it passes its
 * first child's vehicles to the main camera's sahne_ayarlar, then calls Start1. calisti is set
 * again in scene 0, and once whenever the stored PlayerPrefs key suankisahne matches the current
 * scene.
 */
using UnityEngine;

public class Singleton : MonoBehaviour
{
    int zenvotro;
    bool calisti=true;
    // Use this for initialization
    void Start()
    {
        if (Application.loadedLevel != 10)
        {
           
            // zenvotro starts at 0 on each new instance, so the block runs once for this
            // instance's Start.
            if (zenvotro == 0)
            {
                zenvotro++;
                DontDestroyOnLoad(gameObject);
                Debug.Log("geri dondu");
                zenvotro = 1;
            }
        }
        
    }
    // Update is called once per frame
    void Update()
    {
        if (Application.loadedLevel != 10)
        {
            if (Application.loadedLevel != 0 && Application.loadedLevel != 2)
            {
                if (calisti)
                {
                    Debug.Log("single");
                    // arac_noktalar needs at least as many entries as the first child has
                    // children. Each vehicle needs the child path 0/0 and a truckk_yeni component,
                    // and an object named Canvas-1 with a twelfth child must exist.
                    for (int a = 0; a < transform.GetChild(0).childCount; a++)
                    {

                        Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[a] = transform.GetChild(0).GetChild(a).GetChild(0).GetChild(0);
                        transform.GetChild(0).GetChild(a).GetComponent<truckk_yeni>().Direk = GameObject.Find("Canvas-1").transform.GetChild(11);
                    }
                    Camera.main.GetComponent<sahne_ayarlar>().Start1();
                    calisti = false;
                }

            }
            if (Application.loadedLevel == 0)
            {
                calisti = true;
            }

            // This check runs after the wiring step. A match sets calisti again and overwrites the
            // stored value with 20, so the match happens once, and the wiring runs again on the
            // next frame.
            if (PlayerPrefs.GetInt("suankisahne") == Application.loadedLevel)
            {
                calisti = true;
                PlayerPrefs.SetInt("suankisahne", 20);
            }

        }
    }

}
