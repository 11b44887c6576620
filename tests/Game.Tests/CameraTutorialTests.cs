/*
 * Plays a career level and the first-play tutorial through the game's own scenes. Buttons are
 * pressed by name with Host.Send, and the tests check time scale, panels, camera modes,
 * PlayerPrefs and scene changes. Level starts a career level through LevelStartTests.StartLevel
 * with a fixed menu-button sequence. Objects are reached through fixed child indices of
 * LevelScene.OyunIci, which ties the tests to the scene's hierarchy order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CameraTutorialTests
{
    /// <summary>
    /// prefs is passed on to StartLevel; the tests use it to seed PlayerPrefs. Two more seconds run
    /// before the level is returned.
    /// </summary>
    static sahne_ayarlar Level(System.Action prefs = null)
    {
        var s = LevelStartTests.StartLevel(prefs, "Kariyer", "level_yukleme 3", "DevamEtt", "DevamEtt");
        Engine.RunSeconds(2f);
        return s;
    }
    /// <summary>
    /// Host.Send must find the button, whose name is the failure message; the frames then let its
    /// handlers act.
    /// </summary>
    static void Press(string button, int frames = 2) { Assert.True(Host.Send(button), button); Engine.RunFrames(frames); }
    /// <summary>
    /// Uses activeSelf, so a child counts as on even when a parent is hidden.
    /// </summary>
    static bool On(Transform t) { return t.gameObject.activeSelf; }

    [Fact]
    public void PauseStopsTimeDevamResumesAndSettingsPanelSlidesInAndOut()
    {
        var s = Level();
        Press("pause");
        // Pause sets time scale 0; devam brings back 0.9, not 1.
        Assert.Equal(0f, Time.timeScale);
        Assert.True(s.panel_pause.activeSelf && s.bg_panel_pause.activeSelf);
        Press("devam");
        Assert.Equal(0.9f, Time.timeScale);
        Assert.False(s.panel_pause.activeSelf || s.bg_panel_pause.activeSelf);

        // Two seconds let the settings panel reach its end point: after the first press it sits
        // exactly at inside with Hile shown, after the second at outside with Hile hidden.
        Press("ayar"); Engine.RunSeconds(2f);
        Assert.True(s.Hile.activeSelf);
        Assert.Equal(s.inside.position, s.panel_ayar.position);
        Press("ayar"); Engine.RunSeconds(2f);
        Assert.False(s.Hile.activeSelf);
        Assert.Equal(s.outside.position, s.panel_ayar.position);
    }

    [Fact]
    public void CamerasCycleForwardThroughAllModesAndBackAndZonesSetTheOrbit()
    {
        var s = Level();
        var oi = LevelScene.OyunIci;
        Camera cam = s.GetComponent<Camera>();
        var rcc = s.GetComponent<RCCCarCamera>();
        var orbit = s.GetComponent<bl_CameraOrbit>();
        Transform car = rcc.playerCar, icons = oi.transform.GetChild(1).GetChild(5);
        Transform Kokpit(int i) => car.GetChild(0).GetChild(i);
        void Mode(string button, float mode) { Press(button); Assert.Equal(mode, oi.Kamerra); }
        // In mode 1 at start, the orbit camera is on, RCCCarCamera is off and icon 1 is shown.
        Assert.Equal(1f, oi.Kamerra);
        Assert.Same(TruckRig.Trucks[0].MainMesh, car);
        Assert.True(On(icons.GetChild(1)) && orbit.enabled && !rcc.enabled);

        // KameraSag steps 1, 2, 3, 4, 0 and back to 1. Mode 2 turns on RCCCarCamera at distance 10
        // and height 8.33, so the camera sits 8.33 above the car and 10 away on the ground plane.
        Mode("KameraSag", 2);
        Assert.True(rcc.enabled && !orbit.enabled && On(icons.GetChild(2)));
        Assert.Equal(10f, rcc.distance); Assert.Equal(8.33f, rcc.height);
        Vector3 d = cam.transform.position - car.position;
        Assert.Equal(8.33f, d.y, 2); Assert.Equal(10f, new Vector2(d.x, d.z).magnitude, 2);
        Mode("KameraSag", 3);
        // In modes 3 and 4 no enabled camera is tagged MainCamera, so Camera.main is null, and
        // cockpit child 0 or 1 is shown instead.
        Assert.Null(Camera.main); Assert.True(On(Kokpit(0)) && On(icons.GetChild(3)));
        Mode("KameraSag", 4);
        Assert.Null(Camera.main); Assert.True(On(Kokpit(1)) && !On(Kokpit(0)));
        Mode("KameraSag", 0);
        // Mode 0 brings the main camera back, with the orbit aimed at the car 10 away but at a
        // different height than in mode 2.
        Assert.Same(cam, Camera.main); Assert.True(s.cam && orbit.enabled && !rcc.enabled);
        Assert.Same(car, orbit.Target);
        Assert.Equal(10f, Vector3.Distance(cam.transform.position, car.position), 2);
        Assert.NotEqual(d.y, (cam.transform.position - car.position).y, 1);
        Mode("KameraSag", 1);
        Vector3 began = cam.transform.position;

        // KameraSol walks the other way, 1 to 0, 4, 3, 2 and 1, and the camera ends where it began
        // to three decimals.
        foreach (float m in new[] { 0f, 4f, 3f, 2f, 1f })
        {
            Mode("KameraSol", m);
            if (m == 3f) Assert.True(Camera.main == null && On(Kokpit(0)) && !On(Kokpit(1)));
            if (m == 2f) Assert.True(rcc.enabled && !On(Kokpit(0)));
        }
        Assert.Same(cam, Camera.main);
        // s.cam is set in mode 0 and cleared on return to mode 1.
        Assert.True(On(icons.GetChild(1)) && orbit.enabled && !rcc.enabled && !s.cam);
        Assert.Equal(0f, Vector3.Distance(began, cam.transform.position), 3);

        var body = car.GetChild(0).GetChild(2).GetComponent<Collider>();
        float distance = orbit.Distance;
        // Entering the zone with the car's body collider sets the orbit to rotx 20, roty 90 and
        // distance 16; leaving puts back 40, 0, 0 and the earlier distance.
        LevelCameras.Zone.SendMessage("OnTriggerEnter", body); Engine.RunFrames(2);
        Assert.Equal((20f, 90f, 16f), (orbit.rotx, orbit.roty, orbit.Distance));
        Assert.Equal(16f, Vector3.Distance(cam.transform.position, car.position), 2);
        LevelCameras.Zone.SendMessage("OnTriggerExit", body); Engine.RunFrames(2);
        Assert.Equal((40f, 0f, 0f, distance), (orbit.rotx, orbit.roty, orbit.rotz, orbit.Distance));
    }

    [Fact]
    public void RopeRowDoesNothingUntilBoughtThenTogglesHalatAcik()
    {
        // halat_acik is 1 but the rope is not bought, so HalatSag changes nothing and child 1
        // stays shown. Once halat_satin_alindi is 1, Sag turns it to 0 with child 0 shown, and Sol
        // sets it back to 1.
        Level(() => PlayerPrefs.SetInt("halat_acik", 1));
        Transform rope = LevelScene.OyunIci.transform.GetChild(3).GetChild(5), dif = LevelScene.OyunIci.transform.GetChild(2).GetChild(5);
        Press("HalatSag");
        Assert.Equal(1, PlayerPrefs.GetInt("halat_acik"));
        Assert.True(On(rope.GetChild(1)) && !On(rope.GetChild(0)));
        PlayerPrefs.SetInt("halat_satin_alindi", 1);
        Press("HalatSag");
        Assert.Equal(0, PlayerPrefs.GetInt("halat_acik"));
        Assert.True(On(rope.GetChild(0)) && !On(rope.GetChild(1)));
        Press("HalatSol");
        Assert.Equal(1, PlayerPrefs.GetInt("halat_acik"));
        Assert.True(On(rope.GetChild(1)));

        // The diff row needs no purchase: Sag shows child 0, and Sol shows child 1.
        Press("DiffarensiyelSag");
        Assert.True(On(dif.GetChild(0)) && !On(dif.GetChild(1)));
        Press("DiffarensiyelSol");
        Assert.True(On(dif.GetChild(1)) && !On(dif.GetChild(0)));
    }

    [Fact]
    public void RopeRowsFirstPressTurnsASavedOffRopeOn()
    {
        // Only the purchase is seeded and halat_acik is not, and the first HalatSag sets it to 1.
        Level(() => PlayerPrefs.SetInt("halat_satin_alindi", 1));
        Press("HalatSag");
        Assert.Equal(1, PlayerPrefs.GetInt("halat_acik"));
        Assert.True(On(LevelScene.OyunIci.transform.GetChild(3).GetChild(5).GetChild(1)));
    }

    [Fact]
    public void FirstPlayTutorialRunsFromWelcomeThroughCamerasAndFuelCanToTheEnd()
    {
        // With tutorial 0 the menu leads on its own to build index 3 within 3.5 s, where tutorial
        // becomes 2 and the first line of yazilar shows.
        MenuTests.OpenMenu(() => PlayerPrefs.SetInt("tutorial", 0));
        Engine.RunSeconds(3.5f);
        Assert.Equal(3, SceneManager.GetActiveScene().buildIndex);
        var s = LevelScene.Ayarlar;
        Text text = s.adam_turoial.GetChild(0).GetComponent<Text>();
        Assert.Equal(2, PlayerPrefs.GetInt("tutorial"));
        Assert.Equal(s.yazilar[0], text.text);
        Assert.True(s.Skip_.gameObject.activeSelf);
        // 16 s on, step 3 opens calistir_pann.
        Engine.RunSeconds(16f);
        Assert.Equal(3, PlayerPrefs.GetInt("tutorial"));
        Assert.True(s.calistir_pann.gameObject.activeSelf);

        // The tutorial's truck is Trucks[6], reached through the parent of its point's parent.
        var truck = s.arac_noktalar[s.arac].parent.parent.GetComponent<truckk_yeni>();
        Assert.Same(TruckRig.Trucks[6], truck);
        // The start press moves to step 4 with yazilar[2]. Three KameraDene presses show
        // yazilar[3] to [5], and a fourth moves to step 5.
        Press("CalistirDown", 5);
        Assert.Equal(4, PlayerPrefs.GetInt("tutorial"));
        Assert.Equal(s.yazilar[2], text.text);
        for (int i = 1; i <= 3; i++) { Press("KameraDene"); Assert.Equal(s.yazilar[i + 2], text.text); }
        Press("KameraDene");
        Assert.Equal(5, PlayerPrefs.GetInt("tutorial"));
        // 11.5 s later Benzin is 370 and yazilar[1] shows; in these tests Benzin grows as fuel is
        // used, and 320 is the starting and refilled value.
        Engine.RunSeconds(11.5f);
        Assert.Equal(370f, truck.Benzin);
        Assert.Equal(s.yazilar[1], text.text);

        // The can is found by the tag benzo and hit with collider child 2 of the truck's point.
        var can = GameObject.FindWithTag("benzo");
        can.SendMessage("OnTriggerEnter", s.arac_noktalar[s.arac].GetChild(2).GetComponent<Collider>());
        Engine.RunFrames(2);
        // False once the can is destroyed. Benzin goes back to 320, step 7 shows Benzingt, and 3.5
        // s later bitmelikpanel appears.
        Assert.False(can);
        Assert.Equal(320f, truck.Benzin);
        Assert.Equal(7, PlayerPrefs.GetInt("tutorial"));
        Assert.True(s.Benzingt.gameObject.activeSelf);
        Engine.RunSeconds(3.5f);
        Assert.True(s.bitmelikpanel.gameObject.activeSelf);

        // tutorialbitti returns to the menu scene, index 0, with arac_no set to 0.
        Press("tutorialbitti");
        Engine.RunSeconds(4f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(0, PlayerPrefs.GetInt("arac_no"));
    }

    [Fact]
    public void SkipLeavesTheTutorialForTheMenuForGood()
    {
        // Step 1 with teksef set shows Skip_ at once; skiip goes to the menu and stores 7, the
        // step the full run reaches at the fuel can.
        var s = LevelStartTests.StartLevel(() => { PlayerPrefs.SetInt("tutorial", 1); PlayerPrefs.SetInt("teksef", 1); }, "Kariyer", "level_yukleme 3", "DevamEtt", "DevamEtt");
        Assert.True(s.Skip_.gameObject.activeSelf);
        Press("skiip");
        Engine.RunSeconds(4f);
        Assert.Equal(0, SceneManager.GetActiveScene().buildIndex);
        Assert.Equal(7, PlayerPrefs.GetInt("tutorial"));
    }
}
