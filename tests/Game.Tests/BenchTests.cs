/*
 * Builds each bench, UI piece or small script on bare objects under a shared scene root and sets
 * its fields. It then drives the script with the host's touches, keys, GUI edits, button presses
 * and SendMessage, and checks what the script writes to components and to the GUI. Begin calls
 * Host.Start and makes a fresh inactive root. Obj and Add hang new objects under that root, and
 * Play activates it only after the test has wired the fields, then advances time. Every test calls
 * Begin first, since the root is static and shared between tests.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Test benches, UI pieces and small scripts, on objects built as their scenes hold them.
public class BenchTests
{
    /// <summary>
    /// Root for the current test's objects; Begin replaces it, so objects from an earlier test stay
    /// under the old root.
    /// </summary>
    static Transform scene;
    static void Begin() { Host.Start(); Debug.Quiet = true; scene = new GameObject("scene").transform; scene.gameObject.SetActive(false); }
    /// <summary>
    /// Objects given no parent go under the scene root, so Play activates them with the rest.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, params Type[] comps) { return Host.Obj(name, parent ?? scene, comps); }
    static T Add<T>(string name, Transform parent = null) where T : Component { return Obj(name, parent, typeof(T)).GetComponent<T>(); }
    /// <summary>
    /// Activation comes before time runs, so the scripts see the fields the test set while the root
    /// was inactive.
    /// </summary>
    static void Play(float seconds) { scene.gameObject.SetActive(true); Engine.RunSeconds(seconds); }
    /// <summary>
    /// Clearing first leaves exactly one touch, in phase Moved, at the given point; the frame lets
    /// the scripts read it before the next call.
    /// </summary>
    static void Touch(float x, float y) { Input.Touches.Clear(); Input.Touches.Add(new Touch { position = new Vector2(x, y), phase = TouchPhase.Moved }); Engine.RunFrames(1); }

    // (a) joint tuner
    [Fact]
    public void JointTunerWritesEditsToEveryJointAndLoadRestoresTheSavedValues()
    {
        Begin();
        var m = Add<screenmenu>("joint tuner");
        m._joints = new[] { Obj("joint 0", null, typeof(Rigidbody), typeof(ConfigurableJoint)), Obj("joint 1", null, typeof(Rigidbody), typeof(ConfigurableJoint)) };
        // Mass 9 differs from the tuner's value, so the check after the first frames shows the
        // tuner wrote its own values onto the joints.
        m._joints[1].GetComponent<Rigidbody>().mass = 9f;
        Play(0.02f);
        Assert.Equal(1f, m._joints[1].GetComponent<Rigidbody>().mass);
        // An empty text in field 0 leaves the mass at 1 while field 4 reaches
        // yDrive.positionDamper, so a blank field is skipped rather than read as zero.
        GUI.EditField(0, ""); GUI.EditField(4, "3");
        Engine.RunFrames(1);
        Assert.Equal(3f, m._joints[1].GetComponent<ConfigurableJoint>().yDrive.positionDamper);
        Assert.Equal(1f, m._joints[1].GetComponent<Rigidbody>().mass);
        // Field 0 maps to mass, field 3 to yDrive.positionSpring and slider 0 to
        // linearLimit.limit, as the checks after load show.
        GUI.EditField(0, "2.5"); GUI.EditField(3, "500"); GUI.MoveSlider(0, 0.3f);
        Engine.PressGUI("save");
        Engine.RunFrames(1);
        // Values changed after save; the check on mass 7 proves they took effect before load puts
        // back 2.5, 500 and 0.3.
        GUI.EditField(0, "7"); GUI.EditField(3, "1"); GUI.MoveSlider(0, -4f);
        Engine.RunFrames(1);
        Assert.Equal(7f, m._joints[1].GetComponent<Rigidbody>().mass);
        Engine.PressGUI("load");
        // Two frames after the press, both joints carry the saved values, not just the one the
        // edits were checked on.
        Engine.RunFrames(2);
        foreach (var j in m._joints)
        {
            Assert.Equal(2.5f, j.GetComponent<Rigidbody>().mass);
            Assert.Equal(500f, j.GetComponent<ConfigurableJoint>().yDrive.positionSpring);
            Assert.Equal(0.3f, j.GetComponent<ConfigurableJoint>().linearLimit.limit);
        }
        // The mass is drawn with eight decimals, 2.5 in the current culture's number format.
        Assert.Contains((2.5f).ToString("0.00000000"), Engine.GuiDrawn);
    }

    // (b) physics inputs
    [Fact]
    public void PhysicsInputsSetSolverAndStepsAndIgnoreTextThatIsNotANumber()
    {
        Begin();
        var f = Obj("physics input", null, typeof(InputField), typeof(Buttondenemesil));
        Play(0.02f);
        // Each message reads the InputField text: deneme into Physics.defaultSolverIterations,
        // deneme1 into Time.fixedDeltaTime and deneme2 into Time.maximumDeltaTime.
        f.GetComponent<InputField>().text = "12"; f.SendMessage("deneme");
        f.GetComponent<InputField>().text = (0.01f).ToString(); f.SendMessage("deneme1");
        f.GetComponent<InputField>().text = (0.1f).ToString(); f.SendMessage("deneme2");
        Assert.Equal(12, Physics.defaultSolverIterations);
        Assert.Equal(0.01f, Time.fixedDeltaTime);
        Assert.Equal(0.1f, Time.maximumDeltaTime);
        // Text that is not a number leaves the solver count at its earlier 12.
        f.GetComponent<InputField>().text = "on iki";
        f.SendMessage("deneme");
        Assert.Equal(12, Physics.defaultSolverIterations);
    }

    // (c) piston demo, crane arm, joint-driven truck
    [Fact]
    public void PistonDemoCraneArmAndJointTruckMoveFromTheirInputs()
    {
        Begin();
        var p = Host.Fill(Add<pistollar>("pistons"), scene);
        var buttons = new[] { p.test1_buton, p.test2_buton, p.test3_buton, p.test4_buton };
        // Buttons are added so the test can watch their enabled flag during a run.
        foreach (var b in buttons) b.AddComponent<Button>();
        // All four wheels start at y -0.239, the level the later checks compare against.
        foreach (var w in new[] { p.sol_on, p.sag_on, p.sol_arka, p.sag_arka }) w.transform.localPosition = new Vector3(0, -0.239f, 0);
        // Hidden at first, so the check after test_panel_AC 1 and reklami_izle shows those
        // messages opened it.
        p.test_panel.SetActive(false);
        var c = Host.Fill(Add<Physic_OldTruck>("crane"), scene);
        // Z 3 is the baseline; a later z above 3 shows the arm extended.
        c.Z_ileri.localPosition = new Vector3(0, 0, 3);
        var t = Add<DalbevioTruck>("joint truck");
        // Torque 200 and six wheels, each with a Rigidbody and a ConfigurableJoint.
        t._torque = 200f;
        t._wheels = new GameObject[6];
        for (int i = 0; i < 6; i++) t._wheels[i] = Obj("wheel " + i, null, typeof(Rigidbody), typeof(ConfigurableJoint));
        Play(0.02f);

        p.SendMessage("test_panel_AC", 1);
        p.SendMessage("reklami_izle");
        Assert.True(p.test_panel.activeSelf);
        c.SendMessage("Scroll");
        // The Scroll message sets KepceScrool to 0.5, the midpoint of a Scrollbar's 0 to 1 range.
        Assert.Equal(0.5f, c.KepceScrool.value);
        // Full axes and scrollbars for 1.5 s: test 1 lifts sag_on above -0.2 while sol_on stays at
        // -0.239, the crane turns, extends and tilts past its start, and every truck wheel spins
        // forward on x.
        Input.Axes["Horizontal"] = 1f; Input.Axes["Vertical"] = 0.5f;
        c.UzatmaScrool.value = 1f; c.KepceScrool.value = 1f;
        Engine.RunSeconds(1.5f);
        Assert.True(p.sag_on.transform.localPosition.y > -0.2f);
        Assert.Equal(-0.239f, p.sol_on.transform.localPosition.y);
        Assert.True(c.Y_Dön.eulerAngles.y > 1f && c.Z_ileri.localPosition.z > 3f && c.x_2.localEulerAngles.x > 1f);
        foreach (var w in t._wheels) Assert.True(w.GetComponent<Rigidbody>().angularVelocity.x > 0f);
        var joint = t._wheels[0].GetComponent<ConfigurableJoint>();
        // The truck sets wheel 0's joint target to Euler(10, 90, 20), checked within 0.01 degrees.
        Assert.True(Quaternion.Angle(Quaternion.Euler(10f, 90f, 20f), joint.targetRotation) < 0.01f);
        // With an identity start rotation the target is the inverse of the requested local
        // rotation: 30 degrees about y gives -30.
        t.SetTargetRotationLocal(joint, Quaternion.Euler(0f, 30f, 0f), Quaternion.identity);
        Assert.True(Quaternion.Angle(Quaternion.Euler(0f, -30f, 0f), joint.targetRotation) < 0.01f);

        // Test 1 has now run about 19.9 s (1.5 + 18.4) and its first button is still disabled; 0.2
        // s more and all four are enabled, so the run ends between those times.
        Engine.RunSeconds(18.4f);
        Assert.False(buttons[0].GetComponent<Button>().enabled);
        Engine.RunSeconds(0.2f);
        Assert.All(buttons, b => Assert.True(b.GetComponent<Button>().enabled));
        // After the run sol_on is back near -0.239 and test1_hareket4 is cleared.
        Assert.True(p.sol_on.transform.localPosition.y < -0.238f && !p.test1_hareket4);
        p.SendMessage("test_panel_AC", 4); p.SendMessage("reklami_izle");
        // At most 2000 frames, so a flag that never sets fails the next check instead of looping
        // forever.
        for (int i = 0; i < 2000 && !p.test4_hareket4; i++) Engine.RunFrames(1);
        Assert.True(p.test4_hareket4);
        var r = t._wheels[0].GetComponent<Rigidbody>();
        // From rest with 0.01 s frames, four frames must give angular velocity 4 on x, a gain of 1
        // per frame.
        r.angularVelocity = Vector3.zero; Engine.FrameTime = 0.01f;
        Engine.RunFrames(4);
        Assert.Equal(4f, r.angularVelocity.x, 3);
    }

    // (d) on-screen steering wheel
    [Fact]
    public void SteeringWheelTurnsWithTheTouchClampsAtHalfATurnAndReturns()
    {
        Begin();
        var can = Obj("Canvas", null, typeof(Canvas)).transform;
        var w = Add<sil>("wheel", can);
        w.can = can;
        // The wheel sits at (200, 200); the touches below lie to its left, above, to its right and
        // below it.
        w.transform.localPosition = new Vector3(200f, 200f, 0f);
        Play(0.02f);
        // The grab starts from a touch left of the centre; EmreBas is sent after that frame.
        Touch(100f, 200f);
        w.SendMessage("EmreBas");
        // Moving from left of the centre to above it is a quarter turn, read as 90.
        Touch(200f, 300f);
        Assert.Equal(90f, w.toplam, 2);
        // Going on to the right and then below would make 270, but the total stops at 180, and the
        // wheel's z angle shows 180 too.
        Touch(300f, 200f); Touch(200f, 100f);
        Assert.Equal(180f, w.toplam);
        Assert.Equal(180f, w.transform.eulerAngles.z, 2);
        // Released with no touches: 1 s later the total is 80, about 100 degrees a second back
        // toward zero, and at 1.8 s in all it reaches 0.
        w.SendMessage("EmreKaldir"); Input.Touches.Clear();
        Engine.RunSeconds(1f);
        Assert.Equal(80f, w.toplam, 2);
        Engine.RunSeconds(0.8f);
        Assert.Equal(0f, w.toplam);
        // A second grab, with a Began touch at the same left point, turns by 90 again for the same
        // move.
        Input.Touches.Add(new Touch { position = new Vector2(100f, 200f), phase = TouchPhase.Began });
        w.SendMessage("EmreBas");
        Touch(200f, 300f);
        Assert.Equal(90f, w.toplam, 2);
    }

    // (e) UI pieces
    [Fact]
    public void LoadingBarFillsAndHidesAfterTenRealAndTwoScaledSecondsFpsCountersShowAndEscapeQuits()
    {
        Begin();
        var panel = Obj("loading panel");
        // The bar's Image starts empty and sits under the panel whose hiding the test checks.
        var bar = Obj("bar", panel.transform, typeof(Image), typeof(bar_mainmenu)).GetComponent<Image>();
        bar.fillAmount = 0f;
        Add<fpscounter>("fps");
        var fps = Add<fpscounter1>("fps 1");
        fps.ekran_yazi = Obj("fps text", null, typeof(Text));
        Add<QuitOnEscapeOrBack>("quit");
        // With time scale 0, 10.1 s of play leave the panel shown and the fill at 0, so the fill
        // runs on scaled time.
        Time.timeScale = 0f;
        Play(10.1f);
        Assert.True(panel.activeSelf);
        Assert.Equal(0f, bar.fillAmount);
        Time.timeScale = 1f;
        // After 1.9 scaled seconds the fill is 0.12 × 1.9 = 0.228 and the panel is still shown;
        // 0.2 s later, 2.1 scaled seconds in, it is hidden.
        Engine.RunSeconds(1.9f);
        Assert.True(panel.activeSelf);
        Assert.Equal(0.12f * 1.9f, bar.fillAmount, 3);
        Engine.RunSeconds(0.2f);
        Assert.False(panel.activeSelf);
        // A 20 ms frame is 50 fps; fpscounter1 writes this string after "fps :" to its Text, and
        // the same string must appear in the GUI output.
        string shown = string.Format("{0:0.0} ms ({1:0.} fps)", 20f, 50f);
        Assert.Equal("fps :" + shown, fps.ekran_yazi.GetComponent<Text>().text);
        Assert.Contains(shown, Engine.GuiDrawn);
        Assert.False(Application.QuitRequested);
        // Escape pressed for one frame sets Application.QuitRequested.
        Input.Pressed.Add(KeyCode.Escape);
        Engine.RunFrames(1);
        Assert.True(Application.QuitRequested);
    }

    /// <summary>
    /// Over 500 frames the start colour's alpha must fall below 3/255 and afterwards climb above
    /// 250/255, a full fade out and back in; EndColor's red is expected at 105/255.
    /// </summary>
    [Fact]
    public void BlinkingGlowFadesOutAndBackIn()
    {
        Begin();
        var g = Obj("glow", null, typeof(Gradient), typeof(yanson)).GetComponent<Gradient>();
        Play(0.02f);
        float low = 1f, high = 0f;
        for (int i = 0; i < 500; i++)
        {
            Engine.RunFrames(1);
            low = Mathf.Min(low, g.StartColor.a);
            if (low < 3f / 255f) high = Mathf.Max(high, g.StartColor.a);
        }
        Assert.True(high > 250f / 255f);
        Assert.Equal(105f / 255f, g.EndColor.r, 3);
    }

    // (f) camera followers
    [Fact]
    public void CameraFollowersEndBehindAboveOrFacingTheirTarget()
    {
        Begin();
        var target = Obj("truck").transform;
        // The target faces +x (yaw 90) at (5, 1, 5), so behind it is toward -x.
        target.position = new Vector3(5f, 1f, 5f);
        target.eulerAngles = new Vector3(0f, 90f, 0f);
        var cam = Add<UnityStandardAssets.Utility.SmoothFollow>("camera");
        // SmoothFollow's settings are non-public instance fields, so they are set by reflection.
        foreach (var (f, v) in new (string, object)[] { ("target", target), ("distance", 10f), ("height", 5f), ("rotationDamping", 3f), ("heightDamping", 2f) })
            cam.GetType().GetField(f, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(cam, v);
        var shadow = Add<SmoothFollowTarget>("shadow");
        shadow.target = target; shadow.height = 0.5f;
        var look = Add<deneme>("looker");
        look.target = target;
        var swarm = Add<SwarmCenter>("swarm");
        swarm.speed = 90f;
        Play(0.02f);
        Quaternion before = swarm.transform.rotation;
        Engine.RunSeconds(5f);
        // Distance 10 behind along -x and height 5 above y 1 give (-5, 6, 5).
        Assert.True(Vector3.Distance(new Vector3(-5f, 6f, 5f), cam.transform.position) < 0.01f);
        // The shadow copies the target's x and z but takes y from height alone: 0.5, not 1 + 0.5.
        Assert.Equal(new Vector3(5f, 0.5f, 5f), shadow.transform.position);
        Assert.True(Vector3.Angle(look.transform.forward, target.position - look.transform.position) < 0.01f);
        // At 90 degrees a second, 5 s make 450 degrees, which is 90 once reduced below 360, the
        // angle Quaternion.Angle reports.
        Assert.Equal(90f * 5f % 360f, Quaternion.Angle(before, swarm.transform.rotation), 1);
    }
}
