/*
 * Boots the game to its main menu with a chosen save and checks money, gold, the level label,
 * level locks and the shown truck. It also checks that a profile reset brings back a fresh menu.
 * OpenMenu, used by the other test classes, starts Host, quiets logging, applies tutorial 7 and
 * the caller's keys, loads scene 0 and runs five frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MenuTests
{
    // Starts the game at the main menu with the given saved progress, as the host does.
    public static mainMenu1 OpenMenu(System.Action prefs = null)
    {
        Host.Start();
        Debug.Quiet = true;
        PlayerPrefs.SetInt("tutorial", 7);
        // Caller keys come after tutorial, so a test can still override it.
        prefs?.Invoke();
        SceneManager.LoadScene(0);
        Engine.RunFrames(5);
        return MenuScene.Menu;
    }

    [Fact]
    public void FirstRunShowsStartingMoneyAndFirstLevel()
    {
        var m = OpenMenu();
        Assert.Equal("5000", m.Para.text);
        Assert.Equal("0", m.Gold.text);
        Assert.Equal("LEVEL1", m.level_yazi.GetComponent<UnityEngine.UI.Text>().text);
        Host.Send("level_yukleme 32"); Assert.Equal("LEVEL32", m.level_yazi.GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(m.Araclar.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void SavedProgressShowsMoneyGoldUnlockedLevelsAndDefaultTruck()
    {
        var m = OpenMenu(() =>
        {
            PlayerPrefs.SetInt("durum_bas", 1); PlayerPrefs.SetInt("Money", 12500); PlayerPrefs.SetInt("Gold", 40);
            // lock 3 opens buttons 0 to 2, button 4 keeps its child 1 shown, and the label becomes
            // LEVEL4.
            PlayerPrefs.SetInt("lock", 3); PlayerPrefs.SetInt("Truck3", 1); PlayerPrefs.SetInt("varsayilan", 3);
        });
        Assert.Equal("12500", m.Para.text);
        Assert.Equal("40", m.Gold.text);
        for (int i = 0; i < 3; i++) Assert.False(m.level_button[i].GetChild(1).gameObject.activeSelf);
        Assert.True(m.level_button[4].GetChild(1).gameObject.activeSelf);
        Assert.Equal("LEVEL4", m.level_yazi.GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(m.Araclar.GetChild(3).gameObject.activeSelf);
        Assert.Equal(3, m.SuAnkiDeger);
    }

    [Fact]
    public void ResetProfileWithTheGarageRunningBringsTheMenuBackAtTheStart()
    {
        var m = OpenMenu();
        // The first reset is backed out with OnayBack while the garage rig keeps running.
        m.reset_profile(); m.OnayBack();
        Engine.RunSeconds(0.5f);
        Assert.False(TruckRig.Rig == null);
        foreach (var b in new[] { "xp750", "reset_profile" }) Host.Send(b);
        Engine.RunSeconds(0.5f);
        Host.Send("Resetonay");
        Engine.RunSeconds(1f);
        // The reset reloads the menu: a new mainMenu1 with the first-run values.
        Assert.NotSame(m, MenuScene.Menu);
        Assert.Equal("5000", MenuScene.Menu.Para.text);
        Assert.Equal("0", MenuScene.Menu.Gold.text);
        Assert.Equal("LEVEL1", MenuScene.Menu.level_yazi.GetComponent<UnityEngine.UI.Text>().text);
    }
}
