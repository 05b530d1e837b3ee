// Plays the engine's part for one short walk through the game: the language menu, then the key
// room, printing what each step changed.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// The language menu: every text of selectlanguage, the two buttons, two canvases and the credits.
var menu = new GameObject("menu").AddComponent<selectlanguage>();
// Gives each public Text field of the menu a new Text; this must come before the first World.Step,
// which sends Start.
foreach (var field in typeof(selectlanguage).GetFields().Where(f => f.FieldType == typeof(Text)))
{
    field.SetValue(menu, new GameObject(field.Name).AddComponent<Text>());
}
menu.TR = new GameObject("TR").AddComponent<Button>();
menu.EN = new GameObject("EN").AddComponent<Button>();
menu.canvas_TR = new[] { new GameObject("canvas0").AddComponent<Canvas>(), new GameObject("canvas1").AddComponent<Canvas>() };
menu.t = new GameObject("credits");
menu.t.AddComponent<Text>();
// TypeOutScript reads the Text on its own object every Update.
menu.t.AddComponent<TypeOutScript>();

// The key room: the Player with its body, the camera that looks for keys, three keys, the markers
// and the exit door.
var player = new GameObject("Player") { tag = "Player" };
player.AddComponent<hareket>().speed = 10;
var body = new GameObject("body") { tag = "yakalandin" };
body.transform.parent = player.transform;
body.transform.localPosition = new Vector3(0, 1, 0);
body.AddComponent<BoxCollider>();
// Camera.main finds this camera by its MainCamera tag, and at height 1.6 it looks level at the
// keys.
var camera = new GameObject("camera") { tag = "MainCamera" };
camera.transform.parent = player.transform;
camera.transform.localPosition = new Vector3(0, 1.6f, 0);
camera.AddComponent<Camera>();
var keys = camera.AddComponent<anahtaral>();
keys.uz = 4;
// Only bit 8 is set, the layer each key is put on.
keys.ly = 1 << 8;
keys.aud = camera.AddComponent<AudioSource>();
// Because the three share one AudioSource, every clip these fields start lands in keys.aud.played.
keys.foralen = keys.fornd = keys.aud;
keys.ENa1 = new AudioClip("ENa1", 1);
keys.ENa2 = new AudioClip("ENa2", 1);
keys.ENa3 = new AudioClip("ENa3", 1);
foreach (var (name, x, z) in new[] { ("key right", 2f, 0f), ("key left", -2f, 0f), ("key behind", 0f, -2f) })
{
    var key = new GameObject(name) { tag = "anahtarlar", layer = 8 };
    key.transform.position = new Vector3(x, 1.6f, z);
    key.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 0.2f);
}
foreach (var marker in new[] { "krmz", "sr" })
{
    new GameObject(marker).AddComponent<MeshRenderer>().enabled = false;
}
// The trigger spans z 5 to 7, and the body box reaches half a unit either side of the player, so
// the two first meet once the player passes z 4.5.
var door = new GameObject("door");
door.transform.position = new Vector3(0, 1, 6);
var exit = door.AddComponent<BoxCollider>();
exit.isTrigger = true;
exit.size = new Vector3(2, 2, 2);
door.AddComponent<AudioSource>();
var bitir = door.AddComponent<bitiyor>();
bitir.gicirti = new AudioClip("gicirti", 1.5f);
keys.bitirme = door;

World.Step(0.02f);
menu.EN.onClick.Invoke();
Console.WriteLine($"EN clicked: anahtaral.EN={anahtaral.EN}, move.itsen={move.itsen}, canvas 0 shown={menu.canvas_TR[0].enabled}, canvas 1 shown={menu.canvas_TR[1].enabled}, start button reads \"{menu.start.text}\"");
// About 100 frames of 0.02 s, each typing at most one more credits character.
World.Run(2);
Console.WriteLine($"credits typed out: \"{menu.t.GetComponent<Text>().text.Replace("\n", " / ")}\"");

foreach (var (name, yaw) in new[] { ("right", 90f), ("left", -90f), ("behind", 180f) })
{
    // Euler(0, 90, 0) turns forward (0, 0, 1) into (1, 0, 0), so the camera faces the key at (2,
    // 1.6, 0) while the player stays at the origin.
    camera.transform.localRotation = Quaternion.Euler(new Vector3(0, yaw, 0));
    // The press lasts only the first frame of the Run.
    Input.Press("D");
    World.Run(1.5f);
    // played keeps older clips, so a turn that starts no clip shows the last name again.
    string voice = keys.aud.played.Count > 0 ? keys.aud.played.Last().name : "none";
    Console.WriteLine($"turned {name}, pressed D: keys left {keys.saydir}, voice {voice}, krmz shown={GameObject.Find("krmz").GetComponent<MeshRenderer>().enabled}, sr shown={GameObject.Find("sr").GetComponent<MeshRenderer>().enabled}, door open={bitir.ggeasy}");
}

Input.SetAxis("Vertical", 1);
World.Run(0.6f);
Input.SetAxis("Vertical", 0);
Console.WriteLine($"walked to {player.transform.position}: door creaks={door.GetComponent<AudioSource>().isPlaying}");
// Leaves 2.5 s for delayed Invoke calls and coroutine waits, and asked stays null if no scene was
// asked for.
World.Run(2.5f);
Console.WriteLine($"scene asked for: {SceneManager.asked}");
