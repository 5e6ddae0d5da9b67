/*
 * Checks CarPath waypoint following for cars and trains, and MoveObject traffic that the finder's
 * car reset moves back toward the origin. Path builds a car at the origin with waypoints (10,0,0)
 * then (10,0,10) and a speed of 10.
 */
using UnityEngine;
using Xunit;

// Moving traffic and paths.
public class TrafficPathTests : EngineTest
{
    static CarPath Path(bool train)
    {
        InScene("Desert");
        var a = Obj("a");
        var b = Obj("b");
        a.transform.position = new Vector3(10, 0, 0);
        b.transform.position = new Vector3(10, 0, 10);
        var path = Obj("car").AddComponent<CarPath>();
        path.waypoints = new[] { a.transform, b.transform };
        path.speed = 10f;
        path.isTrain = train;
        return path;
    }

    [Fact]
    public void CarFollowsItsWaypointsAndStopsAtTheLast()
    {
        var path = Path(false);
        // At 10 units per second, one second reaches the first waypoint exactly. In the next 0.5
        // s, z may fall short of 5, because the frame that arrives at a waypoint moves no further.
        EngineHost.Run(1f);
        Assert.Equal(new Vector3(10, 0, 0), path.transform.position);
        EngineHost.Run(0.5f);
        Assert.InRange(path.transform.position.z, 4.7f, 5f); // a waypoint reached ends that frame's step
        EngineHost.Run(1f);
        // The car stops at the last waypoint instead of overshooting it.
        Assert.Equal(new Vector3(10, 0, 10), path.transform.position);

        path = Path(false);
        EngineHost.Run(0.5f);
        // Stopping after 0.5 s freezes the car at x 5 for the following second.
        path.StopCarPath();
        EngineHost.Run(1f);
        Assert.Equal(new Vector3(5, 0, 0), path.transform.position);
    }

    [Fact]
    public void TrainWaitsForItsStartAndGoesOnAfterAStop()
    {
        var path = Path(true);
        EngineHost.Run(1f);
        // A train stays put until TrainStart_CarPath is called.
        Assert.Equal(Vector3.zero, path.transform.position);
        path.TrainStart_CarPath();
        EngineHost.Run(0.5f);
        path.TrainStop_CarPath();
        EngineHost.Run(1f);
        Assert.Equal(new Vector3(5, 0, 0), path.transform.position);
        // From x 5 a restart needs 0.5 s to reach x 10, then uses about 0.5 s of z travel.
        path.TrainStart_CarPath();
        EngineHost.Run(1f);
        Assert.InRange(path.transform.position.z, 4.7f, 5f);
    }

    [Fact]
    public void TrafficCarDrivesAlongXAndIsResetNearTheOrigin()
    {
        InScene("Desert");
        var player = Obj("player");
        player.AddComponent<playerPosition>();
        player.transform.position = new Vector3(500, 0, 0);
        var car = Obj("traffic");
        car.transform.position = new Vector3(520, 1, 7);
        car.AddComponent<MoveObject>().speed = -5f;
        var finder = Obj("finder").AddComponent<instantFinder>();
        EngineHost.Run(1f);
        // Speed -5 takes x from 520 to 515 in one second.
        Assert.Equal(515f, car.transform.position.x, 2);

        finder.StartFind_Cars();
        // The car reset subtracts the player's x of 500, giving 15, and keeps y and z.
        Assert.Equal(15f, car.transform.position.x, 2);
        Assert.Equal(1f, car.transform.position.y);
        Assert.Equal(7f, car.transform.position.z);
    }
}
