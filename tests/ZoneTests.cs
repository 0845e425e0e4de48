/*
 * Checks the trigger zones by adding each component to an object, entering or leaving it with the
 * Player, and running frames with a touch at Right or Left. Right, at x 800, lies in the right
 * half of the 1080-point screen; Left, at x 300, lies in the left half. Most zones act only on a
 * right-half touch while the Player is inside. Timed effects are checked by advancing the clock in
 * steps that bracket when they happen.
 */
using StandIn;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>The trigger zones: doors, the hiding spot, the paid exits, the panels and the talkers.</summary>
public class ZoneTests : SceneTest
{
    [Fact]
    public void DoorMovesThePlayerBehindTheOverlayOnARightHalfTouchInRange()
    {
        Door door = Add<Door>();
        door.backDoor = Obj(true, 10).transform;
        door.heiping = Obj(false);
        door.OpenDoor = Add<AudioSource>();
        // A right-half touch before entering does nothing. Only once the Player is inside does a
        // right-half touch move it to backDoor at (10, 0, 0).
        Host.Frame(Right);
        Host.Enter(door.gameObject, player);
        Host.Frame(Left);
        Assert.Equal(Vector3.zero, player.transform.position);
        Assert.False(door.heiping.activeSelf);

        Host.Frame(Right);
        Assert.Equal(new Vector3(10, 0, 0), player.transform.position);
        Assert.True(door.heiping.activeSelf);
        // The door sound starts and the overlay hides between 0.6 and 0.8 seconds after the move.
        Host.Run(0.6f);
        Assert.False(door.OpenDoor.isPlaying);
        Host.Run(0.2f);
        Assert.True(door.OpenDoor.isPlaying);
        Assert.False(door.heiping.activeSelf);
    }

    [Fact]
    public void Door1MovesThePlayerOnceOnEntering()
    {
        Door1 door = Add<Door1>();
        door.backDoor = Obj(true, 10).transform;
        door.heiping = Obj(false);
        Host.Frame();
        // Door1 needs no touch: entering moves the Player on the next frame, and the overlay hides
        // within 0.8 seconds.
        Host.Enter(door.gameObject, player);
        Host.Frame();
        Assert.Equal(new Vector3(10, 0, 0), player.transform.position);
        Assert.True(door.heiping.activeSelf);

        // Moved back by hand to show the door does not move the Player again while it stays
        // inside.
        player.transform.position = Vector3.zero;
        Host.Run(0.8f);
        Assert.Equal(Vector3.zero, player.transform.position);
        Assert.False(door.heiping.activeSelf);
    }

    [Fact]
    public void HDoorHidesThePlayerOncePerEntryAndRe2UndoesIt()
    {
        HDoor spot = Add<HDoor>();
        spot.re = Txt("");
        spot.Door = Add<AudioSource>();
        spot.txt = Obj();
        spot.Hei1 = Obj(false);
        Host.Frame(Right);
        Host.Enter(spot.gameObject, player);
        Host.Frame(Left);
        Assert.Equal("0", spot.re.text);

        // Two right-half frames in one stay raise the counter only once, to 1.
        Host.Frame(Right);
        Host.Frame(Right);
        Assert.Equal("1", spot.re.text);
        Assert.True(spot.Door.isPlaying);
        Assert.False(spot.txt.activeSelf);
        Assert.True(spot.Hei1.activeSelf);
        // TX2 turns true between 1.4 and 1.6 seconds after hiding.
        Host.Run(1.4f);
        Assert.False(spot.TX2);
        Host.Run(0.2f);
        Assert.True(spot.TX2);

        // Re2 undoes the hiding: the counter returns to 0, TX2 clears and the overlay hides.
        // Leaving the zone then shows txt again.
        spot.Re2();
        Host.Frame();
        Assert.Equal("0", spot.re.text);
        Assert.False(spot.TX2);
        Assert.False(spot.Hei1.activeSelf);
        spot.txt.SetActive(false);
        Host.Exit(spot.gameObject, player);
        Assert.True(spot.txt.activeSelf);
    }

    [Fact]
    public void GetkeyShowsTheTrueDoorForAHundredElseTheDialogueInRange()
    {
        Getkey key = Add<Getkey>();
        // The money label is read as a number. 50 only shows the dialogue; 100 shows the true
        // door, hides jiadoor and leaves the dialogue hidden.
        key.money = Txt("50");
        key.duihua = Obj(false);
        key.truedoor = Obj(false);
        key.jiadoor = Obj();
        Host.Frame(Right);
        Host.Enter(key.gameObject, player);
        Host.Frame(Left);
        Assert.False(key.duihua.activeSelf);
        Host.Frame(Right);
        Assert.True(key.duihua.activeSelf);
        Assert.False(key.truedoor.activeSelf);
        Host.Exit(key.gameObject, player);
        Assert.False(key.duihua.activeSelf);

        key.money.text = "100";
        Host.Enter(key.gameObject, player);
        Host.Frame(Right);
        Assert.True(key.truedoor.activeSelf);
        Assert.False(key.jiadoor.activeSelf);
        Assert.False(key.duihua.activeSelf);
    }

