/*
 * Builds small level scenes under an inactive root with LevelProps builders and plain GameObjects,
 * activates them, and drives props through trigger and collision messages and engine frames. Truck
 * assembles the hierarchy that props look up by name, finished by LevelProps.TruckParts. The
 * checks read the truck's velocity and drag and the props' visible children. They cover the rope
 * and tree, pools, rock triggers, the dump bed, wheel contact, tilt, sounds, cargo and flags,
 * friction zones and camera shake.
 */
using UnityEngine;
using Xunit;

public class PropsTests
{
    /// <summary>
    /// root is replaced on each Scene call, so O builds into the latest scene.
    /// </summary>
    static Transform root;
    // Props are built under an inactive level root with the example's builders and wake when it is activated, as a scene does.
    static void Scene() { Host.Start(); Debug.Quiet = true; root = new GameObject("Level").transform; root.gameObject.SetActive(false); }
    /// <summary>
    /// A null parent means root, so the object stays inactive until Go.
    /// </summary>
    static GameObject O(string name, Transform parent, params System.Type[] c) { return Host.Obj(name, parent ?? root, c); }
    /// <summary>
    /// Activating root wakes every prop at once, and one frame runs before any check.
    /// </summary>
    static void Go() { root.gameObject.SetActive(true); Engine.RunFrames(1); }
    /// <summary>
    /// Wheel 0 is found as tireCollider and wheel i as tireCollider followed by i; GameObject.Find
    /// only sees active objects, so Go must come first.
    /// </summary>
    static Collider Wheel(int i) { return GameObject.Find(i == 0 ? "tireCollider" : "tireCollider" + i).GetComponent<Collider>(); }

    // A truck as TruckRig builds it (truck / Sase with the Rigidbody / Nokta / Govde, the layer 9 body box; Tekerler / Teker 0-3), with the parts props touch.
    static Rigidbody Truck(Vector3 pos)
    {
        var truck = O("Truck", null).transform;
        truck.position = pos;
        var sase = O("Sase", truck, typeof(Rigidbody));
        sase.transform.localPosition = new Vector3(0, 0.8f, 0);
        sase.GetComponent<Rigidbody>().mass = 1000;
        var govde = O("Govde", O("Nokta", sase.transform).transform, typeof(BoxCollider));
        govde.layer = 9; govde.transform.localPosition = new Vector3(0, 0.9f, 0);
        govde.GetComponent<BoxCollider>().size = new Vector3(2.4f, 1.2f, 5.5f);
        var wheels = new Transform[4];
        var set = O("Tekerler", truck).transform;
        for (int w = 0; w < 4; w++)
        {
            wheels[w] = O("Teker " + w, set).transform;
            // Wheels 0 and 1 sit at x 1.1 and wheels 2 and 3 at -1.1; even wheels sit at z 1.6 and
            // odd ones at -1.6, so wheel 3 is at (-1.1, 0, -1.6).
            wheels[w].localPosition = new Vector3(w < 2 ? 1.1f : -1.1f, 0, w % 2 == 0 ? 1.6f : -1.6f);
        }
        LevelProps.TruckParts(truck, wheels);
        return sase.GetComponent<Rigidbody>();
    }

