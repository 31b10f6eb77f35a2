/*
 * Checks that a character told to move walks from its start point to the target while its Swing
 * component rocks it, then stops with its rotation frozen and swinging turned off. Engine is reset
 * and stepped through static calls, so tests are kept from running in parallel.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class CharacterTests
{
    [Fact]
    public void WalksToItsWaypointSwingingAndStops()
    {
        Engine.Reset();
        GameControl control = new GameObject("control").AddComponent<GameControl>();
        control.middleBlackPoint = new GameObject("middleBlack").transform;
        control.middleBlackPoint.position = new Vector3(-1, 0, 0);
        control.catPoint = new GameObject("cat").transform;
        control.catPoint.position = new Vector3(3, 1, 0);
        GameObject body = new GameObject("friend");
        Swing swing = body.AddComponent<Swing>();
        swing.degrees = 10;
        swing.interval = 1;
        CharacterControl friend = body.AddComponent<CharacterControl>();
        friend.startLocation = Location.MiddleBlack;
        control.friend = friend;
        // A first step lets the components start before Move is called.
        Engine.Step();

        friend.Move(Location.Cat);
        // it sets out from where Start placed it
        Engine.Step();
        Assert.True(Vector2.Distance(body.transform.position, control.middleBlackPoint.position) < 0.3f);
        float turned = 0;
        // 120 steps must cover the walk from (-1, 0) to (3, 1), about 4.1 units.
        for (int i = 0; i < 120; i++)
        {
            Engine.Step();
            float z = body.transform.localRotation.eulerAngles.z;
            // Folds z from 0..360 into distance from upright: 350 counts as 10, and 5 stays 5.
            // turned keeps the largest.
            turned = System.Math.Max(turned, System.Math.Min(z, 360 - z));
        }
        Assert.True(turned > 1);
        Assert.True(Vector2.Distance(body.transform.position, control.catPoint.position) < 0.1f);
        Quaternion stopped = body.transform.localRotation;
        // After arrival, 30 more steps must leave z exactly as it was.
        for (int i = 0; i < 30; i++)
        {
            Engine.Step();
        }
        Assert.Equal(stopped.eulerAngles.z, body.transform.localRotation.eulerAngles.z);
        Assert.False(swing.canSwing);
    }
}
