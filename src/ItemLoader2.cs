/*
 * Sets the text of this scene's assigned labels once at startup. Start loads the item container
 * from "items" and finds each entry whose Language equals Txt at the index saved under "dil". It
 * then writes that entry's strings into the Text fields. If no entry matches, the labels keep
 * their editor text.
 */
using UnityEngine;
using System.Xml.Serialization;
using UnityEngine.UI;

public class ItemLoader2 : MonoBehaviour
{
	public Text multiplayer;
	public Text oyunkurulumu;
	
	
    public Text yarstipi;

    public Text bayrakyarisi;
    public Text öncebitirme;
    public Text arena;


    public Text zamandilimi;
   
    public Text gündüz;
    public Text gece;


    public Text mevsim;
    public Text günesli;
    public Text yagmurlu;
    public Text karli;
    public Text sisli;


    public Text baslat;


public const string path = "items";

    /// <summary>
    /// Language names looked up by the "dil" preference. This array must be long enough for any
    /// saved index.
    /// </summary>
    public string[] Txt;
    string Tx;
	public Text Ayarlar;
	public Text Difrensiyel;
	public Text acik;
	public Text kapali;
	public Text Halat;
	public Text acik1;
	public Text kapali1;
	public Text Duraklat;
	public Text kameratargett;
	public Text aracc;
	public Text dorseee;
	public Text Kaybettin;
	public Text Kazandinn;
	public Text odul;
	public Text waitingroom;
	public Text MotoruCalistir;
	public int Dgr=-1;
   
    void Start()
    {
       

        ItemContainer item_container = ItemContainer.Load(path);
        foreach (Item item in item_container.items)
        {

            // A missing "dil" key reads as 0, and an index past Txt's end throws on the first
            // item. When duplicate language entries exist, each is applied and the last one's text
            // stays.
            if (item.Language == Txt[PlayerPrefs.GetInt("dil")])
            {
			// Every label field must be assigned in the inspector. A null one throws here and
			// leaves the later labels untranslated.
			kameratargett.text = item.oyunicikameratarget;
			aracc.text = item.oyuniciarac;
			dorseee.text = item.oyunicidorse;
                yarstipi.text = item.yaristipi;

                bayrakyarisi.text = item.bayrakyarisi;
                öncebitirme.text = item.oncebitirme;
                arena.text = item.arena;

                baslat.text = item.bslatt;
				multiplayer.text = item._emultiplayer;
				oyunkurulumu.text = item.oyunkurulumu;
                zamandilimi.text = item.Zamandilimi;

                gündüz.text = item.gündüz;
                gece.text = item.gece;


                mevsim.text = item.mevsim;
                günesli.text = item.günesli;
                yagmurlu.text = item.yagmurlu;
                karli.text = item.karli;
                sisli.text = item.sisli;
				Ayarlar.text = item.oyuniciayar;
				Difrensiyel.text = item.oyunicidifransiyel ;
				acik.text = item.oyuniciacik ;
				kapali.text = item.oyunicikapali ;
				Halat.text = item.oyunicihalat ;
				acik1.text = item.oyuniciacik ;
				kapali1.text = item.oyunicikapali ;
				Duraklat.text = item.oyuniciduraklat ;
				Kaybettin.text = item.oyunicikaybettin ;
				this.odul.text = item.oyuniciödül ;
				MotoruCalistir.text = item.motorcalistir;
				Kazandinn.text = item.Oyunicikazandinn;
				waitingroom.text = item.waitinroom;
            }
        }
    }
    
}
