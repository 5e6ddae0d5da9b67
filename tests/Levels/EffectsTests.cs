/*
 * Tests small level effects. Three blink components alternate two named child lights.
 * ragdollDisable makes the player's rigidbodies kinematic. offCanvasGif switches its canvas off
 * and on. The oneMscript intro shows objects on a timeline while onemilPitchScript lowers engine
 * pitch and the skybox atmosphere fades. Child builds named children under a parent for the
 * components to work on.
 */
using System;
using UnityEngine;
using Xunit;

// Blinking lights, ragdoll off, GIF canvas, intro.
public class EffectsTests : EngineTest
{
    static GameObject Child(GameObject parent, string name, bool active = true)
    {
        var go = Obj(name);
        go.transform.SetParent(parent.transform);
        go.SetActive(active);
        return go;
    }

    /// <summary>
    /// Each blink type has its own pair of light names. An extra child named other is added next to
    /// them.
    /// </summary>
    [Theory]
    [InlineData(typeof(blinkRoadLights), "flare_image_left_road", "flare_image_right_road")]
    [InlineData(typeof(blinkTrainCrossroads), "flare_image_red_blink", "flare_image_red_blink_right")]
    [InlineData(typeof(blinkFiretruck), "flare_firetruck_red", "flare_firetruck_red_right")]
    public void LightsToggleEveryQuarterSecond(Type type, string left, string right)
    {
        InScene("Desert");
        var lamp = Obj("lamp");
        var l = Child(lamp, left);
        var r = Child(lamp, right);
        Child(lamp, "other");
        lamp.AddComponent(type);
        EngineHost.Frame();
        // The left light starts on and the right off. They swap every 0.25 s: at 0.24 s into each
        // step nothing has changed, and by 0.25 s they have flipped.
        for (int i = 0; i < 4; i++)
        {
            Assert.Equal(i % 2 == 0, l.activeSelf);
            Assert.Equal(i % 2 == 1, r.activeSelf);
            EngineHost.Run(0.24f);
            Assert.Equal(i % 2 == 0, l.activeSelf);
            EngineHost.Run(0.01f);
        }
    }

    [Fact]
    public void RagdollBodiesTurnKinematicWithCollidersOn()
    {
        InScene("Desert");
        var rider = Obj("rider");
        var arm = Child(rider, "arm");
        var hand = Child(arm, "hand");
        var bodies = new[] { rider.AddComponent<Rigidbody>(), arm.AddComponent<Rigidbody>(), hand.AddComponent<Rigidbody>() };
        var colliders = new[] { arm.AddComponent<BoxCollider>(), hand.AddComponent<BoxCollider>() };
        foreach (var c in colliders) c.enabled = false;
        var bystander = Obj("bystander").AddComponent<Rigidbody>();

        // The holder is created inactive and activated only after player is set, so the
        // component's start-up code sees the rider.
        var holder = Obj("ragdoll");
        holder.SetActive(false);
        holder.AddComponent<ragdollDisable>().player = rider.transform;
        holder.SetActive(true);

        // Every rigidbody from the rider down, the rider's own included, turns kinematic, and the
        // disabled colliders come on. The unrelated bystander's rigidbody is left alone.
        Assert.All(bodies, b => Assert.True(b.isKinematic));
        Assert.All(colliders, c => Assert.True(c.enabled));
        Assert.False(bystander.isKinematic);
    }

    [Fact]
    public void GifCanvasSwitchesOffAndOn()
    {
        var gif = Obj("gif canvas");
        var canvas = gif.AddComponent<offCanvasGif>();
        canvas.canvasGif = gif;
        canvas._canvasRenderer = gif.AddComponent<Canvas>();
        // Instance is already set after AddComponent, with no frame run.
        offCanvasGif.Instance.Switch_off_canvas();
        Assert.False(gif.activeSelf || canvas._canvasRenderer.enabled);
        offCanvasGif.Instance.Switch_on_canvas();
        Assert.True(gif.activeSelf && canvas._canvasRenderer.enabled);
    }

    [Fact]
    public void IntroShowsItsObjectsInTurnAndFadesTheSky()
    {
        InScene("Desert");
        RenderSettings.skybox.SetFloat("_AtmosphereThickness", 0.53f); // left by the last intro
        var intro = Obj("intro").AddComponent<oneMscript>();
        GameObject Hidden(string n) { var go = Obj(n); go.SetActive(false); return go; }
        intro.scigacz = Hidden("scigacz");
        intro.exlpos = Hidden("explosion");
        intro.PUFF = Hidden("puff");
        intro.musicobject = Hidden("music");
        var pitch = Obj("engine").AddComponent<onemilPitchScript>();
        pitch.auds = pitch.gameObject.AddComponent<AudioSource>();
        // The objects must appear at 1, 3, 4.5 and 4.95 s, and each is checked 0.04 s before and
        // at its time.
        GameObject[] order = { intro.scigacz, intro.exlpos, intro.PUFF, intro.musicobject };
        float[] times = { 1f, 3f, 4.5f, 4.95f };

        EngineHost.Frame();
        // The first frame resets the atmosphere to 1, whatever the last intro left.
        Assert.Equal(1f, RenderSettings.skybox.GetFloat("_AtmosphereThickness"));
        float now = 0;
        for (int i = 0; i < 4; i++)
        {
            EngineHost.Run(times[i] - now - 0.04f);
            Assert.False(order[i].activeSelf);
            EngineHost.Run(0.04f);
            Assert.True(order[i].activeSelf);
            now = times[i];
            // Pitch is checked only around the first reveal: 1 at 1 s and 0.95 a tenth of a second
            // later.
            if (i > 0) continue;
            Assert.Equal(1f, pitch.auds.pitch);
            EngineHost.Run(0.1f);
            Assert.Equal(0.95f, pitch.auds.pitch, 3);
            now += 0.1f;
        }
        // By 4.95 s the pitch has dropped to 0.85.
        Assert.Equal(0.85f, pitch.auds.pitch, 3);
        // At 6.5 s the atmosphere is about 0.765, halfway between 1 and 0.53. By 9.5 s it has
        // settled at 0.53.
        EngineHost.Run(1.55f);
        Assert.Equal(0.765f, RenderSettings.skybox.GetFloat("_AtmosphereThickness"), 2);
        EngineHost.Run(3f);
        Assert.Equal(0.53f, RenderSettings.skybox.GetFloat("_AtmosphereThickness"), 4);
    }
}
