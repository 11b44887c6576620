// The main menu's part for the settings panels and the language loader, as the scene holds it.
using UnityEngine;
using UnityEngine.UI;

public static class MenuSettings
{
    public static void Build(mainMenu1 m, Transform canvas)
    {
        m.SettinsBackroundPanel = Host.Obj("SettingsBackground", canvas).transform;
        m.SettinsPanel = Host.Obj("SettingsPanel", canvas).transform;
        m.AdvancedBackroundPanel = Host.Obj("AdvancedBackground", canvas).transform;
        m.Advanced = Host.Obj("AdvancedPanel", canvas).transform;
        // Both the Dropdown and its GameObject are stored. The same dropdown is later handed to
        // the ItemLoader.
        m.dr = Host.Obj("Quality", m.SettinsPanel, typeof(Dropdown)).GetComponent<Dropdown>();
        m.Dropdown = m.dr.gameObject;
        // Music and sound each get an on and an off object. Both off objects are hidden further
        // down, so the panel opens showing on.
        m.musicOn = Host.Obj("musicOn", m.SettinsPanel); m.musicOff = Host.Obj("musicOff", m.SettinsPanel);
        m.soundOn = Host.Obj("soundOn", m.SettinsPanel); m.soundOff = Host.Obj("soundOff", m.SettinsPanel);
        // Each array holds exactly one AudioSource object.
        m.MusicAcilcakKapatilacak = new[] { Host.Obj("MenuMusic", canvas, typeof(AudioSource)) };
        m.SoundAcilcakKapatilacak = new[] { Host.Obj("ButtonSound", canvas, typeof(AudioSource)) };
        // The rows have 4, 4, 3, 2 and 2 options.
        m.kontrol_obje_anti = Row("anti", m.Advanced, 4);
        m.kontrol_obje_golge = Row("golge", m.Advanced, 4);
        m.kontrol_kamera_mesafe = Row("kamera_mesafe", m.Advanced, 3);
        m.kontrol_kamera_particles = Row("particles", m.Advanced, 2);
        m.kontrol_kamera_titresim = Row("titresim", m.Advanced, 2);
        // The settings and advanced panels and their backgrounds start hidden.
        foreach (var p in new[] { m.SettinsBackroundPanel.gameObject, m.SettinsPanel.gameObject, m.AdvancedBackroundPanel.gameObject, m.Advanced.gameObject, m.musicOff, m.soundOff })
            p.SetActive(false);
        Host.Panels.AddRange(new[] { m.SettinsPanel.gameObject, m.Advanced.gameObject, m.musicOn, m.musicOff, m.soundOn, m.soundOff });

        var l = Host.Obj("ItemLoader", canvas).AddComponent<ItemLoader>();
        l.MainMeni = m.gameObject;
        // Ten language names are given here, while the menu has only two flag sprites.
        l.Txt = new[] { "English", "Turkish", "German", "French", "Spanish", "Russian", "Portuguese", "Italian", "Japanese", "Chinese" };
        // bildirim starts as seven null entries.
        l.bildirim = new string[7];
        l.Drop = m.dr;
        // The news text shares its object with Haberler, which copies Haber[0] into this Text
        // every frame.
        l.ÜSTYAZi = Host.Obj("Haberler", canvas, typeof(Text), typeof(Haberler)).GetComponent<Text>();
        // Fill runs after the loader's hand-set fields are assigned.
        Host.Fill(l, canvas);
        Host.Texts["news"] = l.ÜSTYAZi; Host.Texts["settings"] = l.Ayarlar;
    }

    // An option row of the advanced panel: one child per option, the first shown.
    static Transform Row(string name, Transform parent, int n)
    {
        var row = Host.Children(Host.Obj(name, parent).transform, n);
        // Every child from index 1 up is hidden. For example, with n = 4 only child 0 stays
        // visible, and with n = 1 nothing is hidden.
        for (int i = 1; i < n; i++) row.GetChild(i).gameObject.SetActive(false);
        return row;
    }
}
