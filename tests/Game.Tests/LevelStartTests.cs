/*
 * Starts levels from the main menu by sending button names through Host and running frames. It
 * then checks the active scene, the mode keys, the truck's placement and the HUD that
 * sahne_ayarlar exposes. StartLevel also serves OutcomeTests and PropsTests. The cases are career
 * level 3, time trial timing, the random start route and garage upgrades reaching the truck.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class LevelStartTests
{
    // Opens the menu, presses the given buttons and runs frames until the level has started (scene 2, then the level).
    public static sahne_ayarlar StartLevel(System.Action prefs, params string[] buttons)
    {
        MenuTests.OpenMenu(prefs);
        // Each press must succeed, with the button name as the failure message; two frames let the
        // next panel come up.
        foreach (var b in buttons) { Assert.True(Host.Send(b), b); Engine.RunFrames(2); }
        Engine.RunFrames(3);
        return LevelScene.Ayarlar;
    }

    static string Text(Transform t) { return t.GetComponent<Text>().text; }

    [Fact]
    public void CareerLevel3StartsWithTruckOnGroundThenCountdownHudAndTimer()
    {
        var s = StartLevel(null, "Kariyer", "level_yukleme 3", "DevamEtt", "DevamEtt");
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(2, PlayerPrefs.GetInt("oyun_modu"));
        Assert.Equal(3, PlayerPrefs.GetInt("Sahne"));
        var truck = TruckRig.Trucks[0];
        Assert.Same(truck.transform, s.arac_noktalar[0].parent.parent);
        Assert.True(truck.gameObject.activeInHierarchy);
        Vector3 start = s.Baskonum_yeniler[0].position, at = truck.transform.position;
        Assert.Equal(start.x, at.x, 3); Assert.Equal(start.z, at.z, 3);
        // The first wheel is 1.2 above LevelScene.Zemin, so the truck starts on the ground rather
        // than being dropped.
        Assert.True(Physics.Raycast(new Ray(truck.Wheels[0].position, Vector3.down), out RaycastHit hit));
        Assert.Same(LevelScene.Zemin, hit.collider);
        Assert.Equal(1.2f, hit.distance, 3);
        Assert.True(s.Oyun_bitis_bit.activeSelf && s.check_bas1.activeSelf && s.Level1_benzin[0].gameObject.activeSelf);
        Assert.True(s.snow.activeSelf && s.sun_light.activeSelf);

        // At 2.5 s the countdown shows 3 and the timer text is empty; at 7.5 s the countdown is
        // gone and career time has run 1 to 3 s.
        Engine.RunSeconds(2.5f);
        Assert.True(s.panel_geri_sayim.gameObject.activeSelf);
        Assert.Equal("3", Text(s.panel_geri_sayim.GetChild(1)));
        Assert.True(s.gas.activeSelf && s.Panel_vites.GetComponent<Text>().enabled);
        Assert.False(s.calistir_panel.activeSelf);
        Assert.Equal("", Text(s.panel_saniye));

        Engine.RunSeconds(5f);
        Assert.False(s.panel_geri_sayim.gameObject.activeSelf);
        Assert.True(s.kariyer_zaman);
        Assert.Equal("00", Text(s.panel_dakika));
        Assert.InRange(int.Parse(Text(s.panel_saniye)), 1, 3);
        Assert.Equal("0 KM/H", Text(s.Panel_hiz));
    }

    [Fact]
    public void TimeTrialOnNormalCountsDownFrom300()
    {
        var s = StartLevel(null, "ZamanaKarsi", "Normal", "DevamEtt", "DevamEtt");
        Assert.Equal(4, PlayerPrefs.GetInt("oyun_modu"));
        Assert.Equal(300f, s.oyun_zaman);
        Engine.RunSeconds(8f);
        Assert.True(s.zamana_karsi_zaman);
        // 300 less 0.5 to 4 s of running leaves 296 to 299.5, which is 4 minutes and 56 to 59.5
        // seconds, so the texts read 04 and start with 5.
        Assert.InRange(s.oyun_zaman, 296f, 299.5f);
        Assert.Equal("04", Text(s.panel_dakika));
        Assert.Equal("5", Text(s.panel_saniye).Substring(0, 1));
    }

    [Fact]
    public void TimeTrialStartsOnTheRolledRouteAndDirectionRoute0AndReverseIncluded()
    {
        // Route and direction are rolled at random: seeds until route 0 and the reverse start have come up.
        bool route0 = false, reverse = false;
        // Up to 19 seeds are tried; the loop stops once route 0 and the reverse start have both
        // appeared.
        for (int seed = 1; seed < 20 && !(route0 && reverse); seed++)
        {
            var s = StartLevel(() => Random.InitState(seed), "ZamanaKarsi", "Normal", "DevamEtt", "DevamEtt");
            // Whatever route x is rolled, Bas_konum[0] is moved onto Baskonum_yeniler[x].
            Assert.Equal(s.Baskonum_yeniler[s.x].position, s.Bas_konum[0].position);
            route0 |= s.x == 0; reverse |= s.bas_deger == 1;
        }
        Assert.True(route0 && reverse);
    }

    [Fact]
    public void BoughtPowerAndSuspensionTiersReachTheTruck()
    {
        // Truck 0 of the level reads the garage slot 2 (sahne_ayarlar.yukseltmeleri_ekle); suspension tier 1 only.
        var s = StartLevel(() => { PlayerPrefs.SetInt("upgrade_guc20", 15); PlayerPrefs.SetFloat("upgrade_suspansiyon21", 0.3f); },
            "Kariyer", "level_yukleme 3", "DevamEtt", "DevamEtt");
        var truck = TruckRig.Trucks[0];
        // Base 40 plus the saved 15, and base 2 plus the saved 0.3.
        Assert.Equal(40f + 15f, truck.Power);
        Assert.Equal(2f + 0.3f, truck.DireksiyonSertligi, 4);
    }
}
