/*
 * Tests garage's settings handlers. Each toggle writes one PlayerPrefs key and deletes its
 * opposite, applies the setting to the engine (listener volume, quality level), swaps the paired
 * on/off buttons, and colours the two steering images. Settings_Selector rebuilds the buttons and
 * colours from the stored keys alone. Yellow marks the chosen steering mode and Grey the other.
 */
using UnityEngine;
using Xunit;

public class SettingsTests : EngineTest
{
    static readonly Color Yellow = new Color(0.984f, 1f, 0f, 1), Grey = new Color(0.705f, 0.705f, 0.705f, 1);

    static bool On(string name) { return GarageScene.Get(name).activeSelf; }

    [Fact]
    public void EachSettingIsStoredAppliedAndShown()
    {
        GarageScene.Build();
        EngineHost.Frame();
        var g = garage.Instance;

        // Sets every setting to its "off" side first; each call deletes the key of the opposite
        // choice.
        g.Mute_On(); g.Music_Off(); g.Quality_Low(); g.Gif_Off(); g.Mph_unit(); g.Tilt_Steering();
        // The default of -1 separates a missing key from a stored 0.
        Assert.Equal(0f, PlayerPrefs.GetFloat("volume", -1));
        Assert.Equal(0f, AudioListener.volume);
        Assert.True(PlayerPrefs.HasKey("MusicOff") && PlayerPrefs.HasKey("Low_Quality") && PlayerPrefs.HasKey("GIF_OFF")
            && PlayerPrefs.HasKey("MPH") && PlayerPrefs.HasKey("Steer_Tilt"));
        Assert.False(PlayerPrefs.HasKey("MusicOn") || PlayerPrefs.HasKey("Hi_Quality") || PlayerPrefs.HasKey("KMH") || PlayerPrefs.HasKey("Steer_Arrows"));
        // Low quality is level 1 and high quality is level 2.
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.False(On("MusicObj"));
        Assert.True(On("button_muteon") && On("button_musicoff") && On("button_hiQuality_off") && On("button_gif_off") && On("button_mph"));
        Assert.False(On("button_muteoff") || On("button_musicon") || On("button_hiQuality_on") || On("button_gif_on") || On("button_kmh"));
        Assert.Equal(Grey, g.touchControls.color);
        Assert.Equal(Yellow, g.tiltControls.color);

        g.Mute_Off(); g.Music_On(); g.Quality_Hi(); g.Gif_On(); g.Kmh_unit(); g.Arrows_Steering();
        Assert.Equal(1f, PlayerPrefs.GetFloat("volume"));
        Assert.Equal(1f, AudioListener.volume);
        Assert.True(PlayerPrefs.HasKey("MusicOn") && PlayerPrefs.HasKey("Hi_Quality") && PlayerPrefs.HasKey("KMH") && PlayerPrefs.HasKey("Steer_Arrows"));
        Assert.False(PlayerPrefs.HasKey("MusicOff") || PlayerPrefs.HasKey("Low_Quality") || PlayerPrefs.HasKey("GIF_OFF")
            || PlayerPrefs.HasKey("MPH") || PlayerPrefs.HasKey("Steer_Tilt"));
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.True(On("MusicObj"));
        Assert.True(On("button_muteoff") && On("button_musicon") && On("button_hiQuality_on") && On("button_gif_on") && On("button_kmh"));
        Assert.False(On("button_muteon") || On("button_musicoff") || On("button_hiQuality_off") || On("button_gif_off") || On("button_mph"));
        Assert.Equal(Yellow, g.touchControls.color);
        Assert.Equal(Grey, g.tiltControls.color);
        // Twelve one-shot sounds, one for each of the twelve handler calls above.
        Assert.Equal(12, GarageScene.Get("garage").GetComponent<AudioSource>().oneShots.Count);
    }

    // volume -1: no saved volume (first run shows "unmuted"); off: every other setting stored as off.
    [Theory]
    [InlineData(-1f, false)]
    [InlineData(1f, true)]
    [InlineData(0f, true)]
    public void SelectorShowsTheStoredChoices(float volume, bool off)
    {
        if (volume >= 0) PlayerPrefs.SetFloat("volume", volume);
        // "PP" is what makes the cheat button show in the off row. The other row stores only
        // Hi_Quality.
        if (off) foreach (var k in new[] { "MusicOff", "GIF_OFF", "MPH", "Steer_Tilt", "PP" }) PlayerPrefs.SetString(k, "x");
        else PlayerPrefs.SetString("Hi_Quality", "x");
        GarageScene.Build();
        EngineHost.Frame();
        garage.Instance.Settings_Selector();

        // The mute-on button shows only for a stored volume of 0. A missing volume counts as
        // unmuted.
        Assert.Equal(volume == 0f, On("button_muteon"));
        Assert.Equal(volume != 0f, On("button_muteoff"));
        Assert.Equal(off, On("button_musicoff") && On("button_gif_off") && On("button_mph") && On("button_hiQuality_off") && On("button_cheat"));
        Assert.Equal(!off, On("button_musicon") && On("button_gif_on") && On("button_kmh") && On("button_hiQuality_on"));
        Assert.Equal(off ? Yellow : Grey, garage.Instance.tiltControls.color);
        Assert.Equal(off ? Grey : Yellow, garage.Instance.touchControls.color);
    }

    [Fact]
    public void ArrowsOnlySteeringSwapsTheRemoteSettingObjects()
    {
        GarageScene.Build();
        EngineHost.Frame();
        garage.Instance.Set_Steering_Arrows_Only();
        Assert.False(On("rc_steering_arrows_tilt"));
        Assert.True(On("rc_steering_arrows_only"));

        GarageScene.Get("rc_steering_arrows_tilt").SetActive(true);
        // With the arrows-only reference cleared, the handler must leave the arrows-tilt object
        // active and not throw.
        garage.Instance.rc_steering_arrows_only = null;
        garage.Instance.Set_Steering_Arrows_Only();
        Assert.True(On("rc_steering_arrows_tilt"));
        Assert.Empty(Exceptions);
    }
}
