// The level scene (build index 3) as the host would load it: the main camera with sahne_ayarlar and its companions, the
// ground, four route layouts (start, checkpoints, finish, fuel cans) that the levels pick from, the HUD canvas
// (`Canvas-1`, whose child 11 is the steering wheel the Singleton hands over), the panels, the in-game panel `oyun_ici`
// and the level's language loader. The truck comes with the Singleton from the menu (TruckRig).
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.Rendering;
using UnityEngine.UI;

/// <summary>
/// Builds the level scene's objects under Host's holder and wires them into sahne_ayarlar's public
/// fields, many of them by name through reflection, so a name that sahne_ayarlar lacks makes
/// GetField return null and the SetValue call throw. Build runs in a fixed order: camera and
/// settings, ground, route points and triggers, the HUD canvas, the panel canvas, then Host.Fill
/// for whatever is still null, and last LevelProps.Build and LevelCameras.Build. The static fields
/// keep the built components so those two builders and the host can reach them after Build returns.
/// </summary>
public static class LevelScene
{
    /// <summary>
    /// Set at the start of Build; LevelCameras reads its panel_ayar rows and the panels that Fill
    /// created.
    /// </summary>
    public static sahne_ayarlar Ayarlar;
    public static BoxCollider Zemin;
    /// <summary>
    /// The bolum_sonu components of Oyun_bitis_bit and Oyun_bitis_bas; both are given the same
    /// ReklamPanel further down.
    /// </summary>
    public static bolum_sonu Bitis, BitisBas;
    public static checkpoint Checkpoint;
    public static Benzin YakitKutusu;
    public static kaybettin KayipAlani;
    public static oyun_ici OyunIci;
    public static calistirpanel Yukleme;
    /// <summary>
    /// Hud is Canvas-1; Ui is the second canvas, which LevelProps also uses for the rope and dump
    /// bed buttons.
    /// </summary>
    public static Transform Hud, Ui;

    /// <summary>
    /// Creates the object under Host's rules (a root waits in the holder) and sets its own active
    /// flag from `active`.
    /// </summary>
    static GameObject O(string name, Transform parent, bool active, params Type[] comps)
    {
        var g = Host.Obj(name, parent, comps);
        g.SetActive(active);
        return g;
    }
    /// <summary>
    /// A box trigger that always starts inactive; Benzin_egitim and Kaybettin are switched on by
    /// hand afterwards.
    /// </summary>
    static GameObject Trigger(string name, Transform parent, Vector3 pos, Vector3 size, params Type[] comps)
    {
        var g = Host.Box(name, parent, pos, size, comps);
        g.SetActive(false);
        return g;
    }
    // One point per route layout (x = 300 * layout) at distance z along the route.
    static Transform[] Points(string name, Transform parent, float z, int n = 4)
    {
        // With n = 4 and z = 120 this gives points at (0,0,120), (300,0,120), (600,0,120) and
        // (900,0,120); with n = 2 only layouts 0 and 1 get a point.
        return Enumerable.Range(0, n).Select(k => { var t = Host.Obj(name + " " + k, parent).transform; t.position = new Vector3(300f * k, 0f, z); return t; }).ToArray();
    }

