/*
 * Tests the enemy script through Host, using the player, Obj, Txt and Add inherited from
 * SceneTest. Each test places the player and steps frames with Host.Frame and Host.Run. It then
 * checks the enemy's Rigidbody2D x velocity, its track-0 animation name, its scale and whether its
 * two sounds play.
 */
using Spine.Unity;
using StandIn;
using UnityEngine;
using Xunit;

public class EnemyTests : SceneTest
{
    private readonly enemy chaser;

    /// <summary>The enemy at the origin, patrolling between -1 and 1, chasing within 3 units.</summary>
    public EnemyTests()
    {
        chaser = Add<enemy>();
        chaser.gameObject.AddComponent<Rigidbody2D>();
        chaser.skeletonAnimation = Add<SkeletonAnimation>();
        chaser.idle = new AnimationReferenceAsset { name = "Idle" };
        chaser.walk = new AnimationReferenceAsset { name = "Walking" };
        chaser.re = Txt("0");
        chaser.re2 = Txt("0");
        chaser.re3 = Txt("0");
        chaser.re4 = Txt("0");
        chaser.re5 = Txt("0");
        chaser.leftpoint = Obj(true, -1).transform;
        chaser.rightpoint = Obj(true, 1).transform;
        chaser.radius = 9;
        chaser.speed = 2;
        chaser.BGM = Add<AudioSource>();
        chaser.RWKK = Add<AudioSource>();
    }

    private string Animation { get { return chaser.skeletonAnimation.state.GetCurrent(0).Animation.Name; } }
    private float Velocity { get { return chaser.GetComponent<Rigidbody2D>().velocity.x; } }

    [Fact]
    public void EnemyStartsIdleAndPatrolsBetweenItsBoundsOutOfRangeTillThePlayerComesNear()
    {
        player.transform.position = new Vector3(10, 0, 0);
        GameObject left = chaser.leftpoint.gameObject;
        Host.Frame();
        Assert.True(chaser.BGM.isPlaying && chaser.RWKK.isPlaying);
        Assert.Equal("Idle", Animation);
        // By the end of the first frame the left patrol point has been destroyed and removed from
        // the host.
        Assert.DoesNotContain(left, Host.Objects);

        // One frame plus Run's 95 makes 1.92 s, and the velocity is still 0. The next 10 frames,
        // to 2.12 s, bring it to -3.
        Host.Run(1.9f);
        Assert.Equal(0, Velocity);
        Host.Run(0.2f);
        Assert.Equal(-3, Velocity);
        Host.Run(0.5f);
        Assert.Equal(3, Velocity);
        Host.Run(0.8f);
        Assert.Equal(-3, Velocity);
        Assert.Equal("Idle", Animation);
        player.transform.position = chaser.transform.position;
        Host.Run(2.1f);
        Assert.Equal("Walking", Animation);
        Assert.Equal(0, Velocity);

        Host.Collide(chaser.gameObject, player);
        Assert.False(chaser.BGM.isPlaying || chaser.RWKK.isPlaying);
        Host.Frame();
        // By the end of this frame the Rigidbody2D has been removed from the enemy, so
        // GetComponent returns null.
        Assert.Null(chaser.GetComponent<Rigidbody2D>());
        Host.Frame();
        player.transform.position = new Vector3(10, 0, 0);
        Host.Run(2.1f);
        Assert.Equal("Idle", Animation);
    }

    [Fact]
    public void EnemyWalksTowardThePlayerInRangeAndPatrolsWhenThePlayerHides()
    {
        player.transform.position = new Vector3(2, 0, 0);
        Host.Frame();
        Assert.Equal("Walking", Animation);
        Assert.Equal(new Vector3(-1, 1, 0), chaser.transform.localScale);
        // 0.04 is speed 2 times one 0.02 s frame, while the velocity stays at 0.
        Assert.Equal(0.04f, chaser.transform.position.x, 4);
        Assert.Equal(0, Velocity);

        player.transform.position = new Vector3(-2, 0, 0);
        Host.Frame();
        Assert.Equal(new Vector3(1, 1, 0), chaser.transform.localScale);
        // One frame toward the player at -2 takes the enemy back the same 0.04, to 0.
        Assert.Equal(0, chaser.transform.position.x, 4);

        // This test treats a 1 in the fourth hiding counter as the player hiding.
        chaser.re4.text = "1";
        Host.Run(1.9f);
        Assert.Equal(0, chaser.transform.position.x, 4);
        Assert.Equal(0, Velocity);
        Host.Run(0.2f);
        Assert.Equal(-3, Velocity);
    }
}
