// Does the engine's part for a short run of the game on the stand-in in stubs/: builds a small
// level in code as a scene would, runs frames, gives touches, drags and trigger messages in order,
// and prints what each step changed. All that happens comes from the scripts in src/.
using System;
using System.Collections.Generic;
using System.Linq;
using Spine.Unity;
using StandIn;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

static class Program
{
    /// <summary>
    /// A touch at x 900 lies past the middle of the 1080-point screen width that Host reports by
    /// default.
    /// </summary>
    static readonly Vector2 RightHalf = new Vector2(900, 300);
    /// <summary>
    /// Holds the snapshot that the next Step compares against. Main fills it before the first Step,
    /// and each Step then replaces it.
    /// </summary>
    static Dictionary<string, string> before;

    static void Main()
    {
        // Clears whatever an earlier run left in the host and makes Level1, build index 0, the
        // active scene.
        Host.Reset("Level1", "Level2");

        RectTransform stickRect = Add<RectTransform>("joystick");
        stickRect.position = new Vector3(150, 150, 0);
        RectTransform background = Add<RectTransform>("joystick background");
        // With a zero local position, the background's centre sits on the joystick's at (150,
        // 150). Its size gives a radius of 100 on each axis.
        background.parent = stickRect;
        background.sizeDelta = new Vector2(200, 200);
        VariableJoystick stick = stickRect.gameObject.AddComponent<VariableJoystick>();
        // background is a protected field of the Joystick base, so it is set by reflection. It
        // must be set before the first frame, because Start on that frame reads its anchored
        // position.
        Host.Set(stick, "background", background);

        GameObject player = Obj("Player");
        player.tag = "Player";
        // Enter and Exit hand this collider to the other object's scripts as the touching party.
        player.AddComponent<Collider2D>();
        JoystickPlayerExample mover = player.AddComponent<JoystickPlayerExample>();
        mover.variableJoystick = stick;
        // Each host frame moves the player by this body's velocity times 0.02 s.
        mover.rb = player.AddComponent<Rigidbody>();
        mover.speed = 10;

        Door door = Add<Door>("door", 2);
        door.backDoor = Obj("behind the door", 8).transform;
        door.heiping = Obj("black overlay", 0, false);
        door.OpenDoor = Add<AudioSource>("door sound");

        HDoor wardrobe = Add<HDoor>("wardrobe", 8);
        wardrobe.re = Label("times hidden", "0");
        wardrobe.txt = Obj("wardrobe prompt");
        wardrobe.Hei1 = Obj("inside the wardrobe", 0, false);
        wardrobe.Door = Add<AudioSource>("wardrobe sound");

        enemy chaser = Add<enemy>("enemy", 10);
        chaser.gameObject.AddComponent<Rigidbody2D>();
        chaser.skeletonAnimation = Add<SkeletonAnimation>("enemy skeleton");
        chaser.idle = new AnimationReferenceAsset { name = "Idle" };
        chaser.walk = new AnimationReferenceAsset { name = "Walking" };
        // Shares the wardrobe's counter Text, so both scripts see the same label.
        chaser.re = wardrobe.re;
        chaser.re2 = chaser.re3 = chaser.re4 = chaser.re5 = Label("other hiding spots", "0");
        chaser.leftpoint = Obj("patrol left", 6).transform;
        chaser.rightpoint = Obj("patrol right", 14).transform;
        chaser.radius = 9;
        chaser.speed = 2;
        chaser.BGM = Add<AudioSource>("music");
        chaser.RWKK = Add<AudioSource>("footsteps");

        Lock codeLock = Add<Lock>("combination lock");
        codeLock.mimaNum1 = Label("digit 1", "0");
        codeLock.mimaNum2 = Label("digit 2", "0");
        codeLock.mimaNum3 = Label("digit 3", "0");
        codeLock.mimaNum4 = Label("digit 4", "0");
        codeLock.re = Label("code", "");
        codeLock.Daoju = Obj("key item", 0, false);
        codeLock.money100 = Obj("100 coins", 0, false);
        codeLock.Mimasuo = Obj("lock panel");
        codeLock.duihuakuang = Obj("lock dialogue");

        go_to_newground exit = Add<go_to_newground>("exit", 20);
        exit.money = Label("money", "200");
        exit.duihua = Obj("exit dialogue", 0, false);

        // Taken before any frame has run, so whatever the scripts' Start methods change shows up
        // under the first step.
        before = Snapshot();
        Step("The level starts", () => Host.Frame());
        Step("The joystick is pushed right for 0.5 s, then left for 0.5 s", () =>
        {
            // The joystick is in Fixed mode. The press at (250, 150) is 100 points right of the
            // centre, which gives input (1, 0). The drag to (50, 150) gives (-1, 0), and the
            // release resets it to zero.
            stick.OnPointerDown(new PointerEventData { position = new Vector2(250, 150) });
            // Run rounds 0.5 / 0.02 to 25 frames.
            Host.Run(0.5f);
            stick.OnDrag(new PointerEventData { position = new Vector2(50, 150) });
            Host.Run(0.5f);
            stick.OnPointerUp(new PointerEventData());
            Host.Frame();
        });
        Step("The player stands at the door and touches the right half", () =>
        {
            Host.Enter(door.gameObject, player);
            Host.Frame(RightHalf);
        });
        Step("0.8 s later", () => Host.Run(0.8f));
        Step("The player leaves the door and waits 0.5 s", () =>
        {
            Host.Exit(door.gameObject, player);
            Host.Run(0.5f);
        });
        Step("The player hides in the wardrobe, and 2.5 s go by", () =>
        {
            Host.Enter(wardrobe.gameObject, player);
            Host.Frame(RightHalf);
            Host.Run(2.5f);
        });
        Step("The lock's buttons are pressed to 9, 0, 6, 2", () =>
        {
            // an2 is never called, and digit 2 was set up showing 0.
            for (int i = 0; i < 9; i++) codeLock.an1();
            for (int i = 0; i < 6; i++) codeLock.an3();
            for (int i = 0; i < 2; i++) codeLock.an4();
            Host.Frame();
        });
        Step("The player pays at the exit and touches the right half", () =>
        {
            Host.Enter(exit.gameObject, player);
            Host.Frame(RightHalf);
        });
    }

