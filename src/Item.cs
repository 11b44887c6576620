/*
 * Reads an XML text asset from Unity's Resources folder into an ItemContainer whose list holds
 * Item records made almost entirely of string fields. Load fetches the TextAsset by path, wraps
 * its text in a StringReader and passes that to an XmlSerializer built for ItemContainer. The
 * serializer creates one Item for each Item element and fills each field from the child element
 * named in that field's XmlElement attribute. It fills Language from the element's language
 * attribute. Nothing is shared between calls, and every call builds and returns a new container.
 */
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using UnityEngine;

/// <summary>
/// XmlSerializer matches each public field to the child element named in its attribute, never to
/// the field's own name. A field whose element is absent keeps its default, which is null for
/// strings. The class has no constructor of its own, so the implicit public parameterless one lets
/// the serializer create instances.
/// </summary>
public class Item
{
	/// <summary>
	/// Matching is exact and case-sensitive on the attribute text. The XML must spell
	/// "internetbaglantisi" as written here even though the field is spelled _internetbanglantisi.
	/// A different spelling leaves the field null without raising an error.
	/// </summary>
	[XmlElement("internetbaglantisi")]
    public string _internetbanglantisi;
	[XmlElement("videoizle")]
    public string _videoizle;
	[XmlElement("yakitbitti")]
    public string _yakitbitti;
	[XmlElement("Hosgeldin")]
    public string hosgeldin;
	[XmlElement("Yakit")]
    public string yakit;
	[XmlElement("Akilli")]
    public string akilli;
	[XmlElement("Sabit")]
    public string sabit;
	[XmlElement("Gerceklik")]
    public string gerceklik;
	[XmlElement("Suspansiyon")]
    public string suspansiyon;
	[XmlElement("Tamamladin")]
    public string tamamladin;
	[XmlElement("DavetAldiniz")]
    public string davetaldiniz;
	/// <summary>
	/// The element name contains "ü", so a file that writes plain "u" there does not match and
	/// paranizyükleniyor stays null.
	/// </summary>
	[XmlElement("Paranizyükleniyor")]
    public string paranizyükleniyor;
	/// <summary>
	/// "YarısTipi" uses the dotless "ı", while the field name uses "i". The XML must use the
	/// dotless letter for yaristipi to be filled.
	/// </summary>
	[XmlElement("YarısTipi")]
    public string yaristipi;
	[XmlElement("BayrakYarisi")]
    public string bayrakyarisi;
	[XmlElement("OnceBitirme")]
    public string oncebitirme;
	[XmlElement("Arena")]
    public string arena;
	[XmlElement("Baslat")]
    public string bslatt;
	[XmlElement("OyuncuBekle")]
     public string oyuncubekleniyor;
	[XmlElement("Kazandiinn")]
     public string Oyunicikazandinn;
	[XmlElement("waitinroom")]
     public string waitinroom;
	[XmlElement("Calistir")]
     public string motorcalistir;
	[XmlElement("Facebook")]
     public string facebook;
	[XmlElement("Twitter")]
     public string twitter;
	[XmlElement("Youtube")]
     public string youtube;
	[XmlElement("Video")]
     public string yesilkamera;
	[XmlElement("Begen")]
     public string begen;
	[XmlElement("TakipEt")]
     public string takipet;
	[XmlElement("Aboneol")]
     public string aboneol;
	[XmlElement("izLe")]
     public string izle;
	/// <summary>
	/// The element carries an underscore, "bildirim_1", which the field name bildirim1 lacks. The
	/// rest of the series uses the underscore in both places.
	/// </summary>
	[XmlElement("bildirim_1")]
     public string bildirim1;
	[XmlElement("bildirim_2")]
     public string bildirim_2;
	[XmlElement("bildirim_3")]
     public string bildirim_3;
	[XmlElement("bildirim_4")]
     public string bildirim_4;
	[XmlElement("bildirim_5")]
     public string bildirim_5;
	[XmlElement("bildirim_6")]
     public string bildirim_6;
	[XmlElement("bildirim_7")]
     public string bildirim_7;
	[XmlElement("HalatBekliyo")]
     public string _halatbekliyor;
	[XmlElement("Satinalmakistermisin")]
     public string _satinalmakistermisin;
	[XmlElement("HalatBekliyo2")]
     public string HalatBekliyo2;
	[XmlElement("GOLDTEKLiFF")]
	public string _goldtekliff;
	[XmlElement("goldevet")]
    public string _goldevet;
	[XmlElement("goldhyr")]
	public string _goldhyr;
	[XmlElement("goldyazisi")]
     public string _goldyazisi;
	[XmlElement("goldyazisi2")]
     public string _goldyazisi2;
	[XmlElement("USTZAMANAKARSI")]
	public string _ustzamanakarsi;
	[XmlElement("USTSERBESTMOD")]
    public string _ustserbestmod;
	/// <summary>
	/// "İ" here is the Turkish dotted capital, a different character from ASCII "I". An element
	/// written "EKARIYER" is treated as unknown and skipped.
	/// </summary>
	[XmlElement("EKARİYER")]
    public string _ekariyer;
	[XmlElement("EKARİYERACİKLAMA")]
    public string _ekariyeraciklama;
	/// <summary>
	/// This name uses "Ş" and "I", but the next element, "EZAMANAKARSIACIKLAMA", is all ASCII. Each
	/// element must be written exactly as its own attribute spells it.
	/// </summary>
	[XmlElement("EZAMANAKARŞI")]
    public string _ezamanakarsi;
	[XmlElement("EZAMANAKARSIACIKLAMA")]
    public string _ezamanakarsiaciklama;
	[XmlElement("ESERBESTMOD")]
	public string _eserbestmod;
	[XmlElement("ESERBESTMODACİKLAMA")]
	public string _eserbestmodaciklama;
	[XmlElement("EMULTİPLAYER")]
    public string _emultiplayer;
	[XmlElement("EMULTİPLAYERACİKLAMA")]
    public string _emultiplayeraciklama;
	[XmlElement("PARAYAİHTİYACVAR")]
    public string parayaihtiyacvar;
	[XmlElement("SATİNALGOLD")]
    public string satinalgold;
	[XmlElement("KARSİLİGİNDA")]
     public string karsiliginda;
	[XmlElement("PARASATİNALMAK")]
     public string parasatinalmak;
	[XmlElement("YADA")]
     public string yada;
	[XmlElement("ALTİNKARSİLİGİNDA")]
     public string altinkarsiliginda;
	[XmlElement("bssss")]
     public string bssss;

