// The level's props (a tree for the winch rope, a mud pool, a rock trigger, the dump bed, a friction zone), as the scene holds them.
using UnityEngine;
using UnityEngine.UI;

public static class LevelProps
{
    // Along route layout 0 (x = 0, the truck starts at z 0): a tree beside the road within the rope's reach (25) of the start,
    // the friction zone, the mud pool and the rock trigger, clear of the checkpoints. The tree's rope holds the chosen truck,
    // which also carries the dump bed.
    public static void Build()
    {
        var props = Host.Obj("Proplar").transform;
        foreach (var k in TruckRig.Trucks) TruckParts(k.transform, k.Wheels);
        Transform truck = TruckRig.Trucks[PlayerPrefs.GetInt("arac_no")].MainMesh;
        var tree = Tree(Host.Obj("Agaclar", props).transform, new Vector3(8f, 7f, 10f), truck, truck, LevelScene.Ui);
        FrictionZone(props, new Vector3(0f, 0f, 30f));
        Pool<particle_camur>(props, new Vector3(0f, 0.3f, 100f));
        var rock = Rock(props, new Vector3(0f, 1f, 150f));
        var bed = DumpBed(truck, LevelScene.Ui);
        Host.Panels.AddRange(new[] { tree.Target.gameObject, tree.Scrool.gameObject, tree.halatkapa.gameObject, rock.tas, bed.BUton });
    }

    // What the props touch on a truck, once (the trucks outlive the level): a tireCollider (layer 9, with its DinamikFriction)
    // in each wheel (truck / Tekerler / wheel), three levels below the truck as the mud zones walk it; the body (child 0)
    // tagged offroad with a reverb filter.
    public static void TruckParts(Transform truck, Transform[] wheels)
    {
        Transform sase = truck.GetChild(0);
        if (sase.GetComponent<AudioReverbFilter>()) return;
        sase.gameObject.AddComponent<AudioReverbFilter>().enabled = false;
        sase.tag = "offroad";
        for (int w = 0; w < 4; w++)
        {
            var c = Host.Obj(w == 0 ? "tireCollider" : "tireCollider" + w, wheels[w], typeof(BoxCollider), typeof(DinamikFriction));
            c.layer = 9;
            c.GetComponent<DinamikFriction>().physic = new[] { new PhysicMaterial() };
        }
    }

    // A tree among the level's trees (every child of `trees` holds an Agac_SON), its point where the rope is tied high on
    // the trunk: the standing tree with its joint, the fallen copy, the stump.
    public static Agac_SON Tree(Transform trees, Vector3 pos, Transform truck, Transform truckFront, Transform ui)
    {
        var tree = Host.Obj("Agac " + trees.childCount, trees, typeof(Agac_SON)).GetComponent<Agac_SON>();
        tree.transform.position = pos;
        Host.Box("Agac", tree.transform, pos, new Vector3(1f, 16f, 1f), typeof(ConfigurableJoint));
        Host.Obj("Agac_dusmus", tree.transform).SetActive(false);
        Host.Obj("Kutuk", tree.transform);
        tree._sayi = 0.5f; tree.deger = tree.transform.GetSiblingIndex();
        tree.Truck = truck; tree.Truck_forward = truckFront;
        if (!truckFront.GetComponent<LineRenderer>()) truckFront.gameObject.AddComponent<LineRenderer>().SetWidth(0, 0);
        tree.Target = Host.Obj("Halat_hedef", ui, typeof(Button)).GetComponent<Button>();
        tree.Scrool = Host.Obj("Halat_cekis", ui, typeof(Scrollbar)).GetComponent<Scrollbar>();
        tree.halatkapa = Host.Obj("Halat_kapat", ui, typeof(Button)).GetComponent<Button>();
        tree.Target.gameObject.SetActive(false); tree.Scrool.gameObject.SetActive(false); tree.halatkapa.gameObject.SetActive(false);
        return tree;
    }

    // A mud or water pool (particle_camur or ParticleCollision): its height is the water line; one splash per wheel.
    public static T Pool<T>(Transform parent, Vector3 pos) where T : MonoBehaviour
    {
        var pool = Host.Box("Camur", parent, pos, new Vector3(10f, 2f, 10f), typeof(T)).GetComponent<T>();
        var splashes = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            splashes[i] = Host.Obj("Sicrama " + i, pool.transform).transform;
            Host.Obj("Emitter", splashes[i], typeof(EllipsoidParticleEmitter));
            splashes[i].gameObject.SetActive(false);
        }
        typeof(T).GetField("particles").SetValue(pool, splashes);
        typeof(T).GetField("kuvvetz").SetValue(pool, -3000f);
        return pool;
    }

    // A rock trigger: driving in lets the rock fall.
    public static tas_kapat Rock(Transform parent, Vector3 pos)
    {
        var t = Host.Box("Tas_trigger", parent, pos, new Vector3(8f, 4f, 2f), typeof(tas_kapat)).GetComponent<tas_kapat>();
        t.tas = Host.Obj("Tas", parent);
        t.tas.transform.position = pos + new Vector3(0f, 8f, 6f);
        t.tas.SetActive(false);
        return t;
    }

    // The dump truck's tipping bed on the truck body (once: the trucks outlive the level), with its button on the level's canvas.
    public static Dump_Kasa_Acma DumpBed(Transform body, Transform ui)
    {
        var bed = body.GetComponentInChildren<Dump_Kasa_Acma>(true);
        if (!bed)
        {
            bed = Host.Obj("Kasa", body, typeof(Dump_Kasa_Acma)).GetComponent<Dump_Kasa_Acma>();
            bed.transform.localPosition = new Vector3(0f, 1.5f, -2f);
        }
        bed.BUton = Host.Obj("Kasa_buton", ui, typeof(Button));
        bed.BUton.SetActive(false);
        return bed;
    }

    // A slippery zone (kay); the wheels it reaches carry their own DinamikFriction.
    public static kay FrictionZone(Transform parent, Vector3 pos)
    {
        return Host.Box("Kaygan", parent, pos, new Vector3(10f, 2f, 10f), typeof(kay)).GetComponent<kay>();
    }
}
