/*
 * Runs a wheel picker for the active vehicle, pairing a preview vehicle in araclar with a game
 * vehicle in oyun_araclar at the same index. Child 1 of each vehicle holds four wheels, each with
 * variants at child indices 1 to 4. PlayerPrefs stores ownership under a key made of the vehicle
 * index followed by the variant number, and stores the default variant under "teker_varsayilan".
 * sag and sol step the previewed variant x and refresh the buy and default buttons. teker_satin_al
 * and varsayilan save their choice, then call sol and sag to redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public class teker_degis : MonoBehaviour {


	public GameObject[] araclar;
	public GameObject[] oyun_araclar;
	public Transform teker;
	public Transform buy;
	public Transform teker_canvas;

	public int arac_deger;
    public int arac_deg;
	private int teker_deg;

    public GameObject buton;
    public GameObject varsayilan_buton;

	/// <summary>
	/// Previewed variant number, kept within 1..4 by the wrap in sag and sol.
	/// </summary>
	private int x = 1;

	void Start () {
		// GetInt returns 0 for a missing key, so this block runs only until "tek" is saved. It
		// makes variant 1 the default and marks it owned on every vehicle; for example, vehicle 2
		// gets key "21".
		if(PlayerPrefs.GetInt("tek") == 0) {
			
			PlayerPrefs.SetInt("teker_varsayilan", 1);
			
			for(int i = 0; i < araclar.Length; i++) {
				PlayerPrefs.SetInt(i.ToString() + 1.ToString(), 1);
				Debug.Log(i.ToString() + 1.ToString());
			}
			
			PlayerPrefs.SetInt("tek", 1);
		}
		
		 x = PlayerPrefs.GetInt("teker_varsayilan");
		
        if(PlayerPrefs.GetInt(arac_deg.ToString() + x.ToString()) == 1) {
            buton.SetActive(false);
        }
		
		varsayilan_buton.SetActive(false);
		// Hides all four variants on both vehicles before the default is shown, so no earlier
		// variant stays visible.
		for(int i = 0; i < 4; i++) {
			for(int k = 0; k < 4; k++) {
				araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(i + 1).gameObject.SetActive(false);
				oyun_araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(i + 1).gameObject.SetActive(false);
			}
		}
		
		for(int k = 0; k < 4; k++) {
		araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(PlayerPrefs.GetInt("teker_varsayilan")).gameObject.SetActive(true);
		oyun_araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(PlayerPrefs.GetInt("teker_varsayilan")).gameObject.SetActive(true);
		}
		
		// sag raises x by one and sol lowers it back, so x ends where it started while both
		// buttons are refreshed. With x = 4, sag wraps to 1 and sol wraps back to 4.
		sag();
		sol();
		
	}

	void LateUpdate () {
	}

	public void sag() {
		x += 1;
		// Wrap: stepping right from 4 gives 5, which becomes 1.
		if(x == 0) {
			x = 4;
		}
		if(x == 5) {
			x = 1;
		}
		Debug.Log(x);

        // arac_deg becomes the last active preview vehicle; if none is active, it keeps its old
        // value.
        for (int i = 0; i < araclar.Length; i++) {
            if(araclar[i].activeSelf) {
                arac_deg = i;
            }
        }
		
       	for(int i = 0; i < 4; i++) {
			for(int k = 0; k < 4; k++) {
				araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(k + 1).gameObject.SetActive(false);
			}
		}
		
		for(int k = 0; k < 4; k++) {
		araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(x).gameObject.SetActive(true);
		}
		
        // teker_deg ends as the highest active variant on wheel 0, which after the step above is
        // x.
        for(int i = 0; i < 4; i++) {
            if(araclar[arac_deg].transform.GetChild(1).GetChild(0).GetChild(i + 1).gameObject.activeSelf) {
                teker_deg = i + 1;
            }
        }

        // The buy button shows while this key is not 1; for example, vehicle 0 with x 3 reads key
        // "03".
        if(PlayerPrefs.GetInt(arac_deg.ToString() + x.ToString()) == 1) {
            buton.SetActive(false);
        } else {
            buton.SetActive(true);
        }
		
		// The default button shows only when the variant is owned and differs from the stored
		// default.
		if(PlayerPrefs.GetInt("teker_varsayilan") == teker_deg) {
            varsayilan_buton.SetActive(false);
        } else if(PlayerPrefs.GetInt(arac_deg.ToString() + x.ToString()) == 1) {
            varsayilan_buton.SetActive(true);
        } else {
            varsayilan_buton.SetActive(false);
        }
		
		// Only turns the default variant on for the game vehicle; other variants are not turned
		// off here.
		for(int k = 0; k < 4; k++) {
		oyun_araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(PlayerPrefs.GetInt("teker_varsayilan")).gameObject.SetActive(true);
		}
	}


	public void sol() {
		x -= 1;
		// Same wrap as sag from the other side: 1 minus one gives 0, which becomes 4.
		if(x == 5) {
			x = 1;
		}
		if(x == 0) {
			x = 4;
		}
		Debug.Log(x);

        for (int i = 0; i < araclar.Length; i++) {
            if(araclar[i].activeSelf) {
                arac_deg = i;
            }
        }
		
       	for(int i = 0; i < 4; i++) {
			for(int k = 0; k < 4; k++) {
				araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(k + 1).gameObject.SetActive(false);
			}
		}
		
		for(int k = 0; k < 4; k++) {
		araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(x).gameObject.SetActive(true);
		}

        for(int i = 0; i < 4; i++) {
            if(araclar[arac_deg].transform.GetChild(1).GetChild(0).GetChild(i + 1).gameObject.activeSelf) {
                teker_deg = i + 1;
            }
        }

        if(PlayerPrefs.GetInt(arac_deg.ToString() + x.ToString()) == 1) {
            buton.SetActive(false);
        } else {
            buton.SetActive(true);
        }	

		if(PlayerPrefs.GetInt("teker_varsayilan") == teker_deg) {
            varsayilan_buton.SetActive(false);
        } 
		else if(PlayerPrefs.GetInt(arac_deg.ToString() + x.ToString()) == 1) {
            varsayilan_buton.SetActive(true);
        } else {
            varsayilan_buton.SetActive(false);
        }
		
		for(int k = 0; k < 4; k++) {
		oyun_araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(PlayerPrefs.GetInt("teker_varsayilan")).gameObject.SetActive(true);
		}
	}

	public void teker_satin_al() {
		
		// Turns off every active game vehicle before writing the default variant onto the current
		// one.
		for(int k = 0; k < oyun_araclar.Length; k++) {
			if(oyun_araclar[k].activeSelf) {
				oyun_araclar[k].gameObject.SetActive(false);
			}
		}
		
		for(int k = 0; k < 4; k++) {
			oyun_araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(PlayerPrefs.GetInt("teker_varsayilan")).gameObject.SetActive(true);
		}
		
        // Marks the previewed variant as owned for this vehicle; the stored default is left
        // unchanged.
        PlayerPrefs.SetInt(arac_deg.ToString() + x.ToString(), 1);

		Debug.Log(arac_deg.ToString() + x.ToString());
        Debug.Log(araclar[arac_deg]);
        if(PlayerPrefs.GetInt(arac_deg.ToString() + x.ToString()) == 1) {
            buton.SetActive(false);
        }

        for(int i = 0; i < 4; i++) {
            for(int k = 0; k < 4; k++) {
                araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(i + 1).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(i + 1).gameObject.SetActive(false);
            }
        }

		for(int i = 0; i < 4; i++) {
		araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(PlayerPrefs.GetInt("teker_varsayilan")).gameObject.SetActive(true);
        oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(PlayerPrefs.GetInt("teker_varsayilan")).gameObject.SetActive(true);
		}
			// The preview was reset to the default above; sol then sag brings x back and redraws
			// the previewed variant and buttons.
			sol();
			sag();
	}
	


    public void varsayilan() {
        // teker_deg holds the variant the preview shows, so the default becomes whatever sag or
        // sol last displayed.
        PlayerPrefs.SetInt("teker_varsayilan", teker_deg);
        varsayilan_buton.SetActive(false);
				
		for(int k = 0; k < oyun_araclar.Length; k++) {
			if(oyun_araclar[k].activeSelf) {
				oyun_araclar[k].gameObject.SetActive(false);
			}
		}
		
		for(int i = 0; i < 4; i++) {
			for(int k = 0; k < 4; k++) {
				oyun_araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(i + 1).gameObject.SetActive(false);
			}
		}
		for(int k = 0; k < 4; k++) {
			oyun_araclar[arac_deg].transform.GetChild(1).GetChild(k).GetChild(PlayerPrefs.GetInt("teker_varsayilan")).gameObject.SetActive(true);
		}
			// The refresh reads the new stored default, so the default button stays hidden.
			sol();
			sag();
    }

}