    [Fact]
    public void RopePullsTheTruckWhileTheRayHitsItIsCutByAWallAndAFallenTreeSwaps()
    {
        Scene();
        PlayerPrefs.SetInt("halat_acik", 1);
        var cam = O("Main Camera", null, typeof(Camera));
        cam.tag = "MainCamera"; cam.transform.position = new Vector3(0, 2, -10);
        var body = Truck(Vector3.zero);
        // The tree stands 20 ahead at height 7, with the chassis passed twice and a Canvas for its
        // UI.
        var tree = LevelProps.Tree(O("Agaclar", null).transform, new Vector3(0, 7, 20), body.transform, body.transform, O("Canvas", null).transform);
        var line = body.GetComponent<LineRenderer>();
        Go();
        // Baslat shows Target within 0.6 s. Click with Scrool at 1 starts the pull: within three
        // frames the chassis moves forward faster than 1, the line is 0.2 wide and halatkapa
        // shows.
        tree.Baslat();
        Engine.RunSeconds(0.6f);
        Assert.True(tree.Target.gameObject.activeSelf);
        tree.Click();
        tree.Scrool.value = 1;
        Engine.RunFrames(3);
        Assert.True(body.velocity.z > 1f && line.startWidth == 0.2f && tree.halatkapa.gameObject.activeSelf);
        // Halat_Kapat hides the slider, zeroes the line width and resets Scrool.
        tree.Halat_Kapat();
        Assert.True(!tree.Scrool.gameObject.activeSelf && line.startWidth == 0 && tree.Scrool.value == 0);
        tree.Click(); tree.Scrool.value = 1;
        // A wall at z 10, between the truck at 0 and the tree at 20, cuts the rope within a frame.
        // Tiklandi clears, the slider hides, the line goes to 0 and the velocity stops changing.
        O("Duvar", null, typeof(BoxCollider)).transform.position = new Vector3(0, 4, 10);
        Engine.RunFrames(1);
        Vector3 v = body.velocity;
        Engine.RunFrames(3);
        Assert.True(!tree.Tiklandi && !tree.Scrool.gameObject.activeSelf && line.startWidth == 0 && body.velocity == v);
        // Child 0 is the standing tree. Once it is moved and freed from its ConfigurableJoint,
        // within 4.5 s it is swapped for child 1 at the same position, while child 2 stays off.
        Transform standing = tree.transform.GetChild(0);
        standing.position = new Vector3(0, 1, 2);
        Object.Destroy(standing.GetComponent<ConfigurableJoint>());
        Engine.RunSeconds(4.5f);
        Assert.True(!standing.gameObject.activeSelf && tree.transform.GetChild(1).gameObject.activeSelf && !tree.transform.GetChild(2).gameObject.activeSelf);
        Assert.Equal(standing.position, tree.transform.GetChild(1).position);
    }

    /// <summary>
    /// Shared check for both pool types; search is the wait before the wheel touches, 1.1 s for mud
    /// and 3.1 s for water.
    /// </summary>
    static void WheelInPool<T>(float search) where T : MonoBehaviour
    {
        Scene();
        var body = Truck(Vector3.zero);
        body.velocity = new Vector3(0, 0, 4);
        var pool = LevelProps.Pool<T>(root, new Vector3(0, 0.3f, 0));
        // GetField(string) finds public fields only, so both types need a public particles field
        // holding a Transform[].
        var splash = (Transform[])typeof(T).GetField("particles").GetValue(pool);
        var emitter = splash[0].GetChild(0).GetComponent<EllipsoidParticleEmitter>();
        Go();
        Engine.RunSeconds(search);
        // Ten stays, one per frame, as physics would report a wheel resting in the pool.
        for (int i = 0; i < 10; i++) { Engine.RunFrames(1); pool.SendMessage("OnTriggerStay", Wheel(0)); }
        Vector3 w = Wheel(0).transform.position;
        // The splash keeps the wheel's x and z but sits on the pool's 0.3 line.
        Assert.Equal(new Vector3(w.x, 0.3f, w.z), splash[0].position);
        // maxSize follows the forward speed, which has dropped below the starting 4.
        Assert.True(splash[0].gameObject.activeSelf && emitter.maxSize == body.velocity.z && body.velocity.z < 4f);
        Assert.True(body.drag > 0.5f && body.drag < 2 && body.GetComponent<AudioReverbFilter>().enabled);
        // Exit sets drag straight to 0; 3 s later the splash and reverb are off and the velocity
        // no longer changes.
        pool.SendMessage("OnTriggerExit", Wheel(0));
        Assert.Equal(0, body.drag);
        Engine.RunSeconds(3f);
        Vector3 v = body.velocity;
        Engine.RunSeconds(0.5f);
        Assert.True(!splash[0].gameObject.activeSelf && !body.GetComponent<AudioReverbFilter>().enabled && body.velocity == v);
    }

    [Fact]
    public void WheelInMudOrWaterSplashesAtTheWaterLineDragsAndPushesThenAllIsUndone()
    {
        WheelInPool<particle_camur>(1.1f);
        WheelInPool<ParticleCollision>(3.1f);
    }

