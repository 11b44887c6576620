// The Singleton with the trucks, as the main menu scene holds it: it outlives scene loads (DontDestroyOnLoad) and is the
// object tagged `silinmicek` that the level destroys when it returns to the menu. Each truck lies under its first child
// and waits inactive until a level's `Start1` places it: truck / Sase (body Rigidbody) / Nokta (the point handed to
// `arac_noktalar`) / the two cockpit views and the body collider (layer 9) that triggers see; the wheels under Tekerler.
using UnityEngine;

public static class TruckRig
{
    public const int Count = 8;
    public static Singleton Rig;
    public static truckk_yeni[] Trucks;

    public static void Build()
    {
        var g = Host.Obj("Singleton", null, typeof(Singleton));
        g.tag = "silinmicek";
        Rig = g.GetComponent<Singleton>();
        var araclar = Host.Obj("Araclar", g.transform).transform;
        Trucks = new truckk_yeni[Count];
        for (int i = 0; i < Count; i++) Trucks[i] = Truck(araclar, i);
    }

    static truckk_yeni Truck(Transform parent, int i)
    {
        var root = Host.Obj("Truck " + i, parent);
        var k = root.AddComponent<truckk_yeni>();
        var sase = Host.Obj("Sase", root.transform, typeof(Rigidbody));
        sase.transform.localPosition = new Vector3(0f, 0.8f, 0f);
        sase.GetComponent<Rigidbody>().mass = 1000f;
        var nokta = Host.Obj("Nokta", sase.transform).transform;
        for (int c = 0; c < 2; c++) Host.Obj("Kokpit " + c, nokta, typeof(Camera)).SetActive(false);
        var govde = Host.Obj("Govde", nokta);
        govde.layer = 9;
        govde.transform.localPosition = new Vector3(0f, 0.9f, 0f);
        govde.AddComponent<BoxCollider>().size = new Vector3(2.4f, 1.2f, 5.5f);
        k.MainMesh = sase.transform;
        k.Wheels = new Transform[4];
        var tekerler = Host.Obj("Tekerler", root.transform).transform;
        for (int w = 0; w < 4; w++)
        {
            k.Wheels[w] = Host.Obj("Teker " + w, tekerler, typeof(Rigidbody), typeof(ConfigurableJoint), typeof(IsGround), typeof(WheelContact)).transform;
            k.Wheels[w].localPosition = new Vector3(w < 2 ? 1.1f : -1.1f, 0f, w % 2 == 0 ? 1.6f : -1.6f);
        }
        k.WheelsSteering = new[] { k.Wheels[2], k.Wheels[0] };
        k.Gass = Host.Obj("Gass", root.transform, typeof(ParticleSystem));
        k.AraGass = Host.Obj("AraGass", root.transform, typeof(ParticleSystem));
        k.Gass2 = Host.Obj("Gass2", root.transform, typeof(ParticleSystem));
        k.DisliSayisi = new[] { 1.5f, 0f, 4f, 3f, 2.2f, 1.6f, 1.2f };
        k.Power = 40f + 10f * i; k.GearDownValue = 1500f; k.FrenSertligi = 300f; k.GeriHiz = 100f; k.DireksiyonSertligi = 2f;
        k.MaxAngularVel = 50f; k.benzin_hizi = 1f; k.sesDeger = 1f; k.differantial = true; k.currentGear = 1;
        Host.Fill(k, root.transform);
        root.SetActive(false);
        return k;
    }
}
