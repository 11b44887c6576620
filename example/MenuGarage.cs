// The main menu's part for the garage: trucks' rims, stickers, upgrade texts and price panels, as the scene holds it.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class MenuGarage
{
    public static void Build(mainMenu1 m, Transform canvas)
    {
        var araclar = m.Araclar.Cast<Transform>().Select(t => Parts(t).gameObject).ToArray();
        var oyun = TruckRig.Trucks.Select(k => k.gameObject).ToArray();
        foreach (var k in TruckRig.Trucks) { Body(k.transform.GetChild(0)); foreach (var w in k.Wheels) Rims(w); }
        m.panel_uyari = Host.Obj("panel_uyari", canvas);
        Host.Children(Host.Children(m.panel_uyari.transform, 2).GetChild(1), 2, typeof(Text));
        m.panel_satin_alindi = Host.Obj("panel_satin_alindi", canvas).transform;
        Host.Children(Host.Children(m.panel_satin_alindi, 1).GetChild(0), 2, typeof(Text));
        m.panel_satin_alindi.gameObject.SetActive(false);
        foreach (var f in new[] { "xpon", "xpyirmi", "xpyetmis", "xpyuzel", "xpyediyuz" })
            typeof(mainMenu1).GetField(f).SetValue(m, Host.Txt(f, canvas).gameObject);
        m.Garaj = Host.Obj("Garaj", canvas);
        m.YanMenu = Host.Obj("YanMenu", m.Garaj.transform).transform;
        foreach (var f in new[] { "GucTextt", "GucParaTextt", "SuspantionTextt", "SuspantionParaTextt", "TutunmaTextt", "TutunmaParaTextt", "FrenTextt", "FrenParaTextt" })
            typeof(mainMenu1).GetField(f).SetValue(m, Host.Texts[f] = Host.Txt(f, m.YanMenu));
        m.teker_panel = Host.Obj("teker_panel", canvas);
        var tf = Host.Obj("teker_fonk", m.teker_panel.transform).AddComponent<teker_fonk>();
        tf.araclar = araclar; tf.oyun_araclar = oyun;
        foreach (var f in typeof(teker_fonk).GetFields().Where(f => f.FieldType == typeof(Material[])))
            f.SetValue(tf, new[] { new Material { name = f.Name } });
        Host.Fill(tf, m.teker_panel.transform);
        var td = Host.Obj("teker_degis", m.teker_panel.transform).AddComponent<teker_degis>();
        td.araclar = araclar; td.oyun_araclar = oyun;
        Host.Fill(td, m.teker_panel.transform);
        m.stick_panel = Host.Obj("stick_panel", canvas);
        Stickers(m.stick_panel.AddComponent<sticker>(), araclar, oyun, "stick");
        Stickers(m.stick_panel.AddComponent<ek_parca>(), araclar, oyun, "ek_parca");
        Host.Panels.AddRange(new[] { m.panel_satin_alindi.gameObject, tf.satin_al_panel, tf.vars_panel, td.buton, td.varsayilan_buton });
        Host.Texts["warning"] = m.panel_uyari.transform.GetChild(1).GetChild(1).GetComponent<Text>();
        Host.Texts["gold price"] = m.gold_panel_satin_al.GetChild(1).GetComponent<Text>();
    }

    // A garage truck: body (a point, then what Body adds) and four wheels under one holder, each with its rims.
    static Transform Parts(Transform truck)
    {
        var govde = Host.Obj("govde", truck).transform;
        Host.Obj("nokta", govde);
        Body(govde);
        foreach (Transform w in Host.Children(Host.Obj("tekerler", truck).transform, 4)) Rims(w);
        return truck;
    }
    // What a truck's body carries after its first child: the mesh, five stickers and five parts (all off).
    static void Body(Transform govde)
    {
        Host.Obj("kasa", Host.Obj("kasa", govde).transform, typeof(MeshRenderer));
        foreach (var s in new[] { "stickers", "parcalar" })
            foreach (Transform c in Host.Children(Host.Obj(s, govde).transform, 5)) c.gameObject.SetActive(false);
    }
    // A wheel's tyre and rims 1-4, rim 1 on.
    static void Rims(Transform wheel)
    {
        for (int i = 0; i < 5; i++) Host.Obj(i == 0 ? "lastik" : "jant " + i, wheel).SetActive(i < 2);
    }

    // The sticker (or part) chooser: buttons named by the key they save, five to pick and one to close.
    static void Stickers(MonoBehaviour c, GameObject[] araclar, GameObject[] oyun, string key)
    {
        var canvas = Host.Obj(key + "_canvas", c.transform).transform;
        for (int i = 0; i < 6; i++) ((RectTransform)Host.Obj(i < 5 ? i + key : "kapat", canvas).transform).anchoredPosition = new Vector2(100 * i, 0);
        var ty = c.GetType();
        ty.GetField("araclar").SetValue(c, araclar); ty.GetField("oyun_araclar").SetValue(c, oyun);
        ty.GetField("stick_canvas").SetValue(c, canvas);
        Host.Fill(c, c.transform);
        ((GameObject)ty.GetField("buy_panel").GetValue(c)).name = key + " buy_panel";
        Host.Panels.Add((GameObject)ty.GetField("buy_panel").GetValue(c));
    }
}
