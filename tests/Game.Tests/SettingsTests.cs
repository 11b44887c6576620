/*
 * Xunit tests drive the main menu's settings through its public methods, then reload scene 0 to
 * check that choices saved in PlayerPrefs come back. Each test opens the menu with
 * MenuTests.OpenMenu and calls menu methods in the order a player would. It then checks
 * AudioListener, QualitySettings, PlayerPrefs and which child of each option row is active. The
 * language tests also read ItemLoader's texts and start a level through
 * LevelStartTests.StartLevel.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class SettingsTests
{
    /// <summary>
    /// Reopen loads build index 0 and runs five frames so the menu's startup code can apply the
    /// saved prefs before MenuScene.Menu is returned. Callers use the returned menu and look the
    /// loader up again instead of keeping earlier references.
    /// </summary>
    static mainMenu1 Reopen()
    {
        SceneManager.LoadScene(0);
        Engine.RunFrames(5);
        return MenuScene.Menu;
    }
    static ItemLoader Loader() { return Object.FindObjectOfType<ItemLoader>(); }
    /// <summary>
    /// Option rows mark a choice by which child is active, so Shown(row, 1) is true when the row's
    /// second child is active.
    /// </summary>
    static bool Shown(Transform row, int i) { return row.GetChild(i).gameObject.activeSelf; }

    [Fact]
    public void SoundAndMusicToggleAndStayOffWhenTheMenuReopens()
    {
        var m = MenuTests.OpenMenu();
        m.SoundOnOff();
        m.MusicOnOff();
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(Camera.main.GetComponent<AudioSource>().enabled);
        // After the reload, the off indicators must be active and the on indicators hidden,
        // including MusicAcilcakKapatilacak[0].
        m = Reopen();
        Assert.True(m.soundOff.activeSelf && m.musicOff.activeSelf);
        Assert.False(m.soundOn.activeSelf || m.musicOn.activeSelf || m.MusicAcilcakKapatilacak[0].activeSelf);
        // A second SoundOnOff brings the volume back to 1, and the "Sound" pref then reads 0, so
        // that value goes with sound being on.
        m.SoundOnOff();
        Assert.Equal(1f, AudioListener.volume);
        Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
    }

    [Fact]
    public void SavedAdvancedSettingsShowWhenThePanelOpensAgain()
    {
        var m = MenuTests.OpenMenu();
        // Setting the dropdown value does nothing alone; QualityChange applies it, giving quality
        // level 2.
        m.dr.value = 2; m.QualityChange();
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        // With antialiasing(0) called twice and golge_ayar(1), saving gives antiAliasing 4 and
        // shadowDistance 25, and the "Quality" pref becomes 3 although the dropdown chose 2.
        m.gelismis(0); m.antialiasing(0); m.antialiasing(0); m.golge_ayar(1); m.kamera_mesafe(0); m.particles_fonk(0); m.titresim_fonk(0);
        m.kaydet_gelismis();
        Assert.Equal(4, QualitySettings.antiAliasing);
        Assert.Equal(25f, QualitySettings.shadowDistance);
        Assert.Equal(3, PlayerPrefs.GetInt("Quality"));
        m = Reopen();
        // Advancced must open the panel before its rows are inspected.
        m.Advancced();
        Assert.True(m.Advanced.gameObject.activeSelf);
        Assert.True(Shown(m.kontrol_obje, 1) && Shown(m.kontrol_obje_anti, 2) && Shown(m.kontrol_obje_golge, 3) && Shown(m.kontrol_kamera_mesafe, 1));
        Assert.True(Shown(m.kontrol_kamera_particles, 1) && Shown(m.kontrol_kamera_titresim, 1));
        Assert.False(Shown(m.kontrol_obje_anti, 0) || Shown(m.kontrol_kamera_particles, 0) || Shown(m.kontrol_kamera_titresim, 0));
        Assert.Equal(1, PlayerPrefs.GetInt("kontrol"));
        Assert.Equal(1, PlayerPrefs.GetInt("kamera_mesafe"));
        // "kontrol" was 1 after the first gelismis(0) and survived the reload; this call raises it
        // to 2.
        m.gelismis(0);
        Assert.Equal(2, PlayerPrefs.GetInt("kontrol"));
        m.reset_gelismis();
        Assert.True(Shown(m.kontrol_kamera_mesafe, 0) && PlayerPrefs.GetInt("kamera_mesafe") == 0);
    }

    [Fact]
    public void FirstRunFollowsTheSystemLanguageAndTheButtonSwitchesIt()
    {
        // With no language saved yet, texts follow the system language, English here.
        var m = MenuTests.OpenMenu();
        var l = Loader();
        Assert.Equal("Settings", l.Ayarlar.text);
        Assert.Equal("Career", m.Kariyer_);
        Assert.Equal("New trucks in the garage!", l.ÜSTYAZi.text);
        Assert.Equal("English", m.dil_buton.GetComponent<Image>().sprite.name);
        // One frame runs after Tiklandi so the switched texts and the button sprite are in place
        // before they are read.
        l.Tiklandi();
        Engine.RunFrames(1);
        Assert.Equal("Ayarlar", l.Ayarlar.text);
        Assert.Equal("Yeni kamyonlar garajda!", l.ÜSTYAZi.text);
        Assert.Equal("Düşük", l.Drop.options[0].text);
        Assert.Equal("Turkce", m.dil_buton.GetComponent<Image>().sprite.name);
        // The Turkish choice survives the reload, and another Tiklandi sets Dgr to 2.
        Reopen();
        Assert.Equal("Titreşim", Loader().Titresim.text);
        Loader().Tiklandi();
        Assert.Equal(2, Loader().Dgr);

        // The callback sets the system language before the menu opens, so the first run picks
        // Turkish and stores "dil" as 1.
        m = MenuTests.OpenMenu(() => Application.systemLanguage = SystemLanguage.Turkish);
        Assert.Equal("Kariyer", m.Kariyer_);
        Assert.Equal(1, PlayerPrefs.GetInt("dil"));
    }

    [Fact]
    public void LevelLoaderFillsTheTutorialTextsInTheLanguageChosenInTheMenu()
    {
        // Tiklandi comes before Kariyer and level_yukleme 3, so the level is expected to show its
        // tutorial texts in Turkish.
        var s = LevelStartTests.StartLevel(null, "Tiklandi", "Kariyer", "level_yukleme 3", "DevamEtt", "DevamEtt");
        Assert.Equal(new[] { "Hoş geldin! Motoru çalıştır.", "Yakıtın azalıyor, bidonu al.", "Oyunu buradan duraklatabilirsin.", "Sabit kamera", "Gerçekçi kamera", "Kabin kamerası" }, s.yazilar);
        Assert.Equal(" seviyenin kilidi açıldı!", LevelScene.Bitis.SeviyeKilidiAcildi);
        Assert.Equal("Eğitimi tamamladın!", s.egitimtamam.text);
    }
}
