/*
 * Sets the gameplay scene's interface text once at startup. Start loads the item container from
 * "items" and picks each entry whose Language equals the Txt element chosen by the saved "dil"
 * preference. It copies that entry's strings into the assigned Text labels, into the bolum_sonu
 * components on two objects, and into the main camera's sahne_ayarlar. Because this happens only
 * in Start, a changed preference shows only after the component starts again.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class ItemLoader1 : MonoBehaviour
{
    public const string path = "items";

    /// <summary>
    /// Language names indexed by the saved "dil" value. If that index is past the end, Start throws
    /// as soon as the first item is checked.
    /// </summary>
    public string[] Txt;
    string Tx;
    public Text Ayarlar;
    public Text KameraTarget;
    public Text Dorse;
    public Text Arac;
    public Text Difrensiyel;
    public Text acik;
    public Text kapali;
    public Text Halat;
    public Text acik1;
    public Text kapali1;
    public Text Duraklat;
	public Text ödül;
	public Text yükmiktari;
	public Text zaman;
	public Text Leveltamamlandi;
	public Text toplam;
	public Text bonus;
	public Text Kaybettin;
	public Text kaldiginyerden;
    public Text izle;

    public Text yükmiktari2;
    public Text zaman2;
    public Text leveltamamlandi2;
    public Text toplam2;
    public Text bonus2;
    public  string SeviyeKilid;
    public string BasariylaBitir;

    public Text BasariylaTxt;
    /// <summary>
    /// Receives the matched entry's say value. It stays -1 when no entry matches or the container
    /// has no items.
    /// </summary>
    public int Dgr = -1;
    public GameObject bölümsonu;
	public GameObject bölümbasi;
	public Text MotoruCalistir;


	public Text yakitbitti;
	public Text videoizle;
	public Text internetbaglantisi;
    void Start()
    {
       

        ItemContainer item_container = ItemContainer.Load(path);
        foreach (Item item in item_container.items)
        {
			
            // GetInt returns 0 when "dil" was never saved, so Txt[0] acts as the default. Every
            // matching entry is applied in turn, so duplicate languages leave the last one's text.
            if (item.Language == Txt[PlayerPrefs.GetInt("dil")])
            {	
				yakitbitti.text=item._yakitbitti;
				videoizle.text=item._videoizle;
				internetbaglantisi.text=item._internetbanglantisi;
				MotoruCalistir.text = item.motorcalistir;
                // Both objects must carry a bolum_sonu component, or GetComponent yields null and
                // this throws. Both receive the same two messages.
                bölümsonu.GetComponent<bolum_sonu>().BasariylaBitirdiniz = item.oyunicibasariylabit;
                bölümsonu.GetComponent<bolum_sonu>().SeviyeKilidiAcildi = item.oyuniciseviyekilid;
				bölümbasi.GetComponent<bolum_sonu>().BasariylaBitirdiniz = item.oyunicibasariylabit;
				bölümbasi.GetComponent<bolum_sonu>().SeviyeKilidiAcildi = item.oyuniciseviyekilid;
				 // Camera.main must exist and have sahne_ayarlar with a yazilar array of at least
				 // six slots (0 to 5).
				 Camera.main.GetComponent<sahne_ayarlar> ().yazilar [0] = item.hosgeldin;
                Camera.main.GetComponent<sahne_ayarlar> ().yazilar [1] = item.yakit;
                Camera.main.GetComponent<sahne_ayarlar> ().yazilar [2] = item.akilli;
                Camera.main.GetComponent<sahne_ayarlar> ().yazilar [3] = item.sabit;
				Camera.main.GetComponent<sahne_ayarlar> ().yazilar [4] = item.gerceklik;
				Camera.main.GetComponent<sahne_ayarlar> ().yazilar [5] = item.suspansiyon;
                Camera.main.GetComponent<sahne_ayarlar> ().egitimtamam.text = item.tamamladin;

				Kaybettin.text = item.oyunicikaybettin ;
				kaldiginyerden.text = item.oyunicikaldiginyerden ;
				izle.text = item.oyuniciizle ;
				// The same result strings fill both label sets, the ...2 labels and the ones
				// below, so both panels read alike.
				yükmiktari2.text=item.oyuniciyükmiktari ;
				zaman2.text=item.oyunicizaman ;
				leveltamamlandi2.text=item.oyunicileveltamamlandi ;
				toplam2.text=item.oyunicitoplam ;
				bonus2.text=item.oyunicibonus ;
				ödül.text = item.oyuniciödül ;
				yükmiktari.text=item.oyuniciyükmiktari ;
				zaman.text=item.oyunicizaman ;
				Leveltamamlandi.text=item.oyunicileveltamamlandi ;
				toplam.text=item.oyunicitoplam ;
				bonus.text=item.oyunicibonus ;
				Duraklat.text = item.oyuniciduraklat ;
				Ayarlar.text = item.oyuniciayar;
				KameraTarget.text = item.oyunicikameratarget;
				Dorse.text = item.oyunicidorse ;
				Arac.text = item.oyuniciarac;
				Difrensiyel.text = item.oyunicidifransiyel ;
				acik.text = item.oyuniciacik ;
				kapali.text = item.oyunicikapali ;
				Halat.text = item.oyunicihalat ;
				acik1.text = item.oyuniciacik ;
				kapali1.text = item.oyunicikapali ;
				Dgr = item.say;

            }
        }
    }
    

}
