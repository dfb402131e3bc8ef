/*
 * Plays Level1 and checks the slingshot, the bottles and the shot count. Each test drives the ball
 * with pointer moves and OnMouseDown/OnMouseUp messages, advances time with Scenes.Wait, and uses
 * the waits to bound when each effect happens.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelTests : EngineTest
{
    [Fact]
    public void ShotIsHeldAtMaxStretchLaunchedOppositeThePullFollowedAndReturned()
    {
        Scenes.Open("Level1");
        Ballz ballz = Ballz.Instance;
        Rigidbody2D body = ballz.GetComponent<Rigidbody2D>();
        Transform camera = Camera.main.transform;

        Input.mousePosition = ballz.transform.position;
        ballz.gameObject.SendMessage("OnMouseDown");
        // The pointer at x -12 is past the farthest pull, so the ball stops at x -8.3 and both
        // band ends stop at -8.6.
        Input.mousePosition = new Vector3(-12, 0.2f);
        Scenes.Wait(0.1f);
        Assert.Equal(-8.3f, ballz.transform.position.x, 3);
        Assert.Equal(-8.6f, ballz.leftLine.GetPosition(1).x, 3);
        Assert.Equal(-8.6f, ballz.rightLine.GetPosition(1).x, 3);

        ballz.gameObject.SendMessage("OnMouseUp");
        Scenes.Wait(0.05f);
        Assert.Equal(2, ballz.BallHealth);
        // After the first release, health reads 2 and the two ball icons left sit at x -9 and -8.
        Assert.Equal(new[] { -9f, -8f }, Host.objects.Where(o => o.name == "BallIcon(Clone)").Select(o => o.transform.position.x));
        Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);
        // The expected speed is 2 * 600 * 0.02 = 24 along +x, opposite the pull toward -12.
        Assert.Equal(2 * 600 * 0.02f, body.velocity.x, 3);
        Scenes.Wait(0.4f);
        // After 0.4 s the camera follows the ball five units ahead on x.
        Assert.Equal(ballz.transform.position.x + 5, camera.position.x, 3);

        // The ball is still flying 1.85 s after release. By 2.25 s it is back at Point, kinematic
        // and at rest, with the joint and both bands on again.
        Scenes.Wait(1.4f);
        Assert.Equal(RigidbodyType2D.Dynamic, body.bodyType);
        Scenes.Wait(0.4f);
        Assert.Equal(ballz.Point.transform.position, ballz.transform.position);
        Assert.Equal(RigidbodyType2D.Kinematic, body.bodyType);
        Assert.Equal(0, body.velocity.x);
        Assert.True(ballz.GetComponent<SpringJoint2D>().enabled && ballz.leftLine.enabled && ballz.rightLine.enabled);
        Scenes.Wait(1);
        Assert.Equal(new Vector3(-1, 1, -10), camera.position);
    }

    [Fact]
    public void BottlesOnTheGroundBreakAndDecideTheLevel()
    {
        Scenes.Open("Level1");
        GameManager manager = GameManager.Instance;
        GameObject ground = GameObject.Find("Ground");
        Assert.Equal(3, manager.ListBottle.Count);

        // A hit from the ball leaves the bottle in the list; only a hit from Ground breaks it.
        manager.ListBottle[0].SendMessage("OnCollisionEnter2D", new Collision2D(Ballz.Instance.gameObject));
        Assert.Equal(3, manager.ListBottle.Count);
        manager.ListBottle[0].SendMessage("OnCollisionEnter2D", new Collision2D(ground));
        // By 1.9 s the bottle has left the list and a BrokenBottle clone is shown. By 2.1 s the
        // clone is gone.
        Scenes.Wait(1.9f);
        Assert.Equal(2, manager.ListBottle.Count);
        Assert.NotNull(GameObject.Find("BrokenBottle(Clone)"));
        Scenes.Wait(0.2f);
        Assert.Null(GameObject.Find("BrokenBottle(Clone)"));

        // ToList copies the list, so the loop does not enumerate ListBottle while bottles break
        // and leave it.
        manager.ListBottle.ToList().ForEach(bottle => bottle.SendMessage("OnCollisionEnter2D", new Collision2D(ground)));
        Scenes.Wait(0.05f);
        // The win panel shows within 0.05 s, but time stops only about a second later.
        Assert.True(manager.WinPanel.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Scenes.Wait(1);
        Assert.Equal(0, Time.timeScale);
        Assert.False(manager.LosePanel.activeSelf);
    }

    [Fact]
    public void LastShotWithABottleStandingLosesFourSecondsLater()
    {
        Scenes.Open("Level1");
        // Three pulls toward (-8, -3), 2.5 s apart, then a press and release with no drag, leave
        // BallHealth at 0.
        for (int shot = 0; shot < 3; shot++)
        {
            Scenes.Wait(2.5f);
            Shoot(Ballz.Instance.gameObject, new Vector3(-8, -3));
        }
        Ballz.Instance.gameObject.SendMessage("OnMouseDown");
        Ballz.Instance.gameObject.SendMessage("OnMouseUp");
        Assert.Equal(0, Ballz.Instance.BallHealth);

        // The lose panel appears between 3.9 and 4.1 s after the last release.
        Scenes.Wait(3.9f);
        Assert.False(GameManager.Instance.LosePanel.activeSelf);
        Scenes.Wait(0.2f);
        Assert.True(GameManager.Instance.LosePanel.activeSelf);
        Assert.False(GameManager.Instance.WinPanel.activeSelf);
        Assert.Equal(0, Time.timeScale);
    }
}
