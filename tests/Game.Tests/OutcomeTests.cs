/*
 * Plays levels to an outcome by sending trigger messages with the truck's body collider. It then
 * checks the money, gold, lock and checkpoint keys and the result panel. Career starts a career
 * level with 1000 money and a chosen lock, and waits 7 s, past the countdown, before any trigger
 * fires. Finishes, replays, checkpoints, the lose zone, running out of time, restarts and trips
 * back to the menu are covered.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class OutcomeTests
{
    /// <summary>
    /// truckk_yeni sits two parents above the selected arac_noktalar entry.
    /// </summary>
    static truckk_yeni Truck(sahne_ayarlar s) { return s.arac_noktalar[s.arac].parent.parent.GetComponent<truckk_yeni>(); }
    // The truck's body collider (layer 9), as the physics would hand it to a trigger.
    static Collider Body(sahne_ayarlar s) { return s.arac_noktalar[s.arac].Find("Govde").GetComponent<Collider>(); }
    /// <summary>
    /// Result lines are read by index under child 1 of Panel_son.
    /// </summary>
    static string Result(sahne_ayarlar s, int i) { return s.Panel_son.transform.GetChild(1).GetChild(i).GetComponent<Text>().text; }

    static sahne_ayarlar Career(int lockk, int level = 3)
    {
        var s = LevelStartTests.StartLevel(() => { PlayerPrefs.SetInt("durum_bas", 1); PlayerPrefs.SetInt("Money", 1000); PlayerPrefs.SetInt("lock", lockk); },
            "Kariyer", "level_yukleme " + level, "DevamEtt", "DevamEtt");
        Engine.RunSeconds(7f);
        return s;
    }

    [Fact]
    public void CheckpointSavesPoseAndContinueStartsTheTruckThere()
    {
        var s = Career(0);
        var cp = s.check_bas1;
        cp.transform.rotation = Quaternion.Euler(0f, 90f, 0f);
        Vector3 pos = cp.transform.position;
        // The first entry plays the sound; after it is stopped, a second entry stays silent, so
        // the checkpoint fires once.
        cp.SendMessage("OnTriggerEnter", Body(s));
        var sound = cp.GetComponent<AudioSource>();
        Assert.True(sound.isPlaying);
        sound.Stop();
        cp.SendMessage("OnTriggerEnter", Body(s));
        Assert.False(sound.isPlaying);
        Assert.Equal(1, PlayerPrefs.GetInt("check"));
        Assert.Equal(pos.z, PlayerPrefs.GetFloat("check_posz"));

        // OdulGoster reloads the level from the checkpoint: the new truck stands at the saved x
        // and z, turned 90° like the checkpoint, and check is cleared.
        s.GetComponent<odul_goster>().OdulGoster();
        Engine.RunFrames(5);
        var s2 = LevelScene.Ayarlar;
        Assert.NotSame(s, s2);
        Vector3 at = Truck(s2).transform.position;
        Assert.Equal(pos.x, at.x, 3); Assert.Equal(pos.z, at.z, 3);
        Assert.Equal(90f, Truck(s2).transform.eulerAngles.y, 2);
        Assert.Equal(0, PlayerPrefs.GetInt("check"));
        Assert.False(s2.check_bas1.activeSelf);
    }

    [Fact]
    public void FirstClearPaysRewardAndFuelBonusAndUnlocksReplayPaysLessAndUnlocksNothing()
    {
        var s = Career(2);
        Truck(s).Benzin = 400f;
        LevelScene.Bitis.SendMessage("OnTriggerEnter", Body(s));
        // Lock 2 makes level 3 a first clear: 1000 plus the 25000 reward plus 400 for the 400 fuel
        // left. The lock rises to 3, and 25000 goes to the score.
        Assert.Equal(1000 + 25000 + 400, PlayerPrefs.GetInt("Money"));
        Assert.Equal(3, PlayerPrefs.GetInt("lock"));
        Assert.Equal(25000, LevelScene.Bitis.GetComponent<com.dorrivex.googleplay.DravirixShareSystem>().scores["LEADERBOARD_ID_PLACEHOLDER"]);
        Engine.RunSeconds(8f);
        Assert.True(s.Panel_son.activeSelf);
        Assert.Equal("25400", Result(s, 8));
        Assert.Equal("50", Result(s, 9));
        Assert.StartsWith("4.", Result(s, 13));

        LevelScene.Bitis.restart();
        Engine.RunSeconds(7f);
        s = LevelScene.Ayarlar;
        Truck(s).Benzin = 370f;
        LevelScene.Bitis.SendMessage("OnTriggerEnter", Body(s));
        // The replay pays 1300 and 600 on top of 26400 and leaves lock at 3.
        Assert.Equal(26400 + 1300 + 600, PlayerPrefs.GetInt("Money"));
        Assert.Equal(3, PlayerPrefs.GetInt("lock"));

        LevelScene.Bitis.anasayfa();
        Engine.RunFrames(5);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        // Back at the menu, lock 3 shows LEVEL4.
        Assert.Equal("LEVEL4", MenuScene.Menu.level_yazi.GetComponent<Text>().text);
    }

    [Fact]
    public void Level0IsPaidOnceAsLevel1AndAGoldLevelShowsTheGoldItGives()
    {
        var s = Career(1, 0);
        LevelScene.Bitis.SendMessage("OnTriggerEnter", Body(s));
        // Level 0 with lock 1 pays 1000 and leaves lock at 1.
        Assert.Equal(1000 + 1000, PlayerPrefs.GetInt("Money"));
        Assert.Equal(1, PlayerPrefs.GetInt("lock"));

        s = Career(6, 7);
        LevelScene.Bitis.SendMessage("OnTriggerEnter", Body(s));
        Assert.Equal(10, PlayerPrefs.GetInt("Gold"));
        Assert.Equal("10", Result(s, 7));
    }

    [Fact]
    public void FreeModeShowsThe1000ItPays()
    {
        var s = LevelStartTests.StartLevel(null, "SerbestMod", "DevamEtt", "DevamEtt");
        Engine.RunSeconds(7f);
        (s.bas_deger == 0 ? s.Oyun_bitis_bit : s.Oyun_bitis_bas).SendMessage("OnTriggerEnter", Body(s));
        Engine.RunSeconds(2f);
        Assert.Equal(5000 + 1000, PlayerPrefs.GetInt("Money"));
        Assert.Equal("1000", Result(s, 8));
    }

    [Fact]
    public void GoingHomeFromTheResultsTwiceLeavesOneTruckInTheNextLevel()
    {
        var s = Career(0);
        for (int i = 0; i < 2; i++)
        {
            LevelScene.Bitis.SendMessage("OnTriggerEnter", Body(s));
            Engine.RunSeconds(3f);
            LevelScene.Bitis.anasayfa();
            Engine.RunSeconds(1f);
            foreach (var b in new[] { "Kariyer", "DevamEtt", "DevamEtt" }) { Host.Send(b); Engine.RunFrames(2); }
            Engine.RunSeconds(7f);
            s = LevelScene.Ayarlar;
        }
        // After two rounds of finishing and restarting through the menu, only one truckk_yeni is
        // left, so earlier trucks do not pile up.
        Assert.Single(Object.FindObjectsOfType<truckk_yeni>());
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void TimeTrialOnHardPays3000AndRunningOutOfTimeLoses()
    {
        var s = LevelStartTests.StartLevel(() => { PlayerPrefs.SetInt("durum_bas", 1); PlayerPrefs.SetInt("Money", 1000); },
            "ZamanaKarsi", "Zor", "DevamEtt", "DevamEtt");
        Engine.RunSeconds(7f);
        Assert.Equal(2, PlayerPrefs.GetInt("zorluk"));
        // Cutting the time to 0.5 s runs it out within a second; the later finish still pays 3000,
        // taking Money from 1000 to 4000.
        s.oyun_zaman = 0.5f;
        Engine.RunSeconds(1f);
        Assert.True(s.kaybet_panel.gameObject.activeSelf);
        LevelScene.Bitis.SendMessage("OnTriggerEnter", Body(s));
        Assert.Equal(4000, PlayerPrefs.GetInt("Money"));
    }

    [Fact]
    public void LoseZoneOpensLosePanelAndAdPanelOnlyWhenAdsNotRemoved()
    {
        var s = Career(0);
        // With Reklam 1 the ad panel stays hidden; with 0 the same zone opens it.
        PlayerPrefs.SetInt("Reklam", 1);
        Engine.RunSeconds(110f);
        LevelScene.KayipAlani.SendMessage("OnTriggerEnter", Body(s));
        Assert.True(s.KaybetPanel.activeSelf && s.KaybetPanelbg.activeSelf);
        Assert.False(s.ReklamPanel.activeSelf);
        PlayerPrefs.SetInt("Reklam", 0);
        LevelScene.KayipAlani.SendMessage("OnTriggerEnter", Body(s));
        Assert.True(s.ReklamPanel.activeSelf);
    }

    [Fact]
    public void RestartReloadsTheLevelOrOffersToContinueAfterACheckpoint()
    {
        var s = Career(0);
        // With check 1, restart shows KaybetPanel and keeps the level; with 0 it saves 3 in
        // suankisahne and reloads, with the truck starting at z 0.
        PlayerPrefs.SetInt("check", 1);
        s.restart();
        Engine.RunFrames(2);
        Assert.True(s.KaybetPanel.activeSelf);
        Assert.Same(s, LevelScene.Ayarlar);

        PlayerPrefs.SetInt("check", 0);
        s.restart();
        Assert.Equal(3, PlayerPrefs.GetInt("suankisahne"));
        Engine.RunSeconds(7f);
        Assert.NotSame(s, LevelScene.Ayarlar);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        Assert.True(LevelScene.Ayarlar.kariyer_zaman);
        Assert.Equal(0f, Truck(LevelScene.Ayarlar).transform.position.z, 3);
    }
}
