/*
 * Tests cover the fuel and money videos, interstitial ads, store purchases, the Facebook reward,
 * the timed gift panel and licence badges. Host.Send passes callback names to the scene, and the
 * assertions read truck fuel, PlayerPrefs and UI state. Level starts level 3 in career mode and
 * runs eight seconds of play before a test acts. Money starts at 5000 in these tests.
 */
using Heyzap;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

public class ShopTests
{
    static sahne_ayarlar Level()
    {
        var s = LevelStartTests.StartLevel(null, "Kariyer", "level_yukleme 3", "DevamEtt", "DevamEtt");
        Engine.RunSeconds(8f);
        return s;
    }

    [Fact]
    public void FuelVideoRefillsTo320AndClosesThePanelOrShowsTheNoVideoNotice()
    {
        var s = Level();
        var truck = TruckRig.Trucks[0];
        // Setting Benzin to 450 and running one frame opens the refill panel with child 6 hidden.
        truck.Benzin = 450f;
        Engine.RunFrames(1);
        var panel = s.benzin_doldur_panel.transform;
        Assert.True(panel.gameObject.activeSelf && !panel.GetChild(6).gameObject.activeSelf);
        // The first benzin_doldur only shows child 6 and leaves fuel at 450. The second sets
        // Benzin to exactly 320, below the previous 450, so the refill assigns a value rather than
        // adding to it.
        Host.Send("benzin_doldur");
        Assert.True(panel.GetChild(6).gameObject.activeSelf);
        Assert.True(panel.gameObject.activeSelf);
        Assert.Equal(450f, truck.Benzin);
        Host.Send("benzin_doldur");
        Assert.False(panel.gameObject.activeSelf);
        Assert.Equal(320f, truck.Benzin);
    }

    [Fact]
    public void MoneyVideoAdds500()
    {
        Level();
        // The first paraaa leaves Money at its starting 5000, and only the second adds 500, giving
        // 5500.
        Host.Send("paraaa");
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Host.Send("paraaa");
        Assert.Equal(5500, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void InterstitialShowsThroughTheAdServiceUntilAdsAreRemoved()
    {
        MenuTests.OpenMenu();
        Assert.True(MenuShop.AdPanel.ReklamPanel.activeSelf);
        Host.Send("reklam_gost");
        Assert.Equal(1, HZInterstitialAd.StandInShown);
        // After remove_ads, reklam_gost no longer raises the shown count above 1.
        Host.Send("remove_ads");
        Host.Send("reklam_gost");
        Assert.Equal(1, HZInterstitialAd.StandInShown);
    }

    [Fact]
    public void StoreShowsPricesAndGrantsOnlyPaidPurchases()
    {
        MenuTests.OpenMenu();
        Assert.Equal("$0.99", MenuShop.Store.goldxp20e.text);
        Assert.Equal("$0.99", MenuShop.Store.benzine2.text);
        // Before purchases are marked paid, Buy20xpgold changes neither Money nor Gold.
        Host.Send("Buy20xpgold");
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(0, PlayerPrefs.GetInt("Gold"));
        UnityPurchasing.StandInPaid = true;
        Host.Send("Buy20xpgold");
        Host.Send("Buybenzin");
        // One frame refreshes the menu texts: 20000 added gives 25000, plus 20 gold, and Buybenzin
        // sets Benzin_mik to 1.
        Engine.RunFrames(1);
        Assert.Equal("25000", MenuScene.Menu.Para.text);
        Assert.Equal("20", MenuScene.Menu.Gold.text);
        Assert.Equal(1, PlayerPrefs.GetInt("Benzin_mik"));
    }

    [Fact]
    public void FacebookPaysTwoGoldAndShowsItsDoneState()
    {
        var m = MenuTests.OpenMenu();
        Assert.True(m.face.GetChild(2).gameObject.activeSelf);
        // The facebook reward adds 2 gold, hides child 2 and shows child 3.
        Host.Send("facebook");
        Engine.RunFrames(1);
        Assert.Equal("2", m.Gold.text);
        Assert.False(m.face.GetChild(2).gameObject.activeSelf);
        Assert.True(m.face.GetChild(3).gameObject.activeSelf);
    }

    [Fact]
    public void GiftPanelOpensAfterItsDelayAndPays2000()
    {
        var m = MenuTests.OpenMenu();
        // At 39.8 seconds the gift panel is still closed and Money is unchanged. After 60 more
        // seconds the panel is open and 2000 has been added, giving 7000.
        Engine.RunSeconds(39.8f);
        Assert.False(m.hediye_panel.activeSelf);
        Assert.Equal(5000, PlayerPrefs.GetInt("Money"));
        Engine.RunSeconds(60);
        Assert.True(m.hediye_panel.activeSelf);
        Assert.Equal(7000, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void LicenceBadgeHidesOnlyForItsGrantedLicence()
    {
        MenuTests.OpenMenu();
        // Only badge 0 is hidden, and "Lisans1" stays 0.
        Assert.False(MenuShop.Badges[0].gameObject.activeSelf);
        Assert.True(MenuShop.Badges[1].gameObject.activeSelf);
        Assert.Equal(0, PlayerPrefs.GetInt("Lisans1"));
    }
}
