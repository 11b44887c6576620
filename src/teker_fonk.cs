/*
 * Lets the player preview four variants on the selected vehicle, buy them with the saved Money
 * value and make one the default, all stored in PlayerPrefs. Update keeps arac_deg pointed at the
 * active entry of araclar and swaps materials on the matching oyun_araclar entry. sag_ and sol_
 * move the shared counter sayac and refresh the preview and panels. satin_al records ownership,
 * and varsayilan_yap saves sayac as var_teker and applies it. Both object arrays must be
 * index-aligned and share one child layout.
 */
using Heyzap;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class teker_fonk : MonoBehaviour
{
    /// <summary>
    /// Parallel arrays: arac_deg is found from araclar but also indexes oyun_araclar, so one index
    /// must mean the same vehicle in both. Each object's child 1 holds four sub-objects, each with
    /// variant children 1 to 4; child 0 is never toggled.
    /// </summary>
    public GameObject[] araclar, oyun_araclar;
    /// <summary>
    /// satin_al_panel appears for a variant not yet owned, and vars_panel for an owned variant that
    /// is not the stored default.
    /// </summary>
    public GameObject satin_al_panel, vars_panel;


    /// <summary>
    /// Index of the last active entry in araclar, refreshed each frame by Update; it is still 0
    /// before the first Update, so calls from Start act on index 0.
    /// </summary>
    int arac_deg;

    /// <summary>
    /// Material arrays used when the quality level is 0; each is assigned whole to one
    /// MeshRenderer. The set below is used at every other level.
    /// </summary>
    public Material[] uaz_gles2;
    public Material[] toyota_gles2;
    public Material[] defender_gles2;
    public Material[] niva_gles2;
    public Material[] ck5_gles2;
    public Material[] hummer_gles2;
    public Material[] patrol_gles2;

    /// <summary>
    /// Same per-index role as the arrays above, for quality levels other than 0.
    /// </summary>
    public Material[] uaz_gles3;
    public Material[] toyota_gles3;
    public Material[] defender_gles3;
    public Material[] niva_gles3;
    public Material[] ck5_gles3;
    public Material[] hummer_gles3;
    public Material[] patrol_gles3;
    /// <summary>
    /// Variant being previewed, kept in 1..4 by the wraparound in sag_ and sol_; it is also the
    /// child index shown on each sub-object.
    /// </summary>
    int sayac = 1;
    // Use this for initialization
    void Start()
    {
        // First-run setup, guarded by the tek_sefer flag: variant 1 becomes owned for every
        // vehicle and is stored as the default.
        if (PlayerPrefs.GetInt("tek_sefer") == 0)
        {
            PlayerPrefs.SetInt("var_teker", 1);
            for (int i = 0; i < araclar.Length; i++)
            {
                // Ownership key is the vehicle index followed by the variant number, e.g. vehicle
                // 3, variant 1 gives "31"; satin_al, sag_ and sol_ build the same key.
                PlayerPrefs.SetInt(i.ToString() + 1.ToString(), 1);
            }
            // Runs with sayac still at its initial 1 and arac_deg at 0, so only the first
            // vehicle's objects are switched here.
            varsayilan_yap();


            PlayerPrefs.SetInt("tek_sefer", 1);
        }


        // Restore the saved default, then step right and back left. sayac ends where it started
        // (e.g. 4 goes to 1, then back to 4), but the preview and panels get refreshed on the way.
        sayac = PlayerPrefs.GetInt("var_teker");
        sag_();
        sol_();
        // Hidden last, so the buy panel starts hidden even if sag_ or sol_ just showed it.
        satin_al_panel.SetActive(false);
    }
    /// <summary>
    /// When run as a coroutine, calls varsayilan_yap after a one-second delay.
    /// </summary>
    IEnumerator varss()
    {
        yield return new WaitForSeconds(1f);
        varsayilan_yap();


    }
    private void Update()
    {
        // There is no break, so when several entries are active the highest index wins. When none
        // is active, arac_deg keeps its previous value.
        for (int i = 0; i < araclar.Length; i++)
        {
            if (araclar[i].activeSelf)
            {
                arac_deg = i;
            }
        }
        // The material swap repeats every frame while the hatakaldir pref is 0, which is also what
        // GetInt returns when the key is unset.
        if (PlayerPrefs.GetInt("hatakaldir") == 0)
        {
            // Quality level 0 picks the gles2 arrays and any other level the gles3 arrays. The
            // MeshRenderer at child path 0/1/0 of the matching oyun_araclar entry receives the
            // whole array.
            if (QualitySettings.GetQualityLevel() == 0)
            {
                Debug.Log("calisiyorgles2");
                // Index order is not declaration order: index 1 takes the last-declared array, and
                // indices 2 to 6 take the second to sixth. Indices above 6 change nothing.
                if (arac_deg == 0)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = uaz_gles2;

                }
                else if (arac_deg == 2)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = toyota_gles2;

                }
                else if (arac_deg == 3)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = defender_gles2;

                }
                else if (arac_deg == 4)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = niva_gles2;

                }
                else if (arac_deg == 5)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = ck5_gles2;

                }
                else if (arac_deg == 6)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = hummer_gles2;

                }
                else if (arac_deg == 1)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = patrol_gles2;

                }
            }
            else
            { Debug.Log("calisiyorgles3");
                // Same index-to-array mapping as the quality-0 branch.
                if (arac_deg == 0)
                {
Debug.Log("calisiyor");
                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = uaz_gles3;

                }
                else if (arac_deg == 2)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = toyota_gles3;

                }
                else if (arac_deg == 3)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = defender_gles3;

                }
                else if (arac_deg == 4)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = niva_gles3;

                }
                else if (arac_deg == 5)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = ck5_gles3;

                }
                else if (arac_deg == 6)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = hummer_gles3;

                }
                else if (arac_deg == 1)
                {

                    oyun_araclar[arac_deg].transform.GetChild(0).GetChild(1).GetChild(0).GetComponent<MeshRenderer>().materials = patrol_gles3;

                }
            }
        }
    }
    /// <summary>
    /// Makes the previewed variant the default. It stores sayac as var_teker and shows that variant
    /// on both the araclar and the oyun_araclar entry at arac_deg.
    /// </summary>
    public void varsayilan_yap()
    {

        PlayerPrefs.SetInt("var_teker", sayac);
        Debug.Log("arac_deg" + arac_deg);
        Debug.Log("var_teker" + PlayerPrefs.GetInt("var_teker"));
        // Each block shows child var_teker and hides the other three variant children on all four
        // sub-objects. A stored value outside 1..4 switches no object. Only one block can match,
        // because var_teker does not change between them.
        if (PlayerPrefs.GetInt("var_teker") == 1)
        {
            for (int i = 0; i < 4; i++)
            {
                Debug.Log("kacak1");
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(1).gameObject.SetActive(true);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(false);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(3).gameObject.SetActive(false);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(4).gameObject.SetActive(false);
                // The oyun_araclar entry is switched here too, while sag_ and sol_ only touch the
                // araclar preview.
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(1).gameObject.SetActive(true);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(3).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(4).gameObject.SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("var_teker") == 2)
        {
            for (int i = 0; i < 4; i++)
            {
                Debug.Log("kacak2");
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(true);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(1).gameObject.SetActive(false);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(3).gameObject.SetActive(false);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(4).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(true);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(1).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(3).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(4).gameObject.SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("var_teker") == 3)
        {
            for (int i = 0; i < 4; i++)
            {
                Debug.Log("kacak3");

                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(3).gameObject.SetActive(true);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(false);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(1).gameObject.SetActive(false);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(4).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(3).gameObject.SetActive(true);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(1).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(4).gameObject.SetActive(false);
            }
        }
        if (PlayerPrefs.GetInt("var_teker") == 4)
        {
            for (int i = 0; i < 4; i++)
            {
                Debug.Log("kacak4");

                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(4).gameObject.SetActive(true);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(false);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(3).gameObject.SetActive(false);
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(1).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(4).gameObject.SetActive(true);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(2).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(3).gameObject.SetActive(false);
                oyun_araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(1).gameObject.SetActive(false);
            }
        }
        // Hidden because the previewed variant is now the default.
        vars_panel.SetActive(false);
    }
    public void satin_al()
    {
        // Requires at least 10000 in the Money pref; below that the call does nothing.
        if (PlayerPrefs.GetInt("Money") >= 10000)
        {
            // Marks the previewed variant as owned, e.g. vehicle 2, variant 3 writes 1 under "23".
            PlayerPrefs.SetInt(arac_deg.ToString() + sayac.ToString(), 1);
            satin_al_panel.SetActive(false);
            // Stepping right then left leaves sayac unchanged and re-evaluates the panels, which
            // now offer vars_panel instead of the buy panel.
            sag_();
            sol_();
        }
    }

    /// <summary>
    /// Advances the preview on the araclar entry only. It hides variants 1 to 4 on all four
    /// sub-objects, moves sayac forward with 4 wrapping to 1, then shows that variant.
    /// </summary>
    public void sag_()
    {
        vars_panel.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            for (int j = 1; j < 5; j++)
            {
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(j).gameObject.SetActive(false);
            }
        }
        sayac++;
        if (sayac == 5)
        {
            sayac = 1;
        }


        for (int j = 0; j < 4; j++)
        {
            araclar[arac_deg].transform.GetChild(1).GetChild(j).GetChild(sayac).gameObject.SetActive(true);
        }
        // For an owned variant, hide the buy panel and offer vars_panel unless the variant is
        // already the default. For an unowned one, show the buy panel; vars_panel stays hidden
        // from the top of the method.
        if (PlayerPrefs.GetInt(arac_deg.ToString() + sayac.ToString()) == 1)
        {
            satin_al_panel.SetActive(false);
            if (PlayerPrefs.GetInt("var_teker") == sayac)
            {
                vars_panel.SetActive(false);
            }
            else
            {
                vars_panel.SetActive(true);
            }
        }
        else
        {
            satin_al_panel.SetActive(true);
        }
    }
    /// <summary>
    /// Mirror of sag_ moving backward, where 1 wraps to 4 (sayac 1 becomes 0, then 4).
    /// </summary>
    public void sol_()
    {
        vars_panel.SetActive(false);
        for (int i = 0; i < 4; i++)
        {
            for (int j = 1; j < 5; j++)
            {
                araclar[arac_deg].transform.GetChild(1).GetChild(i).GetChild(j).gameObject.SetActive(false);
            }
        }
        sayac--;
        if (sayac == 0)
        {
            sayac = 4;
        }
        for (int j = 0; j < 4; j++)
        {
            araclar[arac_deg].transform.GetChild(1).GetChild(j).GetChild(sayac).gameObject.SetActive(true);
        }
        if (PlayerPrefs.GetInt(arac_deg.ToString() + sayac.ToString()) == 1)
        {
            satin_al_panel.SetActive(false);
            if (PlayerPrefs.GetInt("var_teker") == sayac)
            {
                vars_panel.SetActive(false);
            }
            else
            {
                vars_panel.SetActive(true);
            }
        }
        else
        {
            satin_al_panel.SetActive(true);
        }
    }
}
