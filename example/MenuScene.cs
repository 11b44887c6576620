// The main menu scene (build index 0) as the host would load it: the camera, the menu's canvas and the garage trucks,
// with the inspector values a scene sets. Only what the scripts walk is built by hand; the rest comes from Host.Fill.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class MenuScene
{
    public static mainMenu1 Menu;

    public static void Build()
    {
        var cam = Host.Obj("Main Camera", null, typeof(Camera), typeof(AudioListener), typeof(bl_CameraOrbit), typeof(AudioSource));
        cam.tag = "MainCamera";
        // This builds four objects: tireCollider, then tireCollider1 to tireCollider3. Only the
        // first has no number suffix.
        for (int i = 0; i < 4; i++) Host.Obj(i == 0 ? "tireCollider" : "tireCollider" + i);
        // The truck rig is built before the canvas, so it exists when the menu's fields are
        // filled.
        TruckRig.Build();
        foreach (var path in new[] { "Titreyenler/you", "Titreyenler/Button", "Titreyenler/you (1)", "UstMenu/Image (1)", "UstMenu/Image (1)", "UstMenu/GeriButton", "UstMenu/1", "UstMenu/Image", "Testler/TEST1", "Testler/TEST2", "Testler/TEST3", "Testler/TEST4", "vide", "SatınAl" })
            Host.Path(path);

        var canvas = Host.Obj("Canvas").transform;
        var m = Host.Obj("MainMenu", canvas).AddComponent<mainMenu1>();
        Menu = m;
        // kontrol_obje receives its own row with three children.
        m.kontrol_obje = Host.Children(Host.Obj("kontrol_obje", canvas).transform, 3);
        m.dil_buton = Host.Obj("dil_buton", canvas, typeof(Image));
        // The sprite order is English at index 0 and Turkce at index 1.
        m.dil = new[] { new Sprite { name = "English" }, new Sprite { name = "Turkce" } };
        m.face = Host.Children(Host.Obj("face", canvas).transform, 4);
        m.twit = Host.Children(Host.Obj("twit", canvas).transform, 4);
        m.youtube = Host.Children(Host.Obj("youtube", canvas).transform, 4);
        var levels = Host.Obj("Levels", canvas).transform;
        m.level_button = new Transform[35];
        // This loop builds 35 level buttons, each with four children, laid out 150 units apart
        // along x. For example, button 10 sits at x = 1500.
        for (int i = 0; i < 35; i++)
        {
            m.level_button[i] = Host.Children(Host.Obj("level_button " + i, levels, typeof(Image)).transform, 4);
            ((RectTransform)m.level_button[i]).anchoredPosition = new Vector2(150 * i, 0);
        }
        m.level_yazi = Host.Txt("level_yazi", canvas).gameObject;
        m.isim = Host.Txt("isim", canvas).gameObject;
        m.gold_panel_satin_al = Host.Children(Host.Obj("gold_panel_satin_al", canvas).transform, 2, typeof(Text));
        m.Araclar = Host.Obj("Araclar").transform;
        // Prices are indexed by truck. Truck 0 costs nothing and truck 6 costs 120000.
        int[] price = { 0, 15000, 25000, 40000, 60000, 90000, 120000 };
        for (int i = 0; i < 7; i++)
        {
            var truck = Host.Obj("Truck " + i, m.Araclar);
            var spec = truck.AddComponent<specifications>();
            spec.sira = i; spec.money = price[i];
            // Stats grow linearly with the index. For example, truck 3 gets power 70, suspantion
            // 54, friction 56 and fren 57.
            spec.power = 40 + 10 * i; spec.suspantion = 30 + 8 * i; spec.friction = 35 + 7 * i; spec.fren = 30 + 9 * i;
            // All twelve tier flags are set true, so specifications.Start can add each bought tier
            // once. For example, truck 3 with all three power tiers bought reaches 70 + 10 + 15 +
            // 20 = 115.
            spec.kacKac = new[] { 10, 15, 20 }; spec.ucret = new[] { 2000, 4000, 8000 };
            spec.power1 = spec.power2 = spec.power3 = spec.suspantion1 = spec.suspantion2 = spec.suspantion3 = true;
            spec.tutunma1 = spec.tutunma2 = spec.tutunma3 = spec.fren1 = spec.fren2 = spec.fren3 = true;
            // The garage trucks start inactive.
            truck.SetActive(false);
        }
        m.speed = 1500;
        // DevamEt2 is built with ten Text children.
        m.DevamEt2 = Host.Children(Host.Obj("DevamEt2", canvas).transform, 10, typeof(Text)).gameObject;
        // The sub-panels fill their fields on m before Host.Fill(m) runs. For example, MenuShop
        // creates PayPanel only while it is still null.
        MenuGarage.Build(m, canvas);
        MenuSettings.Build(m, canvas);
        MenuShop.Build(m, canvas);
        MenuMulti.Build(m, canvas);
        Host.Fill(m, canvas);
        // Each listed panel is hidden and registered. testler is registered below without being
        // hidden.
        foreach (var p in new[] { m.first_panel, m.Garaj, m.DevamEt, m.DevamEt2, m.DevamEt3, m.DevamEt4, m.DevamEt5, m.Kariyerr, m.hediye_panel, m.hediye_panel_araba, m.BuyIt, m.panel_uyari })
        {
            p.SetActive(false);
            Host.Panels.Add(p);
        }
        Host.Panels.Add(m.testler);
        // Each report key maps to the Text component that shows that value to the player.
        Host.Texts["Para"] = m.Para; Host.Texts["Gold"] = m.Gold; Host.Texts["level"] = m.level_yazi.GetComponent<Text>(); Host.Texts["truck"] = m.isim.GetComponent<Text>();
        Host.Texts["price"] = m.AracFiyati;
    }
}
