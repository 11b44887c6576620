/*
 * Manages five sticker slots on each object in araclar, the slots being the children of its child
 * 0's child 3. Bought slots are saved in PlayerPrefs as 1 under entry index, slot index and
 * "ek_parca". Start restores them on araclar and oyun_araclar, LateUpdate tracks the shown entry,
 * and the public methods preview, browse and buy slots on it.
 */
using UnityEngine;

public class ek_parca : MonoBehaviour
{
    public GameObject[] araclar;
    public GameObject[] oyun_araclar;
    public Transform stick;
    public Transform buy;
    public Transform stick_canvas;
    int deg;
    public int arac_deger;
    public int x;
    public GameObject buy_panel;
    public int[] fiyat;
    bool once = true;
    // Use this for initialization
    void Start()
    {
        for (int a = 0; a < 5; a++)
        {
            for (int b = 0; b < araclar.Length; b++)
            {
                // The key is entry then slot, so entry 2 slot 3 reads "23ek_parca"; the slot is
                // always one digit, so keys cannot collide.
                if (PlayerPrefs.GetInt(b.ToString() + a.ToString() + "ek_parca") == 1)
                {
                    araclar[b].transform.GetChild(0).GetChild(3).GetChild(a).gameObject.SetActive(true);
                    oyun_araclar[b].transform.GetChild(0).GetChild(3).GetChild(a).gameObject.SetActive(true);
                    buy_panel.SetActive(false);
                    deg = a;
                }
            }
        }

    }
    private void LateUpdate()
    {
        // When several araclar are active the last one wins; if none is active, arac_deger and
        // stick keep their previous values, with stick starting from its Inspector value.
        for (int a = 0; a < araclar.Length; a++)
        {
            if (araclar[a].activeSelf)
            {
                arac_deger = a;
                stick = araclar[a].transform.GetChild(0).GetChild(3);
            }
        }

    }
    public void sticker1(int v)
    {
        for (int a = 0; a < 5; a++)
        {
            stick.GetChild(a).gameObject.SetActive(false);
        }
        stick.GetChild(v).gameObject.SetActive(true);
        // Keeps buy's y and moves it horizontally under stick_canvas child v, so v must be 0 to 4.
        buy.GetComponent<RectTransform>().anchoredPosition = new Vector2(stick_canvas.transform.GetChild(v).GetComponent<RectTransform>().anchoredPosition.x, buy.GetComponent<RectTransform>().anchoredPosition.y);
    }
    public void sag()
    {
        x++;
        // Wraps forward, so x at 4 becomes 5 and then 0.
        if (x == 5)
        {
            x = 0;
        }
        if (PlayerPrefs.GetInt(arac_deger.ToString() + x + "ek_parca") == 1)
        {
            buy_panel.SetActive(false);
        }
        else
        {
            buy_panel.SetActive(true);
        }
        for (int a = 0; a < 5; a++)
        {
            stick.GetChild(a).gameObject.SetActive(false);
        }
        stick.GetChild(x).gameObject.SetActive(true);
    }
    public void sol()
    {
        x--;
        if (x == -1)
        {
            x = 4;
        }
        if (PlayerPrefs.GetInt(arac_deger.ToString() + x + "ek_parca") == 1)
        {
            buy_panel.SetActive(false);
        }
        else
        {
            buy_panel.SetActive(true);
        }
        for (int a = 0; a < 5; a++)
        {
            stick.GetChild(a).gameObject.SetActive(false);
        }

        stick.GetChild(x).gameObject.SetActive(true);
    }
    public void sticker_ac_kapat()
    {
        for (int a = 0; a < 5; a++)
        {
            // This key joins arac_deger with a child's name, not the slot index keys that
            // sticker_buy writes.
            if (PlayerPrefs.GetInt(arac_deger + stick_canvas.GetChild(a).name) == 1)
            {
                for (int b = 0; b < araclar.Length; b++)
                {
                    araclar[arac_deger].transform.GetChild(0).GetChild(3).GetChild(a).gameObject.SetActive(true);
                }
            }
        }
        if (once)
        {
            // Toggles six stick_canvas children, one more than the slot count, so stick_canvas
            // needs at least six children.
            for (int a = 0; a < 6; a++)
            {
                stick_canvas.GetChild(a).gameObject.SetActive(true);
            }
            once = false;
        }
        else
        {
            for (int a = 0; a < 6; a++)
            {
                stick_canvas.GetChild(a).gameObject.SetActive(false);
            }
            once = true;
        }

    }
    public void sticker_buy() //buy butonu
    {
        if (PlayerPrefs.GetInt("Money") >= 1000)
        {
            for (int a = 0; a < 5; a++)
            {
                // Records every slot active on the shown entry, so the slot previewed by sticker1,
                // sag or sol is the one saved.
                if (araclar[arac_deger].transform.GetChild(0).GetChild(3).GetChild(a).gameObject.activeSelf)
                {
                    PlayerPrefs.SetInt(arac_deger.ToString() + a.ToString() + "ek_parca", 1);
                    Debug.Log(arac_deger.ToString() + a.ToString() + "ek_parca");
                }

            }
        }
    }
}
