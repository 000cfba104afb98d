/*
 * Tests each scene trigger by placing it through the Level helpers, filling its public fields with
 * new objects and assets, stepping frames and simulating a player entering. Most tests enter twice
 * to show the effect fires only once. They then check the trigger's audio record, what is shown,
 * and the physics or animation results. Every test steps one frame before entry so the trigger's
 * start-up runs first. The last test sends both trigger messages from a collider not tagged Player
 * and checks that no trigger reacts.
 */
using UnityEngine;
using Xunit;

public class TriggerTests : Level
{
    [Fact]
    public void FirstMonstr_shows_the_monster_and_cubes_on_entry_and_removes_its_trigger()
    {
        var trigger = Place<FirstMonstr>();
        (trigger.monster, trigger.cub, trigger.cub1) = (new GameObject("Monster"), new GameObject("Cube"), new GameObject("Cube1"));
        // One frame lets the trigger's start-up run. The objects were created active, so the next
        // check proves the trigger hid them.
        Frames(1);
        Assert.False(trigger.monster.activeSelf || trigger.cub.activeSelf || trigger.cub1.activeSelf);
        Enter(trigger);
        Frames(1);
        Assert.True(trigger.monster.activeSelf && trigger.cub.activeSelf && trigger.cub1.activeSelf);
        // No active object named Trigger remains after entry, which is how removal of the trigger
        // object is checked.
        Assert.Null(GameObject.Find("Trigger"));
    }

    [Fact]
    public void FirstMonstr1_shows_the_sound_on_entry_and_removes_its_trigger()
    {
        var trigger = Place<FirstMonstr1>();
        trigger.zvuk = new GameObject("Sound");
        Frames(1);
        Assert.False(trigger.zvuk.activeSelf);
        Enter(trigger);
        Frames(1);
        Assert.True(trigger.zvuk.activeSelf);
        Assert.Null(GameObject.Find("Trigger"));
    }

    [Fact]
    public void ForceForKoika_pushes_the_door_once_while_the_player_stays()
    {
        var trigger = Place<ForceForKoika>();
        var body = trigger.gameObject.AddComponent<Rigidbody>();
        trigger.KoikaAction = Asset<AudioClip>("KoikaAction");
        Frames(1);
        // This trigger acts on the stay message. Sending it twice checks that the push and the
        // sound happen only once while the player stays.
        Enter(trigger, "OnTriggerStay");
        Enter(trigger, "OnTriggerStay");
        Assert.Equal(new[] { trigger.KoikaAction }, trigger.audio.Played);
        // The push is checked as an exact force and torque on the trigger's own rigidbody, so a
        // repeated push would double these values.
        Assert.Equal((new Vector3(0, 0, -35000), new Vector3(0, 0, 30000)), (body.Force, body.Torque));
    }

    [Fact]
    public void MobAction_plays_Horror6_on_each_entry_and_shows_mobResp()
    {
        var trigger = Place<MobAction>();
        trigger.mobResp = Spot("MobResp");
        trigger.Horror6 = Asset<AudioClip>("Horror6");
        Frames(1);
        Assert.False(Shown(trigger.mobResp));
        Enter(trigger);
        // Unlike the once-only triggers, a second entry here plays the clip again, so two entries
        // give two Horror6 plays.
        Enter(trigger);
        Assert.Equal(new[] { trigger.Horror6, trigger.Horror6 }, trigger.audio.Played);
        Assert.True(Shown(trigger.mobResp));
    }

    [Fact]
    public void MobResp_shows_the_monster_then_swaps_it_for_deadEffect_after_0_8_seconds()
    {
        var trigger = Place<MobResp>();
        (trigger._mob, trigger.deadEffect) = (Spot("Monster"), Spot("DeadEffect"));
        trigger.action = Asset<AudioClip>("action");
        Frames(1);
        Assert.False(Shown(trigger._mob) || Shown(trigger.deadEffect));
        Enter(trigger);
        // The second entry must not replay the clip. The later timing checks also show it does not
        // restart the delay.
        Enter(trigger);
        Assert.Equal(new[] { trigger.action }, trigger.audio.Played);
        // The Par test puts one second between 59 and 61 frames. By the same rate, 47 frames is
        // just under 0.8 s and 49 frames just over, so the checks fall on either side of the swap.
        Frames(47);
        Assert.True(Shown(trigger._mob));
        Frames(2);
        Assert.False(Shown(trigger._mob));
        Assert.True(Shown(trigger.deadEffect));
    }

    [Fact]
    public void Par_shows_the_particles_and_stops_both_emitters_a_second_later()
    {
        var trigger = Place<Par>();
        trigger.par = Spot("Particles");
        trigger.par1 = trigger.par.gameObject.AddComponent<ParticleEmitter>();
        trigger.par2 = new GameObject("Particles2").AddComponent<ParticleEmitter>();
        // A nonzero rate of 10 on both emitters makes the later drop to zero visible.
        trigger.par1.minEmission = trigger.par1.maxEmission = trigger.par2.minEmission = trigger.par2.maxEmission = 10;
        trigger.auPar = Asset<AudioClip>("auPar");
        Frames(1);
        Assert.False(Shown(trigger.par));
        Enter(trigger);
        Assert.Equal(new[] { trigger.auPar }, trigger.audio.Played);
        Assert.True(Shown(trigger.par));
        Frames(59);
        // Fifty-nine frames after entry, the second emitter still emits at 10, so the stop has not
        // come early.
        Assert.Equal(10, trigger.par2.minEmission);
        Frames(2);
        Assert.Equal(new[] { 0f, 0, 0, 0 }, new[] { trigger.par1.minEmission, trigger.par1.maxEmission, trigger.par2.minEmission, trigger.par2.maxEmission });
    }