    [Fact]
    public void RockAndBridgeTriggersReactToTheTruckOnly()
    {
        Scene();
        Truck(Vector3.zero);
        var rock = LevelProps.Rock(root, Vector3.zero);
        var t1 = O("Tas_trigger1", null, typeof(tas_trigger1)).GetComponent<tas_trigger1>();
        var l7 = O("Level7_trigger", null, typeof(level7taskapat)).GetComponent<level7taskapat>();
        t1.tas = O("Tas1", null); t1.tas.SetActive(false);
        l7.level7tas = O("Level7tas", null); l7.level7sol = O("Level7sol", null); l7.level7sol.SetActive(false);
        Go();
        var other = O("Kutu", null, typeof(BoxCollider)).GetComponent<Collider>();
        // The plain Kutu box goes first and must change nothing; wheel 2 then flips every trigger.
        foreach (var c in new[] { other, Wheel(2) })
        {
            foreach (var g in new[] { rock.gameObject, t1.gameObject, l7.gameObject }) g.SendMessage("OnTriggerEnter", c);
            if (c == other) Assert.True(!rock.tas.activeSelf && !t1.tas.activeSelf && l7.level7tas.activeSelf && !l7.level7sol.activeSelf);
        }
        Assert.True(rock.tas.activeSelf && t1.tas.activeSelf && !l7.level7tas.activeSelf && l7.level7sol.activeSelf);
        // Levels 1 and 4 each drop their own rock: it is off at 5.2 s and on by 5.7 s, while the
        // other level's rock stays off.
        foreach (int lv in new[] { 1, 4 })
        {
            var s = LevelStartTests.StartLevel(null, "Kariyer", "level_yukleme " + lv, "DevamEtt", "DevamEtt");
            GameObject drop = lv == 1 ? s.level1tas : s.level4tas, rest = lv == 1 ? s.level4tas : s.level1tas;
            Engine.RunSeconds(5.2f);
            Assert.False(drop.activeSelf);
            Engine.RunSeconds(0.5f);
            Assert.True(drop.activeSelf && !rest.activeSelf);
        }
        // The tas_kapat found in the loaded level also shows its rock for wheel 0.
        rock = Object.FindObjectOfType<tas_kapat>();
        rock.SendMessage("OnTriggerEnter", Wheel(0));
        Assert.True(rock.tas.activeSelf);
    }

    [Fact]
    public void DumpBedTipsOpenTo50AndClosesTo1HidingTheButtonWhileItMoves()
    {
        Scene();
        var bed = LevelProps.DumpBed(Truck(Vector3.zero).transform, O("Canvas", null).transform);
        Go();
        Assert.Equal(1f, bed.transform.localEulerAngles.x, 3);
        // At 50 fps and at 20 fps, where the last closing step passes below 0.
        foreach (float ft in new[] { 0.02f, 0.05f })
        foreach (float end in new[] { 50f, 1f })
        {
            // FrameTime is seconds per frame: 0.02 is 50 fps and 0.05 is 20 fps.
            Engine.FrameTime = ft;
            // acilkasaacil alternates: the first call tips the bed from 1 to 50 and the next
            // closes it to 1. The button hides while the bed moves and is back after 3.5 s.
            bed.acilkasaacil();
            Engine.RunSeconds(0.5f);
            Assert.False(bed.BUton.activeSelf);
            Engine.RunSeconds(3f);
            Assert.Equal(end, bed.transform.localEulerAngles.x, 3);
            Assert.True(bed.BUton.activeSelf);
        }
    }

