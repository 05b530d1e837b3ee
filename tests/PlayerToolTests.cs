/*
 * Tests of small player tools: rotation, binoculars, lights, footsteps, mouse look, night vision,
 * random tilt, screenshots and translation. Each tool runs on its own object, driven by World
 * time, presses, held keys or direct calls. Signed turns Euler angles into a signed range so tilt
 * and pitch checks can use symmetric bounds.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerToolTests : Sahne
{
    /// <summary>
    /// For example 350 becomes -10, while 180 stays 180.
    /// </summary>
    static float Signed(float degrees) => degrees > 180 ? degrees - 360 : degrees;

    [Fact]
    public void RotationTurnsPerSecondInUpdateOrFixedUpdate()
    {
        var r = Add<BRILETORRotateTransform>("r");
        r.rotationSpeed = new Vector3(0, 90, 0);
        World.Run(1);
        Assert.Equal(90, r.transform.rotation.eulerAngles.y, 0.5);
        // At 90 degrees per second, one second in Update gives 90, and one more in FixedUpdate
        // gives 180.
        r.useFixedUpdate = true;
        World.Run(1);
        Assert.Equal(180, r.transform.rotation.eulerAngles.y, 0.5);
    }

    [Fact]
    public void BinocularsZoomInAndOut()
    {
        Bino bino = Add<Camera>("cam").gameObject.AddComponent<Bino>();
        bino.imageBino = Add<GUITexture>("bino");
        Camera cam = bino.GetComponent<Camera>();
        // Holding B for 1 s narrows the view to about 20 degrees and shows the overlay; a second
        // press returns to about 60 and hides it.
        Press("B", 1);
        Assert.InRange(cam.fieldOfView, 20, 21);
        Assert.True(bino.imageBino.enabled);
        Press("B", 1);
        Assert.InRange(cam.fieldOfView, 59, 60);
        Assert.False(bino.imageBino.enabled);
    }

    [Fact]
    public void FlashlightStartsOffAndFlipsOnC()
    {
        var f = Add<Flashlight>("f");
        f.flashlight = Add<Light>("light");
        World.Step(0.02f);
        Assert.False(f.flashlight.enabled);
        Press("C");
        Assert.True(f.flashlight.enabled);
        Press("C");
        Assert.False(f.flashlight.enabled);
    }

    [Fact]
    public void FootStepPlaysOnlyAtWalkingSpeedOnGround()
    {
        var cc = Add<CharacterController>("player");
        var step = cc.gameObject.AddComponent<FootStep>();
        step.ground = new[] { new AudioClip("s1", 0.3f), new AudioClip("s2", 0.3f) };
        AudioSource audio = cc.GetComponent<AudioSource>();
        cc.isGrounded = true;
        cc.velocity = new Vector3(6, 0, 0);
        var hit = new ControllerColliderHit { gameObject = new GameObject("floor") { tag = "Ground" } };
        // Two hits in a row at walking speed 6 on Ground play one clip, taken from ground, at
        // volume 0.1.
        step.OnControllerColliderHit(hit);
        step.OnControllerColliderHit(hit);
        Assert.Single(audio.played);
        Assert.Contains(audio.clip, step.ground);
        Assert.Equal(0.1f, audio.volume);
        World.Run(0.5f);
        hit.gameObject.tag = "Untagged";
        // 0.5 s later an untagged hit plays again; then a hit at speed 8 and a hit on a "Wall"
        // leave the count at 2.
        step.OnControllerColliderHit(hit);
        Assert.Equal(2, audio.played.Count);
        World.Run(0.5f);
        cc.velocity = new Vector3(8, 0, 0);
        step.OnControllerColliderHit(hit);
        cc.velocity = new Vector3(6, 0, 0);
        hit.gameObject.tag = "Wall";
        step.OnControllerColliderHit(hit);
        Assert.Equal(2, audio.played.Count);
    }

    [Fact]
    public void FreeLookTurnsWithMouseWithoutRoll()
    {
        var look = Add<FreeLoock>("look");
        look.mouseSens = -10;
        // Awake is called by hand before input; with a negative sensitivity, one 0.04 s mouse move
        // settles at about 20 degrees of yaw, -20 of pitch and no roll.
        look.Awake();
        Input.SetAxis("Mouse X", 1);
        Input.SetAxis("Mouse Y", 1);
        World.Run(0.04f);
        Input.SetAxis("Mouse X", 0);
        Input.SetAxis("Mouse Y", 0);
        World.Run(3);
        Vector3 angles = look.transform.rotation.eulerAngles;
        Assert.InRange(angles.y, 15, 25);
        Assert.InRange(Signed(angles.x), -25, -15);
        Assert.Equal(0, Signed(angles.z), 0.5);
    }

    [Fact]
    public void NightVisionOpensLateAndClampsZoom()
    {
        var nv = Add<NightVision>("nv");
        nv.cam = Add<Animation>("cam").gameObject;
        nv.NVdisplay = Add<Camera>("display").gameObject;
        // n starts the Open animation at once, but isEnabled turns on only about a second later.
        Press("n", 0.5f);
        Assert.True(nv.cam.GetComponent<Animation>().IsPlaying("Open"));
        Assert.False(nv.isEnabled);
        World.Run(0.5f);
        Assert.True(nv.isEnabled);
        Camera display = nv.NVdisplay.GetComponent<Camera>();
        // Holding z clamps the display view at 10, and holding x clamps it at 30.
        Input.Hold("z", true);
        World.Run(2);
        Assert.Equal(10, display.fieldOfView);
        Input.Hold("z", false);
        Input.Hold("x", true);
        World.Run(2);
        Assert.Equal(30, display.fieldOfView);
        Input.Hold("x", false);
    }

    [Fact]
    public void EachEnableTiltsWithinAmplitude()
    {
        var tilt = Add<RandomizeRotationOnEnable>("tilt");
        tilt.amplitude = new Vector3(10, 20, 30);
        for (int i = 0; i < 5; i++)
        {
            // Each re-enable from the identity rotation must tilt each axis by no more than its
            // amplitude, with 0.01 of slack.
            tilt.transform.localRotation = Quaternion.identity;
            tilt.enabled = false;
            tilt.enabled = true;
            Vector3 e = tilt.transform.localRotation.eulerAngles;
            Assert.InRange(Signed(e.x), -10.01f, 10.01f);
            Assert.InRange(Signed(e.y), -20.01f, 20.01f);
            Assert.InRange(Signed(e.z), -30.01f, 30.01f);
        }
    }

    [Fact]
    public void ScreenshotCountsItsFiles()
    {
        string dir = Directory.CreateTempSubdirectory().FullName;
        var shot = Add<Screenshot>("shot");
        shot.filename = Path.Combine(dir, "shot");
        Press("space");
        Press("space");
        // Each space press saves a file named with the prefix and a running count: shot0.png, then
        // shot1.png.
        Assert.Equal(new[] { "shot0.png", "shot1.png" }, Directory.GetFiles(dir).Select(Path.GetFileName).OrderBy(n => n));
    }

    [Fact]
    public void TranslationCyclesOrDeactivatesPastMaxDist()
    {
        foreach (bool cyclic in new[] { true, false })
        {
            World.Reset();
            var move = Add<Titles>("t");
            move.translationSpeed = new Vector3(0, 0, 10);
            move.maxDist = 1;
            move.cyclic = cyclic;
            World.Run(0.14f);
            // At 10 units per second with maxDist 1, a non-cyclic mover ends at z 1.4 and is
            // deactivated, while a cyclic one is back at z 0.2 and still active.
            Assert.Equal(cyclic ? 0.2f : 1.4f, move.transform.position.z, 0.01);
            Assert.Equal(cyclic, move.gameObject.active);
        }
    }
}
