/*
 * Runs the random lamp switch alone and inside the room scare, stepping 60 frames a second and
 * checking only which objects are shown and what plays.
 */
using UnityEngine;
using Xunit;

public class LampTests : Level
{
    readonly CharacterLamp lampSwitch;

    public LampTests()
    {
        lampSwitch = Place<CharacterLamp>("LampSwitch");
        lampSwitch.lamp = Spot("Lamp");
    }

    [Fact]
    public void Lamp_left_alone_is_dark_on_about_five_percent_of_frames()
    {
        var dark = 0;
        for (var i = 0; i < 4000; i++)
        {
            Frames(1);
            dark += Shown(lampSwitch.lamp) ? 0 : 1;
        }
        // About 5% of 4000 frames is 200, allowed to fall anywhere between 140 and 260.
        Assert.InRange(dark, 140, 260);
    }

    [Fact]
    public void Scare_plays_horror_darkens_the_lamp_swaps_the_items_and_lets_the_lamp_back()
    {
        var room = Place<PerevorotVeshei>("Room");
        (room.awakeItems, room.inTriggerItems, room.lamprandom) = (Spot("Tidy"), Spot("Overturned"), lampSwitch);
        room.horror = Asset<AudioClip>("horror");
        Frames(1);
        Enter(room);
        // A second entry must not play horror again.
        Enter(room);
        Assert.Equal(new[] { room.horror }, room.audio.Played);
        for (var frame = 1; frame <= 260; frame++)
        {
            Frames(1);
            // The items swap at frame 138, 2.3 s after entry; from frame 192 on, the lamp must
            // stay dark through frame 260.
            Assert.Equal(frame >= 138, Shown(room.inTriggerItems));
            Assert.Equal(frame < 138, Shown(room.awakeItems));
            Assert.True(frame <= 191 || !Shown(lampSwitch.lamp));
        }
        Frames(400);
        Assert.Equal(990, lampSwitch.MinRandom);
    }
}
