// The main menu's part for the multiplayer panel, as the scene holds it.
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps the networkManager built in Build so other code can reach it without a scene search.
/// </summary>
public static class MenuMulti
{
    public static networkManager Net;

    public static void Build(mainMenu1 m, Transform canvas)
    {
        // The network manager is created with a null parent, so it sits at the scene root rather
        // than under the canvas.
        var net = Host.Obj("networkManager", null, typeof(networkManager), typeof(SupportLogger)).GetComponent<networkManager>();
        Net = net;
        m.DevamEt3 = Host.Obj("DevamEt3", canvas);
        var panel = m.DevamEt3.transform;
        m.HizliOyun = Host.Obj("HizliOyun", panel).transform;
        m.hizli_oyun_text = Host.Txt("hizli_oyun_text", m.HizliOyun).transform;
        m.TurnuvaOyun = Host.Obj("TurnuvaOyun", panel).transform;
        m.ArkadasinlaOyna = Host.Obj("ArkadasinlaOyna", panel).transform;
        // The room name and both password fields belong to the play-with-a-friend panel, so they
        // live under ArkadasinlaOyna.
        net.roomName = Host.Txt("odaadi", m.ArkadasinlaOyna);
        net.password = Host.Txt("sifre", m.ArkadasinlaOyna);
        net.password22 = Host.Txt("sifre2", m.ArkadasinlaOyna);
        net.connectionText = Host.Txt("connectionText", panel);
        // The status component gets a skin with exactly one custom style before the objects are
        // filled.
        Host.Obj("Connecting", panel, typeof(ShowStatusWhenConnecting)).GetComponent<ShowStatusWhenConnecting>().Skin = new GUISkin { customStyles = new[] { new GUIStyle() } };
        // Host.Fill runs only after every hand-built field on the manager is set.
        Host.Fill(net, canvas);
        // Of the three mode panels, only HizliOyun stays active at start.
        m.TurnuvaOyun.gameObject.SetActive(false);
        m.ArkadasinlaOyna.gameObject.SetActive(false);
        foreach (var t in new[] { m.HizliOyun, m.TurnuvaOyun, m.ArkadasinlaOyna }) Host.Panels.Add(t.gameObject);
        // The players-online label is the quick-play panel's text, registered under the key the
        // report uses.
        Host.Texts["players online"] = m.hizli_oyun_text.GetComponent<Text>();
        Host.Texts["connection"] = net.connectionText;
    }
}
