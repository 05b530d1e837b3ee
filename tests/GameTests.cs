/*
 * Tests of menu, input, timer and key-collection scripts. Each fact attaches a script, sets its
 * public fields, static flags, axes or slider, drives it with presses and World time, and checks
 * texts, transforms, enabled flags, played clips and the requested scene. Kamera and Yerlestir set
 * up the key scene: a wired anahtaral and boxes on layer 8 two units from the origin at chosen
 * yaws, so Turn decides which box is straight ahead. The static flags on anahtaral, move and
 * UserInput are reset by the Sahne constructor, so tests that need them set them here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class GameTests : Sahne
{
    [Fact]
    public void LanguageButtonsSetFlagsAndEnglishTexts()
    {
        var menu = Wire(Add<selectlanguage>("menu"));
        // Two canvases, the first disabled; the TR button must enable index 0 and disable index 1.
        menu.canvas_TR = new[] { Add<Canvas>("canvas0"), Add<Canvas>("canvas1") };
        menu.canvas_TR[0].enabled = false;
        Text credits = menu.t.AddComponent<Text>();
        menu.t.AddComponent<TypeOutScript>();
        World.Step(0.02f);
        menu.TR.onClick.Invoke();
        Assert.True(anahtaral.TR && move.itstr && !anahtaral.EN && !move.itsen);
        Assert.True(menu.canvas_TR[0].enabled && !menu.canvas_TR[1].enabled);
        // After TR the start text is empty; only EN fills the English texts.
        Assert.Equal("", menu.start.text);
        menu.EN.onClick.Invoke();
        Assert.True(anahtaral.EN && move.itsen);
        Assert.Equal("START", menu.start.text);
        Assert.Contains("A Button: Crouching", menu.GUing.text);
        // The credits text is typed out: one step after EN it shows "D", and after 3 s it holds
        // the whole FinalText.
        World.Step(0.02f);
        Assert.Equal("D", credits.text);
        World.Run(3);
        Assert.Equal(menu.t.GetComponent<TypeOutScript>().FinalText, credits.text);
        Assert.StartsWith("Dubbing: ", credits.text);
    }

    [Fact]
    public void SliderSetsSensitivityAndLabel()
    {
        var print = Add<Text>("label").gameObject.AddComponent<sensivitytextprint>();
        print.sensivityslider = Add<Slider>("slider");
        print.sensivityslider.value = 3.5f;
        // The slider value reaches UserInput.sensitivity on the next step, but the label shows
        // "3.5" only after waitforsubmit is called.
        World.Step(0.02f);
        Assert.Equal(3.5f, UserInput.sensitivity);
        Assert.Equal("", print.GetComponent<Text>().text);
        print.waitforsubmit();
        Assert.Equal("3.5", print.GetComponent<Text>().text);
    }

    [Fact]
    public void TimerShowsMinutesSecondsAndStops()
    {
        var timer = Add<sayac>("timer");
        timer.soltest = Add<Text>("left");
        timer.sagtest = Add<Text>("right");
        // 62.5 s is shown as 1 minute and 2.50 seconds, with the seconds not zero-padded and two
        // decimals.
        World.Run(62.5f, 0.5f);
        Assert.Equal("1:2.50", timer.soltest.text);
        Assert.Equal("1:2.50", timer.sagtest.text);
        timer.durdur = true;
        // With durdur set, 2 more seconds show "1:3.00" rather than the "1:4.50" that counting on
        // would give.
        World.Run(2, 0.5f);
        Assert.Equal("1:3.00", timer.soltest.text);
    }

    [Fact]
    public void PlayerMovesWithAxes()
    {
        var walk = Add<CharacterController>("Player", "Player").gameObject.AddComponent<hareket>();
        walk.hiz = 2;
        Input.SetAxis("Vertical", 1);
        Input.SetAxis("Horizontal", 1);
        // With hiz 2 and both axes at 1, one second moves 10 units forward on z and only 2 units
        // sideways on x.
        World.Run(1);
        Assert.Equal(10, walk.transform.position.z, 0.01);
        Assert.Equal(2, walk.transform.position.x, 0.01);
    }

    [Fact]
    public void LookFollowsSliderSensitivityUnlessDisabled()
    {
        var look = Add<UserInput>("kemkem", "kemkem");
        var print = Add<Text>("label").gameObject.AddComponent<sensivitytextprint>();
        print.sensivityslider = Add<Slider>("slider");
        // A slider value of 30 becomes the look sensitivity, so one step of Mouse X at 1 settles
        // at a yaw of 30 degrees.
        print.sensivityslider.value = 30;
        World.Step(0.02f);
        Input.SetAxis("Mouse X", 1);
        World.Step(0.02f);
        Input.SetAxis("Mouse X", 0);
        World.Run(4);
        Assert.Equal(30, look.transform.rotation.eulerAngles.y, 0.5);
        // While disabled, mouse input leaves the yaw at 30.
        look.enabled = false;
        Input.SetAxis("Mouse X", 1);
        World.Run(1);
        Assert.Equal(30, look.transform.rotation.eulerAngles.y, 0.5);
    }

    [Fact]
    public void ButtonACrouchesAndStands()
    {
        var crouch = Add<comel>("kemkem", "kemkem");
        crouch.transform.localPosition = new Vector3(0, 1.6f, 0);
        World.Step(0.02f);
        // A halves the local height from 1.6 to 0.8 and sets ind; a second A restores 1.6 and
        // clears it.
        Press("A");
        Assert.True(crouch.ind);
        Assert.Equal(0.8f, crouch.transform.localPosition.y, 0.001);
        Press("A");
        Assert.False(crouch.ind);
        Assert.Equal(1.6f, crouch.transform.localPosition.y, 0.001);
    }

    [Fact]
    public void FlashlightFlipsLightsUnlessBlocked()
    {
        feneryak fener = Fener();
        // C lights l1 and l3, sets the button's "bas" bool for under 0.2 s and plays one clip.
        Press("C");
        Assert.True(fener.l1.GetComponent<Light>().enabled && fener.l3.GetComponent<Light>().enabled);
        Assert.True(fener.button.GetBool("bas"));
        Assert.Single(fener.GetComponent<AudioSource>().played);
        World.Run(0.2f);
        Assert.False(fener.button.GetBool("bas"));
        // While ngtt is set, C leaves l2 off and plays no second clip.
        fener.ngtt = true;
        World.Run(2);
        Press("C");
        Assert.False(fener.l2.GetComponent<Light>().enabled);
        Assert.Single(fener.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void PhoneShowsAndHidesUnlessInWardrobe()
    {
        var phone = Add<telefonlabak>("phone");
        phone.el = Add<SkinnedMeshRenderer>("el").gameObject;
        phone.telefon = Add<MeshRenderer>("telefon").gameObject;
        phone.amblem = Add<MeshRenderer>("amblem").gameObject;
        // Each B is held for 0.2 s; the second press hides the phone, and with dolapta set a third
        // press does not show it.
        Press("B", 0.2f);
        Assert.True(phone.el.GetComponent<SkinnedMeshRenderer>().enabled && phone.telefon.GetComponent<MeshRenderer>().enabled);
        Press("B", 0.2f);
        Assert.False(phone.amblem.GetComponent<MeshRenderer>().enabled);
        phone.dolapta = true;
        Press("B", 0.2f);
        Assert.False(phone.telefon.GetComponent<MeshRenderer>().enabled);
    }

    [Fact]
    public void PhoneNightVisionSwapsEffectsAndBlocksFlashlight()
    {
        feneryak fener = Fener();
        var effect = Add<NoiseAndScratches>("phonecam");
        var curves = effect.gameObject.AddComponent<ColorCorrectionCurves>();
        curves.enabled = false;
        effect.gameObject.AddComponent<ggae>();
        // B swaps the noise effect for the color curves and sets the flashlight's ngtt, and a
        // second B clears both.
        Press("B", 0.2f);
        Assert.True(curves.enabled && !effect.enabled && fener.ngtt);
        Press("B", 0.2f);
        Assert.False(curves.enabled || fener.ngtt);
    }

    /// <summary>
    /// A wired anahtaral with uz set to 4.
    /// </summary>
    static anahtaral Kamera()
    {
        var keys = Wire(Add<anahtaral>("kamera"));
        keys.uz = 4;
        return keys;
    }

    static GameObject Yerlestir(string name, float yaw, string tag = "Untagged")
    {
        // Rotates (0, 0, 2) by yaw: 0 gives (0, 0, 2), 90 gives (2, 0, 0) and 180 gives (0, 0,
        // -2), all on layer 8.
        var look = Quaternion.Euler(new Vector3(0, yaw, 0)) * new Vector3(0, 0, 2);
        return Box(name, tag, look, 8).gameObject;
    }

    [Fact]
    public void ThreeKeysCountDownAndOpenTheDoor()
    {
        anahtaral.TR = true;
        anahtaral keys = Kamera();
        AudioClip en = keys.en, eniki = keys.eniki;
        var door = keys.bitirme.AddComponent<bitiyor>();
        var krmz = Add<MeshRenderer>("krmz");
        var sr = Add<MeshRenderer>("sr");
        krmz.enabled = sr.enabled = false;
        foreach (float yaw in new[] { 0f, 90f, 180f })
        {
            Yerlestir("key" + yaw, yaw, "anahtarlar");
        }
        // At 45 degrees no key is ahead, so D leaves the count at 3.
        Turn(keys, 45);
        Press("D");
        Assert.Equal(3, keys.saydir);
        Turn(keys, 0);
        // Held for 2 s, D on key0 counts down to 2, destroys it, shows krmz and plays en.
        Press("D", 2);
        Assert.Equal(2, keys.saydir);
        Assert.Null(GameObject.Find("key0"));
        Assert.True(krmz.enabled);
        Assert.Contains(en, keys.aud.played);
        Turn(keys, 90);
        Press("D", 2);
        Assert.Equal(1, keys.saydir);
        Assert.Contains(eniki, keys.aud.played);
        Turn(keys, 180);
        // The last key brings the count to 0, swaps krmz for sr, sets the door's ggeasy, disables
        // the script and plays gg last.
        Press("D");
        Assert.Equal(0, keys.saydir);
        Assert.True(!krmz.enabled && sr.enabled && door.ggeasy && !keys.enabled);
        Assert.Equal(keys.gg, keys.aud.played.Last());
    }

    [Fact]
    public void KeyRoomEvents()
    {
        anahtaral keys = Kamera();
        Yerlestir("a4", 0);
        Yerlestir("a6", 90);
        Yerlestir("dikzomb", 180);
        var alen = Add<Animator>("alenasili");
        var ov = Add<ovovkamcenc>("Player", "Player");
        foreach (GameObject z in new[] { keys.z2, keys.z3, keys.z4, keys.z5, keys.z6 })
        {
            z.AddComponent<SkinnedMeshRenderer>().enabled = false;
        }
        keys.c2.AddComponent<BoxCollider>().enabled = false;
        keys.zan.AddComponent<Animator>().enabled = false;
        alen.enabled = false;
        Turn(keys, 0);
        Press("D");
        // D on a4 enables the "alenasili" animator and plays foralenclip.
        Assert.True(alen.enabled);
        Assert.Contains(keys.foralenclip, keys.foralen.played);
        Turn(keys, 90);
        Press("D", 0.04f);
        // Whether the zombies show depends on ov.etkin, so the test checks that collider c2, the
        // removal of "oldz" and the rnd clip all agree with it.
        bool zombies = keys.z2.GetComponent<SkinnedMeshRenderer>().enabled;
        Assert.NotEqual(ov.etkin, zombies);
        Assert.Equal(zombies, keys.c2.GetComponent<BoxCollider>().enabled && GameObject.Find("oldz") == null && keys.fornd.played.Contains(keys.rnd));
        Turn(keys, 180);
        // Looking at dikzomb for 1.5 s without a press starts zan, removes the object named "c2"
        // and plays grdtozomb and csal.
        World.Run(1.5f);
        Assert.True(keys.zan.GetComponent<Animator>().enabled);
        Assert.Null(GameObject.Find("c2"));
        Assert.Contains(keys.grdtozomb, keys.fornd.played);
        Assert.Contains(keys.csal, keys.fornd.played);
    }

    [Fact]
    public void KeyPlacementRevealsOneSlotPerGroup()
    {
        var keyn = Wire(Tetik(Add<testeskeyn>("testeskeyn")));
        keyn.witpar1.AddComponent<SkinnedMeshRenderer>();
        keyn.witpar2.AddComponent<SkinnedMeshRenderer>();
        keyn.tet.AddComponent<BoxCollider>();
        Add<CapsuleCollider>("witch");
        var violin = Add<AudioSource>("viyolin").gameObject.AddComponent<viyolin>();
        violin.GetComponent<AudioSource>().clip = new AudioClip("violin", 5);
        violin.enabled = false;
        // Seventeen slots a1 to a17, each with its renderer and collider off.
        for (int i = 1; i <= 17; i++)
        {
            Add<MeshRenderer>("a" + i).enabled = false;
            GameObject.Find("a" + i).AddComponent<BoxCollider>().enabled = false;
        }
        bool Shown(int i) => GameObject.Find("a" + i).GetComponent<MeshRenderer>().enabled;
        Box("Player", "Player", new Vector3(0, 0, 0));
        World.Run(0.4f);
        Assert.True(keyn.an.GetBool("isWalking") && !keyn.an.GetBool("isIdle"));
        // Shown slots are listed in ascending order, so equality means a < b < c and exactly those
        // three are visible.
        Assert.Equal(new[] { keyn.a, keyn.b, keyn.c }, Enumerable.Range(1, 17).Where(Shown));
        Assert.Null(GameObject.Find("bu"));
        // The violin plays once exactly when a is 3, b is 9 or 11, or c is 16 or more.
        Assert.Equal(keyn.a == 3 || keyn.b == 9 || keyn.b == 11 || keyn.c >= 16, violin.GetComponent<AudioSource>().played.Count == 1);
        var rolled = new HashSet<int>();
        // Two hundred rerolls through acalistir must between them hit every slot from 1 to 17.
        for (int i = 0; i < 200; i++)
        {
            keyn.acalistir = true;
            World.Step(0.02f);
            rolled.UnionWith(new[] { keyn.a, keyn.b, keyn.c });
        }
        Assert.Equal(Enumerable.Range(1, 17), rolled.OrderBy(i => i));
        // Each of these slots, with e at 20, enables the violin on the next step.
        foreach (int slot in new[] { 3, 9, 11, 16, 17 })
        {
            violin.enabled = false;
            keyn.e = 20;
            keyn.a = keyn.b = keyn.c = slot;
            World.Step(0.02f);
            Assert.True(violin.enabled);
        }
        World.Step(0.02f);
        Assert.NotEmpty(violin.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void ExitLoadsGameOnlyAfterTheKeys()
    {
        var exit = Wire(Tetik(Add<AudioSource>("door")).gameObject.AddComponent<bitiyor>());
        Box("body", "yakalandin", new Vector3(0, 0, 0));
        // The body box tagged "yakalandin" sits in the trigger for 3 s with no scene request while
        // ggeasy is clear; once it is set, gicirti plays and "Lgame" follows about 2 s later.
        World.Run(3);
        Assert.Null(SceneManager.asked);
        exit.ggeasy = true;
        World.Step(0.02f);
        Assert.Contains(exit.gicirti, exit.GetComponent<AudioSource>().played);
        World.Run(2.1f);
        Assert.Equal("Lgame", SceneManager.asked);
    }
}
