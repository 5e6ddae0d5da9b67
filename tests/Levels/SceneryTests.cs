/*
 * Checks the player tracker, the road that follows it, the per-layer cull distances, the building
 * cleanup scripts and the instantFinder reset that shifts scenery back toward the origin. Track
 * sets up a scene with a player tagged "bike" and a road, and stores both in static fields that
 * the tests move and read. Building gives each object a half-red Transparent/Diffuse material, so
 * the fade tests can read the shader and colour the cleanup script leaves.
 */
using System;
using UnityEngine;
using Xunit;

// Player, road and culling; scenery cleanup, fade-in and the floating-origin reset.
public class SceneryTests : EngineTest
{
    /// <summary>
    /// Shared by the helpers and tests; each test reassigns them through Track.
    /// </summary>
    static GameObject player;
    static moveroad road;

    static void Track(string scene = "Desert")
    {
        InScene(scene);
        player = Obj("player", "bike");
        player.AddComponent<playerPosition>();
        road = Obj("road").AddComponent<moveroad>();
    }

    static GameObject Building(Type type, float x, string name = "house")
    {
        var go = Obj(name);
        go.transform.position = new Vector3(x, 2, 3);
        go.AddComponent<MeshRenderer>().sharedMaterial = new Material(Shader.Find("Transparent/Diffuse")) { color = new Color(1, 0.5f, 0.5f) };
        go.AddComponent(type);
        return go;
    }

    [Fact]
    public void RoadStaysTenAheadOfThePlayerUntilTheCrash()
    {
        Track();
        var pos = player.GetComponent<playerPosition>();
        // The road starts at x 0; after one frame it sits at the player's x of 250 plus 10, with y
        // and z kept.
        road.transform.position = new Vector3(0, -1, 4);
        player.transform.position = new Vector3(250, 0, 0);
        var cam = Obj("camera").AddComponent<Camera>();
        cam.gameObject.AddComponent<cameraCull>();
        EngineHost.Frame();
        Assert.Equal(new Vector3(260, -1, 4), road.transform.position);
        Assert.Equal(32, cam.layerCullDistances.Length);
        // The slice covers layers 7 to 11, which expect 0, 60, 50, 50 and 0.
        Assert.Equal(new[] { 0f, 60f, 50f, 50f, 0f }, cam.layerCullDistances[7..12]);

        // With userCrash set, the road holds at 260 while the tracker still follows the player to
        // 300.
        road.userCrash = true;
        player.transform.position = new Vector3(300, 0, 0);
        EngineHost.Frame();
        Assert.Equal(300f, pos.playerPosXstatic);
        Assert.Equal(260f, road.transform.position.x);

        // userCrashPP freezes playerPosStatic at its last x of 300, even with the player at 320.
        pos.userCrashPP = true;
        player.transform.position = new Vector3(320, 0, 0);
        EngineHost.Frame();
        Assert.Equal(300f, pos.playerPosStatic.x);
    }

    /// <summary>
    /// The rows bracket the cleanup range: x 10 and -355 are kept, and 16 and -365 are removed.
    /// During a crash, destroyBuildings keeps the house at 16 and destroyBuildingsAlpha keeps the
    /// one at -365.
    /// </summary>
    [Theory]
    [InlineData(typeof(destroyBuildings), 10f, false, true)]
    [InlineData(typeof(destroyBuildings), 16f, false, false)]
    [InlineData(typeof(destroyBuildings), -355f, false, true)]
    [InlineData(typeof(destroyBuildings), -365f, false, false)]
    [InlineData(typeof(destroyBuildings), 16f, true, true)]
    [InlineData(typeof(destroyBuildingsAlpha), 10f, false, true)]
    [InlineData(typeof(destroyBuildingsAlpha), 16f, false, false)]
    [InlineData(typeof(destroyBuildingsAlpha), -355f, false, true)]
    [InlineData(typeof(destroyBuildingsAlpha), -365f, false, false)]
    [InlineData(typeof(destroyBuildingsAlpha), -365f, true, true)]
    public void SceneryFarFromThePlayerIsRemovedExceptDuringACrash(Type type, float x, bool crash, bool kept)
    {
        Track();
        road.userCrash = crash;
        var house = Building(type, x);
        EngineHost.Frame();
        Assert.Equal(kept, house != null);
        // No exception may be logged, even when a building is removed in its first frame.
        Assert.Empty(Exceptions);
    }

