// The level's camera part, as the scene holds it: the in-game panel's row icons named for what they show, a camera zone
// (kamera_takip) beside the road, and the tutorial's panels and text reported to the player.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public static class LevelCameras
{
    public static kamera_takip Zone;

    public static void Build()
    {
        var s = LevelScene.Ayarlar;
        Transform Row(int r) => s.panel_ayar.GetChild(r).GetChild(5);
        string[] names = { "Kamera takip", "Kamera serbest", "Kamera RCC", "Kamera kokpit", "Diferansiyel 1", "Diferansiyel 0", "Halat kapali", "Halat acik" };
        var icons = new[] { Row(1).GetChild(0), Row(1).GetChild(1), Row(1).GetChild(2), Row(1).GetChild(3), Row(2).GetChild(0), Row(2).GetChild(1), Row(3).GetChild(0), Row(3).GetChild(1) };
        for (int i = 0; i < icons.Length; i++) icons[i].name = names[i];
        icons[2].gameObject.SetActive(false); icons[3].gameObject.SetActive(false);
        var zone = Host.Obj("Kamera_alani", Host.Obj("Kameralar").transform, typeof(kamera_takip));
        zone.transform.position = new Vector3(0f, 1f, 50f);
        zone.AddComponent<BoxCollider>().size = new Vector3(12f, 4f, 6f);
        Zone = zone.GetComponent<kamera_takip>();
        Zone.rotx = 20f; Zone.roty = 90f; Zone.distance = 16f;
        var cockpits = TruckRig.Trucks.SelectMany(k => k.MainMesh.GetChild(0).Cast<Transform>().Take(2)).Select(t => t.gameObject);
        Host.Panels.AddRange(icons.Select(t => t.gameObject).Concat(cockpits.Where(c => !Host.Panels.Contains(c)))
            .Concat(new[] { s.Hile, s.Skip_.gameObject, s.adam_turoial.gameObject, s.calistir_pann.gameObject, s.duraklat_panel.gameObject, s.sagsol1.gameObject, s.Benzingt.gameObject, s.bitmelikpanel.gameObject }));
        Host.Texts["tutorial"] = s.adam_turoial.GetChild(0).GetComponent<Text>();
    }
}