    public static void Build()
    {
        var cam = Host.Obj("Main Camera", null, typeof(Camera), typeof(AudioSource), typeof(AudioListener), typeof(sahne_ayarlar), typeof(DinamikFriction),
            typeof(RCCCamManager), typeof(RCCCarCamera), typeof(bl_CameraOrbit), typeof(odul_goster));
        // The tag lets Camera.main find this camera, and Host.Report reads Camera.main for its
        // position.
        cam.tag = "MainCamera";
        var s = Ayarlar = cam.GetComponent<sahne_ayarlar>();
        // The camera's DinamikFriction gets two physic materials, while each wheel's tireCollider
        // gets one.
        cam.GetComponent<DinamikFriction>().physic = new[] { new PhysicMaterial(), new PhysicMaterial() };
        s.aud = new[] { new AudioClip(), new AudioClip(), new AudioClip(), new AudioClip() };
        // One slot per truck, all left null here.
        s.arac_noktalar = new Transform[TruckRig.Count];

        Zemin = Host.Obj("Zemin").AddComponent<BoxCollider>();
        // With the center at -0.5 and a height of 1, the top face lies at y = 0, level with the
        // route points.
        Zemin.center = new Vector3(0f, -0.5f, 0f); Zemin.size = new Vector3(3000f, 1f, 3000f);

        var yol = Host.Obj("Yollar").transform;
        s.Bas_konum = new[] { Host.Obj("Bas_konum 0", yol).transform, Host.Obj("Bas_konum 1", yol).transform };
        // Along each layout the start is at z 0, the checkpoints at 120, 160, 240 and 280, and the
        // finish at 400; Bitisbas sits at 20 and Bitisbit at 380.
        s.Baskonum_yeniler = Points("Baskonum", yol, 0f); s.Bitkonum_yeniler = Points("Bitkonum", yol, 400f);
        s.Checkbas1_yeni = Points("Checkbas1", yol, 120f); s.Checkbas2_yeni = Points("Checkbas2", yol, 240f);
        s.Checkbit1_yeni = Points("Checkbit1", yol, 280f); s.Chechbit2_yeni = Points("Checkbit2", yol, 160f);
        s.Bitisbas_yeniler = Points("Bitisbas", yol, 20f); s.Bitisbit_yeniler = Points("Bitisbit", yol, 380f);
        s.Check_9 = Points("Check_9", yol, 200f, 2); s.Chech_10 = Points("Chech_10", yol, 200f, 2); s.Chech_11 = Points("Chech_11", yol, 200f, 2);
        s.Chech_12 = Points("Chech_12", yol, 200f, 2); s.Chech_13 = Points("Chech_13", yol, 200f, 2); s.Chech_14 = Points("Chech_14", yol, 200f, 2);
        // Two fuel cans per layout, at z 60 and z 300, each one inactive until switched on.
        Transform[] Cans(int k) => new[] { 60f, 300f }.Select(z => Trigger("Benzin", yol, new Vector3(300f * k, 0.5f, z), new Vector3(1f, 1f, 1f), typeof(Benzin)).transform).ToArray();
        s.Level1_benzin = Cans(0); s.Level2_benzin = Cans(1); s.Level3_benzin = Cans(2); s.Level4_benzin = Cans(3);
        YakitKutusu = s.Level1_benzin[0].GetComponent<Benzin>();
        Transform[] Props(string n) => new[] { O(n + " 0", yol, false).transform, O(n + " 1", yol, false).transform };
        s.Level9 = Props("Level9"); s.Level10 = Props("Level10"); s.Level11 = Props("Level11"); s.Level12 = Props("Level12");
        // Both end triggers sit at the origin and start inactive; their positions are not set
        // here.
        s.Oyun_bitis_bit = Trigger("Oyun_bitis_bit", yol, Vector3.zero, new Vector3(12f, 4f, 4f), typeof(bolum_sonu), typeof(com.dorrivex.googleplay.DravirixShareSystem));
        s.Oyun_bitis_bas = Trigger("Oyun_bitis_bas", yol, Vector3.zero, new Vector3(12f, 4f, 4f), typeof(bolum_sonu), typeof(com.dorrivex.googleplay.DravirixShareSystem));
        Bitis = s.Oyun_bitis_bit.GetComponent<bolum_sonu>(); BitisBas = s.Oyun_bitis_bas.GetComponent<bolum_sonu>();
        foreach (var f in new[] { "check_bas1", "check_bas2", "check_bit1", "check_bit2" })
            typeof(sahne_ayarlar).GetField(f).SetValue(s, Trigger(f, yol, Vector3.zero, new Vector3(12f, 4f, 2f), typeof(checkpoint), typeof(AudioSource)));
        Checkpoint = s.check_bas1.GetComponent<checkpoint>();
        foreach (var c in new[] { s.check_bas1, s.check_bas2, s.check_bit1, s.check_bit2 }) c.GetComponent<AudioSource>().clip = new AudioClip();
        // This tutorial can is the only one that is tagged benzo and active from the start, placed
        // at x 5 beside layout 0.
        var egitimKutusu = Trigger("Benzin_egitim", yol, new Vector3(5f, 0.5f, 80f), Vector3.one, typeof(Benzin));
        egitimKutusu.tag = "benzo"; egitimKutusu.SetActive(true);
        s.look = Host.Obj("look", yol, typeof(MeshRenderer)).transform; s.look.tag = "lookad";
        foreach (var f in new[] { "snow", "rain", "sun_light", "rain_light", "snow_light", "fog_light", "night_light", "night_rain_light", "night_snow_light", "night_fog_light",
            "level1tas", "level4tas", "koprudemir", "kopruagac", "level7dusentas", "guneslises" })
            typeof(sahne_ayarlar).GetField(f).SetValue(s, O(f, null, false));
        s.levha_level3 = Host.Obj("levha_level3", yol, typeof(ElectronicRoadSign.ElectronicRoadSignScript));
        // Each weather array holds eight entries, so index i picks the i-th entry of each; for
        // example, index 3 gives Flat ambient at intensity 0.6 with a fog density of 0.03.
        s.ambient_mode = new[] { AmbientMode.Skybox, AmbientMode.Trilight, AmbientMode.Trilight, AmbientMode.Flat, AmbientMode.Skybox, AmbientMode.Flat, AmbientMode.Flat, AmbientMode.Flat };
        s.fog_mode = Enumerable.Repeat(FogMode.ExponentialSquared, 8).ToArray();
        s.ambient_intensity = new[] { 1f, 0.7f, 0.8f, 0.6f, 0.3f, 0.2f, 0.3f, 0.2f };
        s.fog_density = new[] { 0.002f, 0.01f, 0.008f, 0.03f, 0.004f, 0.012f, 0.01f, 0.035f };
        s.ambientSkyColor = Enumerable.Repeat(new Color32(128, 160, 200, 255), 8).ToArray();
        s.ambientEquatorColor = Enumerable.Repeat(new Color32(110, 110, 110, 255), 8).ToArray();
        s.ambientGroundColor = Enumerable.Repeat(new Color32(60, 55, 50, 255), 8).ToArray();
        s.fog_color = Enumerable.Repeat(new Color32(150, 150, 160, 255), 8).ToArray();

        // The HUD: hidden (controls off, images and texts disabled) until calistirpanel's bar fills and calls Call().
        Hud = Host.Obj("Canvas-1", null, typeof(Canvas)).transform;
        foreach (var f in new[] { "gas", "fren", "sol", "sag", "calistir", "vitesIleri", "vitesGeri" })
            typeof(sahne_ayarlar).GetField(f).SetValue(s, O(f, Hud, f == "calistir", typeof(Image)));
        var gosterge = Host.Obj("Gostergeler", Hud).transform;
        var zaman = Host.Obj("Zaman", Hud, typeof(Image)).transform;
        s.panel_geri_sayim = O("panel_geri_sayim", Hud, false).transform;
        Host.Obj("Arka", s.panel_geri_sayim, typeof(Image)); Host.Txt("Sayi", s.panel_geri_sayim).text = "5";
        s.calistir_panel = Host.Obj("calistir_panel", Hud, typeof(Image));
        Host.Obj("Arka", s.calistir_panel.transform);
        // The fill image sits at Cubuk/Ic/Dolum under calistir_panel; a zero sizeDelta makes the
        // bar start empty.
        Yukleme = Host.Obj("Dolum", Host.Obj("Ic", Host.Obj("Cubuk", s.calistir_panel.transform).transform).transform, typeof(Image), typeof(calistirpanel)).GetComponent<calistirpanel>();
        ((RectTransform)Yukleme.transform).sizeDelta = Vector2.zero;
        s.direksiyon = O("Direksiyon", Hud, false, typeof(Image), typeof(SteeringWheel));
        s.direksiyon.tag = "direk";
        var gst = new[] { "BenzinGst", "BenzinUyari", "Hiz", "Rpm" }.Select(n => Host.Obj(n, gosterge, typeof(Image))).ToArray();
        // These tags are how the scripts look the gauges up.
        gst[0].tag = "benzin"; gst[1].tag = "benznggg"; gst[2].tag = "hiz"; gst[3].tag = "rpm";
        Host.Obj("Uyari", gst[1].transform, typeof(Image), typeof(AudioSource)).GetComponent<AudioSource>().clip = new AudioClip();
        s.Panel_vites = Host.Txt("Panel_vites", gosterge).transform; s.Panel_hiz = Host.Txt("Panel_hiz", gosterge).transform;
        s.panel_dakika = Host.Txt("panel_dakika", zaman).transform; s.panel_saniye = Host.Txt("panel_saniye", zaman).transform; s.panel_salise = Host.Txt("panel_salise", zaman).transform;
        // The order is the four gauges, five HUD images, Zaman, then BenzinVideo and HavaDegis,
        // twelve in all; every one has its Image disabled below.
        s.paneller = gst.Concat(new[] { "Duraklat", "Ayar", "Kamera", "Harita", "HudArka" }.Select(n => Host.Obj(n, Hud, typeof(Image))))
            .Append(zaman.gameObject).Concat(new[] { "BenzinVideo", "HavaDegis" }.Select(n => Host.Obj(n, Hud, typeof(Image)))).ToArray();
        s.textler = new[] { s.Panel_vites, s.Panel_hiz, s.panel_dakika, s.panel_saniye, s.panel_salise }.Select(t => t.gameObject).ToArray();
        foreach (var p in s.paneller) p.GetComponent<Image>().enabled = false;
        foreach (var t in s.textler) t.GetComponent<Text>().enabled = false;

        // The other panels.
        Ui = Host.Obj("Canvas", null, typeof(Canvas)).transform;
        s.outside = Host.Obj("outside", Ui).transform; s.outside.position = new Vector3(-600f, 0f, 0f);
        s.inside = Host.Obj("inside", Ui).transform;
        OyunIci = Host.Obj("oyun_ici", Ui, typeof(oyun_ici)).GetComponent<oyun_ici>();
        // The in-game panel starts at outside's position, x -600.
        s.panel_ayar = OyunIci.transform; s.panel_ayar.position = s.outside.position;
        // Each of the four rows gets seven children, and child 5 of each row gets four icons in
        // row 1 and two in the others; these are the icons LevelCameras names.
        for (int r = 0; r < 4; r++) Host.Children(Host.Children(Host.Obj("Satir " + r, s.panel_ayar).transform, 7).GetChild(5), r == 1 ? 4 : 2);
        // Row 0's first child gets two children of its own.
        Host.Children(s.panel_ayar.GetChild(0).GetChild(0), 2);
        s.Panel_son = O("Panel_son", Ui, false);
        Host.Obj("Arka", s.Panel_son.transform);
        var sonuc = Host.Obj("Sonuc", s.Panel_son.transform).transform;
        for (int i = 0; i < 14; i++) Host.Txt("Sonuc " + i, sonuc).text = "0";
        // The results: 6/7 the gold icon and amount (7's child the rope icon), 8 earnings, 9 fuel %, 10 time, 11 level,
        // 13 the message that grows and flies to 12's place.
        Host.Obj("Halat", sonuc.GetChild(7));
        foreach (int i in new[] { 6, 7, 13 }) sonuc.GetChild(i).gameObject.SetActive(false);
        // Child 12 is moved to (0,200,0) at font size 48, the place the message in child 13 flies
        // to.
        sonuc.GetChild(12).position = new Vector3(0f, 200f, 0f); sonuc.GetChild(12).GetComponent<Text>().fontSize = 48;
        // These keys name the texts in Host.Report's output.
        foreach (var (n, i) in new[] { ("gold won", 7), ("earned", 8), ("fuel %", 9), ("time bonus", 10), ("result", 13) }) Host.Texts[n] = sonuc.GetChild(i).GetComponent<Text>();
        s.benzin_doldur_panel = O("benzin_doldur_panel", Ui, false);
        Host.Children(s.benzin_doldur_panel.transform, 8, typeof(Image));
        // The "no video" notices of the fuel (6) and weather (2) videos are off until the code switches them on.
        foreach (int i in new[] { 2, 6 }) s.benzin_doldur_panel.transform.GetChild(i).gameObject.SetActive(false);
        foreach (var f in new[] { "bg_Panel_son", "panel_pause", "bg_panel_pause", "ReklamPanel", "KaybetPanel", "KaybetPanelbg", "Load_panel", "Hile" })
            typeof(sahne_ayarlar).GetField(f).SetValue(s, O(f, Ui, false));
        foreach (var f in new[] { "kaybet_panel", "izle_panel", "sagsol1", "Benzingt", "duraklat_panel", "bitmelikpanel", "kamera_goster", "calistir_pann" })
            typeof(sahne_ayarlar).GetField(f).SetValue(s, O(f, Ui, false).transform);
        foreach (var f in new[] { "sagg_pan", "soll_pan", "gass_pan", "frenn_pan" })
            typeof(sahne_ayarlar).GetField(f).SetValue(s, Host.Obj(f, Ui, typeof(Image)).transform);
        // Child 1 of panel_geri_sayim is the Sayi text, with the Arka image as child 0; the
        // countdown report reads child 1.
        s.adam_turoial = O("adam_turoial", Ui, false).transform;
        Host.Txt("Yazi", s.adam_turoial);
        // The end triggers and the losing area all share one ReklamPanel.
        Bitis.ReklamPanel = BitisBas.ReklamPanel = s.ReklamPanel;
        // A 20 x 4 x 20 zone centred at x 40, z 200, so it spans x 30 to 50 beside layout 0; it is
        // switched on at once.
        KayipAlani = Trigger("Kaybettin", yol, new Vector3(40f, -2f, 200f), new Vector3(20f, 4f, 20f), typeof(kaybettin)).GetComponent<kaybettin>();
        KayipAlani.gameObject.SetActive(true);
        KayipAlani.KaybetPanel = s.KaybetPanel; KayipAlani.KaybetPanelbg = s.KaybetPanelbg; KayipAlani.ReklamPanel = s.ReklamPanel;
        // Six empty strings' worth of slots, all null.
        s.yazilar = new string[6];
        // Left empty for the scripts to look up: the target, the arrow tagged `nav` and the Singleton tagged `silinmicek`
        // that going home destroys.
        Host.Fill(s, Ui, "hedef", "nav");
        // The arrow is created after Fill and tagged, so it is found by its tag rather than
        // through the field.
        Host.Obj("nav", Hud).tag = "nav";
        // silinmicek stays null on both end triggers.
        Host.Fill(Bitis, Ui, "silinmicek"); Host.Fill(BitisBas, Ui, "silinmicek");

        var il = Host.Obj("ItemLoader1", Ui).AddComponent<ItemLoader1>();
        // Ten language names; both the start and the end trigger are handed to the loader.
        il.Txt = new[] { "English", "Turkish", "German", "French", "Spanish", "Russian", "Portuguese", "Italian", "Japanese", "Chinese" };
        il.bölümsonu = s.Oyun_bitis_bit; il.bölümbasi = s.Oyun_bitis_bas;
        Host.Fill(il, Ui);

        // Host.Report lists these objects by name whenever they are active in the hierarchy.
        Host.Panels.AddRange(new[] { s.calistir_panel, s.panel_geri_sayim.gameObject, s.gas, s.calistir, s.direksiyon, s.Panel_son, s.kaybet_panel.gameObject,
            s.KaybetPanel, s.ReklamPanel, s.panel_pause, s.benzin_doldur_panel, s.izle_panel.gameObject, s.sun_light, s.rain, s.snow });
        Host.Texts["countdown"] = s.panel_geri_sayim.GetChild(1).GetComponent<Text>();
        Host.Texts["min"] = s.panel_dakika.GetComponent<Text>(); Host.Texts["sec"] = s.panel_saniye.GetComponent<Text>(); Host.Texts["split"] = s.panel_salise.GetComponent<Text>();
        Host.Texts["gear"] = s.Panel_vites.GetComponent<Text>(); Host.Texts["speed"] = s.Panel_hiz.GetComponent<Text>();
        // LevelProps must come after Ui and TruckRig exist, and LevelCameras after Fill, because
        // it reads Skip_, Hile and the other filled panels.
        LevelProps.Build();
        LevelCameras.Build();
    }
}
