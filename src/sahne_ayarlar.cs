/*
 * Sets up and runs one driving scene, using values read from PlayerPrefs. Start1 reads the game
 * mode, level or random layout, vehicle and weather. It moves the spawn, checkpoint and finish
 * markers, drops the selected vehicle onto the ground, applies lighting and fog, and starts a
 * five-step countdown that turns on the matching timer. In mode 8, Start calls Start1 itself; in
 * other modes the public Start1 runs when something calls it. Update then runs the tutorial steps
 * stored under the "tutorial" key, along with the timers, the gear and speed readout, and the
 * rewarded-ad listener. The ad listener's reward is chosen by the devamm, paraas and hava flags,
 * which the ad buttons set just before showing an ad.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Rendering;
using System;
using Heyzap;
public class sahne_ayarlar : MonoBehaviour
{
    /// <summary>
    /// Tutorial texts. Update reads indexes 0, 2, 3, 4 and 5, and benzinn reads index 1, so the
    /// array needs at least six entries.
    /// </summary>
    public string[] yazilar;
    public Text egitimtamam;
    /// <summary>
    /// Start1 and multiplayermod activate at most one of these light objects for each time and
    /// weather pair. The completed weather-change ad turns sun_light on and the other seven light
    /// objects off.
    /// </summary>
    public GameObject snow,rain,sun_light,rain_light,snow_light,fog_light,night_light,night_rain_light,night_snow_light,night_fog_light;
    public Material sun_sky, rain_sky,snow_sky,night_sky,fog_sky;
    /// <summary>
    /// levelx, zamanakarsi and serbestmod set these to true and this class never clears them.
    /// Start1 tests every time-and-weather pair in turn. If more than one pair were true, each
    /// matching branch would run, and the last one would decide the skybox and fog values.
    /// </summary>
    public bool gunduz, gece, normal_hava, yagmurlu_hava, karli_hava,sisli_hava;
    /// <summary>
    /// ambient_mode, fog_mode, ambient_intensity, fog_density and the four colour arrays are
    /// parallel tables read by ortam_ayarla. The index order is gunduz with normal, yagmurlu,
    /// karli, sisli (0 to 3), then gece with the same four weathers (4 to 7). Each array needs
    /// eight entries.
    /// </summary>
    public  AmbientMode[] ambient_mode;
    public FogMode[] fog_mode;
    [Range(0f, 1f)]
    public float[] ambient_intensity;
    [Range(0f, 1f)]
    public float[] fog_density;
    public Color32[] ambientSkyColor,ambientEquatorColor,ambientGroundColor,fog_color;
    /// <summary>
    /// Bas_konum holds two spawn transforms chosen by bas_deger. The *_yeniler arrays hold four
    /// alternative marker layouts, indexed 0 to 3 by levelx, zamanakarsi and serbestmod.
    /// arac_noktalar is indexed by arac, and in non-mode-8 play the vehicle's root object is
    /// arac_noktalar[arac].parent.parent.
    /// </summary>
    public Transform[] Bas_konum,Baskonum_yeniler,Bitkonum_yeniler,Bitisbit_yeniler,Bitisbas_yeniler,Checkbas1_yeni,Checkbas2_yeni,Checkbit1_yeni,Chechbit2_yeni,arac_noktalar;
    /// <summary>
    /// arac is the vehicle index used everywhere. bas_deger (0 or 1) picks the spawn, finish and
    /// checkpoint set. levelx assigns dorse values from 0 to 24 and ek_dorses values from 0 to 6.
    /// </summary>
    public int arac, dorse, bas_deger,ek_dorses;
    enum Araclar { zulli_traktorlu, zulli_tomruklar, zulli_generator, zulli_konteyner, zulli_atv, defender, atv, dump, tractor, ural_romork, ural_tomruk, ural_kirmizi_kasa, ural_traktor, ural_atv, ural_konteyner, saban };
    Araclar araclar;
    enum Dorseler { sase_kucuk_varil, sase_kucuk_tupler, sase_kucuk_kirmizi_kasa, sase_kucuk_tel, sase_kucuk_kutular, sase_traktor, sase_yesil, sase_tomruk_buyuk_tomruk, sase_tomruk_kucuk_tomruk, sase_arac_tasima_defender, sase_arac_tasima_traktor, sase_arac_tasima_saban, sase_kirmizi_tupler, sase_kirmizi_tomruklar, sase_kirmizi_buyuk_tomruk, sase_romork_beton_kutular, sase_romork_arac_tasima, sase_romork_teller, sase_romork_buyuk_tomruk, sase_romork_kutular, sase_romork_atv, sase_romork_kirmizi_kutular, sase_romork_cimento, sase_romork_kirmizi_dorse, kompressor };
    Dorseler kasalar;
    enum Baslangic { konum_bas, konum_son };
    Baslangic baslangic;
    enum Ek_dors { sase_kucuk_varil, sase_kucuk_tupler, sase_kucuk_kirmizi_kasa, sase_kucuk_tel, sase_kucuk_kutular, traktor_dorse,generator};
    Ek_dors ek_dors;
    public bool ek_dorse,  cam;
    string level;

    /// <summary>
    /// zaman_basladi, kariyer_zaman and zamana_karsi_zaman are turned on by geri_sayim when the
    /// countdown reaches zero. ayar_deg is toggled by ayar and slides panel_ayar in Update.
    /// </summary>
    public bool bitis, ayar_deg, zaman_basladi, kariyer_zaman, zamana_karsi_zaman;
    public GameObject Oyun_bitis_bit, Oyun_bitis_bas, check_bas1, check_bas2, check_bit1, check_bit2, bg_Panel_son, Panel_son, panel_pause, bg_panel_pause;
    public Transform panel_ayar, outside, inside, panel_geri_sayim, panel_dakika, panel_saniye, panel_salise, kaybet_panel, izle_panel, Panel_vites, Panel_hiz,panel_sosyal;
    public GameObject gas, fren, sol, sag, calistir, direksiyon, calistir_panel, vitesIleri, vitesGeri,level7dusentas, level7tabela, level7tabelakaldir, guneslises, benzin_doldur_panel;
    /// <summary>
    /// Time in seconds. It counts up in modes 2, 6 and 8. In mode 4 it starts at 500, 300 or 210,
    /// depending on zorluk, and counts down to 0.
    /// </summary>
    public float oyun_zaman = 0;
    public GameObject ReklamPanel;
    [Header("level_9")]
    public Transform[] Check_9;
    [Header("level_10")]
    public Transform[] Chech_10;
    [Header("level_11")]
    public Transform[] Chech_11;
    [Header("level_12")]
    public Transform[] Chech_12;
    [Header("level_13")]
    public Transform[] Chech_13;
    [Header("level_14")]
    public Transform[] Chech_14;
    /// <summary>
    /// levelx activates the first two entries of one of these arrays for each level that uses it,
    /// so each array needs at least two entries.
    /// </summary>
    public Transform[] Level1_benzin, Level2_benzin, Level3_benzin, Level4_benzin, Level9, Level10, Level11,Level12;
    public GameObject level1tas, level4tas;
    public GameObject koprudemir, kopruagac;
    /// <summary>
    /// Layout index drawn by zamanakarsi and serbestmod. Random.Range(0, 4) on ints returns 0, 1, 2
    /// or 3.
    /// </summary>
    public int x = 0;
    public int toplam_yuk;
    /// <summary>
    /// Copy of oyun_modu taken at the end of Start1 and read by kontrol_araci. Until Start1 has run
    /// it is 0, so input handlers target the grandparent of arac_noktalar[arac].
    /// </summary>
    public int Oyunmoduu = 0;
    public Transform Skip_, silinmicek;
    public GameObject ga4;
    public AudioClip[] aud;
    /// <summary>
    /// While true, Update eases the tutorial character's anchored y toward 60.
    /// </summary>
    bool adamdegis;
    public Transform sagsol1, Benzingt, duraklat_panel;
    public bool benzon;
    public Transform look, benzingercek, bitmelikpanel;
    /// <summary>
    /// target2 is set by benzinn and lets tutorial step 5 aim look at benzingercek.
    /// </summary>
    bool duraklatbool, target2;
    public Transform kamera_goster, calistir_pann, sagg_pan, soll_pan, gass_pan, frenn_pan, adam_turoial;
    /// <summary>
    /// egitim is set only when Start finds tutorial equal to 1. bir and iki alternate, making
    /// Update slide sagsol1 between two x positions.
    /// </summary>
    bool egitim, bir, iki, zaman_yavas, zaman_hiz;
    public AsyncOperation async;
    public GameObject KaybetPanel, KaybetPanelbg, Load_panel, cimler;
    public AsyncOperation don;
    public GameObject[] paneller, textler;
    public GameObject Hile;
    /// <summary>
    /// One-shot guard: once the tutorial character reaches y 59, startengine is started a single
    /// time and degis is cleared.
    /// </summary>
    bool degis = true;
    /// <summary>
    /// While true, duraklatstart keeps restarting itself and blinking duraklat_panel. Tutorial step
    /// 4 clears it when kamera reaches 4.
    /// </summary>
    bool once99 = true;
    /// <summary>
    /// Initialised true and never changed in this class, so the tutorial block in Update runs every
    /// frame.
    /// </summary>
    bool kapali = true;
    /// <summary>
    /// devamm, paraas and hava are checked in that order by the ad listener in Update. The first
    /// true one decides the reward, and if all three are false the weather is reset.
    /// </summary>
    bool devamm = true;
    bool paraas = true;
    bool hava = true;
    /// <summary>
    /// Enables the gear and speed readout in Update. It is cleared before leaving the scene so
    /// Update stops reading a vehicle that has been deactivated.
    /// </summary>
    public bool bek = true;
    void Awake()
    {
    }
    /// <summary>
    /// Activates level1tas five scaled seconds after levelx(1) starts this.
    /// </summary>
    IEnumerator tas_dusur()
    {
        yield return new WaitForSeconds(5);
        level1tas.SetActive(true);
    }
    /// <summary>
    /// Activates level4tas five scaled seconds after levelx(4) starts this.
    /// </summary>
    IEnumerator tas_dusur4()
    {
        yield return new WaitForSeconds(5);
        level4tas.SetActive(true);
    }
    /// <summary>
    /// Configures career level a, from 1 to 35. Every branch reads arac from arac_no and sets
    /// dorse, bas_deger, ek_dorse, one time flag and one weather flag. Each branch then writes
    /// DinamikFriction.seviye before calling baslangic, so baslangic sees that level's value.
    /// Levels 1 to 12 also move the spawn, checkpoint and finish markers to one of the four stored
    /// layouts. Levels 13 and above leave the markers where the scene placed them. Any other value
    /// of a changes nothing.
    /// </summary>
    void levelx(int a)
    {
        // The numbering of levels does not follow the layouts: level 3 uses layout 0, level 2 uses
        // layout 1, level 1 uses layout 2, and levels 4 and 5 use layout 3.
        if (a == 3)
        {
            Debug.Log(a + " asd ");
                arac = PlayerPrefs.GetInt("arac_no");
            Bas_konum[0].transform.position = Baskonum_yeniler[0].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[0].transform.position;

            Level1_benzin[0].gameObject.SetActive(true);Level1_benzin[1].gameObject.SetActive(true);

            Bas_konum[0].transform.rotation = Baskonum_yeniler[0].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[0].transform.rotation;



            check_bas1.transform.position = Checkbas1_yeni[0].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[0].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[0].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[0].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[0].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[0].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[0].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[0].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[0].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[0].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[0].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[0].transform.rotation;


            // With bas_deger 0, Start1 spawns at Bas_konum[0], enables the check_bas pair and
            // Oyun_bitis_bit, and hides Oyun_bitis_bas.
            dorse = 24;
            bas_deger = 0;
            ek_dorse = false;
            gunduz = true;
            karli_hava = true;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();
        }
        if (a == 2)
        {
            Debug.Log(a + "asd");
            arac = PlayerPrefs.GetInt("arac_no");

            Level2_benzin[0].gameObject.SetActive(true); Level2_benzin[1].gameObject.SetActive(true);

            Bas_konum[0].transform.position = Baskonum_yeniler[1].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[1].transform.position;



            Bas_konum[0].transform.rotation = Baskonum_yeniler[1].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[1].transform.rotation;


            check_bas1.transform.position = Checkbas1_yeni[1].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[1].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[1].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[1].transform.rotation;
            check_bit2.transform.localPosition = Chechbit2_yeni[1].transform.position;
            check_bit1.transform.localPosition = Checkbit1_yeni[1].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[1].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[1].transform.rotation;

            Oyun_bitis_bas.transform.localPosition = Bitisbas_yeniler[1].transform.position;
            Oyun_bitis_bit.transform.localPosition = Bitisbit_yeniler[1].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[1].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[1].transform.rotation;




                dorse = 0;

            bas_deger = 0;
            ek_dorse = false;
            gunduz = true;
            normal_hava = true;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();

        }
        if (a == 1)
        {
            // The coroutine runs on this component, so level1tas appears about five seconds after
            // setup, stretched by the 0.9 time scale to roughly 5.6 real seconds.
            StartCoroutine(tas_dusur());
            Debug.Log(a + "das ");
            arac = PlayerPrefs.GetInt("arac_no");
            Level3_benzin[0].gameObject.SetActive(true); Level3_benzin[1].gameObject.SetActive(true);



            Bas_konum[0].transform.position = Baskonum_yeniler[2].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[2].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[2].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[2].transform.rotation;



            check_bas1.transform.position = Checkbas1_yeni[2].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[2].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[2].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[2].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[2].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[2].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[2].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[2].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[2].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[2].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[2].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[2].transform.rotation;



                dorse = 4;

            bas_deger = 0;
            ek_dorse = false;
            gunduz = true;
            normal_hava = true;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();

        }
        if(a == 4)
        {
            // Same delayed activation as level 1, but for level4tas.
            StartCoroutine(tas_dusur4());

            Level4_benzin[0].gameObject.SetActive(true); Level4_benzin[1].gameObject.SetActive(true);

            Debug.Log(a + "qwe");
            arac = PlayerPrefs.GetInt("arac_no");

            Bas_konum[0].transform.position = Baskonum_yeniler[3].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[3].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[3].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[3].transform.rotation;


            check_bas1.transform.position = Checkbas1_yeni[3].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[3].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[3].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[3].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[3].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[3].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[3].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[3].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[3].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[3].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[3].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[3].transform.rotation;
            dorse = 1;

            bas_deger = 0;
            ek_dorse = false;
            gece = true;
            yagmurlu_hava = true;

            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();

        }
        if (a == 5)
        {
            // Level 5 reuses layout 3 but starts from the finish side (bas_deger 1), so the road
            // sign text is replaced for this run.
            levha_level3.GetComponent<ElectronicRoadSign.ElectronicRoadSignScript>().MessageText= "FINISH AREA ON RIGHT ----> ----> ---->";
            Level4_benzin[0].gameObject.SetActive(true); Level4_benzin[1].gameObject.SetActive(true);

            Debug.Log(a + "das");
            arac = PlayerPrefs.GetInt("arac_no");

            Bas_konum[0].transform.position = Baskonum_yeniler[3].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[3].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[3].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[3].transform.rotation;



            check_bas1.transform.position = Checkbas1_yeni[3].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[3].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[3].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[3].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[3].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[3].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[3].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[3].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[3].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[3].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[3].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[3].transform.rotation;


            // Points the nav arrow in Update at Oyun_bitis_bas, the finish that Start1 enables
            // when bas_deger is 1. Branches that leave hedef null make Update fall back to
            // Oyun_bitis_bit.
            hedef = Oyun_bitis_bas.transform;

            dorse = 5;

            bas_deger = 1;
            ek_dorse = false;
            gunduz = true;
            yagmurlu_hava = true;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();
        }
        if(a == 6)
        {

            Level3_benzin[0].gameObject.SetActive(true); Level3_benzin[1].gameObject.SetActive(true);
            Debug.Log(a + "asd");
            arac = PlayerPrefs.GetInt("arac_no");

            Bas_konum[0].transform.position = Baskonum_yeniler[2].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[2].transform.position;



            Bas_konum[0].transform.rotation = Baskonum_yeniler[2].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[2].transform.rotation;



            check_bas1.transform.position = Checkbas1_yeni[2].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[2].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[2].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[2].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[2].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[2].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[2].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[2].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[2].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[2].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[2].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[2].transform.rotation;

            dorse = 2;

            bas_deger = 1;
            ek_dorse = false;
            gece = true;
            sisli_hava = true;
            hedef = Oyun_bitis_bas.transform;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();
        }
            if (a == 7)
            {
            // Level 7 turns on both bridge objects and hides level7tabelakaldir before placing
            // markers. It mixes spawn layout 0 with finish layout 2.
            koprudemir.SetActive(true);kopruagac.SetActive(true);
            level7tabelakaldir.SetActive(false);
            Level2_benzin[0].gameObject.SetActive(true); Level2_benzin[1].gameObject.SetActive(true);
            Debug.Log(a + "asd");
                arac = PlayerPrefs.GetInt("arac_no");
                Bas_konum[0].transform.position = Baskonum_yeniler[0].transform.position;
                Bas_konum[1].transform.position = Bitkonum_yeniler[2].transform.position;


                Bas_konum[0].transform.rotation = Baskonum_yeniler[0].transform.rotation;
                Bas_konum[1].transform.rotation = Bitkonum_yeniler[2].transform.rotation;



                check_bas1.transform.position = Checkbas1_yeni[1].transform.position;
                check_bas2.transform.position = Checkbas2_yeni[1].transform.position;
                check_bas1.transform.rotation = Checkbas1_yeni[1].transform.rotation;
                check_bas2.transform.rotation = Checkbas2_yeni[1].transform.rotation;
                check_bit2.transform.position = Chechbit2_yeni[1].transform.position;
                check_bit1.transform.position = Checkbit1_yeni[1].transform.position;
                check_bit2.transform.rotation = Chechbit2_yeni[1].transform.rotation;
                check_bit1.transform.rotation = Checkbit1_yeni[1].transform.rotation;

                Oyun_bitis_bas.transform.position = Bitisbas_yeniler[0].transform.position;
                Oyun_bitis_bit.transform.position = Bitisbit_yeniler[2].transform.position;


                Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[0].transform.rotation;
                Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[2].transform.rotation;

                dorse = 24;

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                normal_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
         
            if (a == 8)
            {

            Level1_benzin[0].gameObject.SetActive(true); Level1_benzin[1].gameObject.SetActive(true);
            Debug.Log(a);
                arac = PlayerPrefs.GetInt("arac_no");
                Bas_konum[0].transform.position = Baskonum_yeniler[1].transform.position;
                Bas_konum[1].transform.position = Bitkonum_yeniler[3].transform.position;


                Bas_konum[0].transform.rotation = Baskonum_yeniler[1].transform.rotation;
                Bas_konum[1].transform.rotation = Bitkonum_yeniler[3].transform.rotation;


                // Level 8 takes all four checkpoint positions from Checkbas1_yeni entries 2 and 3.
                // The check_bas pair and the check_bit pair end up on the same two spots.
                check_bas1.transform.position = Checkbas1_yeni[2].transform.position;
                check_bas2.transform.position = Checkbas1_yeni[3].transform.position;
                check_bas1.transform.rotation = Checkbas1_yeni[2].transform.rotation;
                check_bas2.transform.rotation = Checkbas1_yeni[3].transform.rotation;
                check_bit2.transform.position = Checkbas1_yeni[2].transform.position;
                check_bit1.transform.position = Checkbas1_yeni[3].transform.position;
                check_bit2.transform.rotation = Checkbas1_yeni[2].transform.rotation;
                check_bit1.transform.rotation = Checkbas1_yeni[3].transform.rotation;
                Oyun_bitis_bas.transform.position = Bitisbas_yeniler[3].transform.position;
                Oyun_bitis_bit.transform.position = Bitisbit_yeniler[3].transform.position;




                Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[3].transform.rotation;
                Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[3].transform.rotation;

                dorse = 1;
                // Level 8 is one of the levels that also assigns ek_dorses. The others are 9, 13,
                // 17 and 23.
                ek_dorses = 6;
                bas_deger = 0;
                ek_dorse = false;
                gece = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }


            if (a == 9)
            {
            Debug.Log(a);
          
            Level9[0].gameObject.SetActive(true);
            Level9[1].gameObject.SetActive(true);
            arac = PlayerPrefs.GetInt("arac_no");
                Bas_konum[0].transform.position = Baskonum_yeniler[1].transform.position;
                Bas_konum[1].transform.position = Bitkonum_yeniler[3].transform.position;


                Bas_konum[0].transform.rotation = Baskonum_yeniler[1].transform.rotation;
                Bas_konum[1].transform.rotation = Bitkonum_yeniler[3].transform.rotation;
               

                // Only the check_bit pair is moved, to Check_9. That is the pair Start1 enables
                // for bas_deger 1. The check_bas pair keeps whatever position it already had.
                check_bit2.transform.position = Check_9[0].transform.position;
                check_bit1.transform.position = Check_9[1].transform.position;
                check_bit2.transform.rotation = Check_9[0].transform.rotation;
                check_bit1.transform.rotation = Check_9[1].transform.rotation;

                Oyun_bitis_bas.transform.position = Bitisbas_yeniler[1].transform.position;
                Oyun_bitis_bit.transform.position = Bitisbit_yeniler[3].transform.position;


                Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[1].transform.rotation;
                Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[3].transform.rotation;
              
                dorse = 1;
                ek_dorses = 0;
                bas_deger = 1;
                ek_dorse = false;
                gunduz = true;
                sisli_hava = true;
                hedef = Oyun_bitis_bas.transform;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
               
            }
            if (a == 10)
            {
            Debug.Log(a);
            Level10[0].gameObject.SetActive(true); Level10[1].gameObject.SetActive(true);
            arac = PlayerPrefs.GetInt("arac_no");
                Bas_konum[0].transform.position = Baskonum_yeniler[0].transform.position;
                Bas_konum[1].transform.position = Bitkonum_yeniler[2].transform.position;


                Bas_konum[0].transform.rotation = Baskonum_yeniler[0].transform.rotation;
                Bas_konum[1].transform.rotation = Bitkonum_yeniler[2].transform.rotation;


                // Same pattern as level 9: the check_bit pair comes from Chech_10, and bas_deger 1
                // makes Start1 show that pair.
                check_bit2.transform.position = Chech_10[0].transform.position;
                check_bit1.transform.position = Chech_10[1].transform.position;
                check_bit2.transform.rotation = Chech_10[0].transform.rotation;
                check_bit1.transform.rotation = Chech_10[1].transform.rotation;

                Oyun_bitis_bas.transform.position = Bitisbas_yeniler[0].transform.position;
                Oyun_bitis_bit.transform.position = Bitisbit_yeniler[2].transform.position;


                Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[0].transform.rotation;
                Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[2].transform.rotation;


                dorse = 14;

                bas_deger = 1;
                ek_dorse = false;
                gunduz = true;
                karli_hava = true;
                hedef = Oyun_bitis_bas.transform;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 11)
            {
            Level11[0].gameObject.SetActive(true); Level11[1].gameObject.SetActive(true);
            Debug.Log(a);
                arac = PlayerPrefs.GetInt("arac_no");
                Bas_konum[0].transform.position = Baskonum_yeniler[0].transform.position;
                Bas_konum[1].transform.position = Bitkonum_yeniler[3].transform.position;


                Bas_konum[0].transform.rotation = Baskonum_yeniler[0].transform.rotation;
                Bas_konum[1].transform.rotation = Bitkonum_yeniler[3].transform.rotation;

                // Copies localPosition to localPosition here, unlike the world-position copies in
                // the other levels. With bas_deger 0, the check_bas pair moved here is the pair
                // Start1 enables.
                check_bas1.transform.localPosition = Chech_11[0].transform.localPosition;
                check_bas2.transform.localPosition = Chech_11[1].transform.localPosition;
                check_bas1.transform.rotation = Chech_11[0].transform.rotation;
                check_bas2.transform.rotation = Chech_11[1].transform.rotation;

                Oyun_bitis_bas.transform.position = Bitisbas_yeniler[0].transform.position;
                Oyun_bitis_bit.transform.position = Bitisbit_yeniler[3].transform.position;

                Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[0].transform.rotation;
                Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[3].transform.rotation;


                dorse = 5;

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                karli_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 12)
            {
            Level12[0].gameObject.SetActive(true); Level12[1].gameObject.SetActive(true);
            Debug.Log(a);
                arac = PlayerPrefs.GetInt("arac_no");
                Bas_konum[0].transform.position = Baskonum_yeniler[0].transform.position;
                Bas_konum[1].transform.position = Bitkonum_yeniler[3].transform.position;


                Bas_konum[0].transform.rotation = Baskonum_yeniler[0].transform.rotation;
                Bas_konum[1].transform.rotation = Bitkonum_yeniler[3].transform.rotation;


                check_bit2.transform.position = Chech_12[0].transform.position;
                check_bit1.transform.position = Chech_12[1].transform.position;
                check_bit2.transform.rotation = Chech_12[0].transform.rotation;
                check_bit1.transform.rotation = Chech_12[1].transform.rotation;

                Oyun_bitis_bas.transform.position = Bitisbas_yeniler[0].transform.position;
                Oyun_bitis_bit.transform.position = Bitisbit_yeniler[3].transform.position;


                Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[0].transform.rotation;
                Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[3].transform.rotation;


                dorse = 5;

                bas_deger = 1;
                ek_dorse = false;
                gunduz = true;
                karli_hava = true;
                hedef = Oyun_bitis_bas.transform;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            // From level 13 on, no markers are moved, only the vehicle, the load values, the
            // environment flags and the friction level.
            if (a == 13)
            {
                Debug.Log(a);
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 24;

                bas_deger = 0;
                ek_dorses = 5;
                ek_dorse = false;
                gece = true;
                normal_hava = true;
                // seviye varies by level (0 to 4). DinamikFriction.baslangic is called right after
                // each assignment.
                GetComponent<DinamikFriction>().seviye = 2;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 14)
            {
                Debug.Log(a);
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 13;

                bas_deger = 0;
                ek_dorse = false;
                gece = true;
                karli_hava = true;
                GetComponent<DinamikFriction>().seviye = 1;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 15)
            {
                Debug.Log(a);
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 6;

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                sisli_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 16)
            {
               
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 18;

                bas_deger = 1;
                ek_dorse = false;
                gunduz = true;
                normal_hava = true;
                GetComponent<DinamikFriction>().seviye = 3;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 17)
            {
              
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 5;
                ek_dorses = 1;
            

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 18)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 8;

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                normal_hava = true;
                GetComponent<DinamikFriction>().seviye = 2;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 19)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 3;

                bas_deger = 1;
                ek_dorse = false;
                gece= true;
                karli_hava = true;
                GetComponent<DinamikFriction>().seviye = 2;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 20)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 1;

                bas_deger = 1;
                ek_dorse = false;
                gece = true;
                normal_hava = true;
                GetComponent<DinamikFriction>().seviye = 3;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 21)
            {
                arac = PlayerPrefs.GetInt("arac_no");
                // Level 21 changes the chosen vehicle. Indexes 0 to 4 become 1, and indexes 9 to
                // 14 are replaced by Random.Range(9, 14), which on ints yields 9 to 13. For
                // example, a saved 14 can come back as 9, 10, 11, 12 or 13, but never 14.
                if (arac == 0 || arac == 1 || arac == 2 || arac == 3 || arac == 4)
                {
                    arac = 1;
                }
                if (arac == 9 || arac == 10 || arac == 11||arac == 12 || arac == 13||arac == 14)
                {
                    arac = UnityEngine.Random.Range(9,14);
                }
                dorse = 23;

                bas_deger = 1;
                ek_dorse = false;
                gunduz = true;
                sisli_hava = true;
                GetComponent<DinamikFriction>().seviye = 3;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 22)
            {
               
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 16;

                bas_deger = 0;
                ek_dorse = false;
                gece = true;
                karli_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 23)
            {
             
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 5;
                ek_dorses = 4;
                // Level 23 is the only level that sets ek_dorse true. Start1 then skips copying
                // the spawn rotation onto the vehicle and skips the fuel setup.
                ek_dorse = true;
                bas_deger = 0;
                gunduz = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 2;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 24)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 12;

                bas_deger = 1;
                ek_dorse = false;
                gece = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 25)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 14;

                bas_deger = 0;
                ek_dorse = false;
                gece = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 3;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 26)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 7;

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                sisli_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 27)
            {
               
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 19;

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 28)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 16;

                bas_deger = 1;
                ek_dorse = false;
                gece = true;
                normal_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 29)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 18;

                bas_deger = 1;
                ek_dorse = false;
                gunduz = true;
                karli_hava = true;
                GetComponent<DinamikFriction>().seviye = 3;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 30)
            {
               
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 20;

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                sisli_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 31)
            {
               
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 9;

                bas_deger = 1;
                ek_dorse = false;
                gece = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 3;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 32)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 10;

                bas_deger = 0;
                ek_dorse = false;
                gece = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 33)
            {
               
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 9;

                bas_deger = 0;
                ek_dorse = false;
                gunduz = true;
                sisli_hava = true;
                GetComponent<DinamikFriction>().seviye = 0;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 34)
            {
                
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 11;

                bas_deger = 0;
                ek_dorse = false;
                gece = true;
                yagmurlu_hava = true;
                GetComponent<DinamikFriction>().seviye = 4;
                GetComponent<DinamikFriction>().baslangic();
            }
            if (a == 35)
            {
               
                arac = PlayerPrefs.GetInt("arac_no");
                dorse = 10;

                bas_deger = 1;
                ek_dorse = false;
                gece = true;
                karli_hava = true;
                GetComponent<DinamikFriction>().seviye = 4;
                GetComponent<DinamikFriction>().baslangic();
            }

          
        
    }
    /// <summary>
    /// Builds a random run for mode 4. It picks one of the four marker layouts, draws bas_deger as
    /// 0 or 1 with Random.Range(0, 2), and sets the time flag from zamana_karsi (1 or 2). It sets
    /// the weather flag and friction from hava_sart: 1 gives seviye 0, 2 gives 2, 3 gives 3, and 4
    /// gives 0. If zamana_karsi is neither 1 nor 2, no time flag is set, and Start1 applies no
    /// lighting branch.
    /// </summary>
    void zamanakarsi()
    {
        
            arac = PlayerPrefs.GetInt("arac_no");
        // x is a field, so the chosen layout index remains readable after this method returns.
        x = UnityEngine.Random.Range(0, 4);
        if (x == 0)
        {
            Bas_konum[0].transform.position = Baskonum_yeniler[0].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[0].transform.position;



            Bas_konum[0].transform.rotation = Baskonum_yeniler[0].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[0].transform.rotation;



            check_bas1.transform.position = Checkbas1_yeni[0].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[0].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[0].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[0].transform.rotation;
            check_bit2.transform.localPosition = Chechbit2_yeni[0].transform.position;
            check_bit1.transform.localPosition = Checkbit1_yeni[0].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[0].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[0].transform.rotation;

            Oyun_bitis_bas.transform.localPosition = Bitisbas_yeniler[0].transform.position;
            Oyun_bitis_bit.transform.localPosition = Bitisbit_yeniler[0].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[0].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[0].transform.rotation;
        }
        if (x == 1)
        {
            Bas_konum[0].transform.position = Baskonum_yeniler[1].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[1].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[1].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[1].transform.rotation;


            check_bas1.transform.position = Checkbas1_yeni[1].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[1].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[1].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[1].transform.rotation;
            check_bit2.transform.localPosition = Chechbit2_yeni[1].transform.position;
            check_bit1.transform.localPosition = Checkbit1_yeni[1].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[1].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[1].transform.rotation;

            Oyun_bitis_bas.transform.localPosition = Bitisbas_yeniler[1].transform.position;
            Oyun_bitis_bit.transform.localPosition = Bitisbit_yeniler[1].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[1].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[1].transform.rotation;
        }
        if (x == 2)
        {
            Bas_konum[0].transform.position = Baskonum_yeniler[2].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[2].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[2].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[2].transform.rotation;



            check_bas1.transform.position = Checkbas1_yeni[2].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[2].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[2].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[2].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[2].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[2].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[2].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[2].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[2].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[2].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[2].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[2].transform.rotation;
        }
        if (x == 3)
        {
            Bas_konum[0].transform.position = Baskonum_yeniler[3].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[3].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[3].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[3].transform.rotation;


            check_bas1.transform.position = Checkbas1_yeni[3].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[3].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[3].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[3].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[3].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[3].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[3].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[3].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[3].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[3].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[3].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[3].transform.rotation;
        }

        // Random.Range with int arguments excludes the upper bound, so the spawn side is 0 or 1
        // with equal chance.
        bas_deger = UnityEngine.Random.Range(0, 2);
        ek_dorse = false;

        if (PlayerPrefs.GetInt("zamana_karsi") == 1)
        {
            gunduz = true;
        }
        if (PlayerPrefs.GetInt("zamana_karsi") == 2)
        {
            gece = true;
        }
        // Each hava_sart value writes seviye and calls baslangic. A value outside 1 to 4 sets no
        // weather flag and does not call baslangic.
        if (PlayerPrefs.GetInt("hava_sart") == 1)
        {
            normal_hava = true;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();
        }
        if (PlayerPrefs.GetInt("hava_sart") == 2)
        {
            yagmurlu_hava = true;
            GetComponent<DinamikFriction>().seviye = 2;
            GetComponent<DinamikFriction>().baslangic();
        }
        if (PlayerPrefs.GetInt("hava_sart") == 3)
        {
            karli_hava = true;
            GetComponent<DinamikFriction>().seviye = 3;
            GetComponent<DinamikFriction>().baslangic();
        }
        if (PlayerPrefs.GetInt("hava_sart") == 4)
        {
            sisli_hava = true;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();
        }

    }
   /// <summary>
   /// Builds a random run for mode 6 with the same steps as zamanakarsi: a random layout from 0 to
   /// 3, a random bas_deger, and time and weather taken from zamana_karsi and hava_sart.
   /// </summary>
   void serbestmod()
    {
     
            arac = PlayerPrefs.GetInt("arac_no");
        x = UnityEngine.Random.Range(0, 4);
        if (x == 0)
        {
            Bas_konum[0].transform.position = Baskonum_yeniler[0].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[0].transform.position;



            Bas_konum[0].transform.rotation = Baskonum_yeniler[0].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[0].transform.rotation;



            check_bas1.transform.position = Checkbas1_yeni[0].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[0].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[0].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[0].transform.rotation;
            check_bit2.transform.localPosition = Chechbit2_yeni[0].transform.position;
            check_bit1.transform.localPosition = Checkbit1_yeni[0].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[0].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[0].transform.rotation;

            Oyun_bitis_bas.transform.localPosition = Bitisbas_yeniler[0].transform.position;
            Oyun_bitis_bit.transform.localPosition = Bitisbit_yeniler[0].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[0].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[0].transform.rotation;
        }
        if (x == 1)
        {
            Bas_konum[0].transform.position = Baskonum_yeniler[1].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[1].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[1].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[1].transform.rotation;


            check_bas1.transform.position = Checkbas1_yeni[1].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[1].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[1].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[1].transform.rotation;
            check_bit2.transform.localPosition = Chechbit2_yeni[1].transform.position;
            check_bit1.transform.localPosition = Checkbit1_yeni[1].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[1].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[1].transform.rotation;

            Oyun_bitis_bas.transform.localPosition = Bitisbas_yeniler[1].transform.position;
            Oyun_bitis_bit.transform.localPosition = Bitisbit_yeniler[1].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[1].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[1].transform.rotation;
        }
        if (x == 2)
        {
            Bas_konum[0].transform.position = Baskonum_yeniler[2].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[2].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[2].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[2].transform.rotation;



            check_bas1.transform.position = Checkbas1_yeni[2].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[2].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[2].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[2].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[2].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[2].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[2].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[2].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[2].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[2].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[2].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[2].transform.rotation;
        }
        if (x == 3)
        {
            Bas_konum[0].transform.position = Baskonum_yeniler[3].transform.position;
            Bas_konum[1].transform.position = Bitkonum_yeniler[3].transform.position;


            Bas_konum[0].transform.rotation = Baskonum_yeniler[3].transform.rotation;
            Bas_konum[1].transform.rotation = Bitkonum_yeniler[3].transform.rotation;


            check_bas1.transform.position = Checkbas1_yeni[3].transform.position;
            check_bas2.transform.position = Checkbas2_yeni[3].transform.position;
            check_bas1.transform.rotation = Checkbas1_yeni[3].transform.rotation;
            check_bas2.transform.rotation = Checkbas2_yeni[3].transform.rotation;
            check_bit2.transform.position = Chechbit2_yeni[3].transform.position;
            check_bit1.transform.position = Checkbit1_yeni[3].transform.position;
            check_bit2.transform.rotation = Chechbit2_yeni[3].transform.rotation;
            check_bit1.transform.rotation = Checkbit1_yeni[3].transform.rotation;

            Oyun_bitis_bas.transform.position = Bitisbas_yeniler[3].transform.position;
            Oyun_bitis_bit.transform.position = Bitisbit_yeniler[3].transform.position;


            Oyun_bitis_bas.transform.rotation = Bitisbas_yeniler[3].transform.rotation;
            Oyun_bitis_bit.transform.rotation = Bitisbit_yeniler[3].transform.rotation;
        }

        bas_deger = UnityEngine.Random.Range(0, 2);
        ek_dorse = false;

        if (PlayerPrefs.GetInt("zamana_karsi") == 1)
        {
            gunduz = true;
        }
        if (PlayerPrefs.GetInt("zamana_karsi") == 2)
        {
            gece = true;
        }
        if (PlayerPrefs.GetInt("hava_sart") == 1)
        {
            normal_hava = true;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();
        }
        if (PlayerPrefs.GetInt("hava_sart") == 2)
        {
            yagmurlu_hava = true;
            GetComponent<DinamikFriction>().seviye = 2;
            GetComponent<DinamikFriction>().baslangic();
        }
        if (PlayerPrefs.GetInt("hava_sart") == 3)
        {
            karli_hava = true;
            GetComponent<DinamikFriction>().seviye = 3;
            GetComponent<DinamikFriction>().baslangic();
        }
        if (PlayerPrefs.GetInt("hava_sart") == 4)
        {
            sisli_hava = true;
            GetComponent<DinamikFriction>().seviye = 0;
            GetComponent<DinamikFriction>().baslangic();
        }

    }
    public GameObject levha_level3;
    public GameObject nav;
   public Transform hedef;
    public GameObject su;
    /// <summary>
    /// Sets up a run without moving markers. seviye is reset to 0 and baslangic is called first.
    /// For arac 0 to 6, the three stored upgrade tiers are then added to the truck on
    /// arac_noktalar[arac] and to seviye. The lighting is applied inline, the three camera
    /// components are aimed at the vehicle's first child, and a five-step countdown starts.
    /// Vehicles above 6 get no upgrades.
    /// </summary>
    public void multiplayermod()
    {
        arac = PlayerPrefs.GetInt("arac_no");

        GetComponent<DinamikFriction>().seviye = 0;
        GetComponent<DinamikFriction>().baslangic();
        if (arac == 0)
        {
            // Uses arac itself as the digit in the upgrade keys. For example, arac 2 with
            // upgrade_guc20 = 10, upgrade_guc21 = 5 and upgrade_guc22 = 0 adds 15 to Power. seviye
            // is raised after baslangic has already run.
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().Power +=
                PlayerPrefs.GetInt("upgrade_guc00") + PlayerPrefs.GetInt("upgrade_guc01") + PlayerPrefs.GetInt("upgrade_guc02");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().DireksiyonSertligi += PlayerPrefs.GetFloat("upgrade_suspansiyon00") + PlayerPrefs.GetFloat("upgrade_suspansiyon01") + PlayerPrefs.GetFloat("upgrade_suspansiyon02");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().FrenSertligi += PlayerPrefs.GetInt("upgrade_fren00") + PlayerPrefs.GetInt("upgrade_fren01") + PlayerPrefs.GetInt("upgrade_fren02");
            GetComponent<DinamikFriction>().seviye += PlayerPrefs.GetInt("upgrade_tutunma00") + PlayerPrefs.GetInt("upgrade_tutunma01") + PlayerPrefs.GetInt("upgrade_tutunma02");
        }
        if (arac == 1)
        {
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().Power +=
            PlayerPrefs.GetInt("upgrade_guc10") + PlayerPrefs.GetInt("upgrade_guc11") + PlayerPrefs.GetInt("upgrade_guc12");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().DireksiyonSertligi += PlayerPrefs.GetFloat("upgrade_suspansiyon10") + PlayerPrefs.GetFloat("upgrade_suspansiyon11") + PlayerPrefs.GetFloat("upgrade_suspansiyon12");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().FrenSertligi += PlayerPrefs.GetInt("upgrade_fren10") + PlayerPrefs.GetInt("upgrade_fren11") + PlayerPrefs.GetInt("upgrade_fren12");
            GetComponent<DinamikFriction>().seviye += PlayerPrefs.GetInt("upgrade_tutunma10") + PlayerPrefs.GetInt("upgrade_tutunma11") + PlayerPrefs.GetInt("upgrade_tutunma12");

        }
        if (arac == 2)
        {
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().Power +=
             PlayerPrefs.GetInt("upgrade_guc20") + PlayerPrefs.GetInt("upgrade_guc21") + PlayerPrefs.GetInt("upgrade_guc22");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().DireksiyonSertligi += PlayerPrefs.GetFloat("upgrade_suspansiyon20") + PlayerPrefs.GetFloat("upgrade_suspansiyon21") + PlayerPrefs.GetFloat("upgrade_suspansiyon22");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().FrenSertligi += PlayerPrefs.GetInt("upgrade_fren20") + PlayerPrefs.GetInt("upgrade_fren21") + PlayerPrefs.GetInt("upgrade_fren22");
            GetComponent<DinamikFriction>().seviye += PlayerPrefs.GetInt("upgrade_tutunma20") + PlayerPrefs.GetInt("upgrade_tutunma21") + PlayerPrefs.GetInt("upgrade_tutunma22");
        }
        if (arac == 3)
        {
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().Power +=
             PlayerPrefs.GetInt("upgrade_guc30") + PlayerPrefs.GetInt("upgrade_guc31") + PlayerPrefs.GetInt("upgrade_guc32");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().DireksiyonSertligi += PlayerPrefs.GetFloat("upgrade_suspansiyon30") + PlayerPrefs.GetFloat("upgrade_suspansiyon31") + PlayerPrefs.GetFloat("upgrade_suspansiyon32");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().FrenSertligi += PlayerPrefs.GetInt("upgrade_fren30") + PlayerPrefs.GetInt("upgrade_fren31") + PlayerPrefs.GetInt("upgrade_fren32");
            GetComponent<DinamikFriction>().seviye += PlayerPrefs.GetInt("upgrade_tutunma30") + PlayerPrefs.GetInt("upgrade_tutunma31") + PlayerPrefs.GetInt("upgrade_tutunma32");
        }
        if (arac == 4)
        {
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().Power +=
             PlayerPrefs.GetInt("upgrade_guc40") + PlayerPrefs.GetInt("upgrade_guc41") + PlayerPrefs.GetInt("upgrade_guc42");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().DireksiyonSertligi += PlayerPrefs.GetFloat("upgrade_suspansiyon40") + PlayerPrefs.GetFloat("upgrade_suspansiyon41") + PlayerPrefs.GetFloat("upgrade_suspansiyon42");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().FrenSertligi += PlayerPrefs.GetInt("upgrade_fren40") + PlayerPrefs.GetInt("upgrade_fren41") + PlayerPrefs.GetInt("upgrade_fren42");
            GetComponent<DinamikFriction>().seviye += PlayerPrefs.GetInt("upgrade_tutunma40") + PlayerPrefs.GetInt("upgrade_tutunma41") + PlayerPrefs.GetInt("upgrade_tutunma42");
        }
        if (arac == 5)
        {
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().Power +=
             PlayerPrefs.GetInt("upgrade_guc50") + PlayerPrefs.GetInt("upgrade_guc51") + PlayerPrefs.GetInt("upgrade_guc52");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().DireksiyonSertligi += PlayerPrefs.GetFloat("upgrade_suspansiyon50") + PlayerPrefs.GetFloat("upgrade_suspansiyon51") + PlayerPrefs.GetFloat("upgrade_suspansiyon52");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().FrenSertligi += PlayerPrefs.GetInt("upgrade_fren50") + PlayerPrefs.GetInt("upgrade_fren51") + PlayerPrefs.GetInt("upgrade_fren52");
            GetComponent<DinamikFriction>().seviye += PlayerPrefs.GetInt("upgrade_tutunma50") + PlayerPrefs.GetInt("upgrade_tutunma51") + PlayerPrefs.GetInt("upgrade_tutunma52");
        }
        if (arac == 6)
        {
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().Power +=
             PlayerPrefs.GetInt("upgrade_guc60") + PlayerPrefs.GetInt("upgrade_guc61") + PlayerPrefs.GetInt("upgrade_guc62");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().DireksiyonSertligi += PlayerPrefs.GetFloat("upgrade_suspansiyon60") + PlayerPrefs.GetFloat("upgrade_suspansiyon61") + PlayerPrefs.GetFloat("upgrade_suspansiyon62");
            arac_noktalar[arac].gameObject.GetComponent<truckk_yeni>().FrenSertligi += PlayerPrefs.GetInt("upgrade_fren60") + PlayerPrefs.GetInt("upgrade_fren61") + PlayerPrefs.GetInt("upgrade_fren62");
            GetComponent<DinamikFriction>().seviye += PlayerPrefs.GetInt("upgrade_tutunma60") + PlayerPrefs.GetInt("upgrade_tutunma61") + PlayerPrefs.GetInt("upgrade_tutunma62");
        }
        // Unlike Start1, the gunduz-with-normal and gece-with-normal branches also activate
        // guneslises.
        if (gunduz && normal_hava)
        {
            guneslises.SetActive(true);
            sun_light.gameObject.SetActive(true);

            RenderSettings.skybox = sun_sky;
            RenderSettings.fogDensity = fog_density[0];
            RenderSettings.fogColor = fog_color[0];
            RenderSettings.fogMode = fog_mode[0];
            RenderSettings.ambientMode = ambient_mode[0];

            // Comparing the enum's name to "Skybox" chooses between an intensity value and the
            // three gradient colours.
            if (ambient_mode[0].ToString() == "Skybox")
            {
                RenderSettings.ambientIntensity = ambient_intensity[0];
            }
            else
            {

                RenderSettings.ambientSkyColor = ambientSkyColor[0];
                RenderSettings.ambientEquatorColor = ambientEquatorColor[0];
                RenderSettings.ambientGroundColor = ambientGroundColor[0];
            }
        }
        if (gunduz && yagmurlu_hava)
        {
            RenderSettings.skybox = rain_sky;
            sun_light.gameObject.SetActive(true);
            RenderSettings.fogColor = fog_color[1];

            rain.gameObject.SetActive(true);
            RenderSettings.fogDensity = fog_density[1];
            RenderSettings.ambientMode = ambient_mode[1];
            RenderSettings.fogMode = fog_mode[1];

            if (ambient_mode[1].ToString() == "Skybox")
            {
                RenderSettings.ambientIntensity = ambient_intensity[1];
            }
            else
            {

                RenderSettings.ambientSkyColor = ambientSkyColor[1];
                RenderSettings.ambientEquatorColor = ambientEquatorColor[1];
                RenderSettings.ambientGroundColor = ambientGroundColor[1];

            }
        }
        if (gunduz && karli_hava)
        {
            sun_light.gameObject.SetActive(true);
            RenderSettings.skybox = snow_sky;
            RenderSettings.fogColor = fog_color[2];
            snow.gameObject.SetActive(true);
            RenderSettings.fogDensity = fog_density[2];
            RenderSettings.ambientMode = ambient_mode[2];
            RenderSettings.fogMode = fog_mode[2];
            if (ambient_mode[2].ToString() == "Skybox")
            {
                RenderSettings.ambientIntensity = ambient_intensity[2];
            }
            else
            {

                RenderSettings.ambientSkyColor = ambientSkyColor[2];
                RenderSettings.ambientEquatorColor = ambientEquatorColor[2];
                RenderSettings.ambientGroundColor = ambientGroundColor[2];
            }

        }
        if (gunduz && sisli_hava)
        {
            fog_light.gameObject.SetActive(true);
            RenderSettings.skybox = snow_sky;
            RenderSettings.fogColor = fog_color[3];
            RenderSettings.fogDensity = fog_density[3];
            RenderSettings.ambientMode = ambient_mode[3];
            RenderSettings.fogMode = fog_mode[3];
            if (ambient_mode[3].ToString() == "Skybox")
            {
                RenderSettings.ambientIntensity = ambient_intensity[3];
            }
            else
            {
                RenderSettings.ambientSkyColor = ambientSkyColor[3];
                RenderSettings.ambientEquatorColor = ambientEquatorColor[3];
                RenderSettings.ambientGroundColor = ambientGroundColor[3];
            }
        }
        if (gece && normal_hava)
        {
            guneslises.SetActive(true);
            night_light.gameObject.SetActive(true);
            RenderSettings.skybox = night_sky;
            RenderSettings.fogDensity = fog_density[4];
            RenderSettings.fogColor = fog_color[4];
            RenderSettings.ambientMode = ambient_mode[4];
            RenderSettings.fogMode = fog_mode[4];
            if (ambient_mode[4].ToString() == "Skybox")
            {
                RenderSettings.ambientIntensity = ambient_intensity[4];
            }
            else
            {

                RenderSettings.ambientSkyColor = ambientSkyColor[4];
                RenderSettings.ambientEquatorColor = ambientEquatorColor[4];
                RenderSettings.ambientGroundColor = ambientGroundColor[4];
            }
        }
        if (gece && yagmurlu_hava)
        {
            night_rain_light.gameObject.SetActive(true);
            RenderSettings.fogColor = fog_color[5];
            RenderSettings.skybox = night_sky;
            RenderSettings.fogDensity = fog_density[5];
            RenderSettings.ambientMode = ambient_mode[5];
            RenderSettings.fogMode = fog_mode[5];
            rain.gameObject.SetActive(true);
            if (ambient_mode[5].ToString() == "Skybox")
            {
                RenderSettings.ambientIntensity = ambient_intensity[5];
            }
            else
            {
                RenderSettings.ambientSkyColor = ambientSkyColor[5];
                RenderSettings.ambientEquatorColor = ambientEquatorColor[5];
                RenderSettings.ambientGroundColor = ambientGroundColor[5];
            }
        }
        if (gece && karli_hava)
        {
            night_snow_light.gameObject.SetActive(true);
            RenderSettings.fogColor = fog_color[6];
            RenderSettings.fogDensity = fog_density[6];
            RenderSettings.ambientMode = ambient_mode[6];
            RenderSettings.fogMode = fog_mode[6];
            RenderSettings.skybox = night_sky;
            snow.gameObject.SetActive(true);
            if (ambient_mode[6].ToString() == "Skybox")
            {
                RenderSettings.ambientIntensity = ambient_intensity[6];
            }
            else
            {

                RenderSettings.ambientSkyColor = ambientSkyColor[6];
                RenderSettings.ambientEquatorColor = ambientEquatorColor[6];
                RenderSettings.ambientGroundColor = ambientGroundColor[6];
            }
        }
        if (gece && sisli_hava)
        {
            night_fog_light.gameObject.SetActive(true);
            RenderSettings.skybox = night_sky;
            RenderSettings.fogDensity = fog_density[7];
            RenderSettings.fogColor = fog_color[7];
            RenderSettings.ambientMode = ambient_mode[7];
            RenderSettings.fogMode = fog_mode[7];
            if (ambient_mode[7].ToString() == "Skybox")
            {
                RenderSettings.ambientIntensity = ambient_intensity[7];
            }
            else
            {

                RenderSettings.ambientSkyColor = ambientSkyColor[7];
                RenderSettings.ambientEquatorColor = ambientEquatorColor[7];
                RenderSettings.ambientGroundColor = ambientGroundColor[7];
            }
        }
        // multiplayermod targets GetChild(0), while Start1 targets the parent transform instead.
        GetComponent<bl_CameraOrbit>().Target = arac_noktalar[arac].GetChild(0);
        GetComponent<RCCCamManager>().target = arac_noktalar[arac].GetChild(0);
        GetComponent<RCCCarCamera>().playerCar = arac_noktalar[arac].GetChild(0);


        StartCoroutine(geri_sayim(5));



    }

    /// <summary>
    /// Loads scene 0 without changing Time.timeScale.
    /// </summary>
    public void geri()
    {
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Waits three seconds and then does nothing. Start1 starts it without waiting for it, so the
    /// code after the call runs at once.
    /// </summary>
    IEnumerator yuk_bekle()
    {
        yield return new WaitForSeconds(3);
    }

    /// <summary>
    /// Leaves the tutorial for the menu. It shows the loading panel, stops camera following and the
    /// readout, resets arac_no to 0, schedules silinmicek for destruction, and stores tutorial 7 so
    /// the next Start hides Skip_. Finally it deactivates the vehicle root and loads scene 0.
    /// </summary>
    public void skiip()
    {
        Load_panel.SetActive(true);
        su.SetActive(false);
        cam = false;
        bek = false;
        PlayerPrefs.SetInt("arac_no", 0);
        Destroy(silinmicek.gameObject, 0.2f);
        PlayerPrefs.SetInt("tutorial", 7);
        arac_noktalar[arac].parent.parent.gameObject.SetActive(false);
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Waits six seconds and then does nothing. Start starts it only when the tutorial begins.
    /// </summary>
    IEnumerator look2()
    {
        yield return new WaitForSeconds(6);
    }
    /// <summary>
    /// Runs once per scene load. It finds the tagged objects, sets the time scale and frame rate,
    /// and decides whether the tutorial is active. The tagged lookups dereference the result
    /// directly, so a scene missing the "silinmicek" or "benzo" tags throws here.
    /// </summary>
    void Start()
    {
        ga4 = GameObject.FindGameObjectWithTag("ga4");
        // Gameplay runs at 0.9 of real speed. devam, restart, ana_menu and multi_don restore this
        // same value, and every WaitForSeconds in this class is stretched by it.
        Time.timeScale = 0.9f;
        Application.targetFrameRate = 60;
        silinmicek = GameObject.FindGameObjectWithTag("silinmicek").transform;
        // This check runs before the reset below. On a fresh install the key is 0, so egitim stays
        // false, and the key is then stored as 1 for the next load.
        if (PlayerPrefs.GetInt("tutorial") == 1)
        {
            // The tutorial always uses vehicle index 6.
            PlayerPrefs.SetInt("arac_no", 6);
            egitim = true;
            StartCoroutine(look2());
        }
        // Any non-zero cim value shows cimler.
        if (PlayerPrefs.GetInt("cim") == 0)
        {
            cimler.SetActive(false);
        }
        else
        {
            cimler.SetActive(true);
        }
        benzingercek = GameObject.FindGameObjectWithTag("benzo").transform;
        once99 = true;
        // Any tutorial value other than 7 is reset to 1 and shows the Skip_ button. skiip,
        // ana_menu and finishing tutorial step 6 store 7, and that turns this off.
        if (PlayerPrefs.GetInt("tutorial") != 7)
        {
            PlayerPrefs.SetInt("tutorial", 1);
            Skip_.gameObject.SetActive(true);
        }
        else
        {
            if (look != null)
            {
                look.GetComponent<MeshRenderer>().enabled = false;
            }
            Skip_.gameObject.SetActive(false);
        }
        // Only mode 8 starts Start1 from here.
        if (PlayerPrefs.GetInt("oyun_modu") == 8)
        {
            Start1();
        }
    }
    /// <summary>
    /// Maps a vehicle index to an upgrade slot and adds that slot's three stored tiers to Power,
    /// DireksiyonSertligi and FrenSertligi, and to the friction level. The mapping is 6→0, 8→1, 0
    /// to 4→2, 15→3, 9→4, 7→5 and 5→6. Any other index returns with nothing changed. For example,
    /// arac 3 gives slot 2 and reads upgrade_guc20, upgrade_guc21 and upgrade_guc22.
    /// </summary>
    void yukseltmeleri_ekle(truckk_yeni kamyon)
    {
        int no = -1;
        if (arac == 6) no = 0;
        if (arac == 8) no = 1;
        if (arac >= 0 && arac < 5) no = 2;
        if (arac == 15) no = 3;
        if (arac == 9) no = 4;
        if (arac == 7) no = 5;
        if (arac == 5) no = 6;
        if (no < 0) return;

        kamyon.Power += PlayerPrefs.GetInt("upgrade_guc" + no + "0") + PlayerPrefs.GetInt("upgrade_guc" + no + "1") + PlayerPrefs.GetInt("upgrade_guc" + no + "2");
        kamyon.DireksiyonSertligi += PlayerPrefs.GetFloat("upgrade_suspansiyon" + no + "0") + PlayerPrefs.GetFloat("upgrade_suspansiyon" + no + "1") + PlayerPrefs.GetFloat("upgrade_suspansiyon" + no + "2");
        kamyon.FrenSertligi += PlayerPrefs.GetInt("upgrade_fren" + no + "0") + PlayerPrefs.GetInt("upgrade_fren" + no + "1") + PlayerPrefs.GetInt("upgrade_fren" + no + "2");
        GetComponent<DinamikFriction>().seviye += PlayerPrefs.GetInt("upgrade_tutunma" + no + "0") + PlayerPrefs.GetInt("upgrade_tutunma" + no + "1") + PlayerPrefs.GetInt("upgrade_tutunma" + no + "2");
    }
    /// <summary>
    /// Copies fog and ambient settings for environment index i (0 to 7) into RenderSettings. It
    /// does not touch the skybox or the lights, which the callers set themselves. In Skybox ambient
    /// mode only the intensity is written; any other mode uses the sky, equator and ground colours.
    /// </summary>
    void ortam_ayarla(int i)
    {
        RenderSettings.fogDensity = fog_density[i];
        RenderSettings.fogColor = fog_color[i];
        RenderSettings.fogMode = fog_mode[i];
        RenderSettings.ambientMode = ambient_mode[i];
        if (ambient_mode[i].ToString() == "Skybox")
        {
            RenderSettings.ambientIntensity = ambient_intensity[i];
        }
        else
        {
            RenderSettings.ambientSkyColor = ambientSkyColor[i];
            RenderSettings.ambientEquatorColor = ambientEquatorColor[i];
            RenderSettings.ambientGroundColor = ambientGroundColor[i];
        }
    }
    /// <summary>
    /// Entry point for the run. It picks the configuration for the mode: 2 is career through
    /// levelx, 4 is zamanakarsi with a time limit, and 6 is serbestmod. In every mode except 8 it
    /// then places and grounds the vehicle, applies lighting, and starts the countdown. The camera
    /// range and camera targets are set in all modes.
    /// </summary>
    public void Start1()
    {
        Time.timeScale = 0.9f;
        bitis = false;
        if (PlayerPrefs.GetInt("oyun_modu") == 2)
        {
            panel_geri_sayim.gameObject.SetActive(true);
            // A stored Seviye of 0 runs level 1 but does not write the "level" key.
            if (PlayerPrefs.GetInt("Seviye") == 0)
            {
                levelx(1);
            }
            // Seviye holds one value, so at most one levelx call happens. Values above 35
            // configure nothing.
            for (int seviye = 1; seviye < 36; seviye++)
            {
                if (PlayerPrefs.GetInt("Seviye") == seviye)
                {
                    PlayerPrefs.SetInt("level", seviye);
                    levelx(seviye);
                }
            }
        }
        if (PlayerPrefs.GetInt("oyun_modu") == 4)
        {
            panel_geri_sayim.gameObject.SetActive(true);
            // zorluk 0, 1 and 2 give limits of 500, 300 and 210 seconds. Any other value leaves
            // oyun_zaman at 0, so the countdown in Update never starts.
            if (PlayerPrefs.GetInt("zorluk") == 0)
            {
                oyun_zaman = 500f;
            }
            else if (PlayerPrefs.GetInt("zorluk") == 1)
            {
                oyun_zaman = 300f;
            }
            else if (PlayerPrefs.GetInt("zorluk") == 2)
            {
                oyun_zaman = 210f;
            }
            zamanakarsi();
        }
        if (PlayerPrefs.GetInt("oyun_modu") == 6)
        {
            panel_geri_sayim.gameObject.SetActive(true);
            serbestmod();
        }
        // Mode 8 only shows the countdown panel. Start1 itself starts no countdown here;
        // multiplayermod starts one.
        if (PlayerPrefs.GetInt("oyun_modu") == 8)
        {
            panel_geri_sayim.gameObject.SetActive(true);
        }
        else
        {
            StartCoroutine(yuk_bekle());
            Transform kamyon_koku = arac_noktalar[arac].parent.parent;
            truckk_yeni kamyon = kamyon_koku.GetComponent<truckk_yeni>();
            // Upgrades are added here, after levelx or zamanakarsi has already called baslangic
            // with the base friction level.
            yukseltmeleri_ekle(kamyon);

            // bas_deger 0 enables the bit finish and the bas checkpoints. bas_deger 1 enables the
            // bas finish and the bit checkpoints.
            if (bas_deger == 0)
            {
                Oyun_bitis_bit.SetActive(true);
                Oyun_bitis_bas.SetActive(false);
                check_bas1.SetActive(true);
                check_bas2.SetActive(true);
            }
            if (bas_deger == 1)
            {
                Oyun_bitis_bit.SetActive(false);
                Oyun_bitis_bas.SetActive(true);
                check_bit1.SetActive(true);
                check_bit2.SetActive(true);
            }
            // Moves this camera object to the vehicle's anchor before the vehicle itself is
            // placed.
            gameObject.transform.position = arac_noktalar[arac].position;

            // Resumes from a saved checkpoint. The flag is cleared so the resume happens once, all
            // four checkpoints are hidden, and the active spawn transform is overwritten with the
            // saved position and the four saved quaternion components.
            if (PlayerPrefs.GetInt("check") == 1)
            {
                PlayerPrefs.SetInt("check", 0);
                check_bas1.SetActive(false);
                check_bas2.SetActive(false);
                check_bit1.SetActive(false);
                check_bit2.SetActive(false);
                Bas_konum[bas_deger].position = new Vector3(PlayerPrefs.GetFloat("check_posx"), PlayerPrefs.GetFloat("check_posy"), PlayerPrefs.GetFloat("check_posz"));
                Bas_konum[bas_deger].rotation = new Quaternion(PlayerPrefs.GetFloat("check_rotx"), PlayerPrefs.GetFloat("check_roty"), PlayerPrefs.GetFloat("check_rotz"), PlayerPrefs.GetFloat("check_rotw"));
            }

            Bas_konum[bas_deger].gameObject.SetActive(false);
            // The vehicle is moved to the spawn first, so the wheel rays below start from above
            // that spot.
            kamyon_koku.position = Bas_konum[bas_deger].position;
            // Finds the highest ground point under any wheel. If no ray hits, highestY stays at
            // -1e10.
            float highestY = -1e+10f;
            for (int i = 0; i < kamyon.Wheels.Length; i++)
            {
                Ray ray = new Ray(kamyon.Wheels[i].transform.position, new Vector3(0f, -1f, 0f));
                RaycastHit hit;
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.point.y > highestY)
                    {
                        highestY = hit.point.y;
                    }
                }
            }
            // Lifts the root so that wheel 0 sits 1.2 units above the highest hit. For example,
            // hits at 10.0 and 10.4, a root at y 50 and wheel 0 at 49.3 give 10.4 + 0.7 + 1.2 =
            // 12.3.
            float oranla = highestY + (kamyon_koku.position.y - kamyon.Wheels[0].transform.position.y) + 1.2f;
            kamyon_koku.position = new Vector3(Bas_konum[bas_deger].position.x, oranla, Bas_konum[bas_deger].position.z);
            if (!ek_dorse)
            {
                kamyon_koku.rotation = Bas_konum[bas_deger].rotation;
            }
            kamyon_koku.gameObject.SetActive(true);
            if (!ek_dorse)
            {
                // GameObject.Find returns only active objects, so BenzinGst must be active at this
                // point.
                kamyon.Benzin_gst = GameObject.Find("BenzinGst").transform;
                kamyon.Benzin = 320f;
                kamyon.benzinbit = true;
            }

            // Each time-and-weather pair activates its light, sets the skybox (sisli by day reuses
            // snow_sky), and turns on rain or snow where needed before calling ortam_ayarla.
            if (gunduz && normal_hava)
            {
                sun_light.gameObject.SetActive(true);
                RenderSettings.skybox = sun_sky;
                ortam_ayarla(0);
            }
            if (gunduz && yagmurlu_hava)
            {
                RenderSettings.skybox = rain_sky;
                sun_light.gameObject.SetActive(true);
                rain.gameObject.SetActive(true);
                ortam_ayarla(1);
            }
            if (gunduz && karli_hava)
            {
                sun_light.gameObject.SetActive(true);
                RenderSettings.skybox = snow_sky;
                snow.gameObject.SetActive(true);
                ortam_ayarla(2);
            }
            if (gunduz && sisli_hava)
            {
                fog_light.gameObject.SetActive(true);
                RenderSettings.skybox = snow_sky;
                ortam_ayarla(3);
            }
            if (gece && normal_hava)
            {
                night_light.gameObject.SetActive(true);
                RenderSettings.skybox = night_sky;
                ortam_ayarla(4);
            }
            if (gece && yagmurlu_hava)
            {
                night_rain_light.gameObject.SetActive(true);
                RenderSettings.skybox = night_sky;
                rain.gameObject.SetActive(true);
                ortam_ayarla(5);
            }
            if (gece && karli_hava)
            {
                night_snow_light.gameObject.SetActive(true);
                RenderSettings.skybox = night_sky;
                snow.gameObject.SetActive(true);
                ortam_ayarla(6);
            }
            if (gece && sisli_hava)
            {
                night_fog_light.gameObject.SetActive(true);
                RenderSettings.skybox = night_sky;
                ortam_ayarla(7);
            }
            // Five steps of one scaled second each, about 5.6 real seconds at time scale 0.9.
            StartCoroutine(geri_sayim(5));
        }
        Oyunmoduu = PlayerPrefs.GetInt("oyun_modu");
        // Sets the camera's far clip distance to 50, 70 or 100 for kamera_mesafe 0, 1 or 2. Other
        // values leave the camera's own setting.
        if (PlayerPrefs.GetInt("kamera_mesafe") == 0)
        {
            GetComponent<Camera>().farClipPlane = 50f;
        }
        else if (PlayerPrefs.GetInt("kamera_mesafe") == 1)
        {
            GetComponent<Camera>().farClipPlane = 70f;
        }
        else if (PlayerPrefs.GetInt("kamera_mesafe") == 2)
        {
            GetComponent<Camera>().farClipPlane = 100f;
        }
        if (PlayerPrefs.GetInt("oyun_modu") != 8 && PlayerPrefs.GetInt("check") == 1)
        {
            izle_panel.gameObject.SetActive(true);
        }
        GetComponent<RCCCamManager>().target = arac_noktalar[arac].parent;
        GetComponent<RCCCarCamera>().playerCar = arac_noktalar[arac].parent;
    }
    /// <summary>
    /// Recursive countdown. Each call waits one second, decrements sure and starts the next call.
    /// Starting from 5: 4 is silent, 3, 2 and 1 play aud[0], aud[1] and aud[2], and 0 plays aud[3].
    /// At 0 it hides the panel and enables the timer for the mode, so aud needs four clips.
    /// </summary>
    IEnumerator geri_sayim(int sure)
    {
        yield return new WaitForSeconds(1);
        sure--;
        AudioSource ses_kaynagi = GetComponent<AudioSource>();
        if (sure != 0)
        {
            if (sure == 3)
            {
                ses_kaynagi.clip = aud[0];
                ses_kaynagi.Play();
            }
            else if (sure == 2)
            {
                ses_kaynagi.clip = aud[1];
                ses_kaynagi.Play();
            }
            else if (sure == 1)
            {
                ses_kaynagi.clip = aud[2];
                ses_kaynagi.Play();
            }
            StartCoroutine(geri_sayim(sure));
            // The panel text is updated after the next step has been scheduled, so each number
            // shows for one step.
            panel_geri_sayim.GetChild(1).GetComponent<Text>().text = sure.ToString();
        }
        else
        {
            ses_kaynagi.clip = aud[3];
            ses_kaynagi.Play();
            zaman_basladi = true;
            panel_geri_sayim.gameObject.SetActive(false);
            // Mode 4 counts down. Modes 2, 6 and 8 count up. Any other mode starts neither timer.
            if (PlayerPrefs.GetInt("oyun_modu") == 2)
            {
                kariyer_zaman = true;
            }
            else if (PlayerPrefs.GetInt("oyun_modu") == 4)
            {
                zamana_karsi_zaman = true;
            }
            else if (PlayerPrefs.GetInt("oyun_modu") == 6)
            {
                kariyer_zaman = true;
            }
            else if (PlayerPrefs.GetInt("oyun_modu") == 8)
            {
                kariyer_zaman = true;
            }
        }
    }
    /// <summary>
    /// Tutorial step 2 ends here. After 1.5 seconds the character hides, the start panel appears,
    /// and step 3 begins.
    /// </summary>
    IEnumerator startengine()
    {
        yield return new WaitForSeconds(1.5f);
        adam_turoial.gameObject.SetActive(false);
        calistir_pann.gameObject.SetActive(true);
        PlayerPrefs.SetInt("tutorial", 3);
    }
    /// <summary>
    /// Waits nine seconds after step 1, then shows the character and starts its upward slide.
    /// </summary>
    IEnumerator tutorial1()
    {
        yield return new WaitForSeconds(9);
        adam_turoial.gameObject.SetActive(true);
        adamm();
    }
    /// <summary>
    /// In steps 1 and 2, snaps the character to y -179 before the slide. In every step it sets
    /// adamdegis, so Update eases the character toward y 60.
    /// </summary>
    public void adamm()
    {
        if (PlayerPrefs.GetInt("tutorial") == 1 || PlayerPrefs.GetInt("tutorial") == 2)
        {
            RectTransform adamRect = adam_turoial.GetComponent<RectTransform>();
            adamRect.anchoredPosition = new Vector3(adamRect.anchoredPosition.x, -179f, 0f);
        }
        adamdegis = true;
    }
    /// <summary>
    /// Hides the left/right hint 6.5 seconds after step 4 starts.
    /// </summary>
    IEnumerator kapan()
    {
        yield return new WaitForSeconds(6.5f);
        sagsol1.gameObject.SetActive(false);
    }
    /// <summary>
    /// alfa is used directly as the colour's alpha, whose normal range is 0 to 1. Callers pass 0 to
    /// hide the control panels and 255 to show them.
    /// </summary>
    void saydamlik_ayarla(Transform panel, float alfa)
    {
        Image resim = panel.GetComponent<Image>();
        resim.color = new Color(resim.color.r, resim.color.g, resim.color.b, alfa);
    }
    /// <summary>
    /// Started when step 4 finishes. It makes the four control panels opaque again. After ten
    /// seconds it sets the truck's Benzin to 370, enables look aiming and the fuel blink, shows
    /// text 1, slides the character up, and hides it four seconds later.
    /// </summary>
    IEnumerator benzinn()
    {
        saydamlik_ayarla(gass_pan, 255f);
        saydamlik_ayarla(frenn_pan, 255f);
        saydamlik_ayarla(sagg_pan, 255f);
        saydamlik_ayarla(soll_pan, 255f);
        yield return new WaitForSeconds(10);
        arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Benzin = 370f;
        target2 = true;
        benzon = true;
        adam_turoial.GetChild(0).GetComponent<Text>().text = yazilar[1];
        RectTransform adamRect = adam_turoial.GetComponent<RectTransform>();
        adamRect.anchoredPosition = new Vector3(adamRect.anchoredPosition.x, -179f, 0f);
        adam_turoial.gameObject.SetActive(true);
        adamm();
        StartCoroutine(benzinkapanadam());
        Debug.Log("oqwp");
    }
    /// <summary>
    /// Hides the tutorial character four scaled seconds after benzinn shows it.
    /// </summary>
    IEnumerator benzinkapanadam()
    {
        yield return new WaitForSeconds(4);
        adam_turoial.gameObject.SetActive(false);
    }
    /// <summary>
    /// Shows Benzingt after 1.5 seconds and hides it 1.5 seconds later. Setting benzon back to true
    /// makes the next Update start this again, so Benzingt keeps blinking on a three-second cycle.
    /// </summary>
    IEnumerator benzinac()
    {
        yield return new WaitForSeconds(1.5f);
        Benzingt.gameObject.SetActive(true);
        yield return new WaitForSeconds(1.5f);
        benzon = true;
        Benzingt.gameObject.SetActive(false);
    }
    /// <summary>
    /// Same teardown as skiip, but without showing Load_panel or writing the tutorial key.
    /// </summary>
    public void tutorialbitti()
    {
        su.SetActive(false);
        cam = false;
        bek = false;
        PlayerPrefs.SetInt("arac_no", 0);
        Destroy(silinmicek.gameObject, 0.2f);
        arac_noktalar[arac].parent.parent.gameObject.SetActive(false);
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// Shows bitmelikpanel three seconds after tutorial step 6 completes.
    /// </summary>
    IEnumerator bitmepanel()
    {
        yield return new WaitForSeconds(3);
        bitmelikpanel.gameObject.SetActive(true);
    }
    /// <summary>
    /// Blinks duraklat_panel on and off at 1.5-second intervals for as long as once99 stays true.
    /// It hides the panel once once99 is false.
    /// </summary>
    IEnumerator duraklatstart()
    {
        if (once99)
        {
            duraklat_panel.gameObject.SetActive(false);
            yield return new WaitForSeconds(1.5f);
            duraklat_panel.gameObject.SetActive(true);
            yield return new WaitForSeconds(1.5f);
            StartCoroutine(duraklatstart());
        }
        else
        {
            duraklat_panel.gameObject.SetActive(false);
        }
    }
    /// <summary>
    /// While bir is true, Update starts one of these every frame. The first one to finish, about a
    /// second later, swaps bir for iki, and soluk1 swaps back, so sagsol1 alternates direction
    /// about once per second.
    /// </summary>
    IEnumerator soluk()
    {
        yield return new WaitForSeconds(1);
        bir = false;
        iki = true;
    }
    IEnumerator soluk1()
    {
        yield return new WaitForSeconds(1);
        iki = false;
        bir = true;
    }
    /// <summary>
    /// Runs every frame. It aims the nav arrow, re-registers the ad listener, animates the tutorial
    /// hint and runs the tutorial steps. It also slides the settings panel, advances the timers,
    /// keeps weather particles near the camera, and updates the gear and speed texts.
    /// </summary>
    void Update()
    {
        // nav is searched for by tag until found. Only after that is the arrow turned toward
        // hedef.
        if (nav == null)
        {
            nav = GameObject.FindGameObjectWithTag("nav");
        }
        else
        {
            if (hedef == null)
            {
                hedef = Oyun_bitis_bit.transform;
            }
            nav.transform.LookAt(hedef);
        }
        // A new listener is created and registered on every frame, and it reads the flags only
        // when an ad result arrives, so the flags set by the last ad button decide the reward.
        // video_izle sets all three true, giving OdulGoster. paraaa gives 500 Money. benzin_doldur
        // refuels to 320. hava_degis sets all three false, which resets the weather to sunny.
        HZIncentivizedAd.AdDisplayListener reklamDinleyici = delegate (string adState, string adTag)
        {
            if (adState.Equals("incentivized_result_complete"))
            {
                if (devamm)
                {
                    GetComponent<odul_goster>().OdulGoster();
                }
                else if (paraas)
                {
                    PlayerPrefs.SetInt("Money", PlayerPrefs.GetInt("Money") + 500);
                }
                else if (hava)
                {
                    benzin_doldur_panel.SetActive(false);
                    truckk_yeni kamyon = arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>();
                    kamyon.Benzin = 320f;
                    kamyon.benzinbit = true;
                    kamyon.ses = true;
                }
                else
                {
                    // Forces the gunduz-with-normal look: sun light, sun sky, environment 0, no
                    // rain or snow, and every other light off.
                    sun_light.gameObject.SetActive(true);
                    RenderSettings.skybox = sun_sky;
                    ortam_ayarla(0);
                    rain.gameObject.SetActive(false);
                    snow.gameObject.SetActive(false);
                    rain_light.SetActive(false);
                    snow_light.SetActive(false);
                    fog_light.SetActive(false);
                    night_light.SetActive(false);
                    night_rain_light.SetActive(false);
                    night_fog_light.SetActive(false);
                    night_snow_light.SetActive(false);
                }
            }
        };
        HZIncentivizedAd.SetDisplayListener(reklamDinleyici);
        if (bir)
        {
            RectTransform sagsolRect = sagsol1.GetComponent<RectTransform>();
            // Lerp with factor 7·deltaTime moves the hint about 11.7% of the remaining distance
            // per frame at 60 fps.
            sagsolRect.anchoredPosition = Vector2.Lerp(sagsolRect.anchoredPosition, new Vector2(291f, -1f), 7f * Time.deltaTime);
            StartCoroutine(soluk());
        }
        if (iki)
        {
            RectTransform sagsolRect = sagsol1.GetComponent<RectTransform>();
            sagsolRect.anchoredPosition = Vector2.Lerp(sagsolRect.anchoredPosition, new Vector2(-7.37f, -1f), 7f * Time.deltaTime);
            StartCoroutine(soluk1());
        }
        if (kapali)
        {
            if (duraklatbool)
            {
                StartCoroutine(duraklatstart());
                duraklatbool = false;
            }
            if (benzon)
            {
                StartCoroutine(benzinac());
                benzon = false;
            }
            RectTransform adamRect = adam_turoial.GetComponent<RectTransform>();
            // Once the character has risen to y 59, its slide stops and startengine runs once,
            // guarded by degis.
            if (adamRect.anchoredPosition.y >= 59f && degis)
            {
                adamdegis = false;
                StartCoroutine(startengine());
                degis = false;
            }
            if (adamdegis)
            {
                adamRect.anchoredPosition = Vector3.Lerp(adamRect.anchoredPosition, new Vector3(adamRect.anchoredPosition.x, 60f, 0f), 2f * Time.deltaTime);
            }
            // Tutorial steps driven by the "tutorial" key: step 1 shows text 0 and moves to 2.
            // Step 3 hides the controls until the truck's Basla flag is set. Step 4 follows the
            // "kamera" key. Step 5 aims look at the fuel target. Step 6 shows the fuel marker and
            // finishes at 7. This class only ever writes 5 to kamera and never writes 6 to
            // tutorial.
            if (egitim)
            {
                if (PlayerPrefs.GetInt("tutorial") == 1)
                {
                    if (PlayerPrefs.GetInt("tutorial") == 1 || PlayerPrefs.GetInt("tutorial") == 2)
                    {
                        // The tag lookups run only when look is already non-null, and look is then
                        // replaced by the object tagged "lookad".
                        if (look != null)
                        {
                            look = GameObject.FindGameObjectWithTag("lookad").transform;
                            benzingercek = GameObject.FindGameObjectWithTag("benzo").transform;
                            look.gameObject.SetActive(false);
                        }
                    }
                    calistir_pann.gameObject.SetActive(false);
                    adam_turoial.GetChild(0).GetComponent<Text>().text = yazilar[0];
                    // Step 1 lasts a single frame, because the key is set to 2 right after the
                    // nine-second timer starts.
                    StartCoroutine(tutorial1());
                    PlayerPrefs.SetInt("tutorial", 2);
                }
                if (PlayerPrefs.GetInt("tutorial") == 3)
                {
                    // Making the control panels transparent every frame keeps them hidden while
                    // the tutorial waits for the engine to start.
                    saydamlik_ayarla(gass_pan, 0f);
                    saydamlik_ayarla(frenn_pan, 0f);
                    saydamlik_ayarla(sagg_pan, 0f);
                    saydamlik_ayarla(soll_pan, 0f);
                    if (arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().Basla)
                    {
                        adam_turoial.GetChild(0).GetComponent<Text>().text = yazilar[2];
                        duraklat_panel.gameObject.SetActive(true);
                        StartCoroutine(duraklatstart());
                        adam_turoial.gameObject.SetActive(true);
                        sagsol1.gameObject.SetActive(true);
                        adamRect.anchoredPosition = new Vector3(adamRect.anchoredPosition.x, -179f, 0f);
                        adamm();
                        // Starts the sagsol1 slide cycle and moves on to step 4, so this block
                        // runs only once.
                        bir = true;
                        PlayerPrefs.SetInt("tutorial", 4);
                        StartCoroutine(kapan());
                    }
                }
                if (PlayerPrefs.GetInt("tutorial") == 4)
                {
                    if (PlayerPrefs.GetInt("kamera") == 1)
                    {
                        adam_turoial.GetChild(0).GetComponent<Text>().text = yazilar[3];
                        sagsol1.gameObject.SetActive(false);
                    }
                    if (PlayerPrefs.GetInt("kamera") == 2)
                    {
                        adam_turoial.GetChild(0).GetComponent<Text>().text = yazilar[4];
                    }
                    if (PlayerPrefs.GetInt("kamera") == 3)
                    {
                        adam_turoial.GetChild(0).GetComponent<Text>().text = yazilar[5];
                    }
                    // kamera 4 ends the camera lesson. It stops the pause blink, resets the
                    // character, writes kamera 5 so this branch cannot fire again, and starts the
                    // fuel lesson.
                    if (PlayerPrefs.GetInt("kamera") == 4)
                    {
                        duraklat_panel.gameObject.SetActive(false);
                        once99 = false;
                        adam_turoial.gameObject.SetActive(false);
                        adamRect.anchoredPosition = new Vector3(adamRect.anchoredPosition.x, -179f, 0f);
                        PlayerPrefs.SetInt("kamera", 5);
                        PlayerPrefs.SetInt("tutorial", 5);
                        StartCoroutine(benzinn());
                    }
                }
                // Aims look every frame once benzinn has set target2.
                if (PlayerPrefs.GetInt("tutorial") == 5 && target2 && look != null)
                {
                    Debug.Log("lookatllookadaad");
                    look.LookAt(benzingercek);
                }
                if (PlayerPrefs.GetInt("tutorial") == 6)
                {
                    Benzingt.gameObject.SetActive(true);
                    adam_turoial.gameObject.SetActive(false);
                    PlayerPrefs.SetInt("tutorial", 7);
                    StartCoroutine(bitmepanel());
                }
            }
            else
            {
                // Outside the tutorial, Skip_ is hidden every frame.
                Skip_.gameObject.SetActive(false);
            }
            if (PlayerPrefs.GetInt("check") == 1)
            {
                izle_panel.gameObject.SetActive(true);
            }
        }
        if (ayar_deg)
        {
            // Moves the settings panel in or out at 400 units per scaled second.
            panel_ayar.position = Vector3.MoveTowards(panel_ayar.position, inside.position, 400f * Time.deltaTime);
        }
        else
        {
            panel_ayar.position = Vector3.MoveTowards(panel_ayar.position, outside.position, 400f * Time.deltaTime);
        }
        if (kariyer_zaman)
        {
            oyun_zaman += Time.deltaTime;
            zamani_yaz();
        }
        // The countdown runs only while time remains. When it reaches 0 it clamps there, which
        // also stops this block. If Panel_son is not showing, it opens the lose panel. The ad
        // panel also appears if more than 100 seconds have passed since reklam_time; for example,
        // a Time.time of 250 and a reklam_time of 120 give 130, so it shows.
        if (zamana_karsi_zaman && oyun_zaman > 0f)
        {
            oyun_zaman -= Time.deltaTime;
            zamani_yaz();
            if (oyun_zaman <= 0f && !Panel_son.activeSelf)
            {
                oyun_zaman = 0f;
                if (Time.time - PlayerPrefs.GetFloat("reklam_time") > 100f)
                {
                    ReklamPanel.SetActive(true);
                }
                kaybet_panel.gameObject.SetActive(true);
            }
        }
        // Rain follows the camera 2 units above it. Snow follows at an offset of (-5, +4, -2).
        Transform kamera = GetComponent<bl_CameraOrbit>().transform;
        if (rain.gameObject.activeInHierarchy)
        {
            rain.transform.position = new Vector3(kamera.position.x, kamera.position.y + 2f, kamera.position.z);
        }
        if (snow.gameObject.activeInHierarchy)
        {
            snow.transform.position = new Vector3(kamera.position.x - 5f, kamera.position.y + 4f, kamera.position.z - 2f);
        }
        if (cam)
        {
            GetComponent<bl_CameraOrbit>().Target = arac_noktalar[arac].parent;
        }
        if (bek)
        {
            truckk_yeni kamyon = arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>();
            // Gear -1 is shown as "R". Any other gear shows its number.
            if (kamyon.currentGear.ToString() == "-1")
            {
                Panel_vites.GetComponent<Text>().text = "R";
            }
            else
            {
                Panel_vites.GetComponent<Text>().text = kamyon.currentGear.ToString();
            }
            // Speed is wheel 0's angular speed in radians per second times 3.06, truncated. For
            // example, 20 rad/s gives 61.2, shown as "61 KM/H".
            Panel_hiz.GetComponent<Text>().text = ((int)(kamyon.Wheels[0].GetComponent<Rigidbody>().angularVelocity.magnitude * 3.06f)).ToString() + " KM/H";
        }
    }
    /// <summary>
    /// Splits oyun_zaman into minutes, seconds and hundredths for the three timer texts. Minutes
    /// and seconds are padded to two digits. For example, 125.37 gives "02", "05", and in the else
    /// branch 100 × 0.37 = "37".
    /// </summary>
    void zamani_yaz()
    {
        int dakika = (int)(oyun_zaman / 60f);
        if (dakika.ToString().Length == 1)
        {
            panel_dakika.GetComponent<Text>().text = "0" + dakika.ToString();
        }
        else
        {
            panel_dakika.GetComponent<Text>().text = dakika.ToString();
        }
        int saniye = (int)(oyun_zaman % 60f);
        if (saniye.ToString().Length == 1)
        {
            panel_saniye.GetComponent<Text>().text = "0" + saniye.ToString();
        }
        else
        {
            panel_saniye.GetComponent<Text>().text = saniye.ToString();
        }
        float salise = 100f * (oyun_zaman - (int)(oyun_zaman % 60f));
        if (salise.ToString().Length == 1)
        {
            panel_salise.GetComponent<Text>().text = "0" + ((int)salise).ToString();
        }
        else
        {
            panel_salise.GetComponent<Text>().text = ((int)(100f * (oyun_zaman - (int)oyun_zaman))).ToString();
        }
    }
    /// <summary>
    /// Opens the pause panels. Time is frozen in every scene except build index 10.
    /// </summary>
    public void pause()
    {
        panel_pause.SetActive(true);
        bg_panel_pause.SetActive(true);
        if (SceneManager.GetActiveScene().buildIndex != 10)
        {
            Time.timeScale = 0f;
        }
    }
    /// <summary>
    /// Resumes at 0.9, the same rate Start uses.
    /// </summary>
    public void devam()
    {
        bg_panel_pause.SetActive(false);
        panel_pause.SetActive(false);
        Time.timeScale = 0.9f;
    }
    /// <summary>
    /// Returns to the menu: stops camera following and the readout, and schedules silinmicek for
    /// destruction. It stores tutorial 7, sets cal on the truck when its Basla flag is set,
    /// deactivates the vehicle root, restores the time scale, and loads scene 0 asynchronously.
    /// </summary>
    public void ana_menu()
    {
        su.SetActive(false);
        cam = false;
        bek = false;
        Destroy(silinmicek.gameObject, 0.2f);
        Load_panel.SetActive(true);
        PlayerPrefs.SetInt("tutorial", 7);
        truckk_yeni kamyon = arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>();
        if (kamyon.Basla)
        {
            kamyon.cal = true;
        }
        arac_noktalar[arac].parent.parent.gameObject.SetActive(false);
        Time.timeScale = 0.9f;
        StartCoroutine(anamenux());
    }
    /// <summary>
    /// Loads scene 0 in the background so Load_panel can stay on screen during loading.
    /// </summary>
    IEnumerator anamenux()
    {
        async = SceneManager.LoadSceneAsync(0);
        yield return async;
    }
    public void multi_don()
    {
        Time.timeScale = 0.9f;
        SceneManager.LoadScene(0);
    }
    /// <summary>
    /// A run resumed from a checkpoint (check 1) opens the lose panels instead of reloading.
    /// Otherwise it clears drag on the vehicle body, deactivates the root, stores the current build
    /// index in suankisahne, and loads the build index stored under "Sahne".
    /// </summary>
    public void restart()
    {
        Time.timeScale = 0.9f;
        if (PlayerPrefs.GetInt("check") == 1)
        {
            KaybetPanelbg.SetActive(true);
            KaybetPanel.SetActive(true);
        }
        else
        {
            Load_panel.SetActive(true);
            truckk_yeni kamyon = arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>();
            if (kamyon.Basla)
            {
                kamyon.cal = true;
            }
            arac_noktalar[arac].parent.GetComponent<Rigidbody>().drag = 0f;
            arac_noktalar[arac].parent.parent.gameObject.SetActive(false);
            Debug.Log(arac_noktalar[arac].parent.parent);
            Debug.Log("tamam");
            PlayerPrefs.SetInt("suankisahne", SceneManager.GetActiveScene().buildIndex);
            SceneManager.LoadScene(PlayerPrefs.GetInt("Sahne"));
        }
    }
    /// <summary>
    /// In mode 8 the driven truck sits on the anchor itself. In other modes it is the anchor's
    /// grandparent. The choice depends on Oyunmoduu, which is written at the end of Start1.
    /// </summary>
    truckk_yeni kontrol_araci()
    {
        if (Oyunmoduu == 8)
        {
            return arac_noktalar[arac].GetComponent<truckk_yeni>();
        }
        return arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>();
    }
    /// <summary>
    /// The gear buttons only set their flags to true.
    /// </summary>
    public void VitesYukselt()
    {
        kontrol_araci().vitesArtir = true;
    }
    public void VitesDusur()
    {
        kontrol_araci().vitesDusur = true;
    }
    /// <summary>
    /// Each Down handler sets a control flag on press, and the matching Up handler clears it on
    /// release.
    /// </summary>
    public void GasDown()
    {
        kontrol_araci().gas = true;
    }
    public void FrenDown()
    {
        kontrol_araci().fren = true;
    }
    public void SagDown()
    {
        kontrol_araci().sag = true;
    }
    public void SolDown()
    {
        kontrol_araci().sol = true;
    }
    /// <summary>
    /// Always goes to the grandparent, whatever the mode, then hides the start button and shows the
    /// first child of the start panel's second child.
    /// </summary>
    public void CalistirDown()
    {
        arac_noktalar[arac].parent.parent.GetComponent<truckk_yeni>().cal = true;
        calistir.SetActive(false);
        calistir_panel.transform.GetChild(1).GetChild(0).gameObject.SetActive(true);
    }
    /// <summary>
    /// Reveals the driving controls after the engine starts. It enables every panel image and text,
    /// and hides panels 10 and 11 in the cases below, so paneller needs at least 12 entries. Gear
    /// buttons appear only when vites is 1 in modes 4 or 6. kontrol 0 shows left/right buttons and
    /// 1 shows the steering wheel.
    /// </summary>
    public void Call()
    {
        for (int i = 0; i < paneller.Length; i++)
        {
            paneller[i].GetComponent<Image>().enabled = true;
            if (gunduz && normal_hava)
            {
                // These checks sit inside the loop and repeat on every iteration with the same
                // result.
                paneller[11].SetActive(false);
            }
            if (PlayerPrefs.GetInt("tutorial") != 7)
            {
                paneller[10].SetActive(false);
                paneller[11].SetActive(false);
            }
        }
        for (int i = 0; i < textler.Length; i++)
        {
            textler[i].GetComponent<Text>().enabled = true;
        }
        if (PlayerPrefs.GetInt("vites") == 1)
        {
            if (PlayerPrefs.GetInt("oyun_modu") == 4 || PlayerPrefs.GetInt("oyun_modu") == 6)
            {
                vitesGeri.SetActive(true);
                vitesIleri.SetActive(true);
            }
        }
        gas.SetActive(true);
        fren.SetActive(true);
        if (PlayerPrefs.GetInt("kontrol") == 0)
        {
            sol.SetActive(true);
            sag.SetActive(true);
        }
        if (PlayerPrefs.GetInt("kontrol") == 1)
        {
            direksiyon.SetActive(true);
        }
        calistir_panel.SetActive(false);
    }
    public void GasUp()
    {
        kontrol_araci().gas = false;
    }
    public void FrenUp()
    {
        kontrol_araci().fren = false;
    }
    public void SagUp()
    {
        kontrol_araci().sag = false;
    }
    public void SolUp()
    {
        kontrol_araci().sol = false;
    }
    public void CalistirUp()
    {
        // Unlike CalistirDown, the release goes through kontrol_araci.
        kontrol_araci().cal = false;
    }
    /// <summary>
    /// Flags for the OdulGoster reward. It sets brivalix to 1 and the time scale to 1, then shows
    /// the ad without checking whether one is available.
    /// </summary>
    public void video_izle()
    {
        paraas = true;
        devamm = true;
        hava = true;
        Time.timeScale = 1f;
        GetComponent<odul_goster>().brivalix = 1;
        HZIncentivizedAd.Show();
    }
    /// <summary>
    /// Flags for the 500 Money reward. If no ad is ready, it requests one instead.
    /// </summary>
    public void paraaa()
    {
        paraas = true;
        devamm = false;
        hava = true;
        Time.timeScale = 1f;
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
        }
        else
        {
            HZIncentivizedAd.Fetch();
        }
    }
    /// <summary>
    /// Toggles Hile and ayar_deg together. Update slides panel_ayar toward inside or outside
    /// accordingly.
    /// </summary>
    public void ayar()
    {
        if (!ayar_deg)
        {
            Hile.SetActive(true);
            ayar_deg = true;
        }
        else
        {
            Hile.SetActive(false);
            ayar_deg = false;
        }
    }
    /// <summary>
    /// Flags for the refuel reward. When an ad is available, it hides the panel and refills the
    /// child 7 image. Otherwise it requests an ad and shows child 6 of the panel.
    /// </summary>
    public void benzin_doldur()
    {
        paraas = false;
        devamm = false;
        hava = true;
        if (HZIncentivizedAd.IsAvailable())
        {
            benzin_doldur_panel.gameObject.SetActive(false);
            benzin_doldur_panel.transform.GetChild(7).GetComponent<Image>().fillAmount = 1f;
            HZIncentivizedAd.Show();
            Time.timeScale = 0.9f;
        }
        else
        {
            HZIncentivizedAd.Fetch();
            benzin_doldur_panel.transform.GetChild(6).gameObject.SetActive(true);
            Time.timeScale = 0.9f;
        }
    }
    /// <summary>
    /// With all three flags false, a completed ad resets the weather to sunny. When no ad is ready,
    /// it requests one and shows child 2 of benzin_doldur_panel.
    /// </summary>
    public void hava_degis()
    {
        paraas = false;
        devamm = false;
        hava = false;
        if (HZIncentivizedAd.IsAvailable())
        {
            HZIncentivizedAd.Show();
            Time.timeScale = 0.9f;
        }
        else
        {
            HZIncentivizedAd.Fetch();
            benzin_doldur_panel.transform.GetChild(2).gameObject.SetActive(true);
            Time.timeScale = 0.9f;
        }
    }
}