    /// <summary>
    /// x places the object on the x axis at y 0, and active false makes it start hidden.
    /// </summary>
    static GameObject Obj(string name, float x = 0, bool active = true)
    {
        GameObject o = new GameObject(name);
        o.transform.position = new Vector3(x, 0, 0);
        o.SetActive(active);
        return o;
    }

    static T Add<T>(string name, float x = 0) where T : Component { return Obj(name, x).AddComponent<T>(); }

    static Text Label(string name, string text)
    {
        Text label = Add<Text>(name);
        label.text = text;
        return label;
    }

    static void Step(string what, Action action)
    {
        // The action runs first, then the heading is printed, then the differences, so each step's
        // output shows the state after it.
        action();
        Console.WriteLine(what + ":");
        Dictionary<string, string> now = Snapshot();
        // Lists keys that are new or whose value changed. Unchanged ones are left out.
        foreach (var entry in now.Where(e => !before.TryGetValue(e.Key, out string was) || was != e.Value))
        {
            Console.WriteLine($"  {entry.Key}: {entry.Value}");
        }
        // These are keys present before but not now: a destroyed object, or a component removed
        // from an object that is still present, such as the enemy's velocity line once its
        // Rigidbody2D goes.
        foreach (string gone in before.Keys.Except(now.Keys))
        {
            Console.WriteLine($"  {gone}: destroyed");
        }
        before = now;
    }

    static Dictionary<string, string> Snapshot()
    {
        var state = new Dictionary<string, string> { ["active scene"] = SceneManager.GetActiveScene().name };
        foreach (GameObject o in Host.Objects)
        {
            // Entries are keyed by object name, so two objects with the same name would share one
            // entry, and the later one would overwrite the earlier.
            state[o.name] = (o.activeSelf ? "shown" : "hidden") + " at " + o.transform.position;
            if (o.GetComponent<Text>() is Text label) state[o.name + " text"] = label.text;
            if (o.GetComponent<AudioSource>() is AudioSource sound) state[o.name + " playing"] = sound.isPlaying.ToString();
            if (o.GetComponent<Rigidbody2D>() is Rigidbody2D body) state[o.name + " velocity"] = body.velocity.ToString();
            // Null until something sets track 0. The ?. keeps a missing track from throwing.
            if (o.GetComponent<SkeletonAnimation>() is SkeletonAnimation skeleton) state[o.name + " animation"] = skeleton.state.GetCurrent(0)?.Animation.Name;
            // A positive x scale is reported as facing left and a negative one as facing right.
            if (o.GetComponent<enemy>() != null) state[o.name + " facing"] = o.transform.localScale.x > 0 ? "left" : "right";
        }
        return state;
    }
}