	/// <summary>
	/// This is the only non-string field. The element text is parsed as a 32-bit integer, so "12"
	/// gives 12. Empty or non-numeric text makes Deserialize throw InvalidOperationException, and
	/// an absent element leaves say at 0.
	/// </summary>
	[XmlElement("Sayi")]
	public int say;
	[XmlElement("OYUNİCİKAYBETTİN")]
	public string oyunicikaybettin;
	[XmlElement("OYUNİCİKALDIGINYERDEN")]
	public string oyunicikaldiginyerden;
	[XmlElement("OYUNİCİİZLE")]
	public string oyuniciizle;
	[XmlElement("OYUNİCİBASARİYLABiT")]
	public string oyunicibasariylabit;
	[XmlElement("OYUNİCİSEVİYEKİLİD")]
	public string oyuniciseviyekilid;
	[XmlElement("OYUNİCİAYAR")]
	public string oyuniciayar;
	[XmlElement("OYUNİCİKAMERATARGET")]
	public string oyunicikameratarget;
	[XmlElement("OYUNİCİDORSE")]
	public string oyunicidorse;
	[XmlElement("OYUNİCİARAC")]
	public string oyuniciarac;
	[XmlElement("OYUNİCİDİFRANSİYEL")]
	public string oyunicidifransiyel;
	[XmlElement("OYUNİCİACİK")]
	public string oyuniciacik;
	[XmlElement("OYUNİCİKAPALİ")]
	public string oyunicikapali;
	[XmlElement("OYUNİCİHALAT")]
	public string oyunicihalat;
	[XmlElement("OYUNİCİDURAKLAT")]
	public string oyuniciduraklat;
	[XmlElement("OYUNİCİÖDÜL")]
	public string oyuniciödül;
	[XmlElement("OYUNİCİYÜKMİKTARİ")]
	public string oyuniciyükmiktari;
	[XmlElement("OYUNİCİZAMAN")]
	public string oyunicizaman;
	[XmlElement("OYUNİCİLEVELTAMAMLANDİ")]
	public string oyunicileveltamamlandi;
	[XmlElement("OYUNİCİTOPLAM")]
	public string oyunicitoplam;
	[XmlElement("OYUNİCİBONUS")]
	public string oyunicibonus;
	[XmlElement("yenizamm")]
	public string yenizamm;
	[XmlElement("yenizamm2")]
	public string yenizamm2;
	[XmlElement("imkansiz")]
	public string imkansiz;
	[XmlElement("haritagaraj")]
	public string haritagaraf;
	[XmlElement("ayarlaremre")]
	public string ayarlaremre;
	[XmlElement("Relamkaldir")]
	public string reklamkaldir1;
	[XmlElement("YENİAYARLAR")]
	public string yeniayarlar;
	[XmlElement("YENİDUKKAN")]
	public string yenidükkan;
	[XmlElement("YENİGELİSMİS")]
	public string yenigelismis;

