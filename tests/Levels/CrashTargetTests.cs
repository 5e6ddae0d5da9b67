/*
 * Tests two collision targets in the Desert scene. A barrelObj flagged for the police chase ends
 * the chase through policeChase when the bike hits it. grannyDestroy wrecks the granny car once.
 * Driving gives each car a CarPath, and the half-second run before any collision moves the cars so
 * the tests can check where they stopped.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Police chase, granny car.
public class CrashTargetTests : EngineTest
{
    /// <summary>
    /// One waypoint at x 100 with speed 10 means that 0.5 s of driving brings a car to x 5.
    /// </summary>
    static CarPath Driving(string name)
    {
        var end = Obj(name + " end");
        end.transform.position = new Vector3(100, 0, 0);
        var path = Obj(name).AddComponent<CarPath>();
        path.waypoints = new[] { end.transform };
        path.speed = 10f;
        return path;
    }

    static GameObject Off(string name)
    {
        var go = Obj(name);
        go.SetActive(false);
        return go;
    }

    [Fact]
    public void BikeHittingTheChaseBarrelBustsThePolice()
    {
        InScene("Desert");
        var chase = Obj("chase").AddComponent<policeChase>();
        chase.rend = Obj("police body").AddComponent<MeshRenderer>();
        chase.rend.sharedMaterial = new Material(Shader.Find("paint"));
        chase.carBodyMatDestroyed = new Material(Shader.Find("burnt"));
        chase.fireExplosions = Off("fire");
        chase.audioSource = Obj("boom").AddComponent<AudioSource>();
        chase.policeCar = Driving("police").gameObject;
        chase.busCar = Driving("bus").gameObject;
        chase.peopleChase = Off("people running");
        chase.radarringOff = Obj("radar");
        chase.people1 = Obj("p1");
        chase.people2 = Obj("p2");
        chase.people3 = Obj("p3");
        var text = Off("barrel text").AddComponent<Text>();
        var barrel = Obj("barrel").AddComponent<barrelObj>();
        barrel.textBarrels = text.gameObject;
        barrel.case_policeChase = true;
        var plain = Obj("plain barrel").AddComponent<barrelObj>();
        plain.textBarrels = text.gameObject;
        var bike = Obj("bike", "bike");
        EngineHost.Run(0.5f);

        // A bike hitting an unflagged barrel does nothing. A flagged barrel hit by an untagged
        // rock does nothing either.
        Collide(plain.gameObject, bike);
        Collide(barrel.gameObject, Obj("rock"));
        Assert.False(chase.fireExplosions.activeSelf);

        // The bust swaps in the burnt material, starts the fire and the sound, and stops both car
        // paths. It replaces the three bystanders with the running group, turns the radar off and
        // shows the text in yellow.
        Collide(barrel.gameObject, bike);
        Assert.Same(chase.carBodyMatDestroyed, chase.rend.sharedMaterial);
        Assert.True(chase.fireExplosions.activeSelf);
        Assert.True(chase.audioSource.isPlaying);
        Assert.False(chase.policeCar.GetComponent<CarPath>().enabled);
        Assert.False(chase.busCar.GetComponent<CarPath>().enabled);
        Assert.False(chase.people1.activeSelf || chase.people2.activeSelf || chase.people3.activeSelf);
        Assert.True(chase.peopleChase.activeSelf);
        Assert.False(chase.radarringOff.activeSelf);
        Assert.Equal("BUSTED!", text.text);
        Assert.Equal(Color.yellow, text.color);
        EngineHost.Run(1.9f);
        // The bus stays at x 5, where it was when the hit came. The text hides between 1.9 and 2.0
        // s after the hit.
        Assert.Equal(5f, chase.busCar.transform.position.x, 3);
        Assert.True(text.gameObject.activeSelf);
        EngineHost.Run(0.1f);
        Assert.False(text.gameObject.activeSelf);

        // A second bike hit does not restart the fire, so the bust happens once.
        chase.fireExplosions.SetActive(false);
        Collide(barrel.gameObject, bike);
        Assert.False(chase.fireExplosions.activeSelf);
    }

    [Fact]
    public void BikeHittingTheGrannyCarBlowsItUpOnce()
    {
        InScene("Desert");
        var granny = Obj("granny").AddComponent<grannyDestroy>();
        granny.rigidGranny = granny.gameObject.AddComponent<Rigidbody>();
        granny.rigidGranny.isKinematic = true;
        granny.animatorGranny = Obj("granny body").AddComponent<Animator>();
        granny.fireExplosions = Off("fire");
        granny.audioSource = Obj("boom").AddComponent<AudioSource>();
        granny.clipExplo = new AudioClip();
        granny.GrannyCarPath = Driving("granny car").gameObject;
        EngineHost.Run(0.5f);

        // A hit from anything but the bike leaves the body kinematic.
        Collide(granny.gameObject, Obj("rock"));
        Assert.True(granny.rigidGranny.isKinematic);

        var bike = Obj("bike", "bike");
        // Two bike hits still give exactly one explosion sound.
        Collide(granny.gameObject, bike);
        Collide(granny.gameObject, bike);
        Assert.False(granny.rigidGranny.isKinematic);
        Assert.True(granny.animatorGranny.GetCurrentAnimatorStateInfo(0).IsName("idle"));
        Assert.True(granny.fireExplosions.activeSelf);
        Assert.Equal(new[] { granny.clipExplo }, granny.audioSource.oneShots);
        Assert.False(granny.GrannyCarPath.GetComponent<CarPath>().enabled);
        // The path stopped at the hit, so the car stays at x 5.
        EngineHost.Run(1f);
        Assert.Equal(5f, granny.GrannyCarPath.transform.position.x, 3);
    }
}
