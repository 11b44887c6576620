/*
 * Runs the end-of-level sequence for a finish trigger. When a collider enters, OnTriggerEnter
 * reads the game mode and level from PlayerPrefs, works out the payout and adds it to the stored
 * Money. On a first clear of a mode 2 level it also adds Gold, raises lock and posts a score. It
 * then raises one of four flags. While a flag is set, Update animates the result panel of the
 * sahne_ayarlar on the main camera every frame, sliding a banner into place and counting four
 * number fields up to the computed targets. The anasayfa and restart button handlers reset the
 * current truck and load another scene.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every UI element is reached by child index under Panel_son's child 1 (children 6 to 13), so
/// reordering that hierarchy breaks every branch of this class at once.
/// </summary>
public class bolum_sonu : MonoBehaviour {
	/// <summary>
	/// Shown in child 7 instead of a gold count when mode 2 level 18 is cleared for the first time.
	/// </summary>
	public string Halat="Halat";
	/// <summary>
	/// son is copied from child 12's position in OnTriggerEnter and is the point Update slides the
	/// banner (child 13) toward; bas stores child 13's starting position at the same moment.
	/// </summary>
	public Vector3 bas,son;
	/// <summary>
	/// Copied from child 12's rotation in OnTriggerEnter; Update turns the banner toward it.
	/// </summary>
	public Quaternion son_aci;
	/// <summary>
	/// Each flag selects one Update branch and its banner text. finish is set for a first clear in
	/// mode 2, tekrar for a replay in mode 2, zaman_karsi for mode 4 and serbest_mod for mode 6.
	/// OnTriggerEnter sets at most one of them per instance because kontrol is cleared afterwards.
	/// </summary>
	public bool finish,tekrar,zaman_karsi,serbest_mod;
	/// <summary>
	/// Targets the Update counters move toward: benzin_yuzde for child 9, zaman for child 10,
	/// level_tam for child 11 and kazanc for child 8. As private fields they start at 0 and keep
	/// their last value if a branch doesn't assign them.
	/// </summary>
	private int benzin_yuzde,level_tam,zaman,kazanilan,kazanc,kalan_yuk,toplam_yuk,yukkazanc;
	/// <summary>
	/// SeviyeKilidiAcildi follows the unlocked level number on the banner in the finish branch;
	/// BasariylaBitirdiniz is the banner text for the other three branches.
	/// </summary>
	public string SeviyeKilidiAcildi, BasariylaBitirdiniz;
	/// <summary>
	/// Destroyed by anasayfa. If left unassigned, Update fills it once from the object tagged
	/// "silinmicek".
	/// </summary>
	public Transform silinmicek;
	/// <summary>
	/// Activated by OnTriggerEnter when the stored ad timer and the "Reklam" preference allow it.
	/// </summary>
	public GameObject ReklamPanel;
	/// <summary>
	/// Limits the tag lookup for silinmicek in Update to a single attempt.
	/// </summary>
	private bool tek=true;
	/// <summary>
	/// Guards the payout in OnTriggerEnter. It is cleared after a mode 2, 4 or 6 payout, so a
	/// second trigger entry only reshows the panel and pays nothing.
	/// </summary>
	public bool kontrol=true;


	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		// Per frame, while finish is set, shows the unlocked-level banner and steps each counter.
		// A counter's current text is parsed with int.Parse, moved toward its target by at most
		// speed times deltaTime, truncated to int and written back. At 60 fps the step for kazanc
		// is 4000 × 0.0167 ≈ 66, so reaching 25400 takes about 380 frames. Children 8 to 11 must
		// already hold integer text, or int.Parse throws.
		if (finish) {
			// lock has already been raised in OnTriggerEnter before finish is set, so a stored
			// lock of 4 becomes 5 and the banner reads "6." followed by SeviyeKilidiAcildi.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().text=(PlayerPrefs.GetInt("lock")+1) +"."+SeviyeKilidiAcildi;
			// The text is rewritten and the banner re-enabled on every frame, not only once, for
			// as long as the flag stays true.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).gameObject.SetActive(true);
			//oyun_bitti yazisi buyuyerek camin basina dogru gelicek
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position=Vector3.MoveTowards(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position,son,Time.deltaTime*10000);
			// Quaternion.Lerp clamps its t to 1, so at any normal frame rate deltaTime × 2000
			// exceeds 1 and the banner takes son_aci's rotation in the first frame.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).rotation=Quaternion.Lerp(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).rotation,son_aci,Time.deltaTime*2000);
			// The font size grows toward child 12's font size by up to deltaTime × 500 points per
			// frame. Because the result is truncated to int, steps below 1 point (frame times
			// under 2 ms) would leave the size unchanged.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().fontSize=(int)Mathf.MoveTowards(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().fontSize,Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(12).GetComponent<Text>().fontSize,Time.deltaTime*500);

			//benzin yuzde degerini rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(9).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(9).GetComponent<Text>().text),benzin_yuzde,Time.deltaTime*3000)).ToString();
			//zaman degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(10).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(10).GetComponent<Text>().text),zaman,Time.deltaTime*4000)).ToString();
			//level degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(11).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(11).GetComponent<Text>().text),level_tam,Time.deltaTime*4000)).ToString();
			//kazanc degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(8).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(8).GetComponent<Text>().text),kazanc,Time.deltaTime*4000)).ToString();
		}
		// Same animation as the finish branch, but the banner shows BasariylaBitirdiniz. Here
		// level_tam is 0 and zaman is 0, so those counters move toward 0.
		if (tekrar) {
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().text=BasariylaBitirdiniz;
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).gameObject.SetActive(true);
			//oyun_bitti yazisi buyuyerek camin basina dogru gelicek
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position=Vector3.MoveTowards(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position,son,Time.deltaTime*10000);
			// As above, the Lerp factor reaches 1 immediately at normal frame rates, so the
			// rotation snaps to son_aci.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).rotation=Quaternion.Lerp(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).rotation,son_aci,Time.deltaTime*2000);
			// Font size steps toward child 12's size exactly as in the finish branch.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().fontSize=(int)Mathf.MoveTowards(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().fontSize,Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(12).GetComponent<Text>().fontSize,Time.deltaTime*500);
			
			//benzin yuzde degerini rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(9).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(9).GetComponent<Text>().text),benzin_yuzde,Time.deltaTime*3000)).ToString();
			//zaman degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(10).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(10).GetComponent<Text>().text),zaman,Time.deltaTime*4000)).ToString();
			//level degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(11).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(11).GetComponent<Text>().text),level_tam,Time.deltaTime*4000)).ToString();
			//kazanc degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(8).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(8).GetComponent<Text>().text),kazanc,Time.deltaTime*4000)).ToString();
		}
		// Runs after a mode 4 payout; here zaman is 100, 200 or 300 depending on "zorluk", so the
		// child 10 counter visibly climbs.
		if (zaman_karsi) {
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().text=BasariylaBitirdiniz;
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).gameObject.SetActive(true);
			//oyun_bitti yazisi buyuyerek camin basina dogru gelicek
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position=Vector3.MoveTowards(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position,son,Time.deltaTime*10000);
			// The rotation again snaps to son_aci in the first frame.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).rotation=Quaternion.Lerp(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).rotation,son_aci,Time.deltaTime*2000);
			// Font size steps toward child 12's size.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().fontSize=(int)Mathf.MoveTowards(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().fontSize,Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(12).GetComponent<Text>().fontSize,Time.deltaTime*500);
			
			//benzin yuzde degerini rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(9).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(9).GetComponent<Text>().text),benzin_yuzde,Time.deltaTime*3000)).ToString();
			//zaman degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(10).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(10).GetComponent<Text>().text),zaman,Time.deltaTime*4000)).ToString();
			//level degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(11).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(11).GetComponent<Text>().text),level_tam,Time.deltaTime*4000)).ToString();
			//kazanc degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(8).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(8).GetComponent<Text>().text),kazanc,Time.deltaTime*4000)).ToString();
		}
		// Runs after a mode 6 payout, where kazanc is always 1000 and the zaman and level_tam
		// targets are 0.
		if (serbest_mod) {
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().text=BasariylaBitirdiniz;
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).gameObject.SetActive(true);
			//oyun_bitti yazisi buyuyerek camin basina dogru gelicek
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position=Vector3.MoveTowards(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position,son,Time.deltaTime*10000);
			// The rotation again snaps to son_aci in the first frame.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).rotation=Quaternion.Lerp(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).rotation,son_aci,Time.deltaTime*2000);
			// Font size steps toward child 12's size.
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().fontSize=(int)Mathf.MoveTowards(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).GetComponent<Text>().fontSize,Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(12).GetComponent<Text>().fontSize,Time.deltaTime*500);
			
			//benzin yuzde degerini rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(9).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(9).GetComponent<Text>().text),benzin_yuzde,Time.deltaTime*3000)).ToString();
			//zaman degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(10).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(10).GetComponent<Text>().text),zaman,Time.deltaTime*4000)).ToString();
			//level degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(11).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(11).GetComponent<Text>().text),level_tam,Time.deltaTime*4000)).ToString();
			//kazanc degeri rakamsal artiyor
			Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(8).GetComponent<Text>().text=((int)Mathf.MoveTowards(int.Parse(Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(8).GetComponent<Text>().text),kazanc,Time.deltaTime*4000)).ToString();
		}
		// Runs at most once per instance because tek is cleared afterwards. If no object carries
		// the "silinmicek" tag, the lookup returns null and reading .transform throws before tek
		// is cleared, so the attempt repeats on the next frame.
		if (silinmicek == null && tek) {
			// anasayfa destroys this object's GameObject, so it must be set before the home button
			// is pressed.
			silinmicek=GameObject.FindGameObjectWithTag("silinmicek").transform;Debug.Log("silinmicek bulunamadi");
			tek=false;
		}
	}
	
	//anasayfa butonuna basinca
	public void anasayfa()
	{
		// Turns off the sahne_ayarlar water object and clears its cam and bek flags before leaving
		// the scene.
		Camera.main.GetComponent<sahne_ayarlar>().su.SetActive(false);
		Camera.main.GetComponent<sahne_ayarlar>().cam=false;
		Camera.main.GetComponent<sahne_ayarlar>().bek=false;
		// The destroy is delayed by 0.2 seconds, so it is still pending when the scene load below
		// is requested.
		Destroy(silinmicek.gameObject,0.2f);
		// arac indexes arac_noktalar; the truck's root is two parents above that point, and its
		// truckk_yeni component is read there.
		int arac = Camera.main.GetComponent<sahne_ayarlar>().arac;
		int dorse=Camera.main.GetComponent<sahne_ayarlar>().dorse;
		int ek_dorse=Camera.main.GetComponent<sahne_ayarlar>().ek_dorses;
		
		// If the truck has Basla set, its cal flag is raised before the truck is deactivated, so
		// the value is already on the component when the object goes inactive.
		if(Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Basla)
		{
			
			Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().cal=true;
			
		}
		// Deactivating the truck root stops its Update and physics before the new scene loads.
		Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.gameObject.SetActive(false);

		// Time.timeScale is global and survives scene loads, so the next scene starts at 0.9 speed
		// unless something resets it.
		Time.timeScale=0.9f;
		// Loads the scene at build index 0 and replaces the current one.
		Application.LoadLevel(0);
		
		
		
	}
	
	//restart butonuna basinca
	public void restart()
	{
		// Prepares the same truck as anasayfa for a fresh run before it is deactivated and the
		// scene is reloaded.
		int arac = Camera.main.GetComponent<sahne_ayarlar>().arac;
		// Resets linear drag on the Rigidbody one level above the arac point, the parent of
		// arac_noktalar[arac].
		Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.GetComponent<Rigidbody>().drag=0;
		// Requires an object tagged "benzin"; if none exists, FindGameObjectWithTag returns null
		// and .transform throws before any of the remaining steps run.
		Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin_gst=GameObject.FindGameObjectWithTag("benzin").transform;
		// Benzin restarts at 100 and benzinbit is set to true on the truck's truckk_yeni before
		// the object is hidden.
		Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin=100;
		Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().benzinbit=true;
		int dorse=Camera.main.GetComponent<sahne_ayarlar>().dorse;
		int ek_dorse=Camera.main.GetComponent<sahne_ayarlar>().ek_dorses;
		
		// Same Basla-to-cal handoff as in anasayfa.
		if(Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Basla)
		{
			
			Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().cal=true;
			
		}
		// Same deactivation of the truck root as in anasayfa.
		Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.gameObject.SetActive(false);

		// Same global 0.9 time scale as in anasayfa.
		Time.timeScale=0.9f;
		
		// Stores the build index of the scene being left, so later code can read it from
		// "suankisahne".
		PlayerPrefs.SetInt("suankisahne",Application.loadedLevel);
		
		// Resets the "check" preference to 0 for the reloaded run.
		PlayerPrefs.SetInt("check", 0);
		
		// Loads the build index saved under "Sahne" in Single mode, which unloads the current
		// scene. If the key was never written, GetInt returns 0 and scene 0 loads.
		SceneManager.LoadScene(PlayerPrefs.GetInt("Sahne"),LoadSceneMode.Single);
	}
	public void share()
	{
		
		
		
	}
	public void share_quit()
	{
		
		
	}
	
	/// <summary>
	/// Runs on every trigger entry, but pays out only while kontrol is true. The panel setup above
	/// the kontrol check repeats on every entry.
	/// </summary>
	void OnTriggerEnter(Collider other)
	{
		// Shows the ad panel only when more than 100 seconds of Time.time have passed since the
		// stored "reklam_time" and the "Reklam" preference is not 1. A missing "reklam_time" reads
		// as 0.
		if((Time.time-PlayerPrefs.GetFloat("reklam_time")>100) && PlayerPrefs.GetInt("Reklam")!=1){
			ReklamPanel.SetActive(true);
		}
		// Disables the bl_CameraOrbit component on the main camera so the camera stays still while
		// the panel is shown.
		Camera.main.GetComponent<bl_CameraOrbit>().enabled=false;
		// Captures the banner start point and child 12's pose as the target pose that Update
		// animates toward; this has to happen before any flag is raised.
		bas = Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(13).position;
		son = Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(12).position;
		son_aci= Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(12).rotation;
		// toplam_yuk and kalan_yuk are copied from PlayerPrefs here, but none of the displayed
		// counters use them.
		toplam_yuk=PlayerPrefs.GetInt("toplam_yuk");
		Camera.main.GetComponent<sahne_ayarlar>().Panel_son.SetActive(true);
		if (kontrol) {
		
			if (Camera.main.GetComponent<sahne_ayarlar>().ek_dorse) {
			}
			// Loaded before the mode check, so it is read even when the mode matches none of the
			// branches below.
			kalan_yuk = PlayerPrefs.GetInt("kalan_yuk");
			// Mode 2 handles levels. The loop only proceeds when the stored "level" is between 0
			// and 35; any other value pays nothing, although kontrol is still cleared afterwards.
			if (PlayerPrefs.GetInt("oyun_modu") == 2) {
				for(int i=0;i<36;i++){
					if (PlayerPrefs.GetInt("level")==i) {
						// A level above the stored "lock" counts as a first clear: it pays from
						// the large table, adds gold and raises lock. Otherwise the smaller replay
						// table in the else branch applies.
						if (PlayerPrefs.GetInt("level")>PlayerPrefs.GetInt("lock")) {
									
							// Level 0 is stored and treated as level 1. The loop breaks right
							// after this branch, so the changed value is not matched again at
							// another index.
							if (PlayerPrefs.GetInt("level") == 0) {
								PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
							}
					
							// Sets the base reward stored in "kazanilan" for the level. Levels 7,
							// 12, 17, 21, 26 and 31 also show children 6 and 7 and store a
							// "kazan_gold" amount.
							if (PlayerPrefs.GetInt("level") == 1) {
								PlayerPrefs.SetInt("kazanilan", 10000);
							} else if (PlayerPrefs.GetInt("level") == 2) {
								PlayerPrefs.SetInt("kazanilan", 20000);
							} else if (PlayerPrefs.GetInt("level") == 3) {
								PlayerPrefs.SetInt("kazanilan", 25000);
							} else if (PlayerPrefs.GetInt("level") == 4) {
								PlayerPrefs.SetInt("kazanilan", 30000);
							} else if (PlayerPrefs.GetInt("level") == 5) {
								PlayerPrefs.SetInt("kazanilan", 35000);
							} else if (PlayerPrefs.GetInt("level") == 6) {
								PlayerPrefs.SetInt("kazanilan", 40000);
							} else if (PlayerPrefs.GetInt("level") == 7) {
								// Children 6 and 7 are enabled to show the gold reward, and child
								// 7's text is read back from the value just saved.
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
								PlayerPrefs.SetInt("kazan_gold", 10);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).GetComponent<Text>().text = PlayerPrefs.GetInt("kazan_gold").ToString(); 
								PlayerPrefs.SetInt("kazanilan", 50000);
							} else if (PlayerPrefs.GetInt("level") == 8) {
								PlayerPrefs.SetInt("kazanilan", 55000);
							} else if (PlayerPrefs.GetInt("level") == 9) {
								PlayerPrefs.SetInt("kazanilan", 60000);
							} else if (PlayerPrefs.GetInt("level") == 10) {
								PlayerPrefs.SetInt("kazanilan", 70000);
							} else if (PlayerPrefs.GetInt("level") == 11) {
								PlayerPrefs.SetInt("kazanilan", 80000);
							} else if (PlayerPrefs.GetInt("level") == 12) {
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
								PlayerPrefs.SetInt("kazan_gold", 25);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).GetComponent<Text>().text = PlayerPrefs.GetInt("kazan_gold").ToString(); 
								PlayerPrefs.SetInt("kazanilan", 120000);
							} else if (PlayerPrefs.GetInt("level") == 13) {
								PlayerPrefs.SetInt("kazanilan", 11500);
							} else if (PlayerPrefs.GetInt("level") == 14) {
								PlayerPrefs.SetInt("kazanilan", 12000);
							} else if (PlayerPrefs.GetInt("level") == 15) {
								PlayerPrefs.SetInt("kazanilan", 12500);
							} else if (PlayerPrefs.GetInt("level") == 16) {
								PlayerPrefs.SetInt("kazanilan", 13000);
							} else if (PlayerPrefs.GetInt("level") == 17) {
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
								PlayerPrefs.SetInt("kazan_gold", 8);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).GetComponent<Text>().text = PlayerPrefs.GetInt("kazan_gold").ToString(); 
								PlayerPrefs.SetInt("kazanilan", 14000);
							} else if (PlayerPrefs.GetInt("level") == 18) {
								// Level 18 grants the item flag "halat_satin_alindi" instead of
								// gold. It shows Halat in child 7 and hides that child's first
								// child.
								PlayerPrefs.SetInt("halat_satin_alindi", 1);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).GetComponent<Text>().text =Halat; 
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).GetChild(0).gameObject.SetActive(false); 
								
								PlayerPrefs.SetInt("kazanilan", 15000);
							} else if (PlayerPrefs.GetInt("level") == 19) {
								PlayerPrefs.SetInt("kazanilan", 30000);
							} else if (PlayerPrefs.GetInt("level") == 20) {
								PlayerPrefs.SetInt("kazanilan", 45000);
							} else if (PlayerPrefs.GetInt("level") == 21) {
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
								PlayerPrefs.SetInt("kazan_gold", 10);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).GetComponent<Text>().text = PlayerPrefs.GetInt("kazan_gold").ToString(); 
								
								PlayerPrefs.SetInt("kazanilan", 60000);
							} else if (PlayerPrefs.GetInt("level") == 22) {
								PlayerPrefs.SetInt("kazanilan", 75000);
							} else if (PlayerPrefs.GetInt("level") == 23) {
								PlayerPrefs.SetInt("kazanilan", 80000);
							} else if (PlayerPrefs.GetInt("level") == 24) {
								PlayerPrefs.SetInt("kazanilan", 85000);
							} else if (PlayerPrefs.GetInt("level") == 25) {
								PlayerPrefs.SetInt("kazanilan", 90000);
							} else if (PlayerPrefs.GetInt("level") == 26) {
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
								PlayerPrefs.SetInt("kazan_gold", 12);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).GetComponent<Text>().text = PlayerPrefs.GetInt("kazan_gold").ToString(); 
								
								PlayerPrefs.SetInt("kazanilan", 95000);
							} else if (PlayerPrefs.GetInt("level") == 27) {
								PlayerPrefs.SetInt("kazanilan", 100000);
							} else if (PlayerPrefs.GetInt("level") == 28) {
								PlayerPrefs.SetInt("kazanilan", 105000);
							} else if (PlayerPrefs.GetInt("level") == 29) {
								PlayerPrefs.SetInt("kazanilan", 110000);
							} else if (PlayerPrefs.GetInt("level") == 30) {
								PlayerPrefs.SetInt("kazanilan", 120000);
							} else if (PlayerPrefs.GetInt("level") == 31) {
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(6).gameObject.SetActive(true);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).gameObject.SetActive(true);
								PlayerPrefs.SetInt("kazan_gold", 20);
								Camera.main.GetComponent<sahne_ayarlar>().Panel_son.transform.GetChild(1).GetChild(7).GetComponent<Text>().text = PlayerPrefs.GetInt("kazan_gold").ToString(); 
								
								PlayerPrefs.SetInt("kazanilan", 123000);
							} else if (PlayerPrefs.GetInt("level") == 32) {
								PlayerPrefs.SetInt("kazanilan", 125000);
							} else if (PlayerPrefs.GetInt("level") == 33) {
								PlayerPrefs.SetInt("kazanilan", 130000);
							} else if (PlayerPrefs.GetInt("level") == 34) {
								PlayerPrefs.SetInt("kazanilan", 140000);
							} else if (PlayerPrefs.GetInt("level") == 35) {
								PlayerPrefs.SetInt("kazanilan", 145000);
							}
					
							// The panel was already activated at the start of the method;
							// activating it again has no further effect.
							Camera.main.GetComponent<sahne_ayarlar>().Panel_son.SetActive(true);
							int arac = Camera.main.GetComponent<sahne_ayarlar>().arac;
							// Picks the fuel bonus from the truck's Benzin, checked from the
							// highest threshold down: at least 425 gives 200 and 25, at least 390
							// gives 400 and 50, at least 360 gives 600 and 75, at least 330 gives
							// 1000 and 90. Below 330, yukkazanc and benzin_yuzde keep their
							// previous values, which are 0 on a first run.
							if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin >= 425) {
								yukkazanc = 200;
								benzin_yuzde =25;
							}
							else if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin >= 390) {
								yukkazanc = 400;
								benzin_yuzde =50;
							}
							else if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin >= 360) {
								yukkazanc = 600;
								benzin_yuzde =75;
							}
							else if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin >= 330) {
								yukkazanc = 1000;
								benzin_yuzde =90;
							}
							
					
							zaman = 0;
							// Worked example: a first clear of level 3 with Benzin 400 gives 400 +
							// 25000, so kazanc is 25400 and is the target of the child 8 counter.
							kazanc = yukkazanc + PlayerPrefs.GetInt("kazanilan");
					
							// Money is added to directly, so the counter animation is only a
							// display of a total that is already saved.
							kazanilan = PlayerPrefs.GetInt("Money") + yukkazanc + PlayerPrefs.GetInt("kazanilan");
							PlayerPrefs.SetInt("Money", kazanilan);
							// Adds the stored "kazan_gold" to "Gold" on every first clear,
							// whichever level set that value.
							PlayerPrefs.SetInt("Gold", PlayerPrefs.GetInt("Gold") + PlayerPrefs.GetInt("kazan_gold"));
					
							// Raising lock is what stops this level from paying the first-clear
							// table again, and it moves the level shown on the banner in Update.
							PlayerPrefs.SetInt("lock", PlayerPrefs.GetInt("lock") + 1);
					
							// Starting the animation last means Update reads targets that are
							// already final.
							finish=true;
					
							// Submits only the base level reward from "kazanilan", without the
							// fuel bonus, through the DravirixShareSystem component on this same
							// object; that component must be present or GetComponent returns null
							// and the call throws.
							transform.GetComponent<com.dorrivex.googleplay.DravirixShareSystem>().setScores("LEADERBOARD_ID_PLACEHOLDER",PlayerPrefs.GetInt("kazanilan"));
					
						} else {
							// Replay path: the same level-0-to-1 rule applies, the rewards come
							// from a smaller table, and lock and Gold are left unchanged.
							if (PlayerPrefs.GetInt("level") == 0) {
								PlayerPrefs.SetInt("level", PlayerPrefs.GetInt("level") + 1);
							}
							// Replay rewards for levels 1 to 35; for example, level 3 pays 1300
							// here against 25000 on a first clear.
							if (PlayerPrefs.GetInt("level") == 1) {
								PlayerPrefs.SetInt("kazanilan", 1000);
							} else if (PlayerPrefs.GetInt("level") == 2) {
								PlayerPrefs.SetInt("kazanilan", 1200);
							} else if (PlayerPrefs.GetInt("level") == 3) {
								PlayerPrefs.SetInt("kazanilan", 1300);
							} else if (PlayerPrefs.GetInt("level") == 4) {
								PlayerPrefs.SetInt("kazanilan", 1400);
							} else if (PlayerPrefs.GetInt("level") == 5) {
								PlayerPrefs.SetInt("kazanilan", 1500);
							} else if (PlayerPrefs.GetInt("level") == 6) {
								PlayerPrefs.SetInt("kazanilan", 1600);
							} else if (PlayerPrefs.GetInt("level") == 7) {
								PlayerPrefs.SetInt("kazanilan", 1700);
							} else if (PlayerPrefs.GetInt("level") == 8) {
								PlayerPrefs.SetInt("kazanilan", 1750);
							} else if (PlayerPrefs.GetInt("level") == 9) {
								PlayerPrefs.SetInt("kazanilan", 1800);
							} else if (PlayerPrefs.GetInt("level") == 10) {
								PlayerPrefs.SetInt("kazanilan", 1900);
							} else if (PlayerPrefs.GetInt("level") == 11) {
								PlayerPrefs.SetInt("kazanilan", 2000);
							} else if (PlayerPrefs.GetInt("level") == 12) {
								PlayerPrefs.SetInt("kazanilan", 3100);
							} else if (PlayerPrefs.GetInt("level") == 13) {
								PlayerPrefs.SetInt("kazanilan", 1150);
							} else if (PlayerPrefs.GetInt("level") == 14) {
								PlayerPrefs.SetInt("kazanilan", 1200);
							} else if (PlayerPrefs.GetInt("level") == 15) {
								PlayerPrefs.SetInt("kazanilan", 1250);
							} else if (PlayerPrefs.GetInt("level") == 16) {
								PlayerPrefs.SetInt("kazanilan", 1300);
							} else if (PlayerPrefs.GetInt("level") == 17) {
								PlayerPrefs.SetInt("kazanilan", 1400);
							} else if (PlayerPrefs.GetInt("level") == 18) {
								PlayerPrefs.SetInt("kazanilan", 1500);
							} else if (PlayerPrefs.GetInt("level") == 19) {
								PlayerPrefs.SetInt("kazanilan", 3000);
							} else if (PlayerPrefs.GetInt("level") == 20) {
								PlayerPrefs.SetInt("kazanilan", 4500);
							} else if (PlayerPrefs.GetInt("level") == 21) {
								PlayerPrefs.SetInt("kazanilan", 6000);
							} else if (PlayerPrefs.GetInt("level") == 22) {
								PlayerPrefs.SetInt("kazanilan", 7500);
							} else if (PlayerPrefs.GetInt("level") == 23) {
								PlayerPrefs.SetInt("kazanilan", 8000);
							} else if (PlayerPrefs.GetInt("level") == 24) {
								PlayerPrefs.SetInt("kazanilan", 8500);
							} else if (PlayerPrefs.GetInt("level") == 25) {
								PlayerPrefs.SetInt("kazanilan", 9000);
							} else if (PlayerPrefs.GetInt("level") == 26) {
								PlayerPrefs.SetInt("kazanilan", 9500);
							} else if (PlayerPrefs.GetInt("level") == 27) {
								PlayerPrefs.SetInt("kazanilan", 10000);
							} else if (PlayerPrefs.GetInt("level") == 28) {
								PlayerPrefs.SetInt("kazanilan", 10500);
							} else if (PlayerPrefs.GetInt("level") == 29) {
								PlayerPrefs.SetInt("kazanilan", 11000);
							} else if (PlayerPrefs.GetInt("level") == 30) {
								PlayerPrefs.SetInt("kazanilan", 12000);
							} else if (PlayerPrefs.GetInt("level") == 31) {
								PlayerPrefs.SetInt("kazanilan", 12500);
							} else if (PlayerPrefs.GetInt("level") == 32) {
								PlayerPrefs.SetInt("kazanilan", 13000);
							} else if (PlayerPrefs.GetInt("level") == 33) {
								PlayerPrefs.SetInt("kazanilan", 13500);
							} else if (PlayerPrefs.GetInt("level") == 34) {
								PlayerPrefs.SetInt("kazanilan", 14000);
							} else if (PlayerPrefs.GetInt("level") == 35) {
								PlayerPrefs.SetInt("kazanilan", 14500);
							}
					
							// Same fuel thresholds and bonuses as the first-clear path.
							int arac = Camera.main.GetComponent<sahne_ayarlar>().arac;
					
							// Below 330, the bonus and percentage keep their previous values, as
							// in the first-clear path.
							if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin >= 425) {
								yukkazanc = 200;
								benzin_yuzde =25;
							}
							else if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin >= 390) {
								yukkazanc = 400;
								benzin_yuzde =50;
							}
							else if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin >= 360) {
								yukkazanc = 600;
								benzin_yuzde =75;
							}
							else if (Camera.main.GetComponent<sahne_ayarlar>().arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin >= 330) {
								yukkazanc = 1000;
								benzin_yuzde =90;
							}
						
							// level_tam is reset here so the child 11 counter targets 0 on a
							// replay.
							zaman = 0;
							level_tam = 0;
							// Example: a replay of level 3 with Benzin 340 gives 1000 + 1300, so
							// kazanc is 2300.
							kazanc = yukkazanc + PlayerPrefs.GetInt("kazanilan");
							kazanilan = PlayerPrefs.GetInt("Money") + kazanc;
							PlayerPrefs.SetInt("Money", kazanilan);
							// Selects the Update branch that shows BasariylaBitirdiniz rather than
							// the unlocked-level text.
							tekrar = true;
							
						}
						// Stops the loop once the matching index has been handled.
						break;
					}
				}
				// Cleared even when "level" matched no index, so later entries skip the payout.
				kontrol=false;
			}else if (PlayerPrefs.GetInt("oyun_modu") == 4) {
					
				// Mode 4 pays a fixed amount set by "zorluk" and does not depend on Benzin.
				kalan_yuk = PlayerPrefs.GetInt("kalan_yuk");
				
				level_tam = 0;
				
				// 0, 1 and 2 give 1000, 2000 and 3000 with zaman targets of 100, 200 and 300. Any
				// other value leaves "kazanilan" as previously stored, and zaman keeps its
				// previous value.
				if (PlayerPrefs.GetInt("zorluk") == 0) {
					PlayerPrefs.SetInt("kazanilan", 1000);
					zaman = 100;
				} 
				if (PlayerPrefs.GetInt("zorluk") == 1) {
					PlayerPrefs.SetInt("kazanilan", 2000);
					zaman = 200;
				} 
				if (PlayerPrefs.GetInt("zorluk") == 2) {
					PlayerPrefs.SetInt("kazanilan", 3000);
					zaman = 300;
				} 
				// The whole reward is the base amount; no fuel bonus is added in this mode.
				kazanc = PlayerPrefs.GetInt("kazanilan");
				kazanilan = PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt("kazanilan");
				PlayerPrefs.SetInt("Money", kazanilan);
				kontrol=false;
				// Selects the Update branch whose zaman counter climbs to 100, 200 or 300.
				zaman_karsi = true;
			} else if (PlayerPrefs.GetInt("oyun_modu") == 6) {
						
				// Mode 6 always pays a flat 1000, with the zaman and level_tam targets both at 0.
				kalan_yuk = PlayerPrefs.GetInt("kalan_yuk");
							
				level_tam = 0;
				zaman = 0;
				
				PlayerPrefs.SetInt("kazanilan", 1000);
				kazanc = PlayerPrefs.GetInt("kazanilan");
				// Adds the reward to the saved Money total right away, as in the other modes.
				kazanilan = PlayerPrefs.GetInt("Money") + PlayerPrefs.GetInt("kazanilan");
				PlayerPrefs.SetInt("Money", kazanilan);
				kontrol=false;
				// Selects the last Update branch. Modes other than 2, 4 and 6 set no flag and
				// leave kontrol true, so a later entry would try again.
				serbest_mod = true;
			} 
		}	
		
	}
}