	/// <summary>
	/// These four upper-case elements are separate from "Low", "Normal12", "Hight" and "Custom"
	/// further down. Each pair maps to two independent fields.
	/// </summary>
	[XmlElement("LOWW")]
	public string lowcuk;
	[XmlElement("NORMALL")]
	public string normalcik;
	[XmlElement("HightT")]
	public string Hightcik;
	[XmlElement("CUSTOMM")]
	public string Customcuk;
	[XmlElement("Onayliyormusunuz")]
	public string onayliyormusunuz;
	[XmlElement("OnayEvet")]
	public string onayevet;
	[XmlElement("OnayHayir")]
	public string onayhayir;
	[XmlElement("Tebrikler_tamambtn")]
    public string tebrikler_tmmbtn;
	[XmlElement("Kariyer_")]
    public string Kariyer_;
	[XmlElement("Kariyer_Aciklamasi_")]
    public string Kariyer_aciklamasi_;
	[XmlElement("ZamanaKarsi_")]
    public string ZamanaKarsi_;
	[XmlElement("ZamanaKarsi_Aciklamasi")]
    public string zamanakarsi_aciklamasi;
	[XmlElement("SerbestMod_")]
    public string serbestmod_;
	[XmlElement("Serbestmod_Aciklama")]
    public string serbestmod_aciklama;
	[XmlElement("Multiplayer_")]
    public string multiplayer_;
	[XmlElement("MultiPlayerAciklama_")]
    public string multiplayer_aciklama_;
	/// <summary>
	/// "Üstyazi1" to "Üstyazi5" differ from "ÜstYazi" below only by case and digit. Case
	/// sensitivity keeps them as separate elements.
	/// </summary>
	[XmlElement("Üstyazi1")]
    public string üstyazi1;
	[XmlElement("Üstyazi2")]
    public string üstyazi2;
	[XmlElement("Üstyazi3")]
    public string üstyazi3;
	[XmlElement("Üstyazi4")]
    public string üstyazi4;
	[XmlElement("Üstyazi5")]
    public string üstyazi5;
	[XmlElement("OyunİciKariyer")]
    public string oyunici_kariyer;
	[XmlElement("OyuniciZamanaKarsi")]
    public string oyunicizamanakarsi;
	[XmlElement("ZamanaKarsiText")]
    public string zamanakarsitext;
	[XmlElement("Oyunkurulumu")]
    public string oyunkurulumu;
	[XmlElement("ZamanDilimi")]
    public string Zamandilimi;
	[XmlElement("Gündüz")]
    public string gündüz;
	[XmlElement("Gece")]
    public string gece;
	[XmlElement("Mevsim")]
    public string mevsim;
	[XmlElement("Günesli")]
    public string günesli;
	[XmlElement("yagmurlu")]
    public string yagmurlu;
	[XmlElement("Karli")]
    public string karli;
	[XmlElement("Sisli")]
    public string sisli;
	[XmlElement("Aracbicimi")]
    public string aracbicimi;
	[XmlElement("Otomatik")]
    public string otomatik;
	[XmlElement("Manuel")]
    public string manuel;
	[XmlElement("ZorlukSeviyesi")]
    public string zorlukseviyesi;
	[XmlElement("Kolay")]
    public string kolay;
	[XmlElement("Normal")]
    public string normal;
	[XmlElement("Zor")]
    public string zor;
	[XmlElement("OyunModunuzuSecin")]
    public string OyunmodunuzuSecin;
	[XmlElement("MultiplayerMod")]
    public string MultiplayerMod;
	[XmlElement("HizliOyun")]
    public string Hizlioyun;
	[XmlElement("GelenDavetler")]
    public string gelendavetler;
	[XmlElement("ArkadasinlaOyna")]
    public string arkadasinlaoyna;
	[XmlElement("Yanmenu_güc")]
    public string yanmenu_güc;
	[XmlElement("Yanmenü_süspansiyon")]
    public string yanmenu_süspansiyon;
	[XmlElement("Yanmenu_tutunma")]
    public string yanmenu_tutunma;
	[XmlElement("Yanmenu_fren")]
    public string yanmenu_fren;
	[XmlElement("GarajDevam")]
    public string garajdevam;
	[XmlElement("ÜstYazi")]
    public string üstyazi;
	/// <summary>
	/// This value is read from an attribute on the Item element itself, not from a child element,
	/// so its place among the fields does not matter. When the attribute is missing, Language is
	/// null.
	/// </summary>
	[XmlAttribute("language")]
    public string Language;
	[XmlElement("Ayarla")]
    public string ayarla;
	[XmlElement("Müzik")]
    public string müzik;
	[XmlElement("SesEfektleri")]
    public string sesefektleri;
	[XmlElement("Grafik")]
    public string grafik;
	[XmlElement("Low")]
    public string low;
	/// <summary>
	/// "Normal12" is distinct from both "Normal" and "NORMALL", so all three elements can appear in
	/// one Item.
	/// </summary>
	[XmlElement("Normal12")]
	public string normal12;
	[XmlElement("Hight")]
    public string hight;
	[XmlElement("Custom")]
    public string custom;
	[XmlElement("Dil")]
    public string dil;
	[XmlElement("Gelismis")]
    public string gelismis;
	[XmlElement("KontrolTipi")]
    public string kontroltipi;
	[XmlElement("Buton")]
    public string buton;
	[XmlElement("Direksiyon")]
    public string direksiyon;
	[XmlElement("ivme")]
    public string ivme;
	[XmlElement("anti_Aliasing")]
    public string antialiasing;
	/// <summary>
	/// "Kapali", "Kapali1", "Kapali2" and "Kapali3" are four separate elements, each bound to its
	/// own field.
	/// </summary>
	[XmlElement("Kapali")]
    public string kapali;
	[XmlElement("Gölge")]
    public string gölge;
	[XmlElement("Kapali1")]
    public string kapali1;
	[XmlElement("Düsük")]
    public string düsük;
	[XmlElement("Orta")]
    public string orta;
	[XmlElement("Yüksek")]
    public string yüksek;
	[XmlElement("KameraMesafesi")]
    public string kameramesafesi;
	[XmlElement("Düsük1")]
    public string düsük1;
	[XmlElement("Orta1")]
    public string orta1;
	[XmlElement("Yükse1")]
    public string yükse1;
	[XmlElement("Efektler")]
    public string efektler;
	[XmlElement("Kapali2")]
    public string kapali2;
	[XmlElement("Gelistirmeler")]
    public string gelistirmeler;
	[XmlElement("Acik")]
    public string acik;
	[XmlElement("Titresim")]
    public string titresim;
	[XmlElement("Kapali3")]
    public string kapali3;
	[XmlElement("Acik1")]
    public string acik1;
	[XmlElement("Kaydet")]
    public string kaydet;
	[XmlElement("Reset")]
    public string reset;
	[XmlElement("Profili_Sıfırla")]
    public string profili_sifirla;
	[XmlElement("Sıralamalar")]
    public string siralamalar;
	[XmlElement("Skorlar")]
    public string skorlar;
	[XmlElement("Başarılar")]
    public string basarilar;
	[XmlElement("Bağlan")]
    public string baglan;
	[XmlElement("DevamEt")]
    public string devamet;
	[XmlElement("Garaj")]
    public string garaj;
	[XmlElement("Ek_Parçalar")]
    public string ekparcalar;
	[XmlElement("Halat")]
    public string halat;
	[XmlElement("Sahip_Olduklarim")]
    public string sahipolduklarim;
	[XmlElement("VarsayılanYap")]
    public string varsayilanyap;
	[XmlElement("Araclar")]
    public string araclar;
	[XmlElement("SatınAl")]
    public string satinal;
	[XmlElement("Tebrikler")]
    public string tebrikler;
	[XmlElement("Tebrikleryazi")]
    public string tebrikleryazi;
	[XmlElement("Güç")]
    public string güc;
	/// <summary>
	/// "Süspansiyon" with "ü" and the earlier "Suspansiyon" with "u" are different element names
	/// that fill different fields.
	/// </summary>
	[XmlElement("Süspansiyon")]
    public string süspansiyon;
	[XmlElement("Tutunma")]
    public string tutunma;
	[XmlElement("Fren")]
    public string fren;
	[XmlElement("Yardım")]
    public string yardım;
	[XmlElement("Kariyer")]
    public string kariyer;
	[XmlElement("KariyerAciklama")]
    public string kariyeraciklama;
	/// <summary>
	/// This element ends in "şi" with a dotted "i", while the next one has "şı" with a dotless "ı".
	/// The two must be copied exactly.
	/// </summary>
	[XmlElement("ZamanaKarşi")]
    public string zamanakarsi;
	[XmlElement("ZamanaKarşıAciklama")]
    public string zamanakarsiaciklama;
	[XmlElement("SerbestMod")]
    public string serbestmod;
	[XmlElement("SerbestModAciklama")]
    public string serbestmodaciklama;
	[XmlElement("MultiPlayer")]
    public string multiplayer;
	[XmlElement("MultiPlayerAciklama")]
    public string multiplayeraciklama;
	[XmlElement("Ayarlar1")]
    public string ayarla1;
	[XmlElement("AyarlarAciklama")]
    public string ayarlaraciklama;
	[XmlElement("AyarlarAciklama2")]
    public string ayarlaraciklama2;
	[XmlElement("Haritam")]
    public string haritam;
	[XmlElement("Tekerler")]
    public string tekerler;
	[XmlElement("Buy")]
    public string buy;
	[XmlElement("Ozellik")]
    public string ozellik;
	/// <summary>
	/// A new field needs an element name that no other member of this class already uses.
	/// XmlSerializer throws InvalidOperationException when it is constructed for a type in which
	/// two members map to the same name.
	/// </summary>
	[XmlElement("Varsayilan")]
    public string varsayilan;
}

