// The main menu's part for the store, rewards and gift panels, as the scene holds it.
using UnityEngine;
using UnityEngine.UI;

public static class MenuShop
{
    public static Purchaser Store;
    public static lisansKontrol[] Badges;
    public static ReklamCikar AdPanel;

    public static void Build(mainMenu1 m, Transform canvas)
    {
        // PayPanel is created and hidden only if it is not set yet. MenuScene calls this before
        // Host.Fill(m).
        if (m.PayPanel == null) { m.PayPanel = Host.Obj("PayPanel", canvas).transform; m.PayPanel.gameObject.SetActive(false); }
        // Host.Fill receives PayPanel as its second argument here, and its return value is kept as
        // Store.
        Store = Host.Fill(Host.Obj("Purchaser", canvas).AddComponent<Purchaser>(), m.PayPanel);
        Host.Panels.Add(Host.Obj("youtube abone", canvas, typeof(youtube)));
        Host.Obj("gizlilik", canvas, typeof(url));
        // The reklam_goster component's reklam_gost calls reklamAl.InsterstitialGoster.
        Host.Obj("reklam", canvas, typeof(reklam_goster));
        AdPanel = Host.Obj("ReklamCikar", canvas).AddComponent<ReklamCikar>();
        AdPanel.ReklamPanel = Host.Obj("ReklamPanel", canvas);
        AdPanel.ReklamPanel.SetActive(false);
        Badges = new lisansKontrol[2];
        var lisanslar = Host.Obj("Lisanslar", canvas).transform;
        // This builds two license badges, with sec 0 and 1. Each gets a pair of sprites in kilit0,
        // kilit1 order.
        for (int i = 0; i < 2; i++)
        {
            Badges[i] = Host.Obj("Lisans " + i, lisanslar, typeof(Image)).AddComponent<lisansKontrol>();
            Badges[i].sec = i;
            Badges[i].spi = new[] { new Sprite { name = "kilit0" }, new Sprite { name = "kilit1" } };
            Host.Panels.Add(Badges[i].gameObject);
        }
        Host.Panels.Add(m.PayPanel.gameObject); Host.Panels.Add(AdPanel.ReklamPanel);
        // Both store labels come from the Purchaser's fields.
        Host.Texts["20k_xp_20_gold"] = Store.goldxp20e; Host.Texts["remove_ads"] = Store.removeadse;
    }
}