    [Fact]
    public void GoToNewgroundLoadsTheNextSceneForTwoHundredElseShowsTheDialogue()
    {
        go_to_newground exit = Add<go_to_newground>();
        exit.money = Txt("200");
        exit.duihua = Obj(false);
        Host.Frame(Right);
        Host.Enter(exit.gameObject, player);
        Host.Frame(Left);
        // Still Menu, because a left-half touch does nothing even with 200.
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);

        exit.money.text = "100";
        // With 100, a right-half touch shows the dialogue and loads nothing; leaving hides it.
        Host.Frame(Right);
        Assert.True(exit.duihua.activeSelf);
        Assert.Equal("Menu", SceneManager.GetActiveScene().name);
        Host.Exit(exit.gameObject, player);
        Assert.False(exit.duihua.activeSelf);

        exit.money.text = "200";
        Host.Enter(exit.gameObject, player);
        Host.Frame(Right);
        // With 200, the touch loads the next scene, Level1.
        Assert.Equal("Level1", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void LockpanelShowsTheHintThenGivesTheItemOnceTheCounterReadsOne()
    {
        Lockpanel panel = Add<Lockpanel>();
        panel.re = Txt("0");
        panel.Daoju = Obj(false);
        panel.shaobaxianshi = Obj(false);
        panel.duihua = Obj(false);
        panel.shaobatishi = Obj();
        panel.money100 = Obj(false);
        Host.Frame(Right);
        // The hint stays shown until the Player enters; after that, a frame hides it even with a
        // left-half touch.
        Assert.True(panel.shaobatishi.activeSelf);
        Host.Enter(panel.gameObject, player);
        Host.Frame(Left);
        Assert.False(panel.shaobatishi.activeSelf);
        Assert.False(panel.duihua.activeSelf);

        Host.Frame(Right);
        Assert.True(panel.shaobaxianshi.activeSelf);
        Assert.True(panel.duihua.activeSelf);
        Assert.False(panel.Daoju.activeSelf);

        // Once the counter label reads 1, a frame hides the dialogue, and the next right-half
        // touch shows Daoju and money100.
        panel.re.text = "1";
        Host.Frame();
        Assert.False(panel.duihua.activeSelf);
        Host.Frame(Right);
        Assert.True(panel.Daoju.activeSelf);
        Assert.True(panel.money100.activeSelf);
    }

    [Fact]
    public void ShaobaHidesOnceTheCounterReadsOne()
    {
        Shaoba shaoba = Add<Shaoba>();
        shaoba.re = Txt("0");
        shaoba.Shaoba2 = Obj();
        Host.Frame();
        Assert.True(shaoba.Shaoba2.activeSelf);
        // Shaoba only watches the counter label; the frame after it reads 1 hides Shaoba2.
        shaoba.re.text = "1";
        Host.Frame();
        Assert.False(shaoba.Shaoba2.activeSelf);
    }

    [Fact]
    public void JieOpenShowsJieOnEntering()
    {
        JieOpen open = Add<JieOpen>();
        open.Jie = Obj(false);
        Host.Frame();
        Assert.False(open.Jie.activeSelf);
        Host.Enter(open.gameObject, player);
        Host.Frame();
        Assert.True(open.Jie.activeSelf);
    }

    [Fact]
    public void WordAndWord1TalkOnARightHalfTouchInRangeAndStopOnLeaving()
    {
        word talker = Add<word>();
        talker.txt = Obj(false);
        // T shows nothing while the Player is outside. Once the Player is inside, it shows txt
        // without any touch.
        talker.T();
        Host.Frame(Right);
        Host.Enter(talker.gameObject, player);
        Host.Frame(Left);
        Assert.False(talker.txt.activeSelf);
        Host.Frame(Right);
        Assert.True(talker.txt.activeSelf);
        Host.Exit(talker.gameObject, player);
        Assert.False(talker.txt.activeSelf);
        Host.Enter(talker.gameObject, player);
        talker.T();
        Assert.True(talker.txt.activeSelf);

        // word1 behaves the same way on a right-half touch in range.
        word1 other = Add<word1>();
        other.txt = Obj(false);
        Host.Enter(other.gameObject, player);
        Host.Frame(Right);
        Assert.True(other.txt.activeSelf);
        Host.Exit(other.gameObject, player);
        Assert.False(other.txt.activeSelf);
    }

    [Fact]
    public void Word2GivesTheKeyAndLeavingHidesOnlyTheDialogue()
    {
        word2 giver = Add<word2>();
        giver.txt = Obj(false);
        giver.Key = Obj(false);
        giver.Tip = Obj(false);
        giver.KeyAudio = Obj(false);
        Host.Frame(Right);
        Host.Enter(giver.gameObject, player);
        Host.Frame(Left);
        Assert.False(giver.Key.activeSelf);

        Host.Frame(Right);
        Assert.True(giver.txt.activeSelf && giver.Key.activeSelf && giver.Tip.activeSelf && giver.KeyAudio.activeSelf);
        // Leaving hides only the dialogue. Key, Tip and KeyAudio stay shown, and a later frame
        // does not bring the dialogue back.
        Host.Exit(giver.gameObject, player);
        Assert.False(giver.txt.activeSelf);
        Assert.True(giver.Key.activeSelf && giver.Tip.activeSelf && giver.KeyAudio.activeSelf);
        Host.Frame(Left);
        Assert.False(giver.txt.activeSelf);
    }
}
