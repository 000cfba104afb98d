/*
 * Checks the smaller level scripts one at a time: each test places a script beside the Level
 * player at the origin, steps 60 frames a second and reads what the scene then shows, draws,
 * plays, moves or destroys.
 */
using UnityEngine;
using Xunit;

public class LevelObjectTests : Level
{
    [Fact]
    public void CloseDoor_shows_Locked_only_within_two_units()
    {
        // At x 1.5 the door is 1.5 units from the player, inside two; moved to x 2.5, it must draw
        // nothing at all.
        var door = Place<CloseDoor>(x: 1.5f);
        door.MySkin2 = new GUISkin();
        Frames(1);
        Assert.Equal(Color.clear, door.MySkin2.box.normal.textColor);
        Assert.Contains(Engine.Drawn, c => c.Text == "Locked");

        door.transform.position = new Vector3(2.5f, 0, 0);
        Frames(1);
        Assert.Empty(Engine.Drawn);
    }

    [Fact]
    public void Sparks_go_out_0_3_seconds_after_they_start()
    {
        var sparks = Place<Sparks>("Sparks");
        // 17 frames end near 0.28 s and 19 near 0.32 s, so the 0.3 s mark falls within the last
        // two.
        Frames(17);
        Assert.True(Shown(sparks));
        Frames(2);
        Assert.False(Shown(sparks));
    }

    [Fact]
    public void SparksForLamps_are_destroyed_0_4_seconds_after_they_appear()
    {
        Place<SparksForLamps>("Sparks");
        // 23 frames reach about 0.38 s and 25 about 0.42 s; Find sees nothing once the frame that
        // destroyed the object has ended.
        Frames(23);
        Assert.NotNull(GameObject.Find("Sparks"));
        Frames(2);
        Assert.Null(GameObject.Find("Sparks"));
    }

    [Fact]
    public void SpecDoor_opens_on_Use_within_reach_and_stays_open()
    {
        // At x 4 the door is out of reach; moved to x 2 it opens, and a Use five seconds later
        // must play no second sound.
        var door = Place<SpecDoor>("Door", 4);
        var animation = door.gameObject.AddComponent<Animation>();
        door.open = Asset<AnimationClip>("open");
        door.openDoor = Asset<AudioClip>("openDoor");
        Frames(1);
        Engine.Press("Use");
        Frames(1);
        Assert.Empty(door.audio.Played);

        door.transform.position = new Vector3(2, 0, 0);
        Engine.Press("Use");
        Frames(1);
        Assert.Equal(new[] { door.openDoor }, door.audio.Played);
        Assert.Equal("open", animation.LastPlayed);
        Frames(300);
        Engine.Press("Use");
        Frames(1);
        Assert.Single(door.audio.Played);
    }

    [Fact]
    public void Table_opens_on_Use_and_gives_the_key_on_a_Use_a_second_later()
    {
        var table = Place<Table>("Table", 2);
        var animation = table.gameObject.AddComponent<Animation>();
        table.open = Asset<AnimationClip>("open");
        (table.key, table.KirpichDoor, table.KirpichStena) = (Spot("Key"), Spot("KirpichDoor"), Spot("KirpichStena"));
        Frames(1);
        Assert.False(Shown(table.KirpichStena));

        Engine.Press("Use");
        Frames(1);
        Assert.Equal("open", animation.LastPlayed);
        Frames(30);
        Engine.Press("Use");
        Frames(1);
        Assert.True(Shown(table.key));

        Frames(30);
        Engine.Press("Use");
        Frames(1);
        // The third Use hides the key and KirpichDoor and shows KirpichStena.
        Assert.Equal((false, false, true), (Shown(table.key), Shown(table.KirpichDoor), Shown(table.KirpichStena)));
    }

    [Fact]
    public void Target_stands_near_the_player_until_hit_more_than_five_times_and_lies_flat_far_away()
    {
        Place<TargetSocle>("Socle");
        var target = Place<TargetMSP>("Target", 5);
        // Euler(-90, 0, 0) turns forward from (0, 0, 1) to (0, 1, 0), so the target starts lying
        // flat, 5 units from the player, and must stand up within 20 frames.
        target.transform.rotation = Quaternion.Euler(-90, 0, 0);
        Frames(20);
        Assert.True(target.transform.forward.z > 0.99f);

        for (var i = 0; i < 5; i++)
            target.gameObject.SendMessage("Hit", 1);
        Frames(20);
        Assert.True(target.transform.forward.z > 0.99f);
        // The sixth hit lays it flat; once it is moved to x 10, far from the player, hit must read
        // 0 and the target must still lie flat.
        target.gameObject.SendMessage("Hit", 1);
        Frames(20);
        Assert.True(target.transform.forward.y > 0.99f);

        target.transform.position = new Vector3(10, 0, 0);
        Frames(20);
        Assert.Equal(0, target.hit);
        Assert.True(target.transform.forward.y > 0.99f);
    }

    [Fact]
    public void TargetSocle_turns_to_the_player_about_the_vertical_axis()
    {
        var socle = Place<TargetSocle>("Socle");
        player.transform.position = new Vector3(10, 5, 10);
        Frames(1);
        Assert.Same(player, TargetSocle.target);
        // The player at (10, 5, 10) gives a yaw of atan2(10, 10) = 45 degrees, while forward must
        // stay level even though the player is 5 units higher.
        Assert.Equal(45, socle.transform.eulerAngles.y, 2);
        Assert.Equal(0, socle.transform.forward.y, 4);
    }

    [Fact]
    public void Animmobloop_keeps_idle_playing()
    {
        var monster = Place<animmobloop>("Monster");
        var animation = monster.gameObject.AddComponent<Animation>();
        monster.idle = Asset<AnimationClip>("idle");
        Frames(1);
        animation.Play("attack");
        Frames(1);
        // One frame after another clip is played, idle is playing again.
        Assert.Equal("idle", animation.LastPlayed);
    }

    [Fact]
    public void MonstrAction1_replaces_the_monster_by_deadEffect_at_DeadEffectSpawn_after_0_8_seconds()
    {
        var monster = Place<monstrAction1>("Monster");
        monster.deadEffect = Engine.Prefab("DeadEffect").transform;
        Spot("DeadEffectSpawn").position = new Vector3(0, 0, 7);
        // 47 frames reach about 0.78 s and 49 about 0.82 s; Instantiate names the copy
        // DeadEffect(Clone).
        Frames(47);
        Assert.Null(GameObject.Find("DeadEffect(Clone)"));
        Frames(2);
        Assert.Null(GameObject.Find("Monster"));
        Assert.Equal(new Vector3(0, 0, 7), GameObject.Find("DeadEffect(Clone)").transform.position);
    }

    [Fact]
    public void SimpleRotate_turns_50_degrees_a_second()
    {
        var thing = Place<simpleRotate>("Thing");
        Frames(60);
        // 60 frames of 1/60 s make one second, so the yaw reads 50.
        Assert.Equal(50, thing.transform.eulerAngles.y, 2);
    }
}
