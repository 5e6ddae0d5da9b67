/*
 * Builds the garage from chosen PlayerPrefs and runs one frame, then checks the first screen: the
 * selected bike with its lock, price and ready text, the arrows, saved settings, first-run
 * defaults, the privacy panel and the reset of an out-of-range selection.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GarageOpensTests : EngineTest
{
    static bool On(string name) { return GarageScene.Get(name).activeSelf; }

    [Fact]
    public void StartShowsTheSelectedBikeWithItsLockAndMinutesLeft()
    {
        PlayerPrefs.SetInt("selectedCar", 1);
        PlayerPrefs.SetInt("Time_InGame", 45);
        GarageScene.Build();
        EngineHost.Frame();

        Assert.Equal("SUPERBIKE", GarageScene.Get("car name").GetComponent<Text>().text);
        Assert.True(GarageScene.Get("locked car panel").activeSelf);
        // The price shows minutes left: 45 minutes played leaves 15 for SUPERBIKE, which fits 60
        // needed.
        Assert.Equal("15", GarageScene.Get("car price").GetComponent<Text>().text);
        Assert.True(GarageScene.Get("text_notready_unlock").activeSelf);
        Assert.False(GarageScene.Get("raceButton").activeSelf);
        Assert.True(GarageScene.Get("bike SUPERBIKE").activeSelf);
        Assert.True(On("left") && On("right"));
    }

    // Enough time turns the price to 0 and shows "ready", unless the unlocked flag is already there;
    // an owned bike shows the race button and no lock.
    [Theory]
    [InlineData(1, 70, null, "0", true)]
    [InlineData(2, 130, null, "0", true)]
    [InlineData(2, 30, null, "90", false)]
    [InlineData(2, 130, "POLICE BIKE", null, false)]
    [InlineData(0, 0, null, null, false)]
    public void ReadyTextAndOwnedBike(int selected, int minutes, string owned, string price, bool ready)
    {
        PlayerPrefs.SetInt("selectedCar", selected);
        PlayerPrefs.SetInt("Time_InGame", minutes);
        // Owning a bike means its name key is 1 plus the police unlock flag, so the fourth row
        // shows no lock and no ready text despite its 130 minutes.
        if (owned != null) { PlayerPrefs.SetInt(owned, 1); PlayerPrefs.SetString("PoliceUnlocked", "pbun"); }
        GarageScene.Build();
        EngineHost.Frame();

        Assert.Equal(price != null, On("locked car panel"));
        Assert.Equal(price == null, On("raceButton"));
        if (price != null) Assert.Equal(price, GarageScene.Get("car price").GetComponent<Text>().text);
        Assert.Equal(ready, On("text_ready_unlock"));
        // The left arrow is expected hidden only on bike 0 and the right arrow only on bike 2, the
        // two ends of the three bikes.
        Assert.Equal(selected == 0, !On("left"));
        Assert.Equal(selected == 2, !On("right"));
    }

    [Fact]
    public void SavedSettingsAreApplied()
    {
        PlayerPrefs.SetFloat("volume", 0.3f);
        // These keys get the arbitrary value "x", so only their presence is expected to matter.
        foreach (var k in new[] { "MusicOff", "Low_Quality", "GIF_OFF", "MPH", "PP", "GDPR_Accept" }) PlayerPrefs.SetString(k, "x");
        GarageScene.Build();
        EngineHost.Frame();

        Assert.Equal(0.3f, AudioListener.volume);
        Assert.False(On("MusicObj"));
        // Low_Quality is expected to give quality level 1, and the PP key to show the cheat
        // button.
        Assert.Equal(1, QualitySettings.GetQualityLevel());
        Assert.False(On("button_gif_on"));
        Assert.True(On("button_mph"));
        Assert.False(On("button_kmh"));
        Assert.True(On("button_cheat"));
        Assert.False(On("GDPR_Panel"));
    }

    [Fact]
    public void FirstRunUsesDefaultsAndLoadsAnInterstitialAfterTheSplash()
    {
        // The splash is marked done so that an interstitial load is expected. Volume and quality
        // are first moved away from the defaults, so the assertions show that they are
        // overwritten.
        splash_screen.normalSplashDone = true;
        AudioListener.volume = 0.5f;
        QualitySettings.SetQualityLevel(0, true);
        PlayerPrefs.SetString("Hi_Quality", "hiq");
        GarageScene.Build();
        EngineHost.Frame();

        Assert.Equal(1f, AudioListener.volume);
        Assert.True(On("MusicObj"));
        Assert.Equal(2, QualitySettings.GetQualityLevel());
        Assert.True(On("button_gif_on"));
        Assert.True(On("button_kmh"));
        Assert.False(On("button_mph"));
        Assert.False(On("button_cheat"));
        // A first run is expected to mark CHOPPER, bike 0, as owned.
        Assert.Equal(1, PlayerPrefs.GetInt("CHOPPER"));
        Assert.Contains("Interstitial (garage): no ad to load", Logs.ToArray());
    }

    // The privacy panel opens until it has been accepted, whatever steering was chosen.
    [Theory]
    [InlineData(null, false, true)]
    [InlineData("Steer_Arrows", false, true)]
    [InlineData("Steer_Tilt", false, true)]
    [InlineData("Steer_Arrows", true, false)]
    public void PrivacyPanelUntilAccepted(string steering, bool accepted, bool open)
    {
        if (steering != null) PlayerPrefs.SetString(steering, "2");
        if (accepted) PlayerPrefs.SetString("GDPR_Accept", "gacc");
        GarageScene.Build();
        EngineHost.Frame();
        Assert.Equal(open, On("GDPR_Panel"));
    }

    [Theory]
    [InlineData(3)]
    [InlineData(-1)]
    public void OutOfRangeSelectionIsResetToBikeOne(int stored)
    {
        // At start, a value outside 0 to 2 is reset to bike 1, SUPERBIKE, whereas the arrows fall
        // back to bike 0.
        PlayerPrefs.SetInt("selectedCar", stored);
        GarageScene.Build();
        EngineHost.Frame();

        Assert.Equal(1, PlayerPrefs.GetInt("selectedCar"));
        Assert.Equal("SUPERBIKE", GarageScene.Get("car name").GetComponent<Text>().text);
        Assert.True(On("bike SUPERBIKE"));
        Assert.Empty(Exceptions);
    }
}