    [Fact]
    public void WheelsBulgeOnContactAndTiltIsCorrectedOnlyWhileGrounded()
    {
        Scene();
        var set = O("Tekerler", null).transform;
        // wheels is Model, whose child 0 is the plain Teker, so GetChild(2) below is Teker 1 at x
        // 2 and GetChild(0) is the wheel whose scale must stay 1.
        var wheels = O("Teker", O("Model", set).transform).transform.parent;
        for (int i = 0; i < 4; i++) O("Teker " + i, wheels).transform.localPosition = new Vector3(i * 2, 0, 0);
        var ty = O("Govde", null, typeof(TekerYapis)).GetComponent<TekerYapis>();
        ty.tekerler = new[] { set.gameObject }; ty.Teker = new Transform[4]; ty.kaymaoranı = 0.3f; ty.speed = 5;
        var tilt = O("Kabin", null, typeof(Rigidbody), typeof(IsGround), typeof(printer));
        tilt.GetComponent<printer>().torque = 100; tilt.transform.localEulerAngles = new Vector3(0, 0, 30);
        var plat = O("Platform", null, typeof(Rigidbody), typeof(platformMove));
        var ground = O("Zemin", null, typeof(BoxCollider));
        Go();
        Transform w1 = wheels.GetChild(2);
        for (int i = 0; i < 25; i++)
        {
            // Contacts 0.4 below Teker 1 for 25 frames grow its x scale past 1.3 and lift it above
            // 0.1, while child 0 keeps scale 1 and height 0.
            ty.SendMessage("OnCollisionStay", new Collision(ground, default, new ContactPoint(w1.position + Vector3.down * 0.4f)));
            ty.SendMessage("OnTriggerStay", ground.GetComponent<Collider>());
            Engine.RunFrames(1);
        }
        Assert.True(w1.localScale.x > 1.3f && w1.localPosition.y > 0.1f && wheels.GetChild(0).localScale.x == 1 && wheels.GetChild(0).localPosition.y == 0);
        // After the trigger exit, 3 s shrink and lower it back.
        ty.SendMessage("OnTriggerExit");
        Engine.RunSeconds(3);
        Assert.True(w1.localScale.x < 1.01f && w1.localPosition.y < 0.01f);
        var rb = tilt.GetComponent<Rigidbody>();
        // The cabin has no spin until a ground contact, which adds spin along its up axis; after
        // the exit the spin is left unchanged, so correction acts only while grounded.
        Assert.Equal(Vector3.zero, rb.angularVelocity);
        tilt.SendMessage("OnCollisionStay", new Collision(ground));
        Engine.RunFrames(2);
        Assert.True(Vector3.Dot(rb.angularVelocity, tilt.transform.up) > 0);
        tilt.SendMessage("OnCollisionExit", new Collision(ground));
        Vector3 av = rb.angularVelocity;
        Engine.RunFrames(2);
        Assert.Equal(av, rb.angularVelocity);
        Assert.True(plat.GetComponent<Rigidbody>().velocity.z > 0);
    }

