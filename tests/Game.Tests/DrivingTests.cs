/*
 * Drives the first truck of a started level through the scene's own buttons and keys. It checks
 * wheel spin, rpm, gears, steering joints and fuel. Drive opens a level, waits eight seconds, then
 * presses and releases the start button. Every test calls Drive first and then acts on the truck
 * it returns. Gear reads the gear label the level shows.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class DrivingTests
{
    // A career level (automatic box) or a time trial with the manual box, past the countdown, the engine started.
    static truckk_yeni Drive(bool manual = false)
    {
        LevelStartTests.StartLevel(null, manual ? new[] { "ZamanaKarsi", "Normal", "Manuel", "DevamEtt", "DevamEtt" } : new[] { "Kariyer", "level_yukleme 3", "DevamEtt", "DevamEtt" });
        Engine.RunSeconds(8f);
        // The start button is pressed and released, with two frames after each, and Basla is
        // expected to be true afterward.
        Assert.True(Host.Send("CalistirDown")); Engine.RunFrames(2);
        Assert.True(Host.Send("CalistirUp")); Engine.RunFrames(2);
        var k = TruckRig.Trucks[0];
        Assert.True(k.Basla);
        return k;
    }

    static string Gear() { return LevelScene.Ayarlar.Panel_vites.GetComponent<Text>().text; }

    [Fact]
    public void GasSpinsTheWheelsRaisesRpmShiftsUpToTopGearBurnsFuelAndCoastingShiftsDown()
    {
        var k = Drive();
        // Benzin starts at 320 and rises as the tank empties.
        Assert.Equal(320f, k.Benzin);
        Host.Send("GasDown");
        var gears = new HashSet<int>();
        // 250 frames of gas, recording the gear each frame: the wheels must spin above 10 on x,
        // rpm must pass 5000, and the highest gear reached must be 5.
        for (int i = 0; i < 250; i++) { Engine.RunFrames(1); gears.Add(k.currentGear); }
        Assert.True(k.Wheels.All(w => w.GetComponent<Rigidbody>().angularVelocity.x > 10f));
        Assert.True(k.RPM > 5000f);
        Assert.Subset(gears, new HashSet<int> { 1, 2, 3, 4, 5 });
        Assert.Equal(5, gears.Max());
        // Burning lifts Benzin into the range 324 to 325 over those frames.
        Assert.InRange(k.Benzin, 324f, 325f);

        // Released on the ground (the wheels' contacts reach IsGround), the wheels slow and the box steps down to first.
        Host.Send("GasUp");
        gears.Clear();
        // 400 frames after release, with the wheels on the ground, end in first gear with Benzin
        // still between 324 and 325.
        for (int i = 0; i < 400; i++) { Engine.RunFrames(1); gears.Add(k.currentGear); }
        Assert.True(k.Wheels[0].GetComponent<IsGround>().Ground);
        Assert.Subset(gears, new HashSet<int> { 4, 3, 2 });
        Assert.Equal(1, k.currentGear);
        Assert.InRange(k.Benzin, 324f, 325f);
    }

    [Fact]
    public void BrakingAtAStandstillInAutomaticEngagesReverse()
    {
        var k = Drive();
        // Brake held for 1 s from standstill gives gear -1, BackGear set, label R and wheel 0
        // turning negative on x.
        Host.Send("FrenDown");
        Engine.RunSeconds(1f);
        Assert.Equal(-1, k.currentGear);
        Assert.True(k.BackGear);
        Assert.Equal("R", Gear());
        Assert.True(k.Wheels[0].GetComponent<Rigidbody>().angularVelocity.x < 0f);
    }

    [Fact]
    public void HoldingTheBrakeKeyLocksTheStillWheelsOfTheManualBox()
    {
        var k = Drive(manual: true);
        // Holding S sets every wheel joint's angularXDrive.positionSpring to 2e9, and releasing
        // sets it back to 0.
        Input.Held.Add(KeyCode.S); Engine.RunFrames(2);
        Assert.All(k.Wheels, w => Assert.Equal(2e9f, w.GetComponent<ConfigurableJoint>().angularXDrive.positionSpring));
        Input.Held.Clear(); Engine.RunFrames(2);
        Assert.All(k.Wheels, w => Assert.Equal(0f, w.GetComponent<ConfigurableJoint>().angularXDrive.positionSpring));
    }

    [Fact]
    public void ManualBoxStepsUpToThirdAndNoFurther()
    {
        var k = Drive(manual: true);
        // Manual mode shows vitesIleri; four VitesYukselt presses half a second apart still end at
        // gear 3 with label 3.
        Assert.True(k.manuelGear && LevelScene.Ayarlar.vitesIleri.activeSelf);
        for (int i = 0; i < 4; i++) { Host.Send("VitesYukselt"); Engine.RunSeconds(0.5f); }
        Assert.Equal(3, k.currentGear);
        Assert.Equal("3", Gear());
    }

    [Fact]
    public void SteeringButtonsTurnTheFrontJointsAndTheyReturnWhenReleased()
    {
        var k = Drive();
        var joints = k.WheelsSteering.Select(w => w.GetComponent<ConfigurableJoint>()).ToArray();
        // Right turns the steering joints' target x below -0.1 and left above 0.1; two seconds
        // after release they are within 0.01 of zero.
        Host.Send("SagDown"); Engine.RunSeconds(1f);
        Assert.All(joints, j => Assert.True(j.targetRotation.x < -0.1f));
        Host.Send("SagUp"); Engine.RunSeconds(2f);
        Assert.All(joints, j => Assert.InRange(j.targetRotation.x, -0.01f, 0.01f));
        Host.Send("SolDown"); Engine.RunSeconds(1f);
        Assert.All(joints, j => Assert.True(j.targetRotation.x > 0.1f));
    }

    [Fact]
    public void LowFuelWarnsOnceAndAnEmptyTankStopsTimeAndOpensTheRefillPanel()
    {
        var k = Drive();
        var s = LevelScene.Ayarlar;
        var warn = GameObject.FindGameObjectWithTag("benznggg").transform.GetChild(0);
        // At 409.5, one second of gas plays the warning sound, clears ses and shows the warning
        // image, but not the refill panel. At 449.5, one more second stops time and opens the
        // panel while benzinbit stays false.
        k.Benzin = 409.5f;
        Host.Send("GasDown"); Engine.RunSeconds(1f);
        Assert.True(warn.GetComponent<AudioSource>().isPlaying && !k.ses);
        Assert.True(warn.GetComponent<Image>().color.a > 0f);
        Assert.False(s.benzin_doldur_panel.activeSelf);
        k.Benzin = 449.5f;
        Engine.RunSeconds(1f);
        Assert.Equal(0f, Time.timeScale);
        Assert.True(s.benzin_doldur_panel.activeSelf);
        Assert.False(k.benzinbit);
    }

    [Fact]
    public void AFuelCanAtTutorialStep5RefillsMovesTheTutorialOnAndIsGone()
    {
        var k = Drive();
        // Tutorial step 5 and a part-used tank: the can's trigger with the truck's first
        // BoxCollider refills Benzin to 320, moves to step 6, shows Benzin_gst and destroys the
        // can within one frame.
        PlayerPrefs.SetInt("tutorial", 5);
        k.Benzin = 400f;
        var can = LevelScene.YakitKutusu;
        can.gameObject.SendMessage("OnTriggerEnter", k.MainMesh.GetComponentInChildren<BoxCollider>());
        Engine.RunFrames(1);
        Assert.Equal(320f, k.Benzin);
        Assert.Equal(6, PlayerPrefs.GetInt("tutorial"));
        Assert.True(k.Benzin_gst.gameObject.activeSelf);
        Assert.False(can);
    }
}