    [Fact]
    public void TualetsAction_swings_the_doors_and_plays_horAction_once()
    {
        var trigger = Place<TualetsAction>();
        var doors = new Animation[6];
        for (var i = 0; i < 6; i++)
            doors[i] = new GameObject("Door" + i).AddComponent<Animation>();
        (trigger.doors1, trigger.doors2, trigger.doors3) = (doors[0].transform, doors[1].transform, doors[2].transform);
        (trigger.doors4, trigger.doors5, trigger.doors6) = (doors[3].transform, doors[4].transform, doors[5].transform);
        (trigger.dor1, trigger.dor2) = (Asset<AnimationClip>("dor1"), Asset<AnimationClip>("dor2"));
        trigger.horAction = Asset<AudioClip>("horAction");
        Frames(1);
        Enter(trigger);
        Enter(trigger);
        // The first four doors must end on dor1 and the last two on dor2, and a second entry must
        // not change this.
        Assert.Equal(new[] { "dor1", "dor1", "dor1", "dor1", "dor2", "dor2" }, System.Array.ConvertAll(doors, d => d.LastPlayed));
        Assert.Equal(new[] { trigger.horAction }, trigger.audio.Played);
    }

    [Fact]
    public void ViletDveri_knocks_the_door_out_once()
    {
        var trigger = Place<ViletDveri>();
        var body = trigger.gameObject.AddComponent<Rigidbody>();
        trigger.ViletDoorAction = Asset<AudioClip>("ViletDoorAction");
        Frames(1);
        Enter(trigger);
        Enter(trigger);
        Assert.Equal(new[] { trigger.ViletDoorAction }, trigger.audio.Played);
        Assert.Equal((new Vector3(-25000, 0, 0), new Vector3(0, 0, 5000)), (body.Force, body.Torque));
    }

    [Fact]
    public void LampAction_crashes_the_lamps_once_and_throws_sparks_at_SparkSpawn()
    {
        var trigger = Place<lampAction>();
        var lamps = new[] { Spot("Lamp"), Spot("Lamp1"), Spot("Lamp2"), Spot("Lamp3"), Spot("Lamp4"), Spot("Lamp5") };
        (trigger.Lamp, trigger.Lamp1, trigger.Lamp2, trigger.Lamp3, trigger.Lamp4, trigger.Lamp5) = (lamps[0], lamps[1], lamps[2], lamps[3], lamps[4], lamps[5]);
        (trigger.emitLamp, trigger.Diffuse, trigger.SparksObject) = (new Material(), Asset<Texture2D>("Diffuse"), Engine.Prefab("Sparks").transform);
        (trigger.AudioLampCrash, trigger.HorrorActionLamp) = (Asset<AudioClip>("AudioLampCrash"), Asset<AudioClip>("HorrorActionLamp"));
        Spot("SparkSpawn").position = new Vector3(0, 3, 0);
        Frames(1);
        // Before entry, the trigger's start-up has given the lamp material the Emit shader.
        Assert.Equal("Emit", trigger.emitLamp.shader.name);
        Enter(trigger);
        Enter(trigger);
        Assert.Equal(new[] { trigger.AudioLampCrash, trigger.HorrorActionLamp }, trigger.audio.Played);
        Assert.DoesNotContain(lamps, Shown);
        // After the crash, the material uses the Diffuse shader with the Diffuse texture assigned
        // above.
        Assert.Equal((trigger.Diffuse, "Diffuse"), (trigger.emitLamp.mainTexture, trigger.emitLamp.shader.name));
        // The sparks clone must appear at the SparkSpawn point set above, at height 3, rather than
        // at the trigger.
        Assert.Equal(new Vector3(0, 3, 0), GameObject.Find("Sparks(Clone)").transform.position);
    }

    [Fact]
    public void Mob_spawns_the_monster_once_at_the_trigger()
    {
        var trigger = Place<mob>(x: 4);
        // The trigger is placed at x 4 and turned 90 degrees, so a monster spawned at the origin
        // or left unrotated would fail the final check.
        trigger.transform.rotation = Quaternion.Euler(0, 90, 0);
        trigger._mob = Engine.Prefab("Monster").transform;
        trigger.action = Asset<AudioClip>("action");
        Frames(1);
        Enter(trigger);
        Enter(trigger);
        Assert.Equal(new[] { trigger.action }, trigger.audio.Played);
        var monster = GameObject.Find("Monster(Clone)").transform;
        Assert.Equal((trigger.transform.position, trigger.transform.rotation), (monster.position, monster.rotation));
    }

    // Each entry plays a clip or touches a field left empty here, so a wrong check would show.
    [Fact]
    public void A_collider_not_tagged_Player_sets_off_no_trigger()
    {
        foreach (var trigger in new MonoBehaviour[] { Place<FirstMonstr>(), Place<FirstMonstr1>(), Place<ForceForKoika>(), Place<MobAction>(),
            Place<MobResp>(), Place<Par>(), Place<PerevorotVeshei>(), Place<TualetsAction>(), Place<ViletDveri>(), Place<lampAction>(), Place<mob>() })
        {
            // Both messages are sent because most triggers act on entry and ForceForKoika acts on
            // stay.
            trigger.gameObject.SendMessage("OnTriggerEnter", stranger);
            trigger.gameObject.SendMessage("OnTriggerStay", stranger);
            Assert.Empty(trigger.audio.Played);
        }
    }
}
