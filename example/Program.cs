// The start: does the engine's part once. It builds a small level in code, plays it at 60 frames a second
// through the stand-in's frame step, and prints what a player would see and hear.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Assets carry nothing but a name, which is all the printout shows of a clip.
static T Asset<T>(string name) where T : UnityEngine.Object, new() => new T { name = name };

// Must run before any object is made, since each new GameObject adds itself to the scene this
// clears; its fixed Random seed of 0 makes every run print the same lines.
Engine.NewScene();
var player = new GameObject("Player") { tag = "Player" };
// Passed to OnTriggerEnter when the player walks into the room at frame 150.
var body = player.AddComponent<Collider>();
player.AddComponent<FPSCounter>();
player.AddComponent<AudioSource>();
player.AddComponent<Animation>();
var gun = player.AddComponent<fire>();
(gun.inventoryAmmoCount, gun.Fire, gun.Reloaded) = (4, Asset<AudioClip>("Fire"), Asset<AudioClip>("Reloaded"));
// Held outside the scene, so this template is never updated or found; the Rigidbody added next is
// copied into every clone Instantiate makes of it.
gun.bullet = Engine.Prefab("Bullet").transform;
gun.bullet.gameObject.AddComponent<Rigidbody>();
gun.MuzzleFlash = new GameObject("MuzzleFlash").transform;
// Held by no variable, so only a lookup by its name can reach it.
new GameObject("BulletSpawn");

var flashlight = new GameObject("Flashlight").AddComponent<FlashLight>();
flashlight.LightFlash = new GameObject("FlashlightBeam");
flashlight.LightFlash.AddComponent<Light>();
flashlight.flashLightClip = Asset<AudioClip>("FlashlightClick");
(flashlight.BattaryTexture, flashlight.BattaryBarTexture) = (Asset<Texture2D>("Battery"), Asset<Texture2D>("BatteryBar"));

var room = new GameObject("Room");
room.AddComponent<AudioSource>();
var scare = room.AddComponent<PerevorotVeshei>();
(scare.awakeItems, scare.inTriggerItems, scare.horror) = (new GameObject("TidyItems").transform, new GameObject("OverturnedItems").transform, Asset<AudioClip>("horror"));
scare.lamprandom = new GameObject("LampSwitch").AddComponent<CharacterLamp>();
scare.lamprandom.lamp = new GameObject("RoomLamp").transform;

var door = new GameObject("Door");
// With the player moved to x 18 at frame 420, the door is 2 units away, the distance at which the
// SpecDoor test expects it to open.
door.transform.position = new Vector3(20, 0, 0);
door.AddComponent<AudioSource>();
door.AddComponent<Animation>();
var specDoor = door.AddComponent<SpecDoor>();
(specDoor.open, specDoor.openDoor) = (Asset<AnimationClip>("open"), Asset<AudioClip>("openDoor"));

var watched = new[] { player, flashlight.gameObject, flashlight.LightFlash, gun.MuzzleFlash.gameObject, room,
    scare.awakeItems.gameObject, scare.inTriggerItems.gameObject, door };
// Last printed visibility per object, so only changes are written.
var shown = watched.ToDictionary(thing => thing, thing => thing.activeSelf);
var screen = "";
var dark = 0;
// Keyed by frame number; each action runs just before that frame's Step, which is the only frame
// that sees the press or click, because Step clears input when it ends.
var steps = new Dictionary<int, (string what, Action act)>
{
    [10] = ("clicks Light", () => Engine.Click("Light")),
    [40] = ("fires", () => Engine.Press(0)),
    [70] = ("fires", () => Engine.Press(0)),
    [100] = ("reloads", () => Engine.Press("Reload weapon")),
    [150] = ("walks into the room", () => room.SendMessage("OnTriggerEnter", body)),
    [420] = ("walks up to the door and presses Use", () => { player.transform.position = new Vector3(18, 0, 0); Engine.Press("Use"); }),
};

for (var frame = 0; frame < 720; frame++)
{
    // Read before Step moves the clock, so frame 0 is stamped 0.00s and frame 150 is stamped
    // 2.50s.
    var time = $"{Time.realtimeSinceStartup,5:0.00}s";
    if (steps.TryGetValue(frame, out var step))
    {
        Console.WriteLine($"{time}  the player {step.what}");
        step.act();
    }
    Engine.Step(1 / 60f);
    // Single throws unless the battery bar was drawn exactly once this frame.
    var bar = Engine.Drawn.Single(c => c.Image == flashlight.BattaryBarTexture);
    var now = string.Join(" | ", Engine.Drawn.Where(c => c.Text != null).Select(c => c.Text).Append(player.guiText.text)) +
        $" | battery bar {bar.Rect.width:0}px {(bar.Color.Equals(Color.red) ? "red" : "white")}";
    if (now != screen)
        Console.WriteLine($"{time}  screen: {screen = now}");
    foreach (var thing in watched)
    {
        var source = thing.GetComponent<AudioSource>();
        foreach (var clip in source?.Played ?? new List<AudioClip>())
            Console.WriteLine($"{time}  sound: {clip.name} from {thing.name}");
        source?.Played.Clear();
        var animation = thing.GetComponent<Animation>();
        if (animation?.LastPlayed != null)
            Console.WriteLine($"{time}  animation: {animation.LastPlayed} on {thing.name}");
        // Clears LastPlayed, so an animation is printed only on the frames in which a script plays
        // it.
        animation?.Play(null);
        if (thing.activeSelf != shown[thing])
            Console.WriteLine($"{time}  {thing.name} {((shown[thing] = thing.activeSelf) ? "shown" : "hidden")}");
    }
    dark += scare.lamprandom.lamp.gameObject.activeSelf ? 0 : 1;
    // Frames 59, 119 and so on close each second (frame 59 is stamped 0.98s), so each printed
    // count covers 60 frames.
    if (frame % 60 == 59)
    {
        Console.WriteLine($"{time}  the room lamp was dark in {dark} of the last 60 frames");
        dark = 0;
    }
}
