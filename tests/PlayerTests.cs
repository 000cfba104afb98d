/*
 * Checks the player's scripts, the FPS counter, the flashlight and the gun, by building them on
 * the Level player, clicking or pressing for single frames and reading the drawn GUI, the sounds
 * played and the battery and ammo counts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerTests : Level
{
    [Fact]
    public void FPSCounter_writes_the_frame_rate_every_half_second()
    {
        var counter = player.AddComponent<FPSCounter>();
        Frames(30);
        Assert.Null(counter.gameObject.guiText.text);
        Frames(1);
        // The text first appears on the 31st frame, after 30 frames of 1/60 s make half a second,
        // and reads 60.
        Assert.Equal("60 fps", counter.gameObject.guiText.text);
    }

    FlashLight Flashlight()
    {
        var flashlight = player.AddComponent<FlashLight>();
        flashlight.LightFlash = new GameObject("Light");
        flashlight.LightFlash.AddComponent<Light>();
        flashlight.flashLightClip = Asset<AudioClip>("flashLightClip");
        (flashlight.BattaryTexture, flashlight.BattaryBarTexture) = (Asset<Texture2D>("Battery"), Asset<Texture2D>("BatteryBar"));
        // One frame, so that Awake and Start have run and the GUI has been drawn before a test
        // clicks.
        Frames(1);
        return flashlight;
    }

    static GUIControl Bar(FlashLight flashlight) => Engine.Drawn.Single(c => c.Image == flashlight.BattaryBarTexture);

    [Fact]
    public void FlashLight_button_toggles_the_light_which_drains_the_battery_shown_on_the_bar()
    {
        var flashlight = Flashlight();
        Assert.False(flashlight.LightFlash.activeSelf);
        Assert.Contains(Engine.Drawn, c => c.Text == "Light");
        Assert.Contains(Engine.Drawn, c => c.Image == flashlight.BattaryTexture);

        Engine.Click("Light");
        Frames(61);
        Assert.True(flashlight.LightFlash.activeSelf);
        // After 61 frames, just over a second, the battery reads 119, and the bar is 36 × 119 /
        // 120 ≈ 35.7 px wide.
        Assert.Equal(119, flashlight.currentBattaryLife, 1);
        Assert.Equal(36 * flashlight.currentBattaryLife / 120, Bar(flashlight).Rect.width, 3);
        Assert.Equal(Color.white, Bar(flashlight).Color);

        Engine.Click("Light");
        Frames(1);
        Assert.False(flashlight.LightFlash.activeSelf);
        Assert.Equal(new[] { flashlight.flashLightClip, flashlight.flashLightClip }, flashlight.audio.Played);
    }

    [Fact]
    public void FlashLight_flickers_when_low_goes_off_when_empty_and_recharges_to_the_maximum()
    {
        var flashlight = Flashlight();
        var light = flashlight.LightFlash.GetComponent<Light>();
        Engine.Click("Light");
        Frames(1);
        // Set low so the light flickers: it may be lit on only 5 to 40 of the next 200 frames, and
        // the bar must turn red.
        flashlight.currentBattaryLife = 5;
        var lit = 0;
        for (var i = 0; i < 200; i++)
        {
            Frames(1);
            lit += light.enabled ? 1 : 0;
        }
        Assert.InRange(lit, 5, 40);
        Assert.Equal(Color.red, Bar(flashlight).Color);

        while (flashlight.LightFlash.activeSelf)
            Frames(1);
        Assert.Equal(0, flashlight.currentBattaryLife);
        // 61 seconds of frames bring the empty battery back up to 120 and no further.
        Frames(60 * 61);
        Assert.Equal(120, flashlight.currentBattaryLife);
    }

    fire Gun(int loaded, int reserve)
    {
        player.AddComponent<AudioSource>();
        player.AddComponent<Animation>();
        // Euler(0, 90, 0) turns forward from (0, 0, 1) to (1, 0, 0), so a shot's whole force of
        // 5000 lies along x.
        player.transform.rotation = Quaternion.Euler(0, 90, 0);
        var gun = player.AddComponent<fire>();
        (gun.CurAmmoCount, gun.inventoryAmmoCount) = (loaded, reserve);
        gun.bullet = Engine.Prefab("Bullet").transform;
        gun.bullet.gameObject.AddComponent<Rigidbody>();
        gun.MuzzleFlash = Spot("MuzzleFlash");
        (gun.Fire, gun.Reloaded) = (Asset<AudioClip>("Fire"), Asset<AudioClip>("Reloaded"));
        // Bullets are expected to appear at this object's position.
        Spot("BulletSpawn").position = new Vector3(1, 2, 3);
        Frames(1);
        return gun;
    }

    static string Ammo() => Engine.Drawn.Single(c => c.Text.StartsWith("Ammo:")).Text;

    [Fact]
    public void Fire_reloads_then_shoots_once_the_reload_is_over()
    {
        var gun = Gun(3, 2);
        Assert.False(Shown(gun.MuzzleFlash));
        // The ammo box, 200 wide, sits at 1024 − 200 = 824, against the right edge of the
        // 1024-wide screen.
        Assert.Equal(new Rect(824, 0, 200, 75), Engine.Drawn.Single(c => c.Text == "Ammo:3/2").Rect);

        Engine.Press("Reload weapon");
        Frames(1);
        // 3 loaded and 2 in reserve make 5/0; the last test shows the magazine taking up to 6.
        Assert.Equal("Ammo:5/0", Ammo());
        Assert.Equal("ReloadAnim", gun.animation.LastPlayed);
        // A shot pressed 87 frames (about 1.45 s) after Reload is refused; the one at 91 frames
        // (about 1.52 s) goes off.
        Frames(86);
        Engine.Press(0);
        Frames(1);
        Assert.Equal("Ammo:5/0", Ammo());

        Frames(3);
        Engine.Press(0);
        Frames(1);
        Assert.Equal("Ammo:4/0", Ammo());
        Assert.Equal("ShootFire", gun.animation.LastPlayed);
        Assert.Equal(new[] { gun.Reloaded, gun.Fire }, gun.audio.Played);
        var bullet = GameObject.Find("Bullet(Clone)").GetComponent<Rigidbody>();
        Assert.Equal(new Vector3(1, 2, 3), bullet.transform.position);
        Assert.Equal(5000, Vector3.Distance(bullet.Force, new Vector3()), 1);
        Assert.Equal(5000, bullet.Force.x, 1);
        Assert.True(Shown(gun.MuzzleFlash));
        Frames(7);
        Assert.False(Shown(gun.MuzzleFlash));
    }

    [Fact]
    public void Fire_does_nothing_when_empty_and_reloads_no_more_than_the_magazine_holds()
    {
        var gun = Gun(0, 0);
        Engine.Press(0);
        // Fire and Reload pressed in one frame, with nothing loaded or held, must do nothing at
        // all.
        Engine.Press("Reload weapon");
        Frames(1);
        Assert.Equal("Ammo:0/0", Ammo());
        Assert.Empty(gun.audio.Played);
        Assert.Null(GameObject.Find("Bullet(Clone)"));

        gun.inventoryAmmoCount = 10;
        Engine.Press("Reload weapon");
        Frames(1);
        // 0 loaded and 10 in reserve give 6/4, so the magazine takes 6.
        Assert.Equal("Ammo:6/4", Ammo());
    }
}