    [Theory]
    [InlineData(typeof(destroyBuildings))]
    [InlineData(typeof(destroyBuildingsAlpha))]
    public void TheCityMapRemovesOnlyTheCleanupComponent(Type type)
    {
        // On A_MainMap the house survives the player moving 100 away; only its cleanup component
        // is removed.
        Track("A_MainMap");
        var house = Building(type, 5f);
        EngineHost.Frame();
        player.transform.position = new Vector3(-100, 0, 0);
        EngineHost.Frame();
        Assert.True(house != null);
        Assert.Null(house.GetComponent(type));
    }

    [Fact]
    public void FarBuildingFadesInOverOneSecondThenTurnsOpaque()
    {
        Track();
        // -295 and -296 sit on either side of the fade boundary. The nearer house switches
        // straight to opaque Mobile/Diffuse. The farther one starts at alpha 0.02 and keeps its
        // green of 0.5.
        var near = Building(typeof(destroyBuildingsAlpha), -295f).GetComponent<Renderer>();
        var far = Building(typeof(destroyBuildingsAlpha), -296f).GetComponent<Renderer>();
        EngineHost.Frame();
        Assert.Equal("Mobile/Diffuse", near.material.shader.name);
        Assert.Equal(1f, near.material.color.a);
        Assert.Equal(0.02f, far.material.color.a, 3);
        Assert.Equal(0.5f, far.material.color.g);

        // Alpha rises by about one per second: 0.02 + 0.48 = 0.5. At one second it is fully opaque
        // yet still Transparent/Diffuse, and it switches to Mobile/Diffuse 0.04 s later.
        EngineHost.Run(0.48f);
        Assert.Equal(0.5f, far.material.color.a, 3);
        EngineHost.Run(0.52f);
        Assert.Equal(1f, far.material.color.a);
        Assert.Equal("Transparent/Diffuse", far.material.shader.name);
        EngineHost.Run(0.04f);
        Assert.Equal("Mobile/Diffuse", far.material.shader.name);
    }

    [Fact]
    public void FloatingOriginResetMovesSceneryAndRecalculatesTramPaths()
    {
        Track();
        // With the player at 480, the tram at 485 carries a car whose waypoint is 5 further on, at
        // speed 50; one frame puts the car at 486.
        player.transform.position = new Vector3(480, 0, 0);
        var house = Building(typeof(destroyBuildings), 490f);
        var old = Building(typeof(destroyBuildingsAlpha), 470f);
        var tram = Building(typeof(destroyBuildings), 485f, "TramObject(Clone)");
        var car = Obj("tram car");
        car.transform.SetParent(tram.transform);
        car.transform.localPosition = Vector3.zero;
        var waypoint = Obj("waypoint");
        waypoint.transform.SetParent(tram.transform);
        waypoint.transform.localPosition = new Vector3(5, 0, 0);
        var path = car.AddComponent<CarPath>();
        path.waypoints = new[] { waypoint.transform };
        path.speed = 50f;
        var finder = Obj("finder").AddComponent<instantFinder>();
        EngineHost.Frame();
        Assert.Equal(486f, car.transform.position.x, 3);

        // The reset subtracts the player's 480: 490 becomes 10, 470 becomes -10 and 485 becomes 5.
        // The car then reaches its waypoint, now at x 10, within 0.2 s.
        finder.StartFind();
        finder.StartFind_Buildings_Alpha();
        player.transform.position = Vector3.zero;
        Assert.Equal(new Vector3(10, 2, 3), house.transform.position);
        Assert.Equal(new Vector3(-10, 2, 3), old.transform.position);
        Assert.Equal(5f, tram.transform.position.x);
        EngineHost.Run(0.2f);
        Assert.Equal(new Vector3(10, 2, 3), car.transform.position);
        Assert.True(house != null && old != null);
    }
}
