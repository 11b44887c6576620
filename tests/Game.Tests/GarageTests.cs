/*
 * Drives the menu's garage through its public methods and checks the PlayerPrefs keys, texts and
 * active children they leave. Open seeds a save that owns Truck0 with the given Money and Gold.
 * Buying and setting the default then act on the truck that browsing last reached in SuAnkiDeger,
 * so the calls keep a player's order. Some tests reopen the menu to check that saved keys are
 * applied on load.
 */
using System.Linq;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageTests
{
    /// <summary>
    /// The setup runs in OpenMenu's prefs callback before scene 0 loads; more runs last, so it can
    /// override Money or Gold.
    /// </summary>
    static mainMenu1 Open(int money = 0, int gold = 0, System.Action more = null)
    {
        return MenuTests.OpenMenu(() =>
        {
            PlayerPrefs.SetInt("durum_bas", 1); PlayerPrefs.SetInt("Truck0", 1);
            PlayerPrefs.SetInt("Money", money); PlayerPrefs.SetInt("Gold", gold); more?.Invoke();
        });
    }
    static string Warning(mainMenu1 m) { return m.panel_uyari.transform.GetChild(1).GetChild(1).GetComponent<Text>().text; }
    /// <summary>
    /// Rim number rim is child rim under child 0 of child 1 of the truck; activeSelf ignores
    /// whether the parents are active.
    /// </summary>
    static bool Rim(GameObject truck, int rim) { return truck.transform.GetChild(1).GetChild(0).GetChild(rim).gameObject.activeSelf; }

    [Fact]
    public void BrowsingShowsPriceGoldPriceBarsAndDefaultButtonOfTheShownTruck()
    {
        var m = Open(more: () => PlayerPrefs.SetInt("Truck3", 1));
        m.OtherTrucks(); m.Saggg(); m.Saggg();
        Assert.Equal(2, m.SuAnkiDeger);
        Assert.Equal("25000", m.AracFiyati.text);
        Assert.True(m.gold_panel_satin_al.gameObject.activeSelf);
        Assert.Equal("200", m.gold_panel_satin_al.GetChild(1).GetComponent<Text>().text);
        // The bar is read after 2.5 s of frames, when its width equals truck 2's
        // specifications.power.
        Engine.RunSeconds(2.5f);
        Assert.Equal(m.Araclar.GetChild(2).GetComponent<specifications>().power, m.Guc.GetComponent<RectTransform>().sizeDelta.x);
        m.MyTrucks();
        Assert.Equal(0, m.SuAnkiDeger);
        Assert.False(m.Varsayilann.gameObject.activeSelf);
        // From index 0, one Saggg lands on 3, skipping the unowned trucks 1 and 2, and the default
        // button appears for it.
        m.Saggg();
        Assert.Equal(3, m.SuAnkiDeger);
        Assert.True(m.Varsayilann.gameObject.activeSelf);
        m.VarsayilanYap();
        Assert.Equal(3, PlayerPrefs.GetInt("varsayilan"));
        Assert.False(m.Varsayilann.gameObject.activeSelf);
    }

    [Fact]
    public void BuyingWithTooLittleMoneyWarnsThenWithEnoughTakesThePrice()
    {
        var m = Open(5000);
        m.OtherTrucks(); m.Saggg();
        Assert.Equal(1, m.SuAnkiDeger);
        m.SatinAl();
        Assert.True(m.panel_uyari.activeSelf);
        // The 10000 shown equals the shortfall: the buy below takes 15000, and 15000 minus the
        // 5000 held is 10000.
        Assert.StartsWith("10000" + m.parayaihtiyacinizvar, Warning(m));
        Assert.Contains(m.karsiligi + "10000" + m.parasatinalmakistermisiniz, Warning(m));
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("Truck1"));
        PlayerPrefs.SetInt("Money", 20000);
        // With 20000 the same call buys: 20000 minus 15000 leaves 5000, and Truck1 becomes
        // varsayilan.
        m.SatinAl();
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("Truck1"));
        Assert.Equal(1, PlayerPrefs.GetInt("varsayilan"));
        Assert.False(m.panel_uyari.activeSelf);
    }

    [Fact]
    public void GoldBuysTruck2For200AndTruck5For2000AndTheLevelTakesThem()
    {
        var m = Open(gold: 250);
        m.OtherTrucks(); m.Saggg(); m.Saggg();
        m.SatinAl_gold();
        Assert.Equal(50, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(1, PlayerPrefs.GetInt("Truck2"));
        Assert.Equal(2, PlayerPrefs.GetInt("varsayilan"));
        Assert.Equal(2, PlayerPrefs.GetInt("arac_no"));
        m.SatinAl_gold();
        Assert.Equal(50, PlayerPrefs.GetInt("Gold"));
        PlayerPrefs.SetInt("Gold", 2000);
        while (m.SuAnkiDeger != 5) m.Saggg();
        m.SatinAl_gold();
        Assert.Equal(1, PlayerPrefs.GetInt("Truck5"));
        Assert.Equal(5, PlayerPrefs.GetInt("arac_no"));
    }

    [Fact]
    public void PowerUpgradeTakesTierPriceAndGrowsTheBarAndSavedTiersAddUp()
    {
        var m = Open(10000);
        m.Upgaredes();
        var spec = m.Araclar.GetChild(0).GetComponent<specifications>();
        int power = spec.power;
        // GucArtir pays ucret[0], saves the tier flag and 15 under upgrade_guc00, and shows the
        // next price ucret[1].
        m.GucArtir();
        Assert.Equal(10000 - spec.ucret[0], PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("TruckUpgradePower00"));
        Assert.Equal(15, PlayerPrefs.GetInt("upgrade_guc00"));
        Assert.Equal(spec.ucret[1].ToString(), m.GucParaTextt.text);
        Engine.RunSeconds(2.5f);
        Assert.Equal(power + spec.kacKac[0], m.Guc.GetComponent<RectTransform>().sizeDelta.x);

        // A reopened menu with all three TruckUpgradeFren0 tiers saved starts fren at 30 plus the
        // sum of kacKac, so saved tiers are applied on load without buying.
        m = Open(more: () => { for (int t = 0; t < 3; t++) PlayerPrefs.SetInt("TruckUpgradeFren0" + t, 1); });
        spec = m.Araclar.GetChild(0).GetComponent<specifications>();
        Assert.Equal(30 + spec.kacKac.Sum(), spec.fren);
    }

    [Fact]
    public void RopeTakes500GoldOnce()
    {
        var m = Open(gold: 600);
        m.SatinAl_halat();
        Assert.Equal(100, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(1, PlayerPrefs.GetInt("halat_satin_alindi"));
        m.Fittings();
        Assert.False(m.Fitttings.gameObject.activeSelf);
        // Once the rope is owned, a second buy takes no gold and shows only
        // Satinalmakistermisiniz.
        m.SatinAl_halat();
        Assert.Equal(100, PlayerPrefs.GetInt("Gold"));
        Assert.Equal(m.Satinalmakistermisiniz, Warning(m));
    }

    [Fact]
    public void RimBuyAndDefaultReachTheInGameTruck()
    {
        var m = Open(10000);
        var tf = m.teker_panel.GetComponentInChildren<teker_fonk>();
        var oyun = tf.oyun_araclar[0];
        tf.sag_();
        Assert.True(Rim(tf.araclar[0], 2) && tf.satin_al_panel.activeSelf);
        // satin_al saves "02" as 1 and offers the default panel; varsayilan_yap then saves
        // var_teker 2 and switches the in-game truck from rim 1 to rim 2.
        tf.satin_al();
        Assert.Equal(1, PlayerPrefs.GetInt("02"));
        Assert.True(tf.vars_panel.activeSelf);
        tf.varsayilan_yap();
        Assert.Equal(2, PlayerPrefs.GetInt("var_teker"));
        Assert.True(Rim(oyun, 2) && !Rim(oyun, 1) && !tf.vars_panel.activeSelf);
    }

    [Fact]
    public void TekerDegisLightsTheSavedRimOnTheShownTrucksCopyAndBuysAnother()
    {
        var m = Open(more: () =>
        {
            PlayerPrefs.SetInt("tek", 1); PlayerPrefs.SetInt("teker_varsayilan", 3);
            PlayerPrefs.SetInt("tek_sefer", 1); PlayerPrefs.SetInt("var_teker", 3);
        });
        var td = m.teker_panel.GetComponentInChildren<teker_degis>();
        // On load only oyun_araclar[0] takes rim 3, while oyun_araclar[3] keeps rim 1.
        Assert.True(Rim(td.oyun_araclar[0], 3) && !Rim(td.oyun_araclar[0], 1));
        Assert.True(Rim(td.oyun_araclar[3], 1) && !Rim(td.oyun_araclar[3], 3));
        td.sag();
        Assert.True(td.buton.activeSelf);
        td.teker_satin_al();
        Assert.Equal(1, PlayerPrefs.GetInt("04"));
        Assert.True(Rim(td.oyun_araclar[4], 1));
        Assert.True(td.varsayilan_buton.activeSelf);
        td.varsayilan();
        Assert.Equal(4, PlayerPrefs.GetInt("teker_varsayilan"));
        Assert.True(Rim(td.oyun_araclar[0], 4) && !Rim(td.oyun_araclar[0], 3));
    }

    [Fact]
    public void StickerRightThenLeftComesBackAndBuysAndAGarageWithAStickerOwnedOnAHigherTruckStarts()
    {
        var m = Open(1000);
        var s = m.stick_panel.GetComponent<sticker>();
        var e = m.stick_panel.GetComponent<ek_parca>();
        s.sag(); s.sol(); e.sag(); e.sol();
        Assert.True(s.araclar[0].transform.GetChild(0).GetChild(2).GetChild(0).gameObject.activeSelf && s.buy_panel.activeSelf);
        Assert.True(e.araclar[0].transform.GetChild(0).GetChild(3).GetChild(0).gameObject.activeSelf);
        s.sticker_buy();
        Assert.Equal(1, PlayerPrefs.GetInt("00stick"));
        s.sticker_ac_kapat();
        Assert.False(s.araclar[1].transform.GetChild(0).GetChild(2).GetChild(0).gameObject.activeSelf);

        // The menu is opened on a task with a 10 s limit, so a load that does not return fails the
        // test instead of stalling the run.
        var open = Task.Run(() => Open(more: () => { PlayerPrefs.SetInt("31stick", 1); PlayerPrefs.SetInt("31ek_parca", 1); }));
        Assert.True(open.Wait(10000));
        m = open.Result;
        s = m.stick_panel.GetComponent<sticker>();
        var p = m.stick_panel.GetComponent<ek_parca>();
        // The saved "31stick" and "31ek_parca" light item 1 on index 3 of both the garage copies
        // and the in-game copies.
        Assert.True(s.araclar[3].transform.GetChild(0).GetChild(2).GetChild(1).gameObject.activeSelf);
        Assert.True(s.oyun_araclar[3].transform.GetChild(0).GetChild(2).GetChild(1).gameObject.activeSelf);
        Assert.True(p.oyun_araclar[3].transform.GetChild(0).GetChild(3).GetChild(1).gameObject.activeSelf);
    }
}
