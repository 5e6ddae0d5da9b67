/*
 * Calls trigger and collision callbacks by hand on bare objects in the Desert scene, then advances
 * the engine host to check destruction, a position lift and a scene reload. Each test builds its
 * own objects. A frame runs before the destruction checks so that deferred destroys have taken
 * effect.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// Overlaps: spawned objects clearing each other, the stuck-bike lift, the respawn trigger.
public class OverlapTests : EngineTest
{
    /// <summary>
    /// objectsOverlapDestroy removes itself on "bridge" and removes the other object on "tram".
    /// trainOverlap removes itself on "tram" and removes the other on "police". An other object
    /// named "road" is ignored by both, and each script ignores the remaining tag.
    /// </summary>
    [Theory]
    [InlineData(typeof(objectsOverlapDestroy), "bridge", "x", true, false)]
    [InlineData(typeof(objectsOverlapDestroy), "tram", "x", false, true)]
    [InlineData(typeof(objectsOverlapDestroy), "bridge", "road", false, false)]
    [InlineData(typeof(objectsOverlapDestroy), "police", "x", false, false)]
    [InlineData(typeof(trainOverlap), "tram", "x", true, false)]
    [InlineData(typeof(trainOverlap), "police", "x", false, true)]
    [InlineData(typeof(trainOverlap), "tram", "road", false, false)]
    [InlineData(typeof(trainOverlap), "bridge", "x", false, false)]
    public void OverlappingSpawnsRemoveOneOfThem(Type type, string tag, string name, bool selfGone, bool otherGone)
    {
        InScene("Desert");
        var spawn = Obj("spawn");
        spawn.AddComponent(type);
        var other = Obj(name, tag);
        Trigger(spawn, other);
        EngineHost.Frame();
        // Unity's overloaded == reports a destroyed object as null, which is what these checks
        // rely on.
        Assert.Equal(selfGone, spawn == null);
        Assert.Equal(otherGone, other == null);
    }

    [Fact]
    public void BikeStuckInACarForOneSecondIsLifted()
    {
        InScene("Desert");
        var bike = Obj("bike", "bike");
        bike.transform.position = new Vector3(10, 1, 2);
        bike.AddComponent<passThroughCar>();
        var car = Obj("car");
        car.layer = 8;
        // The wall is not on layer 8, so only the car contact counts toward the stuck time.
        Collide(bike, Obj("wall"));
        Collide(bike, car);
        EngineHost.Run(0.5f);
        // Leaving the car after 0.5 s resets the count, so a further second passes without a lift.
        Collide(bike, car, "OnCollisionExit");
        EngineHost.Run(1f);
        Assert.Equal(new Vector3(10, 1, 2), bike.transform.position);

        Collide(bike, car);
        // After contact resumes, the bike is still at y 1 after 0.9 s; at a full second it rises
        // by 5 to y 6, with x and z unchanged.
        EngineHost.Run(0.9f);
        Assert.Equal(1f, bike.transform.position.y);
        EngineHost.Run(0.1f);
        Assert.Equal(new Vector3(10, 6, 2), bike.transform.position);
    }

    [Fact]
    public void RespawnTriggerReloadsTheTrack()
    {
        InScene("Desert");
        Obj("clock").AddComponent<timeInGame>();
        var respawn = Obj("respawn");
        respawn.AddComponent<respawner>();
        // 120 seconds of play; the saved Time_InGame of 2 equals these seconds divided by 60.
        EngineHost.Run(120f);
        Trigger(respawn, Obj("rock"));
        EngineHost.Frame();
        Assert.True(respawn == null);
        Assert.Equal("Desert", SceneManager.GetActiveScene().name);
        // A timeSinceLevelLoad of 0 shows that Desert was loaded again, not merely left active.
        Assert.Equal(0f, Time.timeSinceLevelLoad);
        Assert.Equal(2, PlayerPrefs.GetInt("Time_InGame"));
    }
}
