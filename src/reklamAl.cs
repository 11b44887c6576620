/*
 * Shows an interstitial ad unless PlayerPrefs "Reklam" is 1.
 */
using UnityEngine;
using Heyzap;

public class reklamAl : MonoBehaviour
{
    public static void InsterstitialGoster()
    {
        if (PlayerPrefs.GetInt("Reklam") != 1)
        {
            HZInterstitialAd.Show();
        }
    }
}
