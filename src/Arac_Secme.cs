/*
 * Unity components that each run on their own: pushing a rigidbody along z every frame, rolling a
 * grounded body back upright with torque, starting an interstitial ad, resizing a UI rect toward a
 * target, playing random collision sounds, following a target in the z = 0 plane, a one-shot
 * camera shake with a one-second lockout, applying saved upgrades to stat fields, and browsing and
 * buying stickers. State shared across scenes lives in PlayerPrefs: "Titresim", the
 * "TruckUpgrade…" keys, "Money" and the "<vehicle><sticker>stick" keys. The sticker component
 * reads its vehicle index and sticker parent in LateUpdate, so its button methods use whatever the
 * last frame found.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
public class platformMove:MonoBehaviour
{
    void Update()
    {
        // Adds a push of 0.5 along world z in the default Force mode, once per rendered frame.
        transform.GetComponent<Rigidbody>().AddForce(new Vector3(0, 0, 0.5f));
    }

}
public class printer : MonoBehaviour
{
    /// <summary>
    /// Cached in Start and read on every physics step, so the IsGround component must be on the
    /// same GameObject.
    /// </summary>
    IsGround gruondIs;
    public float torque;
    void Start()
    {
        gruondIs = GetComponent<IsGround>();
    }
    void FixedUpdate()
    {
        if (gruondIs.Ground)
        {
            // localEulerAngles.z lies in [0, 360), and % 180 folds both halves together. For
            // example, z = 30 or 210 gives 30, which falls in (1, 90) and adds torque along +up. z
            // = 100 or 280 gives 100, which takes the second branch and adds torque along -up.
            // Within about 1 degree of 0 or 180, and at exactly 90, no torque is added.
            if (transform.localEulerAngles.z % 180 < 90 && transform.localEulerAngles.z % 180 > 1)
            {
                GetComponent<Rigidbody>().AddTorque(torque * transform.up * Time.fixedDeltaTime);
            }
            else if (transform.localEulerAngles.z % 180 > 90 )
            {
                if( transform.localEulerAngles.z % 180 < 179)
                {
                    GetComponent<Rigidbody>().AddTorque(torque * -transform.up * Time.fixedDeltaTime);
                }
            }
        }
    }
}
public class reklam_goster : MonoBehaviour
{
    void Start()
    {
        
    }
    void Update()
    {

    }
    public void reklam_gost()
    {
        // Forwards to the static InsterstitialGoster on reklamAl; Start and Update are empty.
        reklamAl.InsterstitialGoster();
    }
}
public class resize : MonoBehaviour
{
    public Transform Size;
    float eski;
    void Start()
    {
        eski = transform.GetComponent<RectTransform>().sizeDelta.x;
    }

    // Update is called once per frame
    void Update()
    {
        // Each frame the width shrinks by the world-space x gap from this transform to Size, and
        // the height is kept. For example, width 300, own x 50 and Size x 20 give width 270; a
        // negative gap widens the rect. The change builds up frame after frame.
        transform.GetComponent<RectTransform>().sizeDelta = new Vector2(transform.GetComponent<RectTransform>().sizeDelta.x - (transform.position.x - Size.position.x), transform.GetComponent<RectTransform>().sizeDelta.y);
    }
}
public class saseVur : MonoBehaviour
{
    public AudioClip[] clip;
    bool Titresin = false;
    bool basla;
    void Start()
    {
        // A missing key reads as 0, so vibration stays off unless the pref is exactly 1.
        if (PlayerPrefs.GetInt("Titresim") == 1)
        {
            Titresin = true;
        }
        // Until this 10-second wait ends, basla stays false and OnCollisionEnter does nothing.
        StartCoroutine(bekle());
    }

    IEnumerator bekle()
    {
        yield return new WaitForSeconds(10f);
        basla = true;
    }
    void OnCollisionEnter(Collision coll)
    {
        if (basla)
        {
            // A sound that is already playing is never cut off; a new random clip starts only when
            // the source is idle.
            if (GetComponent<AudioSource>().isPlaying)
            {

            }
            else
            {
                // The integer Random.Range excludes its upper bound, so any clip index can be
                // picked; an empty array makes index 0 out of range.
                GetComponent<AudioSource>().clip = clip[Random.Range(0, clip.Length)];
                GetComponent<AudioSource>().Play();
            }
            if (Titresin)
            {
                if (coll.relativeVelocity.magnitude > 3)
                {
                }
            }
        }
    } 

    IEnumerator titresim()
    {
        yield return new WaitForSeconds(1f);
        Camera.main.GetComponent<bl_CameraOrbit>().enabled = true;
    }
}
public class secili_alti_takip : MonoBehaviour
{
    public Transform secili_alti;
    void Start()
    {

    }

    void LateUpdate()
    {
        // Runs in LateUpdate so it copies the target's x and y after that frame's Update moves; z
        // is pinned to 0.
        transform.position = new Vector3(secili_alti.position.x, secili_alti.position.y, 0);
    }
}
public class shake_demo_2 : MonoBehaviour
{
    bool modValues = false;
    bool showList = false;
    delegate float Slider(float val, string prefix, float min, float max, int pad);



    EZCameraShake.CameraShakeInstance shake;
    Vector3 posInf = new Vector3(2.27f, 2.22f, 2.37f);
    Vector3 rotInf = new Vector3(2.1f, 2.13f, 2.2f);
    float magn = 1.14f, rough = 1.29f, fadeIn = 0.1f, fadeOut = 2.0f;
    /// <summary>
    /// Gate for titre: it is false for one second after a shake, so calls made in that time are
    /// ignored.
    /// </summary>
    bool deg = true;
    IEnumerator bitir_titre()
    {
        yield return new WaitForSeconds(1f);
        // After the one-second wait, turns the shaker's shake flag back on and reopens the gate.
        gameObject.GetComponent<EZCameraShake.shaker_camera_2>().shake = true;
        deg = true;
    }
    public void titre()
    {
        if (deg)
        {
            StopCoroutine(bitir_titre());
            // Each accepted call starts a new shake instance with the fixed magnitude, roughness
            // and fades, then overrides its position and rotation influence.
            EZCameraShake.CameraShakeInstance test = EZCameraShake.shaker_camera_2.Instance.ShakeOnce(magn, rough, fadeIn, fadeOut);
            test.PositionInfluence = posInf;
            test.RotationInfluence = rotInf;
            gameObject.GetComponent<EZCameraShake.shaker_camera_2>().shake = false;
            StartCoroutine(bitir_titre());
            deg = false;
        }
    }
}
public class sifrele : MonoBehaviour
{
    public Text gold;
    public Text Money;
    public Text arac;
    public Text halat;
    public Text reklam;
    void Start()
    {

    }

    void Update()
    {
    }
}
public class specifications : MonoBehaviour
{
    public int sira;

    public int money;
    public int power;
    public int suspantion;
    public int friction;
    public int fren;
    public int[] kacKac;
    public int[] ucret;
    bool once = true;

    public bool power1;
    public bool suspantion1;
    public bool tutunma1;
    public bool fren1;

    public bool power2;
    public bool suspantion2;
    public bool tutunma2;
    public bool fren2;

    public bool power3;
    public bool suspantion3;
    public bool tutunma3;
    public bool fren3;
    /// <summary>
    /// For slots 0 to 2 and four stats, the key is "TruckUpgrade&lt;Stat&gt;" + sira + slot; for
    /// example, sira 3, slot 1 gives "TruckUpgradePower31". A bonus of kacKac[slot] is added only
    /// when the pref is 1 and that slot's flag is still true. The flag is then cleared, so calling
    /// this public Start again adds nothing twice. Tutunma keys raise friction. Example: power 10
    /// with kacKac {5, 8, 12} and slots 0 and 2 bought gives 27.
    /// </summary>
    public void Start()
    {
        if (PlayerPrefs.GetInt("TruckUpgradePower" + sira + "0") == 1 && power1)
        {
            power += kacKac[0];
            power1 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeSuspantion" + sira + "0") == 1 && suspantion1)
        {
            suspantion += kacKac[0];
            suspantion1 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeTutunma" + sira + "0") == 1 && tutunma1)
        {
            friction += kacKac[0];
            tutunma1 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeFren" + sira + "0") == 1 && fren1)
        {
            fren += kacKac[0];
            fren1 = false;
        }

        if (PlayerPrefs.GetInt("TruckUpgradePower" + sira + "1") == 1 && power2)
        {
            power += kacKac[1];
            power2 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeSuspantion" + sira + "1") == 1 && suspantion2)
        {
            suspantion += kacKac[1];
            suspantion2 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeTutunma" + sira + "1") == 1 && tutunma2)
        {
            friction += kacKac[1];
            tutunma2 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeFren" + sira + "1") == 1 && fren2)
        {
            fren += kacKac[1];
            fren2 = false;
        }

        if (PlayerPrefs.GetInt("TruckUpgradePower" + sira + "2") == 1 && power3)
        {
            power += kacKac[2];
            power3 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeSuspantion" + sira + "2") == 1 && suspantion3)
        {
            suspantion += kacKac[2];
            suspantion3 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeTutunma" + sira + "2") == 1 && tutunma3)
        {
            friction += kacKac[2];
            tutunma3 = false;
        }
        if (PlayerPrefs.GetInt("TruckUpgradeFren" + sira + "2") == 1 && fren3)
        {
            fren += kacKac[2];
            fren3 = false;
        }
    }
}
public class sticker : MonoBehaviour
{
    public GameObject[] araclar;
    public GameObject[] oyun_araclar;
    public Transform stick;
    public Transform buy;
    public Transform stick_canvas; 
    int deg;
    bool once = true;
    public int arac_deger;
    public int x;
    public GameObject buy_panel;

    public int[] fiyat;
    void Start()
    {
        // Owned stickers use the key vehicle + sticker + "stick"; for example, vehicle 2 and
        // sticker 3 give "23stick". Each owned sticker is enabled on both the menu object and the
        // in-game object, so oyun_araclar needs at least as many entries as araclar. Any owned
        // sticker hides the buy panel.
        for (int i = 0; i < 5; i++)
        {
            for (int b = 0; b < araclar.Length; b++)
            {
                if (PlayerPrefs.GetInt(b.ToString() + i.ToString() + "stick") == 1)
                {
                    araclar[b].transform.GetChild(0).GetChild(2).GetChild(i).gameObject.SetActive(true);
                    oyun_araclar[b].transform.GetChild(0).GetChild(2).GetChild(i).gameObject.SetActive(true);
                    buy_panel.SetActive(false);
                    deg = i;
                }
            }
        }
    }
    void LateUpdate()
    {
        // If several vehicles are active, the last one wins; if none is, arac_deger and stick keep
        // their previous values.
        for (int i = 0; i < araclar.Length; i++)
        {
            if (araclar[i].activeSelf == true)
            {
                arac_deger = i;
                stick = araclar[i].transform.GetChild(0).GetChild(2);
            }
        }
    }
    /// <summary>
    /// Shows only sticker v and slides the buy marker to the x of canvas child v, keeping its y; x
    /// and the buy panel are left unchanged.
    /// </summary>
    public void sticker1(int v)
    {
        for (int i = 0; i < 5; i++)
        {
            stick.GetChild(i).gameObject.SetActive(false);
        }

        stick.GetChild(v).gameObject.SetActive(true);

        buy.GetComponent<RectTransform>().anchoredPosition = new Vector2(stick_canvas.transform.GetChild(v).GetComponent<RectTransform>().anchoredPosition.x, buy.GetComponent<RectTransform>().anchoredPosition.y);
    }
    public void sag()
    {
        // x advances first and wraps from 4 back to 0, so it is the shown sticker, and the ownership
        // check and the shown sticker match.
        x += 1;
        if (x == 5)
        x = 0;
        // The buy panel appears only when the sticker now shown is not owned for the selected
        // vehicle.
        if (PlayerPrefs.GetInt(arac_deger.ToString() + x + "stick") == 1)
        {
            buy_panel.SetActive(false);
        }
        else
        {
            buy_panel.SetActive(true);
        }
        for (int i = 0; i < 5; i++)
        {
            stick.GetChild(i).gameObject.SetActive(false);

        }

        stick.GetChild(x).gameObject.SetActive(true);
    }
    public void sol()
    {
        x -= 1;
        // Wraps from 0 back to 4, mirroring sag, so x stays in 0..4.
        if (x == -1)
        {
            x = 4;

        }
        if (PlayerPrefs.GetInt(arac_deger.ToString() + x  + "stick") == 1)
        {
            buy_panel.SetActive(false);
        }
        else
        {
            buy_panel.SetActive(true);
        }
        for (int i = 0; i < 5; i++)
        {
            stick.GetChild(i).gameObject.SetActive(false);
        }

        stick.GetChild(x).gameObject.SetActive(true);
    }
    public void sticker_ac_kapat()
    {
        for (int i = 0; i < 5; i++)
        {
            // This key is the vehicle index followed by the canvas child's name, a different form
            // from the "stick" keys.
            if (PlayerPrefs.GetInt(arac_deger + stick_canvas.GetChild(i).name) == 1)
            {
                for (int b = 0; b < araclar.Length; b++)
                {
                    araclar[arac_deger].transform.GetChild(0).GetChild(2).GetChild(i).gameObject.SetActive(true);
                }
            }
        }
        // once alternates on each call: the first call shows the six canvas children, the next
        // hides them.
        if (once)
        {

            for (int i = 0; i < 6; i++)
            {
                stick_canvas.GetChild(i).gameObject.SetActive(true);
            }
            once = false;
        }
        else
        {
            for (int i = 0; i < 6; i++)
            {
                stick_canvas.GetChild(i).gameObject.SetActive(false);
            }
            once = true;
        }
    }
    public void sticker_buy()
    {
        // Needs a saved Money of at least 1000. Every sticker currently visible on the selected
        // vehicle is then saved as owned, in the same key form that Start, sag and sol read.
        if (PlayerPrefs.GetInt("Money") >= 1000)
        {
            for (int i = 0; i < 5; i++)
            {
                if (araclar[arac_deger].transform.GetChild(0).GetChild(2).GetChild(i).gameObject.activeSelf == true)
                {
                    PlayerPrefs.SetInt(arac_deger.ToString() + i + "stick", 1);
                    Debug.Log(arac_deger.ToString() + i + "stick");
                }
            }
        }
    }
}
