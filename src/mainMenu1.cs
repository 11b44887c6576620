/*
 * Runs the main menu scene of a vehicle game. Start restores settings and progress from
 * PlayerPrefs. Button handlers switch a shared set of overlay panels on and off, and a small
 * screen state machine (Ekran plus DevamDegeri) ends by loading scene 2 with the chosen mode
 * stored under "oyun_modu". A garage section steps through the children of Araclar with
 * Saggg/Solll, filtered by the ownership keys "Truck<n>", and buys vehicles or per-stat upgrade
 * tiers by charging the "Money" or "Gold" keys. LateUpdate redraws currency labels, the vehicle
 * name, the level marker and the animated stat bars every frame, so most state crosses scenes
 * through PlayerPrefs rather than fields.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Purchasing;
using System;

/// <summary>
/// Attached to a menu object whose public fields are wired in the Inspector; Start, LateUpdate and
/// the handlers dereference them directly, so every referenced panel, text and transform must be
/// assigned before the scene runs.
/// </summary>
public class mainMenu1 : MonoBehaviour {

	public GameObject xlmmm;
	[Header("Optional Choose")]
	public bool gece = true;
	public bool gunesli = true;
	public bool otomatik = true;
	public bool kolay = true;
	public Transform Multiplayerr;
	/// <summary>
	/// Each flag is set true when the matching panel is opened (Settings, GooglePlay, Sosyal,
	/// Yardim, Pay, Advancced) and false by that panel's Back method.
	/// </summary>
	public bool setting, controller,google, sosyalm, yardimm, pay, advanced;
    public bool garaj;
    public bool uyari_panel;
    /// <summary>
    /// While true, LateUpdate keeps bg_panel_satin_alindi active; the purchase methods set it and
    /// SatinalindiBack clears it.
    /// </summary>
    public bool satin_alindi;
    /// <summary>
    /// While true, LateUpdate activates bg_panel_reset_onay; clearing it does not hide that
    /// background again, OnayBack and Resetonay move it to outSide instead.
    /// </summary>
    public bool reset_onay;

    /// <summary>
    /// Chooses the slide direction in LateUpdate: true moves panel_engel and its background toward
    /// inside at speed units per second, false moves them toward outSide at 1500 units per second.
    /// </summary>
    public bool engel;

    //buttonlar
    public float DevamDegeri;
	/// <summary>
	/// Depth of the continue flow: 0 at the root, raised by DevamEtt and lowered by Backk; the
	/// while loops in Garaje and Haritalar expect it to be a non-negative whole number.
	/// </summary>
	public float Ekran;
	public GameObject FaceTwitUtube;
	public Transform Sagg, Soll, Varsayilann, Bilgilerr, YanMenu, Fitttings, HizliOyun, TurnuvaOyun, ArkadasinlaOyna;
	public Text DevamEt1Baslik, DevamEt1Aciklama;
	public GameObject DevamEt, DevamEt2, DevamEt3, DevamEt4, DevamEt5;
	public GameObject Garaj;
	public GameObject testler;
	public GameObject Kariyerr;
	public Transform KariyerSec, KariyerSec1, KariyerSec2, KariyerSec3;
	public Transform inside, outSide, Advanced, SettinsPanel, GooglePanel, panel_satin_alindi, bg_panel_satin_alindi, panel_reset_onay, bg_panel_reset_onay, Sosyal_medya, yardim, PayPanel,AdvancedBackroundPanel, bg_panel_engel, panel_engel, gold_panel_satin_al;
	public Transform GoogleBackroundPanel, YardimBackroundPanel, Sosyal_medyaBackroundPanel,SettinsBackroundPanel,ControllerBackroundPanel, PayBackroundPanel;
	/// <summary>
	/// Objects hidden together when music or sound is switched off and shown again when switched
	/// on.
	/// </summary>
	public GameObject[] MusicAcilcakKapatilacak, SoundAcilcakKapatilacak;
	public GameObject musicOn, musicOff, soundOn, soundOff;
	public Dropdown dr;
	public Text Para;
	public Text Gold;
	/// <summary>
	/// Cached copies of the "Sound" and "Music" keys, where 1 means off and 0 means on.
	/// </summary>
	int sound, music;
	/// <summary>
	/// Start reads indices 0 to 34 in its loop and then index deg, which can reach 35, so the array
	/// needs 36 entries once every level is unlocked.
	/// </summary>
	public Transform[] level_button;
	public Sprite mavi;
	public Sprite sari;
	public Sprite mor;
	public Sprite a_seviye;
	public Sprite b_seviye;
	public Sprite c_seviye;
	public Sprite d_seviye;
	public Sprite secili;
	public Transform secili_alti;
	/// <summary>
	/// Number of unlocked level buttons counted in Start; it doubles as the index of the first
	/// locked button, which is then drawn as the current level.
	/// </summary>
	int deg;
    public Transform[] objeler;
    public Transform face;
	public Transform twit;
	public Transform youtube;
	public Transform seviye_acildi_bas;
	public Transform seviye_acildi_bit;
	public int kazanilan_para;
	public string imkansiz;
	public GameObject level_yazi;
	public Text denemee;
	public Transform silinmicek;
	public GameObject hediye_panel, hediye_panel_araba;
	int hediye, hediye_Araba;
	/// <summary>
	/// Static, so it stays true across scene reloads in the same session and first_panel appears
	/// only on the first Start.
	/// </summary>
	static bool firstt;
	public GameObject first_panel;
	public float speed;
	public GameObject isim;
	public string üstzamanakarsi, üstserbestmod;
	/// <summary>
	/// Set when Haritalar opens Kariyerr outside the Ekran count; Garaje and Backk hide Kariyerr
	/// and clear it.
	/// </summary>
	bool kariyer;
	public string Kariyer_, Kariyeraciklama_, ZamanaKarsi_, ZamanaKarsiAciklama_, SerbestMod_, Serbestmodaciklama_;
	public string Multiplayer_, MultiPlayerAciklama_;
	public GameObject teker_panel, stick_panel;
    public Text GucTextt, SuspantionTextt, TutunmaTextt, FrenTextt, GucParaTextt, SuspantionParaTextt, TutunmaParaTextt, FrenParaTextt;

	#region SagSolAyarlari
	[Header("Sag Sol Ayarları")]
	public bool fittin;
	public bool mytruk, othertruk, upgred;
	public Transform Araclar;
	public GameObject Locked;
	public int SuAnkiDeger;
	public GameObject BuyIt;
	public Transform Guc;
	public Text GucText;
	public Transform Suspensiyon;
	public Text SuspensiyonText;
	public Transform Tutunma;
	public Text TutunmaText;
	public Transform Freen;
	public Text FreenText;
	/// <summary>
	/// Target sizeDelta for the four stat bars; x is the target width taken from the vehicle's
	/// specifications and y stays at 20.
	/// </summary>
	public Vector2 guc_bitis = new Vector2(0, 20), sus_bitis = new Vector2(0, 20), friction_bitis = new Vector2(0, 20), fren_bitis = new Vector2(0, 20), guc_bas;
	/// <summary>
	/// Counts extra steps Saggg/Solll take while skipping slots that fail the current ownership
	/// filter; it is capped at 9 and reset to 0 on a match.
	/// </summary>
	float Dongusayisi;
	/// <summary>
	/// One flag per vehicle slot; Saggg/Solll raise it for the newly selected slot and LateUpdate
	/// consumes it once to load that vehicle's stats into the bar targets.
	/// </summary>
	public bool[] BestOfegemen = new bool[7];

	public GameObject nokta, nokta1, nokta2, nokta3, zemin, zemin1, zemin2, zemin3;

    public Text AracFiyati;

	#endregion

	#region OptionalsChoose
	/// <summary>
	/// Second half of the mutually exclusive option flags; each setter clears the others in its
	/// group.
	/// </summary>
	public bool gunduz, yagmurlu, karli, sisli, manuel, normal, zor ;
	public GameObject geceİmage, gunduzİmage, gunesliİmage, yagmurluİmage, karliİmage, sisliİmage, otomatikİmage, manuelİmage, kolayİmage, normalİmage, zorİmage;
	#endregion
	
	public GameObject GucButonu, xpon, xpyirmi, xpyetmis, xpyuzel, xpyediyuz, SuspansiyonButonu, TutunmaButonu, FrenButonu, panel_uyari;
    /// <summary>
    /// Holds the new "Money" balance computed after a paid upgrade before it is written back.
    /// </summary>
    public int guc_para;
    /// <summary>
    /// Size of the currency package proposed in the shortage message, picked from the missing
    /// amount.
    /// </summary>
    int toplam_para;
    /// <summary>
    /// Message fragments set in the Inspector and concatenated into the warning and purchase texts;
    /// cevrilmis receives the label of the chosen package button.
    /// </summary>
    public string parayaihtiyacinizvar, karsiligi, parasatinalmakistermisiniz, yada, altinkarsiliginda, _altinaihtiyacvar, _altinaihtiyacvar2, halatsenibekliyor, Satinalmakistermisiniz, halatsenibekliyo2, cevrilmis;

	/// <summary>
	/// Hides the obstacle panel and its background at once; LateUpdate keeps moving them according
	/// to engel either way.
	/// </summary>
	public void garaj_donus() {
		panel_engel.gameObject.SetActive (false);
		bg_panel_engel.gameObject.SetActive (false);
	}

	/// <summary>
	/// Stores the chosen level under "Seviye" and relabels level_yazi; the loop only matches 0 to
	/// 35, so for example 7 gives "LEVEL7" while 40 leaves the label unchanged but is still stored.
	/// </summary>
	public void level_yukleme(int level) {
		Debug.Log ("level yukleme");
		for (int a = 0; a < 36; a++) {
			if (level == a) {
				level_yazi.GetComponent<Text> ().text = "LEVEL" + a;
			}
		}
		PlayerPrefs.SetInt ("Seviye", level);
	}

	/// <summary>
	/// Stores the chosen time-trial index under a key of the same name for the gameplay scene to
	/// read.
	/// </summary>
	public void zamana_karsi_yukleme(int zamana) {
		PlayerPrefs.SetInt ("zamana_karsi_yukleme", zamana);
	}

	/// <summary>
	/// Started by Start only when "tutorial" is 0; after 3 seconds it marks the tutorial as seen,
	/// stores mode 3 and loads scene index 2.
	/// </summary>
	IEnumerator tutorial() {
		yield return new WaitForSeconds(3f);
		PlayerPrefs.SetInt ("tutorial", 1);
		PlayerPrefs.SetInt ("oyun_modu", 3);
		SceneManager.LoadScene (2);
	}

	/// <summary>
	/// Shows the gift panel after sure seconds and adds 2000 to "Money"; the Para label picks up
	/// the new balance on the next LateUpdate.
	/// </summary>
	IEnumerator hediye_pan(int sure) {
		yield return new WaitForSeconds(sure);
		hediye_panel.SetActive (true);
		PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") + 2000);
	}

	/// <summary>
	/// After sure seconds shows the vehicle gift panel unless the key "m4(Clone)Owned" already
	/// holds 1.
	/// </summary>
	IEnumerator hediye_pan_araba(int sure) {
		yield return new WaitForSeconds(sure);
		if (PlayerPrefs.GetInt ("m4(Clone)Owned") != 1) {
			hediye_panel_araba.SetActive (true);
		}
	}

	public void hediye_panel_araba_ac() {
		hediye_panel_araba.SetActive (true);
	}

	public void hediye_panel_kapat() {
		hediye_panel.SetActive (false);
	}

	public void hediye_panel_araba_kapat() {
		hediye_panel_araba.SetActive (false);
	}

	/// <summary>
	/// Order matters here: the coroutines and defaults are set first, first-run keys are seeded
	/// before anything reads them, and the level marker is placed only after "Seviye" is derived
	/// from "lock".
	/// </summary>
	void Start () {
		// Because firstt is static, first_panel is shown only on the first menu load of the
		// session.
		if (!firstt) {
			first_panel.SetActive (true);
        }
		firstt = true;
		// Integer Random.Range excludes its maximum, so the money gift fires after 40 to 99
		// seconds and the vehicle gift after 30 to 69 seconds.
		hediye = UnityEngine.Random.Range(40, 100);
		StartCoroutine (hediye_pan (hediye));
		hediye_Araba = UnityEngine.Random.Range(30, 70);
		StartCoroutine (hediye_pan_araba (hediye_Araba));
        Application.targetFrameRate = 30;
		PlayerPrefs.SetInt ("gecis",0);
		PlayerPrefs.SetInt ("aaaaaa",1);
		silinmicek = GameObject.FindGameObjectWithTag ("silinmicek").transform;
		PlayerPrefs.SetInt("kamerasag",0);
		// A "tutorial" value of 0 means it has never run, so the tutorial coroutine starts;
		// otherwise a one-time branch guarded by "teksef" writes 7 to "tutorial", selects vehicle
		// 0 and sets "teksef" so it never repeats.
		if(PlayerPrefs.GetInt ("tutorial") == 0) {
			StartCoroutine (tutorial ());
		}else if(PlayerPrefs.GetInt ("teksef") == 0) {
			PlayerPrefs.SetInt ("tutorial",7);
			PlayerPrefs.SetInt ("arac_no",0);
			PlayerPrefs.SetInt ("teksef",1);
		}
		// Seeds the cycling counters from saved keys so the first arrow press in those selectors
		// steps from the stored value.
		dil_deg = PlayerPrefs.GetInt ("dil");
		kontrol_deg = PlayerPrefs.GetInt ("kontrol");
		// Shows exactly one of the three control-scheme children for saved "kontrol" values 0, 1
		// or 2; any other value leaves the children as they are in the scene.
		if(PlayerPrefs.GetInt("kontrol")==0){
			kontrol_obje.GetChild (0).gameObject.SetActive (true);
			kontrol_obje.GetChild (1).gameObject.SetActive (false);
			kontrol_obje.GetChild (2).gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("kontrol")==1){
			kontrol_obje.GetChild (1).gameObject.SetActive (true);
			kontrol_obje.GetChild (0).gameObject.SetActive (false);
			kontrol_obje.GetChild (2).gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("kontrol")==2){
			kontrol_obje.GetChild (2).gameObject.SetActive (true);
			kontrol_obje.GetChild (0).gameObject.SetActive (false);
			kontrol_obje.GetChild (1).gameObject.SetActive (false);
		}
        // Activating and then deactivating leaves BuyIt inactive when Start ends.
        BuyIt.SetActive(true);
        BuyIt.SetActive(false);
        // The saved "dil" index selects the language sprite, so it must stay below dil.Length.
        dil_buton.GetComponent<Image> ().sprite = dil[PlayerPrefs.GetInt("dil")];
        // Restores normal time so the WaitForSeconds coroutines above advance even if a previous
        // scene paused the game.
        Time.timeScale = 1;
        PlayerPrefs.SetFloat("reklam_time",0);
        PlayerPrefs.SetInt("check", 0);
        // These values match what Gunduz, Gunesli and Otomatik store, so each menu visit starts
        // the optional choices from the same defaults in the saved keys.
        PlayerPrefs.SetInt ("zamana_karsi",1);
		PlayerPrefs.SetInt ("hava_sart",1);
		PlayerPrefs.SetInt ("vites",0);
        //Cihazın kalitesini saptama araçları
        if (PlayerPrefs.GetInt("durum_bas") == 0) {
			if (SystemInfo.processorCount > 1) {
				if (SystemInfo.processorCount > 2) {
					if (SystemInfo.systemMemorySize > 1700) {
						if (SystemInfo.graphicsMemorySize > 100 && SystemInfo.processorFrequency > 1800) {
							PlayerPrefs.SetInt ("Quality", 2);
						} else {
							PlayerPrefs.SetInt ("Quality", 1);
						}
					} else {
						PlayerPrefs.SetInt ("Quality", 0);
					}

				} else {
					if (SystemInfo.systemMemorySize > 1700 && SystemInfo.processorFrequency > 1300) {
						PlayerPrefs.SetInt ("Quality", 1);
					} else {
						PlayerPrefs.SetInt ("Quality", 0);
					}
				}
			} else {
				PlayerPrefs.SetInt ("Quality", 0);
			}
			// First-run defaults: 5000 money, 0 gold, level 1 with no unlocks, vehicle 0 owned and
			// set as default, vibration and particles on, camera distance 2.
			PlayerPrefs.SetInt("kamera_mesafe",2);
			PlayerPrefs.SetInt("Money",5000);
			PlayerPrefs.SetInt("Gold",0);
            PlayerPrefs.SetInt("check", 0);
            PlayerPrefs.SetInt("lock",0);
			PlayerPrefs.SetInt("Seviye",1);
			PlayerPrefs.SetInt("zorluk",0);
			PlayerPrefs.SetInt("Titresim",1);
			PlayerPrefs.SetInt("Particles",1);
			PlayerPrefs.SetInt("durum_bas",1);
			PlayerPrefs.SetInt ("vites",0);
			PlayerPrefs.SetInt ("arac_no",0);
			PlayerPrefs.SetInt ("Truck0",1);
			PlayerPrefs.SetInt ("varsayilan",0);
		}

		//facebook ödül
		if (PlayerPrefs.GetInt ("facebook") == 1) {
			face.GetChild (2).gameObject.SetActive (false);
			face.GetChild (3).gameObject.SetActive (true);
		}
		//twitter ödül
		if (PlayerPrefs.GetInt ("twitter") == 1) {
			twit.GetChild (2).gameObject.SetActive (false);
			twit.GetChild (3).gameObject.SetActive (true);
		}
		//youtube ödül
		if (PlayerPrefs.GetInt ("youtube") == 1) {
			youtube.GetChild (2).gameObject.SetActive (false);
			youtube.GetChild (3).gameObject.SetActive (true);
		}

		//levels
		for (int i = 0; i < 35; i++) {
			if (PlayerPrefs.GetInt ("lock") > i) {
				level_button[i].GetChild (1).gameObject.SetActive (false);
				level_button[i].GetChild (2).gameObject.SetActive (false);
				level_button[i].GetChild (3).gameObject.SetActive (false);
				deg = deg + 1;
			}
		}
		// The first locked button (index deg) is enlarged to 112 by 161, given the secili sprite
		// and stripped of all four children, marking it as the next level.
		level_button [deg].GetComponent<RectTransform> ().sizeDelta = new Vector2 (112, 161);
		level_button [deg].GetComponent<Image> ().sprite = secili;
		level_button [deg].GetChild (0).gameObject.SetActive (false);
		level_button [deg].GetChild (1).gameObject.SetActive (false);
		level_button [deg].GetChild (2).gameObject.SetActive (false);
		level_button [deg].GetChild (3).gameObject.SetActive (false);

		//sound music Quality
		Para.text = PlayerPrefs.GetInt ("Money").ToString ();
		// A stored value of 1 means off: sound mutes the AudioListener and hides its objects,
		// while music only hides its objects and swaps icons, because the camera AudioSource is
		// switched only by MusicOnOff.
		sound = PlayerPrefs.GetInt ("Sound");
		music = PlayerPrefs.GetInt ("Music");
		int quality = PlayerPrefs.GetInt ("Quality");
		// The dropdown shows the saved tier and the engine quality level is applied to match it.
		dr.value = quality;
		QualitySettings.SetQualityLevel (quality);
		if (sound == 1) {
			AudioListener.volume = 0;
			for (int i = 0; i < SoundAcilcakKapatilacak.Length; i++) {
				SoundAcilcakKapatilacak [i].SetActive (false);
			}
			soundOn.SetActive (false);
			soundOff.SetActive (true);
		}
		if (music == 1) {
			for (int i = 0; i < MusicAcilcakKapatilacak.Length; i++) {
				MusicAcilcakKapatilacak [i].SetActive (false);
			}
			musicOn.SetActive (false);
			musicOff.SetActive (true);
		}

		//sagsol garaj
		SuAnkiDeger = PlayerPrefs.GetInt ("varsayilan");
		Saggg ();
		Solll ();
        //gold
        Gold.text = PlayerPrefs.GetInt("Gold").ToString();

        // "Seviye" becomes the next level to play, 1-based. Example: "lock" 3 gives 4, and the
        // marker is placed 90 units below level_button[3].
        PlayerPrefs.SetInt ("Seviye", PlayerPrefs.GetInt ("lock") + 1);
		secili_alti.GetComponent<RectTransform>().anchoredPosition = new Vector2(level_button [PlayerPrefs.GetInt ("Seviye")-1].GetComponent<RectTransform>().anchoredPosition.x, level_button [PlayerPrefs.GetInt ("Seviye")-1].GetComponent<RectTransform>().anchoredPosition.y-90);
		level_yazi.GetComponent<Text> ().text = "LEVEL" + PlayerPrefs.GetInt ("Seviye");

        // GameObject.Find only returns active objects, so each of these paths must exist and be
        // active in the scene when Start runs.
        GameObject.Find("Titreyenler/you").gameObject.SetActive(false);
        GameObject.Find("Titreyenler/Button").gameObject.SetActive(false);
        GameObject.Find("Titreyenler/you (1)").gameObject.SetActive(false);
        GameObject.Find("UstMenu/Image (1)").gameObject.SetActive(false);
        GameObject.Find("UstMenu/GeriButton").gameObject.SetActive(false);
        GameObject.Find("UstMenu/1").gameObject.SetActive(false);
        GameObject.Find("UstMenu/Image").gameObject.SetActive(false);
        GameObject.Find("UstMenu/Image (1)").gameObject.SetActive(false);
        GameObject.Find("Testler/TEST1").gameObject.SetActive(false);
        GameObject.Find("Testler/TEST2").gameObject.SetActive(false);
        GameObject.Find("Testler/TEST3").gameObject.SetActive(false);
        GameObject.Find("Testler/TEST4").gameObject.SetActive(false);
        GameObject.Find("vide").gameObject.SetActive(false);

        GameObject.Find("SatınAl").gameObject.SetActive(false);
    }

    /// <summary>
    /// Waits 1.5 seconds and then ends without any other effect.
    /// </summary>
    IEnumerator yazilarr() {
		yield return new WaitForSeconds(1.5f);
	}

	/// <summary>
	/// Runs every frame after Update and re-derives visible state from fields and PlayerPrefs, so
	/// handlers only need to change the underlying values.
	/// </summary>
	void LateUpdate () {
		// The tests object is hidden exactly while the garage is open.
		if (Garaj.activeSelf) {
			testler.SetActive (false);
		} else {
			testler.SetActive (true);
		}

		// The name label follows whichever of the first seven Araclar children is active; if
		// several were active the last match wins, and Araclar needs at least seven children.
		if (Araclar.GetChild (0).gameObject.activeSelf) {
			isim.GetComponent<Text> ().text = "K-az jeep";
		}
		if (Araclar.GetChild (1).gameObject.activeSelf) {
			isim.GetComponent<Text> ().text = "S-Land Gunboat";
		}
		if (Araclar.GetChild (2).gameObject.activeSelf) {
			isim.GetComponent<Text> ().text = "Land Launcher";
		}
		if (Araclar.GetChild (3).gameObject.activeSelf) {
			isim.GetComponent<Text> ().text = "Land diva";
		}
		if (Araclar.GetChild (4).gameObject.activeSelf) {
			isim.GetComponent<Text> ().text = "Sk5 jeep";
		}
		if (Araclar.GetChild (5).gameObject.activeSelf) {
			isim.GetComponent<Text> ().text = "Ground Leopar";
		}
		if (Araclar.GetChild (6).gameObject.activeSelf) {
			isim.GetComponent<Text> ().text = "Pietra";
		}

		//seciliyken

		if (PlayerPrefs.GetInt ("Seviye")>0) {
			if(deg==PlayerPrefs.GetInt ("Seviye")-1)
			{
				secili_alti.GetComponent<RectTransform>().anchoredPosition = new Vector2(level_button [PlayerPrefs.GetInt ("Seviye")-1].GetComponent<RectTransform>().anchoredPosition.x-60, level_button [PlayerPrefs.GetInt ("Seviye")-1].GetComponent<RectTransform>().anchoredPosition.y-90);
			}
			else 
			{
				secili_alti.GetComponent<RectTransform>().anchoredPosition = new Vector2(level_button [PlayerPrefs.GetInt ("Seviye")-1].GetComponent<RectTransform>().anchoredPosition.x-60, level_button [PlayerPrefs.GetInt ("Seviye")-1].GetComponent<RectTransform>().anchoredPosition.y-90);
			}
		}
		else if (PlayerPrefs.GetInt ("Seviye")==0) 
		{
			secili_alti.GetComponent<RectTransform>().anchoredPosition = new Vector2(level_button [0].GetComponent<RectTransform>().anchoredPosition.x-60, level_button [0].GetComponent<RectTransform>().anchoredPosition.y-90);
		}

		Gold.text = PlayerPrefs.GetInt ("Gold").ToString ();
		// Consumes the reload flag raised by Saggg/Solll: the bar targets are set from the
		// selected vehicle's specifications once and the flag is cleared, so the zero targets
		// those methods wrote are replaced before the bars move.
		if (BestOfegemen [SuAnkiDeger]) {
			guc_bitis = new Vector2 (Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().power, 20);
			sus_bitis = new Vector2 (Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().suspantion, 20);
			friction_bitis = new Vector2 (Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().friction, 20);
			fren_bitis = new Vector2 (Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().fren, 20);
			BestOfegemen [SuAnkiDeger] = false;
		}
		// Each bar moves at most 50 units per second toward its target. Example: at 30 frames per
		// second a bar grows about 1.67 units per frame, so reaching a width of 120 from 0 takes
		// about 2.4 seconds.
		if (Guc.GetComponent<RectTransform> ().sizeDelta.x != guc_bitis.x || Suspensiyon.GetComponent<RectTransform> ().sizeDelta.x != sus_bitis.x || Tutunma.GetComponent<RectTransform> ().sizeDelta.x != friction_bitis.x || Freen.GetComponent<RectTransform> ().sizeDelta.x != fren_bitis.x) {
			Guc.GetComponent<RectTransform> ().sizeDelta = Vector2.MoveTowards (Guc.GetComponent<RectTransform> ().sizeDelta, guc_bitis, Time.deltaTime * 50);
			Suspensiyon.GetComponent<RectTransform> ().sizeDelta = Vector2.MoveTowards (Suspensiyon.GetComponent<RectTransform> ().sizeDelta, sus_bitis, Time.deltaTime*50);
			Tutunma.GetComponent<RectTransform> ().sizeDelta = Vector2.MoveTowards (Tutunma.GetComponent<RectTransform> ().sizeDelta, friction_bitis, Time.deltaTime*50);
			Freen.GetComponent<RectTransform> ().sizeDelta = Vector2.MoveTowards (Freen.GetComponent<RectTransform> ().sizeDelta, fren_bitis, Time.deltaTime*50);
		}
		// The first continue screen is hidden whenever the second one is showing.
		if (DevamEt2.activeSelf) {
			DevamEt.SetActive (false);
		}

		// The purchase background is shown exactly while satin_alindi is true.
		if (satin_alindi) {
			bg_panel_satin_alindi.gameObject.SetActive (true);
		}
		else {
			bg_panel_satin_alindi.gameObject.SetActive (false);
		}

		if(reset_onay)
        {
			bg_panel_reset_onay.gameObject.SetActive (true);
		}
		if(engel)
        {
			bg_panel_engel.transform.position=Vector3.MoveTowards(bg_panel_engel.transform.position,inside.position,speed*Time.deltaTime);
			panel_engel.transform.position=Vector3.MoveTowards(panel_engel.transform.position,inside.position,speed*Time.deltaTime);
		}
		else {
			bg_panel_engel.transform.position=Vector3.MoveTowards(bg_panel_engel.transform.position,outSide.position,1500*Time.deltaTime);
			panel_engel.transform.position=Vector3.MoveTowards(panel_engel.transform.position,outSide.position,1500*Time.deltaTime);
		}
		// The money label is refreshed every frame, so methods that change "Money" need not update
		// it.
		Para.text = PlayerPrefs.GetInt ("Money").ToString ();
    }

	
	/// <summary>
	/// Closes the garage first so that DevamEtt, which ignores presses while garaj is true at Ekran
	/// 0, can open the first continue screen.
	/// </summary>
	public void GarajeDevamEt(){ 
		Garaj.SetActive (false);
		garaj = false;
		DevamEtt ();
	}

    /// <summary>
    /// Closes the career view if open, hides the social strip, opens the garage and closes every
    /// other panel, then calls Backk until the continue flow is back at Ekran 0.
    /// </summary>
    public void Garaje()
    {
        if (kariyer)
        {
            Kariyerr.SetActive(false);
            kariyer = false;
        }
        FaceTwitUtube.SetActive(false);
		Garaj.SetActive(true);
		garaj = true;
		YardimBackroundPanel.gameObject.SetActive (false);
		yardim.gameObject.SetActive (false);
		Sosyal_medyaBackroundPanel.gameObject.SetActive (false);
		Sosyal_medya.gameObject.SetActive (false);
		GoogleBackroundPanel.gameObject.SetActive (false);
		GooglePanel.gameObject.SetActive (false);
		SettinsBackroundPanel.gameObject.SetActive (false);
		SettinsPanel.gameObject.SetActive (false);
		PayBackroundPanel.gameObject.SetActive (false);
		PayPanel.gameObject.SetActive (false);
		AdvancedBackroundPanel.gameObject.SetActive (false);
		Advanced.gameObject.SetActive (false);

        while (Ekran!=0) {
			Backk ();
		}
    }

    /// <summary>
    /// Leaves the garage and shows the social strip again; Pay calls this when the garage is open.
    /// </summary>
    public void GarajeBack()
    {
        FaceTwitUtube.SetActive (true);
		Garaj.SetActive (false);
		garaj = false;
    }

    /// <summary>
    /// Same pattern as the other panel openers: show this panel and its background, hide the other
    /// panels and the garage, move the panel to inside and set its flag.
    /// </summary>
    public void Settings()
    {
        SettinsBackroundPanel.gameObject.SetActive (true);
		SettinsPanel.gameObject.SetActive (true);
		YardimBackroundPanel.gameObject.SetActive (false);
		yardim.gameObject.SetActive (false);
		Sosyal_medyaBackroundPanel.gameObject.SetActive (false);
		Sosyal_medya.gameObject.SetActive (false);
		GoogleBackroundPanel.gameObject.SetActive (false);
		GooglePanel.gameObject.SetActive (false);
		PayBackroundPanel.gameObject.SetActive (false);
		PayPanel.gameObject.SetActive (false);
		AdvancedBackroundPanel.gameObject.SetActive (false);
		Advanced.gameObject.SetActive (false);

		Garaj.SetActive (false);
		SettinsPanel.position = inside.position;
		setting = true;
    }
    /// <summary>
    /// Opens GooglePanel with the same show-one-hide-the-rest pattern and sets google.
    /// </summary>
    public void GooglePlay()
    {
        GoogleBackroundPanel.gameObject.SetActive (true);
		GooglePanel.gameObject.SetActive (true);
		Sosyal_medyaBackroundPanel.gameObject.SetActive (false);
		Sosyal_medya.gameObject.SetActive (false);
		YardimBackroundPanel.gameObject.SetActive (false);
		yardim.gameObject.SetActive (false);
		SettinsBackroundPanel.gameObject.SetActive (false);
		SettinsPanel.gameObject.SetActive (false);
        PayBackroundPanel.gameObject.SetActive(false);
        PayPanel.gameObject.SetActive(false);
        AdvancedBackroundPanel.gameObject.SetActive (false);
		Advanced.gameObject.SetActive (false);

		Garaj.SetActive (false);
		GooglePanel.position=inside.position;
		google=true;
	}
    /// <summary>
    /// Opens the social panel with the same pattern and sets sosyalm.
    /// </summary>
    public void Sosyal()
    {
        Sosyal_medyaBackroundPanel.gameObject.SetActive(true);
		Sosyal_medya.gameObject.SetActive(true);

		GoogleBackroundPanel.gameObject.SetActive (false);
		GooglePanel.gameObject.SetActive (false);
		YardimBackroundPanel.gameObject.SetActive (false);
		yardim.gameObject.SetActive (false);
		SettinsBackroundPanel.gameObject.SetActive (false);
		SettinsPanel.gameObject.SetActive (false);
		PayBackroundPanel.gameObject.SetActive (false);
		PayPanel.gameObject.SetActive (false);
		AdvancedBackroundPanel.gameObject.SetActive (false);
		Advanced.gameObject.SetActive (false);

		Garaj.SetActive (false);
		Sosyal_medya.position = inside.position;
		sosyalm = true;
    }

    /// <summary>
    /// Hides the social panel, parks it at outSide and clears sosyalm.
    /// </summary>
    public void SosyalBack()
    {
        Sosyal_medyaBackroundPanel.gameObject.SetActive(false);
		Sosyal_medya.gameObject.SetActive(false);
		Sosyal_medya.position = outSide.position;
		sosyalm = false;
    }

	#region Satin_Alinaninlar
	/// <summary>
	/// Hides the warning panel, parks it at outSide and clears uyari_panel.
	/// </summary>
	public void UyariBack()
	{
		panel_uyari.gameObject.SetActive (false);
		panel_uyari.transform.position = outSide.position;
		uyari_panel=false;

	}
	/// <summary>
	/// Closes the reset confirmation; its background stays active but is moved to outSide, since
	/// LateUpdate does not deactivate it.
	/// </summary>
	public void OnayBack()
	{
		panel_reset_onay.gameObject.SetActive (false);
		bg_panel_reset_onay.transform.position = outSide.position;
		panel_reset_onay.transform.position = outSide.position;
		reset_onay=false;
	}
	/// <summary>
	/// Wipes every PlayerPrefs key, destroys the object found by the "silinmicek" tag in Start, and
	/// reloads the current scene. After the reload "durum_bas" and "tutorial" read 0, so first-run
	/// defaults are seeded and the tutorial coroutine starts; firstt is still true, so first_panel
	/// stays hidden.
	/// </summary>
	public void Resetonay()
	{
		PlayerPrefs.DeleteAll();
        Destroy(silinmicek.gameObject);
		panel_reset_onay.gameObject.SetActive (false);
		bg_panel_reset_onay.transform.position = outSide.position;
		panel_reset_onay.transform.position = outSide.position;
		reset_onay=false;
		SceneManager.LoadScene(Application.loadedLevel);
	}
	#endregion
	/// <summary>
	/// Opens the help panel with the same show-one-hide-the-rest pattern and sets yardimm.
	/// </summary>
	public void Yardim(){
		YardimBackroundPanel.gameObject.SetActive (true);
		yardim.gameObject.SetActive (true);
		Sosyal_medyaBackroundPanel.gameObject.SetActive (false);
		Sosyal_medya.gameObject.SetActive (false);
		GoogleBackroundPanel.gameObject.SetActive (false);
		GooglePanel.gameObject.SetActive (false);
		SettinsBackroundPanel.gameObject.SetActive (false);
		SettinsPanel.gameObject.SetActive (false);
		PayBackroundPanel.gameObject.SetActive (false);
		PayPanel.gameObject.SetActive (false);
		AdvancedBackroundPanel.gameObject.SetActive (false);
		Advanced.gameObject.SetActive (false);

		Garaj.SetActive (false);
		yardim.position = inside.position;
		yardimm = true;
	}
	/// <summary>
	/// Hides the help panel, parks it at outSide and clears yardimm.
	/// </summary>
	public void YardimBack()
	{
		YardimBackroundPanel.gameObject.SetActive(false);
		yardim.gameObject.SetActive (false);
		yardim.position = outSide.position;
		yardimm = false;
	}
    /// <summary>
    /// Leaves the garage through GarajeBack first, so the social strip reappears, then opens the
    /// payment panel like the other openers.
    /// </summary>
    public void Pay() {
        if (garaj) {
            GarajeBack();
        }
        PayBackroundPanel.gameObject.SetActive(true);
        PayPanel.gameObject.SetActive(true);
		YardimBackroundPanel.gameObject.SetActive (false);
		yardim.gameObject.SetActive (false);
		Sosyal_medyaBackroundPanel.gameObject.SetActive (false);
		Sosyal_medya.gameObject.SetActive (false);
		GoogleBackroundPanel.gameObject.SetActive (false);
		GooglePanel.gameObject.SetActive (false);
		SettinsBackroundPanel.gameObject.SetActive (false);
		SettinsPanel.gameObject.SetActive (false);
		AdvancedBackroundPanel.gameObject.SetActive (false);
		Advanced.gameObject.SetActive (false);

		Garaj.SetActive (false);
		PayPanel.position = inside.position;
        pay = true;
    }

	/// <summary>
	/// Hides PayPanel after half a second of scaled time.
	/// </summary>
	IEnumerator market(){
		yield return new WaitForSeconds(0.5f);
		PayPanel.gameObject.SetActive(false);
	}

	/// <summary>
	/// Closing methods below share one shape: hide the panel and its background, park the panel at
	/// outSide and clear its flag.
	/// </summary>
	public void SettingsBack()
	{
        SettinsBackroundPanel.gameObject.SetActive (false);
		SettinsPanel.gameObject.SetActive (false);
		SettinsPanel.position = outSide.position;
		setting = false;
	}

	public void GoogleBack()
	{
        GoogleBackroundPanel.gameObject.SetActive (false);
		GooglePanel.gameObject.SetActive (false);
		GooglePanel.position= outSide.position;
		google=false;
	}

    public void PayBack() {
        PayBackroundPanel.gameObject.SetActive(false);
        PayPanel.gameObject.SetActive(false);
        PayPanel.position = outSide.position;
        pay = false;
    }

    public void AdvancedBack()
    {
        AdvancedBackroundPanel.gameObject.SetActive (false);
		Advanced.gameObject.SetActive (false);
		Advanced.position = outSide.position;
		advanced = false;
    }

    /// <summary>
    /// Hides the purchase result panel and parks it and its background at outSide; LateUpdate then
    /// deactivates the background because satin_alindi is false.
    /// </summary>
    public void SatinalindiBack()
    {
        panel_satin_alindi.gameObject.SetActive (false);
		bg_panel_satin_alindi.transform.position = outSide.position;
		panel_satin_alindi.transform.position = outSide.position;
		satin_alindi=false;
    }

    /// <summary>
    /// Syncs every advanced-option selector to the saved "Quality" before opening the panel. Tier 0
    /// uses a fixed low preset, tiers 1 and 2 use fixed presets plus the saved control scheme, and
    /// tier 3, written by kaydet_gelismis for custom shadows, reads each option's own key. The
    /// counters anti_deg, golge, mesafe, particles and titresim are not updated here, so the next
    /// arrow press steps from their field values.
    /// </summary>
    public void Advancced()
    {
		// Preset for tier 0: first child of antialiasing, shadow, distance and particles, and
		// child 1 for vibration.
		if(PlayerPrefs.GetInt("Quality")==0){
			kontrol_obje_anti.GetChild (0).gameObject.SetActive (true);
			kontrol_obje_golge.GetChild (0).gameObject.SetActive (true);
			kontrol_obje_anti.GetChild(1).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild(1).gameObject.SetActive (false);

			kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (true);
			kontrol_kamera_particles.GetChild (0).gameObject.SetActive (true);
			kontrol_kamera_titresim.GetChild (1).gameObject.SetActive (true);

			kontrol_kamera_mesafe.GetChild(1).gameObject.SetActive (false);
			kontrol_kamera_particles.GetChild(1).gameObject.SetActive (false);
			kontrol_kamera_titresim.GetChild (0).gameObject.SetActive (false);

			kontrol_obje_anti.GetChild(2).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild(2).gameObject.SetActive (false);
			kontrol_kamera_mesafe.GetChild(2).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild(3).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild(3).gameObject.SetActive (false);
		}
		// Preset for tier 1: second child of antialiasing, shadow and distance, with particles and
		// vibration on.
		if(PlayerPrefs.GetInt("Quality")==1){
			if(PlayerPrefs.GetInt("kontrol")==0){
				kontrol_obje.GetChild (0).gameObject.SetActive (true);
				kontrol_obje.GetChild (1).gameObject.SetActive (false);
				kontrol_obje.GetChild (2).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kontrol")==1){
				kontrol_obje.GetChild (1).gameObject.SetActive (true);
				kontrol_obje.GetChild (0).gameObject.SetActive (false);
				kontrol_obje.GetChild (2).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kontrol")==2){
				kontrol_obje.GetChild (2).gameObject.SetActive (true);
				kontrol_obje.GetChild (0).gameObject.SetActive (false);
				kontrol_obje.GetChild (1).gameObject.SetActive (false);
			}
			kontrol_obje_anti.GetChild (0).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (0).gameObject.SetActive (false);
			kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (false);

			kontrol_obje_anti.GetChild(1).gameObject.SetActive (true);
			kontrol_obje_golge.GetChild(1).gameObject.SetActive (true);
			kontrol_kamera_mesafe.GetChild(1).gameObject.SetActive (true);
			kontrol_kamera_particles.GetChild(1).gameObject.SetActive (true);
			kontrol_kamera_particles.GetChild(0).gameObject.SetActive (false);
			kontrol_kamera_titresim.GetChild(1).gameObject.SetActive (true);
			kontrol_kamera_titresim.GetChild(0).gameObject.SetActive (false);

			kontrol_obje_anti.GetChild(2).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild(2).gameObject.SetActive (false);
			kontrol_kamera_mesafe.GetChild(2).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild(3).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild(3).gameObject.SetActive (false);
		}
		// Preset for tier 2: highest antialiasing and shadow child (3), farthest distance child
		// (2), particles and vibration on.
		if(PlayerPrefs.GetInt("Quality")==2){
			if(PlayerPrefs.GetInt("kontrol")==0){
				kontrol_obje.GetChild (0).gameObject.SetActive (true);
				kontrol_obje.GetChild (1).gameObject.SetActive (false);
				kontrol_obje.GetChild (2).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kontrol")==1){
				kontrol_obje.GetChild (1).gameObject.SetActive (true);
				kontrol_obje.GetChild (0).gameObject.SetActive (false);
				kontrol_obje.GetChild (2).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kontrol")==2){
				kontrol_obje.GetChild (2).gameObject.SetActive (true);
				kontrol_obje.GetChild (0).gameObject.SetActive (false);
				kontrol_obje.GetChild (1).gameObject.SetActive (false);
			}
			kontrol_obje_anti.GetChild (3).gameObject.SetActive (true);
			kontrol_obje_golge.GetChild (3).gameObject.SetActive (true);
			kontrol_kamera_mesafe.GetChild (2).gameObject.SetActive (true);
			kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (false);
			kontrol_kamera_mesafe.GetChild (1).gameObject.SetActive (false);
			kontrol_kamera_particles.GetChild(1).gameObject.SetActive (true);
			kontrol_kamera_particles.GetChild(0).gameObject.SetActive (false);
			kontrol_kamera_titresim.GetChild(1).gameObject.SetActive (true);
			kontrol_kamera_titresim.GetChild(0).gameObject.SetActive (false);

			kontrol_obje_anti.GetChild(0).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild(1).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild(2).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild(0).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild(1).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild(2).gameObject.SetActive (false);
		}
		if(PlayerPrefs.GetInt("Quality")==3){
			if(PlayerPrefs.GetInt("kontrol")==0){
				kontrol_obje.GetChild (0).gameObject.SetActive (true);
				kontrol_obje.GetChild (1).gameObject.SetActive (false);
				kontrol_obje.GetChild (2).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kontrol")==1){
				kontrol_obje.GetChild (1).gameObject.SetActive (true);
				kontrol_obje.GetChild (0).gameObject.SetActive (false);
				kontrol_obje.GetChild (2).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kontrol")==2){
				kontrol_obje.GetChild (2).gameObject.SetActive (true);
				kontrol_obje.GetChild (1).gameObject.SetActive (false);
				kontrol_obje.GetChild (0).gameObject.SetActive (false);
			}
			// The saved "anti" sample counts 0, 2, 4 and 8 map to selector children 0, 1, 2 and 3,
			// the same mapping kaydet_gelismis writes.
			if(PlayerPrefs.GetInt("anti")==0){
				kontrol_obje_anti.GetChild (0).gameObject.SetActive (true);
				kontrol_obje_anti.GetChild (1).gameObject.SetActive (false);
				kontrol_obje_anti.GetChild(2).gameObject.SetActive (false);
				kontrol_obje_anti.GetChild(3).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("anti")==2){
				kontrol_obje_anti.GetChild (1).gameObject.SetActive (true);
				kontrol_obje_anti.GetChild (0).gameObject.SetActive (false);
				kontrol_obje_anti.GetChild(2).gameObject.SetActive (false);
				kontrol_obje_anti.GetChild(3).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("anti")==4){
				kontrol_obje_anti.GetChild (2).gameObject.SetActive (true);
				kontrol_obje_anti.GetChild (1).gameObject.SetActive (false);
				kontrol_obje_anti.GetChild(0).gameObject.SetActive (false);
				kontrol_obje_anti.GetChild(3).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("anti")==8){
				kontrol_obje_anti.GetChild (3).gameObject.SetActive (true);
				kontrol_obje_anti.GetChild (1).gameObject.SetActive (false);
				kontrol_obje_anti.GetChild(2).gameObject.SetActive (false);
				kontrol_obje_anti.GetChild(0).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("golge")==0){
				kontrol_obje_golge.GetChild (0).gameObject.SetActive (true);
				kontrol_obje_golge.GetChild (1).gameObject.SetActive (false);
				kontrol_obje_golge.GetChild(2).gameObject.SetActive (false);
				kontrol_obje_golge.GetChild(3).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("golge")==1){
				kontrol_obje_golge.GetChild (1).gameObject.SetActive (true);
				kontrol_obje_golge.GetChild (0).gameObject.SetActive (false);
				kontrol_obje_golge.GetChild(2).gameObject.SetActive (false);
				kontrol_obje_golge.GetChild(3).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("golge")==2){
				kontrol_obje_golge.GetChild (2).gameObject.SetActive (true);
				kontrol_obje_golge.GetChild (1).gameObject.SetActive (false);
				kontrol_obje_golge.GetChild(0).gameObject.SetActive (false);
				kontrol_obje_golge.GetChild(3).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("golge")==3){
				kontrol_obje_golge.GetChild (3).gameObject.SetActive (true);
				kontrol_obje_golge.GetChild (1).gameObject.SetActive (false);
				kontrol_obje_golge.GetChild(2).gameObject.SetActive (false);
				kontrol_obje_golge.GetChild(0).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kamera_mesafe")==0){
				kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (true);
				kontrol_kamera_mesafe.GetChild (1).gameObject.SetActive (false);
				kontrol_kamera_mesafe.GetChild (2).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kamera_mesafe")==1){
				kontrol_kamera_mesafe.GetChild (1).gameObject.SetActive (true);
				kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (false);
				kontrol_kamera_mesafe.GetChild (2).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("kamera_mesafe")==2){
				kontrol_kamera_mesafe.GetChild (2).gameObject.SetActive (true);
				kontrol_kamera_mesafe.GetChild (1).gameObject.SetActive (false);
				kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Particles")==0){
				kontrol_kamera_particles.GetChild (0).gameObject.SetActive (true);
				kontrol_kamera_particles.GetChild (1).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Particles")==1){
				kontrol_kamera_particles.GetChild (1).gameObject.SetActive (true);
				kontrol_kamera_particles.GetChild (0).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Titresim")==0){
				kontrol_kamera_titresim.GetChild (0).gameObject.SetActive (true);
				kontrol_kamera_titresim.GetChild (1).gameObject.SetActive (false);
			}
			if(PlayerPrefs.GetInt("Titresim")==1){
				kontrol_kamera_titresim.GetChild (1).gameObject.SetActive (true);
				kontrol_kamera_titresim.GetChild (0).gameObject.SetActive (false);
			}
		}
        // Opens the advanced panel only after the selectors are set, so it appears with the right
        // choices visible.
        AdvancedBackroundPanel.gameObject.SetActive(true);
		Advanced.gameObject.SetActive(true);
        Advanced.position   = inside.position;
        advanced = true;
    }

	/// <summary>
	/// The continue-button state machine; its checks run in sequence within one call, so one press
	/// can advance more than one step. Example for free mode: at Ekran 1 with DevamDegeri 2, one
	/// press shows DevamEt2 and leaves Ekran at 3, and the next press loads scene 2 with mode 5.
	/// </summary>
	public void DevamEtt(){
		// From the root the first press only opens the mode screen; while the garage is open it
		// does nothing.
		if (Ekran == 0 && !garaj) {
				DevamEt.gameObject.SetActive (true);
				Ekran = Ekran + 1;
		}
		// Career: opening Kariyerr moves to Ekran 2, and the check at the end of this method then
		// raises it to 3 in the same call.
		if (Ekran == 1 && DevamDegeri == 0) {
			Kariyerr.SetActive (true);
			Ekran = Ekran + 1;
		}
		// Time trial: the second screen shows children 6 and 7 with the time-trial heading; the
		// following press stores mode 3 and loads scene 2.
		if (Ekran == 1 && DevamDegeri == 1) {
			DevamEt2.transform.GetChild (6).gameObject.SetActive (true);
			DevamEt2.transform.GetChild (7).gameObject.SetActive (true);
			DevamEt2.transform.GetChild (9).GetComponent<Text> ().text = üstzamanakarsi;
			DevamEt2.gameObject.SetActive (true);
			Ekran = Ekran + 1;
		}
		else if (Ekran == 2 && DevamDegeri == 1) {
			PlayerPrefs.SetInt ("oyun_modu", 3);
			SceneManager.LoadScene (2);
			Ekran = Ekran + 1;
		}

		// Free mode: the same second screen with children 6 and 7 hidden and the free-mode
		// heading.
		if (Ekran == 1 && DevamDegeri == 2) {
			DevamEt2.gameObject.SetActive (true);
			DevamEt2.transform.GetChild (6).gameObject.SetActive (false);
			DevamEt2.transform.GetChild (7).gameObject.SetActive (false);
			DevamEt2.transform.GetChild (9).GetComponent<Text> ().text = üstserbestmod;
			Ekran = Ekran + 1;
		}
		if (Ekran == 2 && DevamDegeri == 2) {
				Ekran = Ekran + 1;
		}
		else if (Ekran == 3 && DevamDegeri == 2) {
			PlayerPrefs.SetInt ("oyun_modu", 5);
			SceneManager.LoadScene (2);
		}

		// Multiplayer stores mode 8 right away and shows a random number from 500 to 852 on the
		// quick-play text; no further press loads a scene from this method.
		if (Ekran == 1 && DevamDegeri == 3) {
			PlayerPrefs.SetInt ("oyun_modu", 8);
			hizli_oyun_text.GetComponent<Text> ().text = UnityEngine.Random.Range (500, 853).ToString ();
			DevamEt3.gameObject.SetActive (true);
			Ekran = Ekran + 1;
		}
		// Career at Ekran 3 stores mode 1 and loads scene 2 only if "Seviye" is between 0 and 35.
		if (Ekran == 2 && DevamDegeri == 0) {
			Ekran = Ekran + 1;
		} else if (Ekran == 3 && DevamDegeri == 0) {
			PlayerPrefs.SetInt ("oyun_modu", 1);
			for (int i = 0; i < 36; i++) {
				if (PlayerPrefs.GetInt ("Seviye") == i) {
					SceneManager.LoadScene (2);
				}
			}
		}
	}

    /// <summary>
    /// Unwinds the continue flow to Ekran 0 and then opens Kariyerr directly, outside the Ekran
    /// count, with kariyer marking it for Backk.
    /// </summary>
    public void Haritalar()
    {
        while(Ekran!=0)
        {
            Backk();
        }
        kariyer = true;
        Kariyerr.SetActive(true);
    }
    /// <summary>
    /// Steps the continue flow back one screen, hiding what that screen opened. Example: Ekran 3
    /// with DevamDegeri 0 hides Kariyerr and ends at 1; Ekran 2 with DevamDegeri 1 hides DevamEt2,
    /// resets DevamDegeri to -1 and ends at 0.
    /// </summary>
    public void Backk()
    {
        if (kariyer)
        {
            Kariyerr.SetActive(false);
            kariyer = false;
        }
        // At the first screen the mode choice is forgotten (-1) and DevamEt is hidden before the
        // final decrement brings Ekran to 0.
        if (Ekran == 1)
        {
            DevamDegeri = -1;
            DevamEt.gameObject.SetActive(false);
        }
        if (Ekran == 2 && DevamDegeri == 0)
        {
            Kariyerr.SetActive(false);
        }
        // Career at Ekran 3 lowers Ekran here and again at the end, so one call returns to Ekran
        // 1.
        if (Ekran == 3 && DevamDegeri == 0)
        {
            Kariyerr.SetActive(false);
            Ekran = Ekran - 1;
        }
        if(Ekran == 2)
        {
            if (DevamDegeri == 1 || DevamDegeri == 2)
            {
                Ekran = 1;
                DevamDegeri = -1;
                DevamEt2.gameObject.SetActive(false);
            }
        }
        // Multiplayer screens (3 and the sub-options 30 to 32) close DevamEt3 when backing out of
        // Ekran 2.
        if (Ekran == 2)
        {
			if (DevamDegeri == 3 || DevamDegeri == 30 || DevamDegeri == 31 || DevamDegeri == 32) {
				DevamEt3.gameObject.SetActive (false);
			}
        }
		if (Ekran == 3 && DevamDegeri == 31) {
			DevamEt4.gameObject.SetActive (false);
		}
		if (Ekran == 3 && DevamDegeri == 32) {
			DevamEt5.gameObject.SetActive (false);
		}
		// Time trial or free mode at Ekran 3 jumps to Ekran 1, and the final decrement then takes
		// it to 0.
		if (Ekran == 3) {
			if (DevamDegeri == 1 || DevamDegeri == 2) {
				DevamEt2.gameObject.SetActive (false);
				Ekran = 1;
				DevamDegeri = -1;
			}
		}
        // Guarded so Ekran never drops below 0 from this method.
        if (Ekran >= 1)
        {
            Ekran = Ekran - 1;
        }
    }
    /// <summary>
    /// Selects career: stores 0 for DevamEtt, sets the description texts and highlights only the
    /// first of the four selection markers.
    /// </summary>
    public void Kariyer()
    {
        DevamDegeri = 0;
        DevamEt1Baslik.text = Kariyer_;
        DevamEt1Aciklama.text = Kariyeraciklama_;
        KariyerSec.gameObject.SetActive(true);
        KariyerSec1.gameObject.SetActive(false);
        KariyerSec2.gameObject.SetActive(false);
        KariyerSec3.gameObject.SetActive(false);
    }
    /// <summary>
    /// Selects time trial (1) with its texts and second marker.
    /// </summary>
    public void ZamanaKarsi()
    {
        DevamDegeri = 1;
        DevamEt1Baslik.text = ZamanaKarsi_;
        DevamEt1Aciklama.text = ZamanaKarsiAciklama_;
        KariyerSec.gameObject.SetActive(false);
        KariyerSec1.gameObject.SetActive(true);
        KariyerSec2.gameObject.SetActive(false);
        KariyerSec3.gameObject.SetActive(false);
    }
    /// <summary>
    /// Selects free mode (2) with its texts and third marker.
    /// </summary>
    public void SerbestMod()
    {
        DevamDegeri = 2;
        DevamEt1Baslik.text = SerbestMod_;
        DevamEt1Aciklama.text = Serbestmodaciklama_;
        KariyerSec.gameObject.SetActive(false);
        KariyerSec1.gameObject.SetActive(false);
        KariyerSec2.gameObject.SetActive(true);
        KariyerSec3.gameObject.SetActive(false);
    }

    /// <summary>
    /// Selects multiplayer (3) with its texts and fourth marker.
    /// </summary>
    public void Multiplayer()
    {
        DevamDegeri = 3;
        DevamEt1Baslik.text = Multiplayer_;
        DevamEt1Aciklama.text = MultiPlayerAciklama_;
        KariyerSec.gameObject.SetActive(false);
        KariyerSec1.gameObject.SetActive(false);
        KariyerSec2.gameObject.SetActive(false);
        KariyerSec3.gameObject.SetActive(true);
    }

	/// <summary>
	/// Multiplayer sub-options store 30, 31 or 32 and show only their own panel; Backk uses these
	/// values to close DevamEt3, DevamEt4 or DevamEt5.
	/// </summary>
	public void HizliOyunFonk(){
		DevamDegeri = 30;
		HizliOyun.gameObject.SetActive (true);
		TurnuvaOyun.gameObject.SetActive (false);
		ArkadasinlaOyna.gameObject.SetActive (false);
	}
	public void TurnuvaOyunFonk(){
		DevamDegeri = 31;
		HizliOyun.gameObject.SetActive (false);
		TurnuvaOyun.gameObject.SetActive (true);
		ArkadasinlaOyna.gameObject.SetActive (false);
	}
	public void ArkadasinlaOyunFonk(){
		DevamDegeri = 32;
		HizliOyun.gameObject.SetActive (false);
		TurnuvaOyun.gameObject.SetActive (false);
		ArkadasinlaOyna.gameObject.SetActive (true);
	}
    /// <summary>
    /// Flips music using the cached value: it disables or enables the main camera's AudioSource,
    /// swaps the icons and stores the new state, so Camera.main must carry an AudioSource.
    /// </summary>
    public void MusicOnOff()
    {
        if (music == 0)
        {
            Camera.main.GetComponent<AudioSource>().enabled = false;
            musicOn.SetActive(false);
            musicOff.SetActive(true);
            for (int i = 0; i < MusicAcilcakKapatilacak.Length; i++)
            {
                MusicAcilcakKapatilacak[i].SetActive(false);
            }
            PlayerPrefs.SetInt("Music", 1);
            music = 1;
        }
        else
        {
            Camera.main.GetComponent<AudioSource>().enabled = true;
            for (int i = 0; i < MusicAcilcakKapatilacak.Length; i++)
            {
                MusicAcilcakKapatilacak[i].SetActive(true);
            }
            musicOn.SetActive(true);
            musicOff.SetActive(false);
            PlayerPrefs.SetInt("Music", 0);
            music = 0;
        }
    }

    /// <summary>
    /// Flips sound by setting the global AudioListener volume to 0 or 1, swapping icons and storing
    /// the new state.
    /// </summary>
    public void SoundOnOff()
    {
        if (sound == 0)
        {
            soundOn.SetActive(false);
            soundOff.SetActive(true);
            AudioListener.volume = 0;
            for (int i = 0; i < SoundAcilcakKapatilacak.Length; i++)
            {
                SoundAcilcakKapatilacak[i].SetActive(false);
            }
            PlayerPrefs.SetInt("Sound", 1);
            sound = 1;
        }
        else
        {
            AudioListener.volume = 1;
            for (int i = 0; i < SoundAcilcakKapatilacak.Length; i++)
            {
                SoundAcilcakKapatilacak[i].SetActive(true);
            }
            soundOn.SetActive(true);
            soundOff.SetActive(false);
            PlayerPrefs.SetInt("Sound", 0);
            sound = 0;
        }
    }

    /// <summary>
    /// Dropdown entries 0 to 2 set the engine quality level and the related "Particles", "Titresim"
    /// and "cim" keys; any other value, such as the 3 set by kaydet_gelismis, changes nothing here.
    /// </summary>
    public void QualityChange()
    {
        //asagıdaki işlemler kaliteyi ayarlar
        if (dr.value == 0)
        {
            QualitySettings.SetQualityLevel(0);
            PlayerPrefs.SetInt("Quality", 0);
            PlayerPrefs.SetInt("Particles", 0);
            PlayerPrefs.SetInt("Titresim", 1);
            PlayerPrefs.SetInt("cim",0);
        }

        if (dr.value == 1)
        {
            QualitySettings.SetQualityLevel(1);
            PlayerPrefs.SetInt("Quality", 1);
            PlayerPrefs.SetInt("Particles", 1);
            PlayerPrefs.SetInt("Titresim", 1);
            PlayerPrefs.SetInt("cim", 1);
        }

        if (dr.value == 2)
        {
            QualitySettings.SetQualityLevel(2);
            PlayerPrefs.SetInt("Quality", 2);
            PlayerPrefs.SetInt("Particles", 1);
            PlayerPrefs.SetInt("Titresim", 1);
            PlayerPrefs.SetInt("cim", 1);
        }
    }

	#region FittingsTrucksc
    /// <summary>
    /// Sets the filter to owned vehicles before refreshing the carousel, and shows the fittings
    /// offer only while "halat_satin_alindi" is not 1.
    /// </summary>
    public void Fittings()
    {
        BuyIt.SetActive (false);
        Locked.SetActive (false);
        fittin = true;
        mytruk = false;
        othertruk = false;
        upgred = false;
        Saggg();
        Solll();
        if (PlayerPrefs.GetInt("halat_satin_alindi") == 1) Fitttings.gameObject.SetActive(false);
        else Fitttings.gameObject.SetActive(true);
        Sagg.gameObject.SetActive (false);
		Soll.gameObject.SetActive (false);
		YanMenu.gameObject.SetActive (false);
		Bilgilerr.gameObject.SetActive (false);
		Varsayilann.gameObject.SetActive (false);
    }
    /// <summary>
    /// Shows owned vehicles with arrows and info visible; Saggg/Solll then show Varsayilann when
    /// the displayed vehicle is not the current default.
    /// </summary>
    public void MyTrucks()
    {
        teker_panel.SetActive(true);
        BuyIt.SetActive(false);
        Locked.SetActive(false);
        fittin = false;
        mytruk = true;
        othertruk = false;
        upgred = false;
        Saggg();
        Solll();
        Fitttings.gameObject.SetActive(false);
        Sagg.gameObject.SetActive(true);
        Soll.gameObject.SetActive(true);
        YanMenu.gameObject.SetActive(false);
        Bilgilerr.gameObject.SetActive(true);
    }
    /// <summary>
    /// Switches the filter to vehicles not owned, shows the buy and locked overlays, and refreshes
    /// the carousel so only purchasable slots are stepped through.
    /// </summary>
    public void OtherTrucks()
    {
        teker_panel.SetActive(false);
        stick_panel.SetActive(false);
        BuyIt.SetActive(true);
        Locked.SetActive(true);
        fittin = false;
        mytruk = false;
        othertruk = true;
        upgred = false;
        Saggg();
        Solll();
        Fitttings.gameObject.SetActive(false);
        Sagg.gameObject.SetActive(true);
        Soll.gameObject.SetActive(true);
        YanMenu.gameObject.SetActive(false);
        Bilgilerr.gameObject.SetActive(true);
        Varsayilann.gameObject.SetActive(false);
    }
    /// <summary>
    /// Builds the upgrade view for the selected slot. Each stat has three tiers stored as
    /// "TruckUpgrade&lt;stat&gt;&lt;slot&gt;&lt;tier&gt;" with tiers 0 to 2; the button hides once
    /// tier 2 is owned.
    /// </summary>
    public void Upgaredes()
    {
        GucButonu.SetActive (true);
		SuspansiyonButonu.SetActive (true);
		TutunmaButonu.SetActive (true);
		FrenButonu.SetActive (true);
        BuyIt.SetActive (false);
        Locked.SetActive (false);
        fittin = false;
        mytruk = false;
        othertruk = false;
        upgred = true;
        Saggg ();
		Solll ();
		if (PlayerPrefs.GetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "2") == 1) {
			GucButonu.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "2") == 1) {
			SuspansiyonButonu.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "2") == 1) {
			TutunmaButonu.SetActive (false);
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "2") == 1) {
			FrenButonu.SetActive (false);
		}
        Fitttings.gameObject.SetActive (false);
        Sagg.gameObject.SetActive (false);
		Soll.gameObject.SetActive (false);
		YanMenu.gameObject.SetActive (true);
        Bilgilerr.gameObject.SetActive (true);
        Varsayilann.gameObject.SetActive (false);

		// The next tier's increment and price come from kacKac and ucret, and later checks
		// override earlier ones. Example: nothing owned shows index 0, tier 0 owned shows index 1,
		// and tier 1 owned shows index 2.
		if (PlayerPrefs.GetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "0") == 0) {
			GucTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [0].ToString ();
			GucParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "0") == 0) {
			SuspantionTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [0].ToString ();
			SuspantionParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "0") == 0) {
			TutunmaTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [0].ToString ();
			TutunmaParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "0") == 0) {
			FrenTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [0].ToString ();
			FrenParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0].ToString ();;
		}
		//
		if (PlayerPrefs.GetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "0") == 1) {
			GucTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [1].ToString ();
			GucParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "0") == 1) {
			SuspantionTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [1].ToString ();
			SuspantionParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "0") == 1) {
			TutunmaTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [1].ToString ();
			TutunmaParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "0") == 1) {
			FrenTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [1].ToString ();
			FrenParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1].ToString ();
		}
		//
		if (PlayerPrefs.GetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "1") == 1) {
			GucTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [2].ToString ();
			GucParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "1") == 1) {
			SuspantionTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [2].ToString ();
			SuspantionParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "1") == 1) {
			TutunmaTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [2].ToString ();
			TutunmaParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2].ToString ();
		}
		if (PlayerPrefs.GetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "1") == 1) {
			FrenTextt.text = "+" + Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().kacKac [2].ToString ();
			FrenParaTextt.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2].ToString ();
		}
		Para.text = PlayerPrefs.GetInt ("Money").ToString ();
    }

    /// <summary>
    /// Waits until the end of the frame so the newly activated vehicle is live, then sets FadeAlpha
    /// to 1 on the main camera's bl_CameraOrbit component and moves the four ground markers under
    /// the tire colliders on x and z while keeping their height. GameObject.Find returns only
    /// active objects, so the deactivated vehicles' colliders are not matched.
    /// </summary>
    IEnumerator bekle()
    {
        yield return new WaitForEndOfFrame();
        Camera.main.GetComponent<bl_CameraOrbit>().FadeAlpha = 1;
        nokta = GameObject.Find("tireCollider");
        nokta1 = GameObject.Find("tireCollider1");
        nokta2 = GameObject.Find("tireCollider2");
        nokta3 = GameObject.Find("tireCollider3");
        zemin.transform.position = new Vector3(nokta.transform.position.x, zemin.transform.position.y, nokta.transform.position.z);
        zemin1.transform.position = new Vector3(nokta1.transform.position.x, zemin1.transform.position.y, nokta1.transform.position.z);
        zemin2.transform.position = new Vector3(nokta2.transform.position.x, zemin2.transform.position.y, nokta2.transform.position.z);
        zemin3.transform.position = new Vector3(nokta3.transform.position.x, zemin3.transform.position.y, nokta3.transform.position.z);
    }
	#endregion

	#region Sag Sol Ayarları
	/// <summary>
	/// Steps to the next vehicle, wrapping to 0 after the last child, and recurses past slots that
	/// fail the current filter. Example with 7 slots, slots 0 and 3 owned, owned-only filter,
	/// current 0: 1 and 2 fail and are skipped, 3 matches and the counter returns to 0. If nothing
	/// matches within ten steps, the last slot stays hidden and the counter is reset.
	/// </summary>
	public void Saggg()
    {
        //spec. texti boşluk batim icin
        guc_bitis = new Vector2(0, 20);
        sus_bitis = new Vector2(0, 20);
        friction_bitis = new Vector2(0, 20);
        fren_bitis = new Vector2(0, 20);
        //
        Araclar.GetChild (SuAnkiDeger).gameObject.SetActive (false);
        if (SuAnkiDeger < Araclar.childCount-1) {
            SuAnkiDeger++;
        } else {
            SuAnkiDeger =0;
        }
		// The model is shown only while the step counter is below 9, so the final step of a failed
		// search leaves its slot hidden.
		if (Dongusayisi < 9) {
			Araclar.GetChild (SuAnkiDeger).gameObject.SetActive (true);
		}
		StartCoroutine (bekle ());
		// Owned-only filter used by my vehicles, fittings and upgrades: "Truck<n>" must be 1; the
		// gold purchase panel is hidden in this mode.
		if (mytruk || fittin || upgred) {
			gold_panel_satin_al.gameObject.SetActive (false);
			if (PlayerPrefs.GetInt ("Truck" + SuAnkiDeger) == 1) {
				Dongusayisi = 0;
				Araclar.GetChild (SuAnkiDeger).gameObject.SetActive (true);
				AracFiyati.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications>().money.ToString ();
			} else{
				if (Dongusayisi < 9) {
					Dongusayisi++;
					Saggg ();
				} else 
					Dongusayisi = 0;
			}
		} else if (othertruk) {
			if (PlayerPrefs.GetInt ("Truck" + SuAnkiDeger) == 0) {
				Dongusayisi = 0;
				Araclar.GetChild (SuAnkiDeger).gameObject.SetActive (true);
				AracFiyati.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications>().money.ToString ();
			} else{
				if (Dongusayisi < 9) {
					Dongusayisi++;
					Saggg ();
				} else 
					Dongusayisi = 0;
			}
			// Slots 5 and 2 can also be bought with gold, so the gold price panel shows 2000 or
			// 200, the same amounts SatinAl_gold charges.
			if (SuAnkiDeger == 5) {
				gold_panel_satin_al.gameObject.SetActive (true);
				gold_panel_satin_al.GetChild (1).GetComponent<Text> ().text = "2000";
			} else if (SuAnkiDeger == 2) {
				gold_panel_satin_al.gameObject.SetActive (true);
				gold_panel_satin_al.GetChild (1).GetComponent<Text> ().text = "200";
			} else {
				gold_panel_satin_al.gameObject.SetActive (false);
			}
		}


        // The code after the filter also runs at the end of every recursive call, innermost first,
        // all using the final slot.
        BestOfegemen[SuAnkiDeger] = true;
        // In my vehicles mode the default button appears only for a slot that is not already the
        // saved "varsayilan".
        if (mytruk) {
            if (SuAnkiDeger == PlayerPrefs.GetInt("varsayilan"))
                Varsayilann.gameObject.SetActive(false);
            else
                Varsayilann.gameObject.SetActive(true);
        } else Varsayilann.gameObject.SetActive(false);
		Para.text = PlayerPrefs.GetInt ("Money").ToString ();
    }
    /// <summary>
    /// Mirror of Saggg stepping backward, wrapping from 0 to the last child, with the same filters,
    /// ten-step limit and tail steps.
    /// </summary>
    public void Solll()
    {
        //spec. texti boşluk  batim icin
        guc_bitis = new Vector2(0, 20);
        sus_bitis = new Vector2(0, 20);
        friction_bitis = new Vector2(0, 20);
        fren_bitis = new Vector2(0, 20);
        //
        Araclar.GetChild(SuAnkiDeger).gameObject.SetActive(false);

        if (SuAnkiDeger > 0)
        {
            SuAnkiDeger--;
        }
        else
        {
            SuAnkiDeger = Araclar.childCount-1;
        }
        if (Dongusayisi < 9)
        {
            Araclar.GetChild(SuAnkiDeger).gameObject.SetActive(true);
        }
        StartCoroutine(bekle());
		if (mytruk || fittin || upgred) {
			gold_panel_satin_al.gameObject.SetActive (false);
			if (PlayerPrefs.GetInt ("Truck" + SuAnkiDeger) == 1) {
				Dongusayisi = 0;
				Araclar.GetChild (SuAnkiDeger).gameObject.SetActive (true);
				AracFiyati.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications>().money.ToString ();
			} else{
				if (Dongusayisi < 9) {
					Dongusayisi++;
					Solll ();
				} else 
					Dongusayisi = 0;
			}
		} else if (othertruk) {
			if (PlayerPrefs.GetInt ("Truck" + SuAnkiDeger) == 0) {
				Dongusayisi = 0;
				Araclar.GetChild (SuAnkiDeger).gameObject.SetActive (true);
				AracFiyati.text = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications>().money.ToString ();
			} else {
				if (Dongusayisi < 9) {
					Dongusayisi++;
					Solll ();
				} else 
					Dongusayisi = 0;
			}
			if (SuAnkiDeger == 5) {
				gold_panel_satin_al.gameObject.SetActive (true);
				gold_panel_satin_al.GetChild (1).GetComponent<Text> ().text = "2000";
			} else if (SuAnkiDeger == 2) {
				gold_panel_satin_al.gameObject.SetActive (true);
				gold_panel_satin_al.GetChild (1).GetComponent<Text> ().text = "200";
			} else {
				gold_panel_satin_al.gameObject.SetActive (false);
			}
		}



        BestOfegemen[SuAnkiDeger] = true;
        if (mytruk) {
            if (SuAnkiDeger == PlayerPrefs.GetInt("varsayilan"))
                Varsayilann.gameObject.SetActive(false);
            else
                Varsayilann.gameObject.SetActive(true);
        } else Varsayilann.gameObject.SetActive(false);
		Para.text = PlayerPrefs.GetInt ("Money").ToString ();
    }

	#endregion

	#region Optional Engelleri kapatilacaklar
	/// <summary>
	/// Each optional-choice setter stores a code for the gameplay scene and swaps highlight images:
	/// "zamana_karsi" 1 or 2, "hava_sart" 1 to 4, "vites" 0 or 1, and "zorluk" 0 to 2.
	/// </summary>
	public void Gunduz()
    {
        PlayerPrefs.SetInt("zamana_karsi", 1);
        gece = false;
        gunduz = true;
        geceİmage.SetActive (false);
		gunduzİmage.SetActive (true);
    }
    public void Gece()
    {
        PlayerPrefs.SetInt("zamana_karsi", 2);
        gece = true;
        gunduz = false;
        geceİmage.SetActive (true);
		gunduzİmage.SetActive (false);
    }

    public void Gunesli()
    {
		PlayerPrefs.SetInt ("hava_sart",1);
        gunesli = true;
        yagmurlu = false;
        karli = false;
        sisli = false;
		gunesliİmage.SetActive (true);
		yagmurluİmage.SetActive (false);
		karliİmage.SetActive (false);
		sisliİmage.SetActive (false);
    }
    public void Yagmurlu()
    {
		PlayerPrefs.SetInt ("hava_sart",2);
        gunesli = false;
        yagmurlu = true;
        karli = false;
        sisli = false;
		gunesliİmage.SetActive (false);
		yagmurluİmage.SetActive (true);
		karliİmage.SetActive (false);
		sisliİmage.SetActive (false);
    }
    public void Karli()
    {
		PlayerPrefs.SetInt ("hava_sart",3);
        gunesli = false;
        yagmurlu = false;
        karli = true;
        sisli = false;
		gunesliİmage.SetActive (false);
		yagmurluİmage.SetActive (false);
		karliİmage.SetActive (true);
		sisliİmage.SetActive (false);
    }

    public void Sisli()
    {
		PlayerPrefs.SetInt ("hava_sart",4);
        gunesli = false;
        yagmurlu = false;
        karli = false;
        sisli = true;
		gunesliİmage.SetActive (false);
		yagmurluİmage.SetActive (false);
		karliİmage.SetActive (false);
		sisliİmage.SetActive (true);
    }

    public void Otomatik()
    {
		PlayerPrefs.SetInt ("vites",0);
        otomatik = true;
        manuel = false;
		otomatikİmage.SetActive (true);
		manuelİmage.SetActive (false);
    }
    public void Manuel()
    {
		PlayerPrefs.SetInt ("vites",1);
        otomatik = false;
        manuel = true;
		otomatikİmage.SetActive (false);
		manuelİmage.SetActive (true);
    }

    public void Kolay()
    {
		PlayerPrefs.SetInt ("zorluk",0);
        kolay = true;
        normal = false;
        zor = false;
		kolayİmage.SetActive (true);
		normalİmage.SetActive (false);
		zorİmage.SetActive (false);
    }
    public void Normal()
    {
		PlayerPrefs.SetInt ("zorluk",1);
        kolay = false;
        normal = true;
        zor = false;
		kolayİmage.SetActive (false);
		normalİmage.SetActive (true);
		zorİmage.SetActive (false);
    }
    public void Zor()
    {
		PlayerPrefs.SetInt ("zorluk",2);
        kolay = false;
        normal = false;
        zor = true;
		kolayİmage.SetActive (false);
		normalİmage.SetActive (false);
		zorİmage.SetActive (true);
    }
	#endregion

	#region GelismisAyarlar
	//guc artişi
	public void GucArtir() {
		panel_uyari.SetActive (true);
		if (PlayerPrefs.GetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "1") == 1) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2]) {
				PlayerPrefs.SetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "2", 1);
				PlayerPrefs.SetInt ("upgrade_guc" + SuAnkiDeger.ToString () + "2", 15);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2];
				PlayerPrefs.SetInt ("Money", guc_para);
				GucButonu.SetActive (false);
			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				// The missing amount picks a package: up to 10000 gives 10000, up to 20000 gives
				// 20000, up to 70000 gives 70000, up to 150000 gives 150000, above that 750000.
				// Example: price 25000 with 8000 money gives 17000 missing and the 20000 package.
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				// The message joins the missing amount, the localized fragments, the package label
				// taken from its button text and the package size.
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
				}
		} else if (PlayerPrefs.GetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "0") == 1) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1]) {
				PlayerPrefs.SetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "1", 1);
				PlayerPrefs.SetInt ("upgrade_guc" + SuAnkiDeger.ToString () + "1", 15);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1];
				PlayerPrefs.SetInt ("Money", guc_para);

			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		} else if (PlayerPrefs.GetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "0") == 0) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0]) {
				PlayerPrefs.SetInt ("TruckUpgradePower" + SuAnkiDeger.ToString () + "0", 1);
				PlayerPrefs.SetInt ("upgrade_guc" + SuAnkiDeger.ToString () + "0", 15);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0];
				PlayerPrefs.SetInt ("Money", guc_para);

			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		}
		// Calls Start on the vehicle's specifications component again, then rebuilds the upgrade
		// view so labels, prices and hidden buttons match the new tier flags.
		Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().Start ();
		Upgaredes ();
	}
	//suspansion artişi
	public void SuspansionArtir() {
		panel_uyari.SetActive (true);
		if (PlayerPrefs.GetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "1") == 1) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2]) {
				PlayerPrefs.SetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "2", 1);
				PlayerPrefs.SetFloat ("upgrade_suspansiyon" + SuAnkiDeger.ToString () + "2", 0.3f);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2];
				PlayerPrefs.SetInt ("Money", guc_para);
				SuspansiyonButonu.SetActive (false);
			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		} else if (PlayerPrefs.GetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "0") == 1) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1]) {
				PlayerPrefs.SetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "1", 1);
				PlayerPrefs.SetFloat ("upgrade_suspansiyon" + SuAnkiDeger.ToString () + "1", 0.3f);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1];
				PlayerPrefs.SetInt ("Money", guc_para);

			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		} else if (PlayerPrefs.GetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "0") == 0) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0]) {
				PlayerPrefs.SetInt ("TruckUpgradeSuspantion" + SuAnkiDeger.ToString () + "0", 1);
				PlayerPrefs.SetFloat ("upgrade_suspansiyon" + SuAnkiDeger.ToString () + "0", 0.3f);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0];
				PlayerPrefs.SetInt ("Money", guc_para);

			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		}
		Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().Start ();
		Upgaredes ();
	}
	//tutunma artişi
	public void TutunmaArtir() {
		panel_uyari.SetActive (true);
		if (PlayerPrefs.GetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "1") == 1) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2]) {
				PlayerPrefs.SetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "2", 1);
				PlayerPrefs.SetFloat ("upgrade_tutunma" + SuAnkiDeger.ToString () + "2", 0.05f);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2];
				PlayerPrefs.SetInt ("Money", guc_para);
				TutunmaButonu.SetActive (false);
			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		} else if (PlayerPrefs.GetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "0") == 1) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1]) {
				PlayerPrefs.SetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "1", 1);
				PlayerPrefs.SetFloat ("upgrade_tutunma" + SuAnkiDeger.ToString () + "1", 0.05f);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1];
				PlayerPrefs.SetInt ("Money", guc_para);

			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		} else if (PlayerPrefs.GetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "0") == 0) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0]) {
				PlayerPrefs.SetInt ("TruckUpgradeTutunma" + SuAnkiDeger.ToString () + "0", 1);
				PlayerPrefs.SetFloat ("upgrade_tutunma" + SuAnkiDeger.ToString () + "0", 0.05f);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0];
				PlayerPrefs.SetInt ("Money", guc_para);

			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		}
		Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().Start ();
		Upgaredes ();
	}
	//fren artişi
	public void FrenArtir() {
		panel_uyari.SetActive (true);
		if (PlayerPrefs.GetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "1") == 1) {
			panel_uyari.transform.position = inside.position;
			uyari_panel = true;
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2]) {
				panel_uyari.transform.position = outSide.position;
				uyari_panel = false;
				PlayerPrefs.SetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "2", 1);
				PlayerPrefs.SetInt ("upgrade_fren" + SuAnkiDeger.ToString () + "2", 45);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2];
				FrenButonu.SetActive (false);
				PlayerPrefs.SetInt ("Money", guc_para);
			} else {
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [2] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		} else if (PlayerPrefs.GetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "0") == 1) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1]) {
				panel_uyari.transform.position = outSide.position;
				uyari_panel = false;
				PlayerPrefs.SetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "1", 1);
				PlayerPrefs.SetInt ("upgrade_fren" + SuAnkiDeger.ToString () + "1", 30);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1];
				PlayerPrefs.SetInt ("Money", guc_para);
			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [1] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		} else if (PlayerPrefs.GetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "0") == 0) {
			if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0]) {
				panel_uyari.transform.position = outSide.position;
				uyari_panel = false;
				PlayerPrefs.SetInt ("TruckUpgradeFren" + SuAnkiDeger.ToString () + "0", 1);
				PlayerPrefs.SetInt ("upgrade_fren" + SuAnkiDeger.ToString () + "0", 15);
				guc_para = PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0];
				PlayerPrefs.SetInt ("Money", guc_para);
			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().ucret [0] - PlayerPrefs.GetInt ("Money");
				if (mevcut <=10000) {
					toplam_para = 10000;
					cevrilmis = xpon.GetComponent<Text> ().text;
				} else if (mevcut >10000 && mevcut <=20000) {
					toplam_para = 20000;
					cevrilmis = xpyirmi.GetComponent<Text> ().text;
				} else if (mevcut >20000 && mevcut <= 70000) {
					toplam_para = 70000;
					cevrilmis = xpyetmis.GetComponent<Text> ().text;
				} else if (mevcut >70000 && mevcut <= 150000) {
					toplam_para = 150000;
					cevrilmis = xpyuzel.GetComponent<Text> ().text;
				} else if (mevcut >150000) {
					toplam_para = 750000;
					cevrilmis = xpyediyuz.GetComponent<Text> ().text;
				}
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis+" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}
		}
		Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().Start ();
		Upgaredes ();
	}
	//aracs satin alma
	public void SatinAl() {
		panel_uyari.SetActive (true);
		if (PlayerPrefs.GetInt ("Money") >= Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().money) {
			panel_satin_alindi.gameObject.SetActive (true);
			PlayerPrefs.SetInt ("Truck" + SuAnkiDeger, 1);
			// For slots 0 to 6 each block stores the slot index under both "varsayilan" and
			// "arac_no".
			if (SuAnkiDeger == 0) {
				PlayerPrefs.SetInt ("varsayilan", 0);
				PlayerPrefs.SetInt ("arac_no", 0);
			}
			if (SuAnkiDeger == 1) {
				PlayerPrefs.SetInt ("varsayilan", 1);
				PlayerPrefs.SetInt ("arac_no", 1);
			}
			if (SuAnkiDeger == 2) {
				PlayerPrefs.SetInt ("varsayilan", 2);
				PlayerPrefs.SetInt ("arac_no", 2);
			}
			if (SuAnkiDeger == 3) {
				PlayerPrefs.SetInt ("varsayilan", 3);
				PlayerPrefs.SetInt ("arac_no", 3);
			}
			if (SuAnkiDeger == 4) {
				PlayerPrefs.SetInt ("varsayilan", 4);
				PlayerPrefs.SetInt ("arac_no", 4);
			}
			if (SuAnkiDeger == 5) {
				PlayerPrefs.SetInt ("varsayilan", 5);
				PlayerPrefs.SetInt ("arac_no", 5);
			}
			if (SuAnkiDeger == 6) {
				PlayerPrefs.SetInt ("varsayilan", 6);
				PlayerPrefs.SetInt ("arac_no", 6);
			}
			PlayerPrefs.SetInt ("Money", PlayerPrefs.GetInt ("Money") - Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().money);
			bg_panel_satin_alindi.transform.position = inside.position;
			panel_satin_alindi.transform.position = inside.position;
			satin_alindi = true;
			panel_uyari.transform.position = outSide.position;
			uyari_panel = false;
			panel_uyari.SetActive (false);
			Saggg ();
			Solll ();
		} else {
			panel_uyari.transform.position = inside.position;
			uyari_panel = true;
			// On a shortfall the same package table as the upgrades is used; slots 2 and 5 add a
			// gold alternative of 200 or 2000, matching SatinAl_gold.
			int mevcut = Araclar.GetChild (SuAnkiDeger).GetComponent<specifications> ().money - PlayerPrefs.GetInt ("Money");
			if (mevcut <=10000) {
				toplam_para = 10000;
				cevrilmis = xpon.GetComponent<Text> ().text;
			} else if (mevcut >10000 && mevcut <=20000) {
				toplam_para = 20000;
				cevrilmis = xpyirmi.GetComponent<Text> ().text;
			} else if (mevcut >20000 && mevcut <= 70000) {
				cevrilmis = xpyetmis.GetComponent<Text> ().text;
				toplam_para = 70000;
				cevrilmis = xpyetmis.GetComponent<Text> ().text;
			} else if (mevcut >70000 && mevcut <= 150000) {
				toplam_para = 150000;
				cevrilmis = xpyuzel.GetComponent<Text> ().text;
			} else if (mevcut >150000) {
				toplam_para = 750000;
				cevrilmis = xpyediyuz.GetComponent<Text> ().text;
			}
			if (SuAnkiDeger == 2) {
				int altin_fiyati = 200;
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis +" "+toplam_para.ToString () +parasatinalmakistermisiniz+" \n "+yada+altin_fiyati+altinkarsiliginda;
			}
			else if (SuAnkiDeger == 5) {
				int altin_fiyati = 2000;
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis +" "+toplam_para.ToString () +parasatinalmakistermisiniz+" \n "+yada+altin_fiyati+altinkarsiliginda;
			} else {
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = (mevcut).ToString () +parayaihtiyacinizvar+" \n " +cevrilmis +" "+karsiligi+ toplam_para.ToString () +parasatinalmakistermisiniz;
			}

			Debug.Log ("satın alma gerçekleşmedi");
		}
	}
	/// <summary>
	/// Gold purchases exist only for slot 2 (200 gold) and slot 5 (2000 gold); success marks the
	/// slot owned and makes it the default, a shortfall shows the matching gold message. For any
	/// other slot only the gold label is refreshed.
	/// </summary>
	public void SatinAl_gold(){
		panel_uyari.SetActive (true);
		if (SuAnkiDeger == 2) {
			if (PlayerPrefs.GetInt ("Gold") - 200 >= 0) {
				PlayerPrefs.SetInt ("Gold", PlayerPrefs.GetInt ("Gold") - 200);
				Gold.text = PlayerPrefs.GetInt ("Gold").ToString ();
				PlayerPrefs.SetInt ("Truck" + SuAnkiDeger, 1);
				bg_panel_satin_alindi.transform.position = inside.position;
				panel_satin_alindi.transform.position = inside.position;
				satin_alindi = true;
				panel_uyari.transform.position = outSide.position;
				uyari_panel = false;
				panel_uyari.SetActive (false);
				panel_satin_alindi.gameObject.SetActive (true);
				PlayerPrefs.SetInt ("varsayilan", 2);
				PlayerPrefs.SetInt ("arac_no", 2);
				Saggg ();
				Solll ();
			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				panel_uyari.SetActive (true);

				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = _altinaihtiyacvar2;
			}
		}
		else if (SuAnkiDeger == 5) {
			if (PlayerPrefs.GetInt ("Gold") - 2000 >= 0) {
				PlayerPrefs.SetInt ("Gold", PlayerPrefs.GetInt ("Gold") - 2000);
				Gold.text = PlayerPrefs.GetInt ("Gold").ToString ();
				PlayerPrefs.SetInt ("Truck" + SuAnkiDeger, 1);
				panel_uyari.transform.position = outSide.position;
				uyari_panel = false;
				panel_uyari.SetActive (false);
				bg_panel_satin_alindi.transform.position = inside.position;
				panel_satin_alindi.transform.position = inside.position;
				satin_alindi = true;
				panel_satin_alindi.gameObject.SetActive (true);
				PlayerPrefs.SetInt ("varsayilan", 5);
				PlayerPrefs.SetInt ("arac_no", 5);
				Saggg ();
				Solll ();
			} else {
				panel_uyari.transform.position = inside.position;
				uyari_panel = true;
				panel_uyari.SetActive (true);
				panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = _altinaihtiyacvar;
			}
		}
		Gold.text = PlayerPrefs.GetInt ("Gold").ToString ();
	}

	/// <summary>
	/// Spends 500 gold to set "halat_satin_alindi", which Fittings reads to stop showing the
	/// fittings offer; with less gold the warning shows the buy-gold prompt.
	/// </summary>
	public void SatinAl_halat(){
		if (PlayerPrefs.GetInt ("Gold") >= 500) {
			bg_panel_satin_alindi.transform.position = inside.position;
			panel_satin_alindi.transform.position = inside.position;
			satin_alindi = true;
			PlayerPrefs.SetInt ("Gold", PlayerPrefs.GetInt ("Gold") - 500);
			panel_satin_alindi.gameObject.SetActive (true);
			panel_satin_alindi.transform.GetChild (0).GetChild (1).GetComponent<Text> ().text = halatsenibekliyor +" \n " +halatsenibekliyo2;
			PlayerPrefs.SetInt ("halat_satin_alindi", 1);
			Gold.text = PlayerPrefs.GetInt ("Gold").ToString ();
		} else {
			panel_uyari.transform.position = inside.position;
			uyari_panel = true;
			panel_uyari.SetActive (true);
			panel_uyari.transform.GetChild (1).GetChild (1).GetComponent<Text> ().text = Satinalmakistermisiniz;
		}
	}

	/// <summary>
	/// Stores the selected slot as default and driven vehicle for slots 0 to 6, then steps forward
	/// and back so Varsayilann hides for the new default; with the owned filter this returns to the
	/// same owned slot.
	/// </summary>
	public void VarsayilanYap()
    {
        if (SuAnkiDeger == 0)
        {
            PlayerPrefs.SetInt("varsayilan", 0);
            PlayerPrefs.SetInt ("arac_no", 0);
        }
        if (SuAnkiDeger == 1)
        {
            PlayerPrefs.SetInt("varsayilan", 1);
            PlayerPrefs.SetInt ("arac_no", 1);
        }
        if (SuAnkiDeger == 2)
        {
            PlayerPrefs.SetInt("varsayilan", 2);
            PlayerPrefs.SetInt ("arac_no", 2);
        }
        if (SuAnkiDeger == 3)
        {
            PlayerPrefs.SetInt("varsayilan", 3);
            PlayerPrefs.SetInt ("arac_no", 3);
        }
        if (SuAnkiDeger == 4)
        {
            PlayerPrefs.SetInt("varsayilan", 4);
            PlayerPrefs.SetInt ("arac_no", 4);
        }
        if (SuAnkiDeger == 5)
        {
            PlayerPrefs.SetInt("varsayilan", 5);
            PlayerPrefs.SetInt ("arac_no", 5);
        }
        if (SuAnkiDeger == 6)
        {
            PlayerPrefs.SetInt("varsayilan", 6);
            PlayerPrefs.SetInt ("arac_no", 6);
        }
        Saggg();
        Solll();
    }
	#endregion

	#region Kontrol Ayarları
	//control settings
	public Transform kontrol_obje;
	/// <summary>
	/// Control-scheme index 0 to 2; seeded from "kontrol" in Start.
	/// </summary>
	int kontrol_deg;
	/// <summary>
	/// j 0 steps forward and j 1 steps back, wrapping within 0 to 2, for example 2 forward becomes
	/// 0; unlike the other selectors this writes "kontrol" immediately.
	/// </summary>
	public void gelismis(int j) {
		if (j == 0) {
			if (kontrol_deg != 2) {
				kontrol_deg++;
			} else {
				kontrol_deg = 0;
			}
		}
		if (j == 1) {
			if (kontrol_deg != 0) {
				kontrol_deg--;
			} else {
				kontrol_deg = 2;
			}
		}


		if (kontrol_deg == 0) {
			kontrol_obje.GetChild (0).gameObject.SetActive (true);
			kontrol_obje.GetChild (1).gameObject.SetActive (false);
			kontrol_obje.GetChild (2).gameObject.SetActive (false);
			PlayerPrefs.SetInt ("kontrol",0);

		}
		if (kontrol_deg == 1) {
			kontrol_obje.GetChild (0).gameObject.SetActive (false);
			kontrol_obje.GetChild (1).gameObject.SetActive (true);
			kontrol_obje.GetChild (2).gameObject.SetActive (false);
			PlayerPrefs.SetInt ("kontrol",1);

		}
		if (kontrol_deg == 2) {
			kontrol_obje.GetChild (0).gameObject.SetActive (false);
			kontrol_obje.GetChild (1).gameObject.SetActive (false);
			kontrol_obje.GetChild (2).gameObject.SetActive (true);
			PlayerPrefs.SetInt ("kontrol",2);

		}
	}
	//control settings end

	//antialiasing settings
	protected int anti_deg;
	public Transform kontrol_obje_anti;
	/// <summary>
	/// Cycles 0 to 3 with wraparound and shows only the matching child.
	/// </summary>
	public void antialiasing(int j)  {
		if (j == 0) {
			if (anti_deg != 3) {
				anti_deg++;
			} else {
				anti_deg = 0;
			}
		}
		if (j == 1) {
			if (anti_deg != 0) {
				anti_deg--;
			} else {
				anti_deg = 3;
			}
		}

		if (anti_deg == 0) {
			kontrol_obje_anti.GetChild (0).gameObject.SetActive (true);
			kontrol_obje_anti.GetChild (1).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (2).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (3).gameObject.SetActive (false);

		}
		if (anti_deg == 1) {
			kontrol_obje_anti.GetChild (0).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (1).gameObject.SetActive (true);
			kontrol_obje_anti.GetChild (2).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (3).gameObject.SetActive (false);

		}
		if(anti_deg == 2) {
			kontrol_obje_anti.GetChild (0).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (1).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (2).gameObject.SetActive (true);
			kontrol_obje_anti.GetChild (3).gameObject.SetActive (false);
		}
		if(anti_deg == 3) {
			kontrol_obje_anti.GetChild (0).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (1).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (2).gameObject.SetActive (false);
			kontrol_obje_anti.GetChild (3).gameObject.SetActive (true);
		}

	}
	//antialiasing settings end
	//gölge settings
	protected int golge;
	public Transform kontrol_obje_golge;
	/// <summary>
	/// Same cycling as antialiasing over four shadow choices.
	/// </summary>
	public void golge_ayar(int j)  {
		if (j == 0) {
			if (golge != 3) {
				golge++;
			} else {
				golge = 0;
			}
		}
		if (j == 1) {
			if (golge != 0) {
				golge--;
			} else {
				golge = 3;
			}
		}

		if (golge == 0) {
			kontrol_obje_golge.GetChild (0).gameObject.SetActive (true);
			kontrol_obje_golge.GetChild (1).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (2).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (3).gameObject.SetActive (false);
		}
		if (golge == 1) {
			kontrol_obje_golge.GetChild (0).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (1).gameObject.SetActive (true);
			kontrol_obje_golge.GetChild (2).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (3).gameObject.SetActive (false);
		}
		if(golge == 2) {
			kontrol_obje_golge.GetChild (0).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (1).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (2).gameObject.SetActive (true);
			kontrol_obje_golge.GetChild (3).gameObject.SetActive (false);
		}
		if(golge == 3) {
			kontrol_obje_golge.GetChild (0).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (1).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (2).gameObject.SetActive (false);
			kontrol_obje_golge.GetChild (3).gameObject.SetActive (true);
		}

	}
	//gölge settings end
	//camera mesafe settings
	public Transform kontrol_kamera_mesafe;
	/// <summary>
	/// Camera distance index 0 to 2.
	/// </summary>
	int mesafe;
	/// <summary>
	/// Cycles 0 to 2 with wraparound and shows only the matching child.
	/// </summary>
	public void kamera_mesafe(int j)  {
		if (j == 0) {
			if (mesafe != 2) {
				mesafe++;
			} else {
				mesafe = 0;
			}
		}
		if (j == 1) {
			if (mesafe != 0) {
				mesafe--;
			} else {
				mesafe = 2;
			}
		}

		if (mesafe == 0) {
			kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (true);
			kontrol_kamera_mesafe.GetChild (1).gameObject.SetActive (false);
			kontrol_kamera_mesafe.GetChild (2).gameObject.SetActive (false);
		}
		if (mesafe == 1) {
			kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (false);
			kontrol_kamera_mesafe.GetChild (1).gameObject.SetActive (true);
			kontrol_kamera_mesafe.GetChild (2).gameObject.SetActive (false);
		}
		if(mesafe == 2) {
			kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (false);
			kontrol_kamera_mesafe.GetChild (1).gameObject.SetActive (false);
			kontrol_kamera_mesafe.GetChild (2).gameObject.SetActive (true);
		}

	}
	//camera mesafe settings end
	//particles settings
	public Transform kontrol_kamera_particles;
	/// <summary>
	/// Particles on or off as 1 or 0.
	/// </summary>
	int particles;
	/// <summary>
	/// Two-state toggle: either direction flips between 0 and 1.
	/// </summary>
	public void particles_fonk(int j)  {
		if (j == 0) {
			if (particles != 1) {
				particles++;
			} else {
				particles = 0;
			}
		}
		if (j == 1) {
			if (particles != 0) {
				particles--;
			} else {
				particles = 1;
			}
		}

		if (particles == 0) {
			kontrol_kamera_particles.GetChild (0).gameObject.SetActive (true);
			kontrol_kamera_particles.GetChild (1).gameObject.SetActive (false);
		}
		if (particles == 1) {
			kontrol_kamera_particles.GetChild (0).gameObject.SetActive (false);
			kontrol_kamera_particles.GetChild (1).gameObject.SetActive (true);
		}

	}
	//particles settings end
	//titresim settings
	public Transform kontrol_kamera_titresim;
	/// <summary>
	/// Vibration on or off as 1 or 0.
	/// </summary>
	int titresim;
	/// <summary>
	/// Two-state toggle like particles_fonk.
	/// </summary>
	public void titresim_fonk(int j)  {
		if (j == 0) {
			if (titresim != 1) {
				titresim++;
			} else {
				titresim = 0;
			}
		}
		if (j == 1) {
			if (titresim != 0) {
				titresim--;
			} else {
				titresim = 1;
			}
		}

		if (titresim == 0) {
			kontrol_kamera_titresim.GetChild (0).gameObject.SetActive (true);
			kontrol_kamera_titresim.GetChild (1).gameObject.SetActive (false);
		}
		if (titresim == 1) {
			kontrol_kamera_titresim.GetChild (0).gameObject.SetActive (false);
			kontrol_kamera_titresim.GetChild (1).gameObject.SetActive (true);
		}

	}
	//titresim settings end
	public void reset_gelismis() {
		//genel
		PlayerPrefs.SetInt ("Quality", 0);
		QualitySettings.SetQualityLevel (0);
		kontrol_obje.GetChild (0).gameObject.SetActive (true);
		kontrol_obje.GetChild (1).gameObject.SetActive (false);
		kontrol_obje.GetChild (2).gameObject.SetActive (false);
		kontrol_obje_anti.GetChild (0).gameObject.SetActive (true);
		kontrol_obje_anti.GetChild (1).gameObject.SetActive (false);
		kontrol_obje_anti.GetChild (2).gameObject.SetActive (false);
		kontrol_obje_anti.GetChild (3).gameObject.SetActive (false);
		kontrol_obje_golge.GetChild (0).gameObject.SetActive (true);
		kontrol_obje_golge.GetChild (1).gameObject.SetActive (false);
		kontrol_obje_golge.GetChild (2).gameObject.SetActive (false);
		kontrol_obje_golge.GetChild (3).gameObject.SetActive (false);
		kontrol_kamera_mesafe.GetChild (0).gameObject.SetActive (true);
		kontrol_kamera_mesafe.GetChild (1).gameObject.SetActive (false);
		kontrol_kamera_mesafe.GetChild (2).gameObject.SetActive (false);
		kontrol_kamera_titresim.GetChild (0).gameObject.SetActive (true);
		kontrol_kamera_titresim.GetChild (1).gameObject.SetActive (false);
		kontrol_kamera_particles.GetChild (0).gameObject.SetActive (true);
		kontrol_kamera_particles.GetChild (1).gameObject.SetActive (false);



		kontrol_deg = 0;
		anti_deg = 0;
		golge = 0;
		mesafe = 0;
		titresim = 0;
		particles = 0;
		PlayerPrefs.SetInt ("Quality", 0);
		PlayerPrefs.SetInt ("kontrol",0);
		PlayerPrefs.SetInt ("anti",0);
		PlayerPrefs.SetInt ("golge",0);
		PlayerPrefs.SetInt ("kamera_mesafe",0);
		PlayerPrefs.SetInt ("Titresim",0);
		PlayerPrefs.SetInt ("Particles",0);
	}
	/// <summary>
	/// Saves the advanced options by reading which selector child is active, and sets the dropdown
	/// to entry 3, which QualityChange does not act on.
	/// </summary>
	public void kaydet_gelismis() {
		Dropdown.GetComponent<Dropdown> ().value = 3;
		// Antialiasing children 0 to 3 map to 0, 2, 4 and 8 samples.
		if (kontrol_obje_anti.GetChild (0).gameObject.activeSelf) {
			QualitySettings.antiAliasing = 0;
			PlayerPrefs.SetInt ("anti",0);
		}
		if (kontrol_obje_anti.GetChild (1).gameObject.activeSelf) {
			QualitySettings.antiAliasing = 2;
			PlayerPrefs.SetInt ("anti",2);
		}
		if (kontrol_obje_anti.GetChild (2).gameObject.activeSelf) {
			QualitySettings.antiAliasing = 4;
			PlayerPrefs.SetInt ("anti",4);
		}
		if (kontrol_obje_anti.GetChild (3).gameObject.activeSelf) {
			QualitySettings.antiAliasing = 8;
			PlayerPrefs.SetInt ("anti",8);
		}
		//shadow distance 0 deki 10,20 degisebilir
		if (kontrol_obje_golge.GetChild (0).gameObject.activeSelf) {
			QualitySettings.SetQualityLevel (0);
			QualitySettings.shadowDistance = 0;
			PlayerPrefs.SetInt ("Quality",0);
			PlayerPrefs.SetInt ("golge",0);
		}
		if (kontrol_obje_golge.GetChild (1).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("Quality",2);
			QualitySettings.SetQualityLevel (2);
			QualitySettings.shadowDistance = 10;
			PlayerPrefs.SetInt ("golge",1);
		}
		if (kontrol_obje_golge.GetChild (2).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("Quality",2);
			QualitySettings.SetQualityLevel (2);
			QualitySettings.shadowDistance = 20;
			PlayerPrefs.SetInt ("golge",2);
		}
		if (kontrol_obje_golge.GetChild (3).gameObject.activeSelf) {
			QualitySettings.SetQualityLevel (3);
			QualitySettings.shadowDistance = 25;
			PlayerPrefs.SetInt ("Quality",3);
			PlayerPrefs.SetInt ("golge",3);
		}
		// SetQualityLevel applies that level's own antialiasing, so the saved sample count is
		// re-applied after the level change.
		QualitySettings.antiAliasing = PlayerPrefs.GetInt ("anti");
		if (kontrol_kamera_mesafe.GetChild (0).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("kamera_mesafe",0);
		}
		if (kontrol_kamera_mesafe.GetChild (1).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("kamera_mesafe",1);
		}
		if (kontrol_kamera_mesafe.GetChild (2).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("kamera_mesafe",2);
		}
		if (kontrol_kamera_titresim.GetChild (0).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("Titresim",0);
		}
		if (kontrol_kamera_titresim.GetChild (1).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("Titresim",1);
		}
		if (kontrol_kamera_particles.GetChild (0).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("Particles",0);
		}
		if (kontrol_kamera_particles.GetChild (1).gameObject.activeSelf) {
			PlayerPrefs.SetInt ("Particles",1);
		}
	}
	#endregion

	#region Dil Ayarlari
	/// <summary>
	/// Dropdown here is a GameObject field whose name matches the UI type; in kaydet_gelismis,
	/// Dropdown.GetComponent refers to this field.
	/// </summary>
	public GameObject Dropdown, dil_buton;
	int dil_deg;
	public Sprite[] dil;
	public Transform hizli_oyun_text;
	/// <summary>
	/// Cycles the language index with wraparound and updates the button sprite; the "dil" key that
	/// Start reads is not written here.
	/// </summary>
	public void dil_ayari() {
		if (dil_deg < dil.Length - 1)
			dil_deg++;
		else
			dil_deg = 0;

		dil_buton.GetComponent<Image> ().sprite = dil [dil_deg];
	}
	#endregion

	/// <summary>
	/// Marks the reward claimed, swaps the button children and grants 2 gold; Start repeats the
	/// swap on later loads.
	/// </summary>
	public void facebook(){
		PlayerPrefs.SetInt ("facebook",1);
		face.GetChild (2).gameObject.SetActive (false);
		face.GetChild (3).gameObject.SetActive (true);
		PlayerPrefs.SetInt ("Gold", PlayerPrefs.GetInt ("Gold") + 2);
	}
	public void twitter(){
		PlayerPrefs.SetInt ("twitter",1);
		twit.GetChild (2).gameObject.SetActive (false);
		twit.GetChild (3).gameObject.SetActive (true);
		PlayerPrefs.SetInt ("Gold", PlayerPrefs.GetInt ("Gold") + 2);
	}
	public void youtubec(){
		PlayerPrefs.SetInt ("youtube",1);
		youtube.GetChild (2).gameObject.SetActive (false);
		youtube.GetChild (3).gameObject.SetActive (true);
		PlayerPrefs.SetInt ("Gold", PlayerPrefs.GetInt ("Gold") + 2);
	}
	#region SeviyeAçildi
	/// <summary>
	/// Moves seviye_acildi_bas toward seviye_acildi_bit by at most 20 units per second and turns it
	/// part of the way each call, so it must be called every frame to animate.
	/// </summary>
	public void seviye_acildi_fonk() {
		seviye_acildi_bas.position = Vector3.MoveTowards (seviye_acildi_bas.position,seviye_acildi_bit.position,Time.deltaTime*20);
		seviye_acildi_bas.rotation = Quaternion.Lerp (seviye_acildi_bas.rotation,seviye_acildi_bit.rotation,Time.deltaTime*20);
		seviye_acildi_bas.GetComponent<Text> ().fontSize = (int)Mathf.MoveTowards (seviye_acildi_bit.GetComponent<Text> ().fontSize,seviye_acildi_bas.GetComponent<Text> ().fontSize,Time.deltaTime*200);
	}
	#endregion
	/// <summary>
	/// Opens the reset confirmation on screen and sets "hatakaldir"; Resetonay later erases that
	/// key with the rest of PlayerPrefs.
	/// </summary>
	public void reset_profile(){
		PlayerPrefs.SetInt("hatakaldir",1);
        panel_reset_onay.gameObject.SetActive (true);
		bg_panel_reset_onay.transform.position = inside.position;
		panel_reset_onay.transform.position = inside.position;
		reset_onay = true;
	}

#region Golds

	/// <summary>
	/// Each gold method adds a fixed amount to "Gold"; the gold label catches up on the next
	/// LateUpdate.
	/// </summary>
	public void gold10(){
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+10);
	}
	public void gold20(){
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+20);
	}
	public void gold100(){
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+100);
	}
	public void gold200(){
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+200);
	}
	public void gold500(){
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+500);
	}
	public void gold2k(){
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+2000);
	}
#endregion
#region Xps
	/// <summary>
	/// These add fixed amounts to "Money", the same key the vehicle and upgrade prices are paid
	/// from.
	/// </summary>
	public void xp10(){
		PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money")+10);
	}
	public void xp20(){
		PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money")+20);
	}
	public void xp70(){
		PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money")+70);
	}
	public void xp150(){
		PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money")+150);
	}
	public void xp750(){
		PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money")+750);
	}

	/// <summary>
	/// Combined rewards add the same amount to both "Money" and "Gold".
	/// </summary>
	public void xp20_gold20(){
		PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money")+20);
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+20);
	}
	public void xp70_gold70(){
		PlayerPrefs.SetInt ("Money",PlayerPrefs.GetInt ("Money")+70);
		PlayerPrefs.SetInt ("Gold",PlayerPrefs.GetInt ("Gold")+70);
	}
#endregion

#region RemoveAds
    /// <summary>
    /// Stores "Reklam" as 1 for other scenes to read.
    /// </summary>
    public void remove_ads() {
        PlayerPrefs.SetInt("Reklam", 1);
    }
#endregion

    public void failed() {
      
    }
}