/// <summary>
/// The expected document has the root "ItemCollection", holding a wrapper "Items", holding any
/// number of "Item" elements. A different root name makes Deserialize throw
/// InvalidOperationException.
/// </summary>
[XmlRoot("ItemCollection")]
public class ItemContainer
{
    /// <summary>
    /// The initializer runs when the serializer constructs the container. If the "Items" wrapper is
    /// absent, items is therefore an empty list rather than null. Each "Item" child becomes one
    /// entry, kept in document order.
    /// </summary>
    [XmlArray("Items")]
    [XmlArrayItem("Item")]
    public List<Item> items = new List<Item>();
	/// <summary>
	/// The path is relative to a Resources folder and omits the file extension, as Resources.Load
	/// requires. For example, an asset at Resources/x/y.xml is loaded with "x/y".
	/// </summary>
	public static ItemContainer Load(string path){
		var xmlSerializer = new XmlSerializer(typeof(ItemContainer));
		// The asset must exist as a TextAsset at the path. Otherwise Resources.Load returns null,
		// and reading .text on the next line throws NullReferenceException.
		TextAsset _xml = Resources.Load<TextAsset>(path);
		// TextAsset.text gives the asset's contents as a string, and StringReader feeds that
		// string to the serializer without touching the file system.
		StringReader reader = new StringReader(_xml.text);
		// Because the serializer was built for ItemContainer, a successful call returns that type
		// and the cast succeeds. Malformed XML or a bad "Sayi" value throws here instead.
		ItemContainer items = xmlSerializer.Deserialize(reader) as ItemContainer;
		// The returned container keeps no reference to the reader, so closing it here does not
		// affect the result.
		reader.Close();
		return items;
	}
}
