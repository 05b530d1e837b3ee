/*
 * Tests that build small scenes with the Sahne helpers, run enemy, hiding-place and scare scripts
 * by pressing buttons and advancing World time, and then check enabled flags, NavMeshAgent
 * destinations, played clips, destroyed objects and the requested scene. Each fact starts from the
 * fresh world made by the Sahne constructor, and facts that cover several cases call World.Reset
 * between them. Wire fills every unset public reference with a new object named after its field,
 * so later lookups by name and the components added here land on those generated objects. Scare
 * and Scared split a look-triggered scare into setup and check.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using Xunit;

public class EnemyTests : Sahne
{
    [Fact]
    public void WardrobesHideThePlayerAndLetHimOut()
    {
        // Each row gives a hiding script type, the tag Look puts on the box in front of the
        // camera, the tag of the body box placed inside the trigger, and the name of the renderer
        // that should switch on inside.
        var wardrobes = new (Type type, string seen, string body, string inside)[]
        {
            (typeof(dolap3), "dolap3", "donu3", "düel"),
            (typeof(dolap4), "db4", "d4", "forel"),
            (typeof(dolap5), "db5", "d5", "fayel"),
            (typeof(tertemiz), "dolap", "donu", "el"),
        };
        foreach (var w in wardrobes)
        {
            // Objects from the previous row are found by name (for example "kemkem"), so each row
            // needs an empty world.
            World.Reset();
            feneryak fener = Fener();
            var walk = fener.gameObject.AddComponent<hareket>();
            var lights = Add<Light>("isiklariaktifyap").gameObject.AddComponent<isikcalistir>();
            var arm = Add<SkinnedMeshRenderer>("kol");
            var crouch = Add<comel>("kemkem", "kemkem");
            var look = crouch.gameObject.AddComponent<UserInput>();
            var inside = Add<MeshRenderer>(w.inside);
            Look(w.seen);
            Box("body", w.body, new Vector3(0, 0, 0));
            // dynamic is used because the fields aktive, aktive2 and fl are read by name at run
            // time, so every listed type must declare them or the lookup throws.
            dynamic d = Wire(Tetik(Add<AudioSource>("dolap")).gameObject.AddComponent(w.type));
            var enemy = ((GameObject)d.aktive).AddComponent<move>();
            // Disabled, so only the flag the hiding script writes on it is observed and not its
            // own movement.
            enemy.enabled = false;
            var caught = ((GameObject)d.aktive2).AddComponent<gg>();
            var torch = ((GameObject)d.fl).AddComponent<MeshRenderer>();
            // Only tertemiz has aktive3 pointed at the crouch object; for the other types it stays
            // the object Wire generated.
            if (w.type == typeof(tertemiz))
            {
                d.aktive3 = crouch.gameObject;
            }
            // Collects every public Camera field by reflection; Hidden expects fields whose name
            // contains '2' to be on only while hidden, and all others the reverse.
            var cameras = ((object)d).GetType().GetFields().Where(f => f.FieldType == typeof(Camera)).Select(f => (f.Name, camera: (Camera)f.GetValue(d))).ToList();
            AudioSource door = ((Component)d).GetComponent<AudioSource>();
            void Hidden(bool hidden)
            {
                Assert.All(cameras, c => Assert.Equal(hidden == c.Name.Contains('2'), c.camera.enabled));
                // All flags are combined with &&, so Hidden(true) needs every one of them set,
                // while Hidden(false) passes as soon as any one is clear.
                Assert.Equal(hidden, fener.ngtt && lights.etkin && lights.GetComponent<Light>().enabled && crouch.ind && enemy.dolapta && caught.dolapici && inside.enabled);
                Assert.Equal(!hidden, arm.enabled && torch.enabled && look.enabled && walk.enabled);
            }
            // One step runs before the first check so the scripts have acted once.
            World.Step(0.02f);
            Hidden(false);
            Press("D", 0.04f);
            Hidden(true);
            // The first press plays the door source exactly once.
            Assert.Single(door.played);
            // The second press comes 1.1 s later and must let the player out and play the door a
            // second time.
            World.Run(1.1f);
            Press("D", 0.04f);
            Hidden(false);
            Assert.Equal(2, door.played.Count);
        }
    }

    [Fact]
    public void EnemyChasesTheSeenPlayerElseWanders()
    {
        // The constructor clears move.itsen for every test, so it is set again here.
        move.itsen = true;
        var enemy = Wire(Add<NavMeshAgent>("enemy").gameObject.AddComponent<move>());
        enemy.gameObject.AddComponent<AudioSource>();
        enemy.gameObject.AddComponent<Animator>();
        NavMeshAgent agent = enemy.GetComponent<NavMeshAgent>();
        var player = new GameObject("Player") { tag = "Player" };
        player.transform.position = new Vector3(5, 0, 0);
        // Seven waypoints way1 to way7 sit at x 0 and z 10 to 70, while the player sits at x 5, so
        // the destination's x tells a chase apart from a wander.
        for (int i = 1; i <= 7; i++)
        {
            new GameObject("way" + i).transform.position = new Vector3(0, 0, i * 10);
        }
        // With grd and dolapta both set, the destination stays at x 0 and the player in view is
        // not chased.
        enemy.grd = enemy.dolapta = true;
        World.Run(0.1f);
        Assert.Equal(0, agent.destination.x);
        enemy.dolapta = false;
        World.Run(0.1f);
        // Clearing dolapta makes the enemy head for the player at x 5 and play only ingordum.
        Assert.Equal(5, agent.destination.x);
        Assert.Equal(new[] { enemy.ingordum }, enemy.GetComponent<AudioSource>().played);
        enemy.grd = false;
        // With grd cleared and funran set, the enemy picks an object named "way…" and takes that
        // waypoint's z as its destination.
        enemy.funran = true;
        World.Run(0.2f);
        Assert.StartsWith("way", enemy.a.name);
        Assert.Equal(enemy.a.transform.position.z, agent.destination.z);
    }

    [Fact]
    public void PetStayingPicksNewWaypointEveryThreeSeconds()
    {
        // The enemy is disabled so only the funran flag that selectaway writes on it is observed.
        var away = Tetik(Add<selectaway>("waypoint"));
        away.snd = Add<move>("enemy").gameObject;
        move enemy = away.snd.GetComponent<move>();
        enemy.enabled = false;
        // A box tagged "pet" at the origin is inside the waypoint trigger from the start.
        Box("pet", "pet", new Vector3(0, 0, 0));
        World.Run(0.04f);
        // funran is set on entry, then cleared by the test; it stays clear 2.5 s later and is set
        // again about 3.5 s after entry.
        Assert.True(enemy.funran);
        enemy.funran = false;
        World.Run(2.5f);
        Assert.False(enemy.funran);
        World.Run(1);
        Assert.True(enemy.funran);
    }

    [Fact]
    public void TouchingTheEnemyEndsTheGameUnlessHidden()
    {
        var scream = Wire(Tetik(Add<AudioSource>("enemy")).gameObject.AddComponent<ses>());
        var caught = scream.gameObject.AddComponent<gg>();
        // While dolapici is set, six seconds inside the trigger give no scream and no scene
        // request.
        caught.dolapici = true;
        var player = Box("Player", "Player", new Vector3(0, 0, 0));
        World.Run(6);
        Assert.False(scream.sc || SceneManager.asked != null);
        // The player leaves and comes back so a new contact happens with dolapici cleared.
        player.transform.position = new Vector3(10, 0, 0);
        World.Step(0.02f);
        caught.dolapici = false;
        player.transform.position = new Vector3(0, 0, 0);
        World.Step(0.02f);
        // Contact swaps local1 off and multip2 on and plays cases.
        Assert.True(!scream.local1.enabled && scream.multip2.enabled);
        Assert.Contains(scream.cases, scream.a.played);
        // 5.1 s later nothing more has played and the scene named "Lgame" has been requested.
        World.Run(5.1f);
        Assert.Single(scream.a.played);
        Assert.Equal("Lgame", SceneManager.asked);
    }

    [Fact]
    public void WardrobeAttackLastsFourSeconds()
    {
        // With dolaptaforsnade set, a box tagged "donu3" entering starts the attack; 4.1 s later
        // walking returns.
        var attack = Wire(Tetik(Add<dolapforsnade>("dolap")));
        attack.dolaptaforsnade = true;
        Box("donu3", "donu3", new Vector3(0, 0, 0));
        World.Step(0.02f);
        Assert.True(attack.sndanim.GetBool("isAttacking") && !attack.sndanim.GetBool("isWalking"));
        World.Run(4.1f);
        Assert.True(!attack.sndanim.GetBool("isAttacking") && attack.sndanim.GetBool("isWalking"));
    }

    [Fact]
    public void ChaserScareSwapsCamerasAndEnds()
    {
        // foliv with etk set steers toward its a object at x 3; the Player entering plays cgl,
        // then the camera swaps follow at about 2 s and 3 s.
        var chaser = Wire(Tetik(Add<NavMeshAgent>("chaser")).gameObject.AddComponent<foliv>());
        chaser.gameObject.AddComponent<AudioSource>();
        var brea = chaser.c.AddComponent<grcd>();
        chaser.a.transform.position = new Vector3(3, 0, 0);
        chaser.etk = true;
        World.Step(0.02f);
        Assert.Equal(3, chaser.GetComponent<NavMeshAgent>().destination.x);
        Box("Player", "Player", new Vector3(0, 0, 0));
        World.Step(0.02f);
        Assert.Contains(chaser.cgl, chaser.ad.played);
        World.Run(2.05f);
        Assert.True(!chaser.local1.enabled && chaser.multip1.enabled);
        World.Run(1);
        // By the end grcd's brea flag is set and no object named "b" remains.
        Assert.True(chaser.local2.enabled && !chaser.multip2.enabled && brea.brea);
        Assert.Null(GameObject.Find("b"));
    }

    [Fact]
    public void SpiderHeadsForItsTarget()
    {
        // The target moves after the first step, and the destination z of 3 shows the spider
        // follows its current position.
        var spider = Add<NavMeshAgent>("spider").gameObject.AddComponent<spiderhareket>();
        spider.spda = new GameObject("target");
        World.Step(0.02f);
        spider.spda.transform.position = new Vector3(1, 2, 3);
        World.Step(0.02f);
        Assert.Equal(3, spider.GetComponent<NavMeshAgent>().destination.z);
    }

    [Fact]
    public void FollowerStepsTowardCharacter()
    {
        // The character sits 10 units away on x, and after 0.2 s the follower has moved 1 unit
        // toward it.
        var follow = Add<FollowScript>("follower");
        follow.Character = new GameObject("character").transform;
        follow.Character.position = new Vector3(10, 0, 0);
        World.Run(0.2f);
        Assert.Equal(1, follow.transform.position.x, 0.001);
    }

    /// <summary>
    /// Builds a fresh scene for a look scare: the tagged box ahead of the camera, a "stay" box with
    /// the given tag at the origin inside the script's trigger, and a disabled Animator named
    /// animated.
    /// </summary>
    static T Scare<T>(string seen, string stay, string animated) where T : MonoBehaviour
    {
        World.Reset();
        Look(seen);
        Box("stay", stay, new Vector3(0, 0, 0));
        Add<Animator>(animated).enabled = false;
        return Wire(Tetik(Add<AudioSource>(typeof(T).Name)).gameObject.AddComponent<T>());
    }

    /// <summary>
    /// After 0.04 s the animator must be on, the clip played and the object named gone destroyed.
    /// </summary>
    static void Scared(string animated, AudioClip clip, AudioSource source, string gone)
    {
        World.Run(0.04f);
        Assert.True(GameObject.Find(animated).GetComponent<Animator>().enabled);
        Assert.Contains(clip, source.played);
        Assert.Null(GameObject.Find(gone));
    }

    [Fact]
    public void LookScaresPlayAndRemoveThemselves()
    {
        var crawler = Scare<anim>("yrtk", "cikcik", "camera");
        // The crawler scare also needs Animators named "crawler" and "re", the second one carrying
        // an Animation.
        Add<Animator>("crawler");
        Add<Animator>("re").gameObject.AddComponent<Animation>();
        Scared("camera", crawler.tikirti, crawler.GetComponent<AudioSource>(), "fk");
        // Three seconds later "obj" is gone as well, and tikirti was played only once.
        World.Run(3);
        Assert.Null(GameObject.Find("obj"));
        Assert.Single(crawler.GetComponent<AudioSource>().played, c => c == crawler.tikirti);

        var alen = Scare<asilialenanimenabled>("aln", "sndl", "alenasili");
        // This scare waits: after 0.5 s its animator is still off, and the D press sets it off.
        World.Run(0.5f);
        Assert.False(GameObject.Find("alenasili").GetComponent<Animator>().enabled);
        Input.Press("D");
        Scared("alenasili", alen.alenses, alen.GetComponent<AudioSource>(), "yoket");

        // The stay box gets the tag "none".
        var monk = Scare<ekmnk>("mnk", "none", "mnketki");
        Scared("mnketki", monk.tit, monk.GetComponent<AudioSource>(), "yket");

        var floor = Scare<yere>("cam", "yere", "kalakal");
        Scared("kalakal", floor.ses, floor.GetComponent<AudioSource>(), "yeye");
    }

    [Fact]
    public void SoundTriggers()
    {
        // The Player inside the trigger gets a single clip; "yoket" still exists at 4.9 s and is
        // gone by 5.1 s.
        var sound = Wire(Tetik(Add<AudioSource>("auvses")).gameObject.AddComponent<auvses>());
        Box("Player", "Player", new Vector3(0, 0, 0));
        World.Run(4.9f);
        Assert.Single(sound.GetComponent<AudioSource>().played);
        Assert.NotNull(GameObject.Find("yoket"));
        World.Run(0.2f);
        Assert.Null(GameObject.Find("yoket"));

        World.Reset();
        // A "pet" box entering plays nothing; only the Player entering plays impact, exactly once.
        var impact = Wire(Tetik(Add<collisionener>("collisionener")));
        Box("pet", "pet", new Vector3(0, 0, 0));
        World.Step(0.02f);
        Box("Player", "Player", new Vector3(0, 0, 0));
        World.Step(0.02f);
        Assert.Equal(new[] { impact.impact }, impact.GetComponent<AudioSource>().played);
    }

    [Fact]
    public void NearTheKeysWhilePlayerInside()
    {
        // The anahtaral is kept disabled so the yanindasin flag seen is the one kontrol writes
        // while the Player is inside or outside the trigger.
        var near = Tetik(Add<kontrol>("kontrol"));
        near.cameraninici = Add<anahtaral>("kamera").gameObject;
        near.cameraninici.GetComponent<anahtaral>().enabled = false;
        var player = Box("Player", "Player", new Vector3(0, 0, 0));
        World.Step(0.02f);
        Assert.True(near.cameraninici.GetComponent<anahtaral>().yanindasin);
        player.transform.position = new Vector3(10, 0, 0);
        World.Step(0.02f);
        Assert.False(near.cameraninici.GetComponent<anahtaral>().yanindasin);
    }

    [Fact]
    public void ConditionalHideRecordsItsArguments()
    {
        // A three-argument constructor leaves the second field ""; the string-string form leaves
        // Inverse false; the bare form gives empty strings and both flags false.
        var one = new ConditionalHideAttribute("a", true, true);
        Assert.Equal(("a", "", true, true), (one.ConditionalSourceField, one.ConditionalSourceField2, one.HideInInspector, one.Inverse));
        var two = new ConditionalHideAttribute("a", "b", true);
        Assert.Equal(("a", "b", true, false), (two.ConditionalSourceField, two.ConditionalSourceField2, two.HideInInspector, two.Inverse));
        var bare = new ConditionalHideAttribute();
        Assert.Equal(("", "", false, false), (bare.ConditionalSourceField, bare.ConditionalSourceField2, bare.HideInInspector, bare.Inverse));
    }
}
