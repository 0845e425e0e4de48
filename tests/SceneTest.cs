using StandIn;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps one scene for the whole process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Wires a scene as the editor would: a Player with a collider, on a 1080-point-wide screen.</summary>
public abstract class SceneTest
{
    protected static readonly Vector2 Right = new Vector2(800, 300), Left = new Vector2(300, 300);
    protected readonly GameObject player;

    protected SceneTest()
    {
        Host.Reset("Menu", "Level1");
        player = new GameObject("Player");
        player.tag = "Player";
        player.AddComponent<Collider2D>();
    }

    protected static GameObject Obj(bool active = true, float x = 0)
    {
        GameObject o = new GameObject("object");
        o.SetActive(active);
        o.transform.position = new Vector3(x, 0, 0);
        return o;
    }

    protected static T Add<T>() where T : Component { return Obj().AddComponent<T>(); }

    protected static Text Txt(string text)
    {
        Text label = Add<Text>();
        label.text = text;
        return label;
    }
}
