/*
 * Swings this object open and shut about its X axis, one step for each call to acilkasaacil: the
 * first call starts opening, the second starts closing. Update moves the angle by a speed that
 * grows every frame while a move runs, then stops it at 1 or 50 degrees local X. BUton stays
 * hidden while the object moves and shows again when a limit is reached.
 */
using UnityEngine;

public class Dump_Kasa_Acma : MonoBehaviour {
    bool KasaAC,KasaKapa;
    int Sayi;
    float Acilmahizi;
    public GameObject BUton;
    bool brivalix;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Readings above 180 are angles that went below 0 and wrapped around, so they are clamped
        // to 1 along with values under 1.
        if (transform.localEulerAngles.x < 1 || transform.localEulerAngles.x > 180)
        {
            transform.localEulerAngles = new Vector3(1, transform.localEulerAngles.y, transform.localEulerAngles.z);
            KasaKapa = false;
            Acilmahizi = 0;
            BUton.gameObject.SetActive(true);
        }

        // These limit checks run before this frame's step, so a step can pass a limit and is only
        // pulled back on the next frame.
        if (transform.localEulerAngles.x > 50)
        {
            transform.localEulerAngles = new Vector3(50, transform.localEulerAngles.y, transform.localEulerAngles.z);
            KasaAC = false;
            Acilmahizi = 0;
            BUton.gameObject.SetActive(true);
        }
        if (KasaAC)
        {
            BUton.gameObject.SetActive(false);
            // The speed is added in degrees per frame and is not scaled by deltaTime, so it keeps
            // growing: at 60 fps it rises by about 0.0083 each frame.
            Acilmahizi = Acilmahizi + Time.deltaTime / 2;
            transform.eulerAngles = new Vector3(transform.eulerAngles.x + Acilmahizi, transform.eulerAngles.y, transform.eulerAngles.z);
        }
        if (KasaKapa)
        {
            BUton.gameObject.SetActive(false);
            Acilmahizi = Acilmahizi + Time.deltaTime / 2;
            transform.eulerAngles = new Vector3(transform.eulerAngles.x - Acilmahizi, transform.eulerAngles.y, transform.eulerAngles.z);
        }


    }
    /// <summary>
    /// Sayi counts calls. A second call made while opening switches to closing, and Acilmahizi is
    /// not reset, so closing starts at the speed already built up.
    /// </summary>
    public void acilkasaacil()
    {
        Sayi++;

        if (Sayi == 1)
        {
            KasaAC = true;
            BUton.gameObject.SetActive(false);
        }
        if (Sayi == 2)
        {
            KasaAC = false;
            KasaKapa = true;
            Sayi = 0;
            BUton.gameObject.SetActive(false);
        }


    }
}