    [Fact]
    public void SoundsPlayARandomClipWhenShakenOrHitAfter10sAndTheEmitterBurstsInIntervals()
    {
        Scene();
        // Two clips are picked at random, so only membership is checked.
        var clips = new[] { new AudioClip(), new AudioClip() };
        var loose = O("Kapi", null, typeof(AudioSource), typeof(susSound));
        loose.GetComponent<susSound>().clip = clips;
        var chassis = O("Sase", null, typeof(AudioSource), typeof(saseVur));
        chassis.GetComponent<saseVur>().clip = clips;
        var em = O("Duman", null, typeof(ParticleSystem), typeof(REmitter)).GetComponent<REmitter>();
        em.minSec = 1; em.maxSec = 2;
        Go();
        var ps = em.GetComponent<ParticleSystem>();
        Assert.False(loose.GetComponent<AudioSource>().isPlaying);
        // Moving the loose part 0.3 up starts a clip within two frames.
        loose.transform.localPosition = new Vector3(0, 0.3f, 0);
        Engine.RunFrames(2);
        Assert.True(loose.GetComponent<AudioSource>().isPlaying);
        Assert.Contains(loose.GetComponent<AudioSource>().clip, clips);
        // A chassis hit at the start stays silent; after 1.5 + 1.6 + 7 = 10.1 s a hit plays a
        // clip.
        chassis.SendMessage("OnCollisionEnter", new Collision(loose));
        Assert.False(chassis.GetComponent<AudioSource>().isPlaying);
        // With minSec 1 and maxSec 2, the emitter plays at once, is off at 1.5 s and is on again
        // by 3.1 s.
        Assert.True(ps.isPlaying);
        Engine.RunSeconds(1.5f);
        Assert.False(ps.isPlaying);
        Engine.RunSeconds(1.6f);
        Assert.True(ps.isPlaying);
        Engine.RunSeconds(7);
        chassis.SendMessage("OnCollisionEnter", new Collision(loose));
        Assert.Contains(chassis.GetComponent<AudioSource>().clip, clips);
        Assert.True(chassis.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void CargoDropsOffOnTheGroundLayerAndTouchingARivalTakesItsFlagWith2sLockout()
    {
        Scene();
        var holder = O("YUKLER", null).transform;
        var kasa = O("Kasa", holder).transform;
        var yuk = O("Yuk", holder, typeof(yuk_kontrol));
        var car = O("Oyuncu", null).transform;
        var flag = O("Bayrak", O("Direk", O("Model", car).transform).transform);
        flag.SetActive(false);
        var coll = O("Govde", car, typeof(OnColl)).GetComponent<OnColl>();
        GameObject Rival(string n) { var r = O(n, null); r.tag = "rakip"; O("Bayrak", r.transform); return r; }
        var rival = Rival("Rakip"); var rival2 = Rival("Rakip2");
        Go();
        // Yuk starts under Kasa. A hit from the rival, still on layer 0, leaves it there, while a
        // hit from Zemin on layer 1 moves it up to YUKLER.
        Assert.Equal(kasa, yuk.transform.parent);
        var ground = O("Zemin", null);
        yuk.SendMessage("OnCollisionEnter", new Collision(rival));
        Assert.Equal(kasa, yuk.transform.parent);
        ground.layer = 1;
        yuk.SendMessage("OnCollisionEnter", new Collision(ground));
        Assert.Equal(holder, yuk.transform.parent);
        // Touching Rakip takes its flag. At 1 s Rakip2 keeps its own flag because the 2 s lockout
        // holds, and at 2.1 s the player takes it.
        coll.SendMessage("OnCollisionStay", new Collision(rival));
        Assert.True(flag.activeSelf && !rival.transform.GetChild(0).gameObject.activeSelf);
        flag.SetActive(false);
        Engine.RunSeconds(1);
        coll.SendMessage("OnCollisionStay", new Collision(rival2));
        Assert.True(!flag.activeSelf && rival2.transform.GetChild(0).gameObject.activeSelf);
        Engine.RunSeconds(1.1f);
        coll.SendMessage("OnCollisionStay", new Collision(rival2));
        Assert.True(flag.activeSelf && !rival2.transform.GetChild(0).gameObject.activeSelf);
    }

    [Fact]
    public void FrictionZoneSetsLevel0InsideAnd4OutsideAndFrictionIsRerolledInThatRange()
    {
        Scene();
        Truck(Vector3.zero);
        var zone = LevelProps.FrictionZone(root, Vector3.zero);
        Go();
        Engine.RunSeconds(3);
        var df = Wheel(1).GetComponent<DinamikFriction>();
        df.baslangic();
        zone.SendMessage("OnTriggerStay", Wheel(1));
        Engine.RunSeconds(1.05f);
        // Inside the zone, seviye is 0 and dynamicFriction is rerolled between 5 and 10 within
        // about a second; after exit, seviye is 4 and friction is at most 0.1.
        Assert.True(df.seviye == 0 && df.physic[0].dynamicFriction >= 5 && df.physic[0].dynamicFriction <= 10);
        zone.SendMessage("OnTriggerExit", Wheel(1));
        Engine.RunSeconds(1.05f);
        Assert.True(df.seviye == 4 && df.physic[0].dynamicFriction <= 0.1f);
        Assert.Equal(4, Wheel(1).GetComponent<DinamikFriction>().seviye);
    }

    [Fact]
    public void CameraShakesOnTitreWithA1sLockout()
    {
        Scene();
        var cam = O("Main Camera", null, typeof(Camera), typeof(EZCameraShake.shaker_camera_2), typeof(shake_demo_2));
        Go();
        var shaker = cam.GetComponent<EZCameraShake.shaker_camera_2>();
        cam.GetComponent<shake_demo_2>().titre();
        Engine.RunFrames(5);
        // Five frames after titre, the shake flag is off and the camera has moved; a second titre
        // 0.5 s later leaves shake true 0.45 s on.
        Assert.True(!shaker.shake && cam.transform.localPosition != Vector3.zero);
        Engine.RunSeconds(0.5f);
        cam.GetComponent<shake_demo_2>().titre();
        Engine.RunSeconds(0.45f);
        Assert.True(shaker.shake);
    }
}
