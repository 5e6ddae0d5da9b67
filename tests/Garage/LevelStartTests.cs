/*
 * Covers leaving the garage for a level: the mode or level button, the steering check, which
 * interstitial placement is used or skipped, and the delay before the scene changes. The helpers
 * reset the splash flags, store keys, build the garage and call buttons by name through
 * reflection.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelStartTests : EngineTest
{
    static string Scene() { return SceneManager.GetActiveScene().name; }
    /// <summary>
    /// Either the splash placement's log line or the garage placement's "no ad to show" line counts
    /// as one ad shown.
    /// </summary>
    int Ads() { return Logs.ToArray().Count(l => l.StartsWith("Splash interstitial") || l.StartsWith("Interstitial (garage): no ad to show")); }

    static void Open(params string[] keys)
    {
        // Both splash flags are cleared so that each test sets the placement itself. The stored
        // key values are arbitrary.
        Splash_GMA_Connector.splashPlacementUsed = splash_screen.normalSplashDone = false;
        foreach (var k in keys) PlayerPrefs.SetString(k, "x");
        GarageScene.Build();
        EngineHost.Frame();
    }

    static void Press(string method) { typeof(garage).GetMethod(method).Invoke(garage.Instance, null); }

    [Theory]
    [InlineData("Race_Level", null, "Desert")]
    [InlineData("Demolishion_Level", null, "Desert")]
    [InlineData("City_Level", "City_Unlocked", "A_MainMap")]
    [InlineData("City_Level", null, "A_MainMap")]
    [InlineData("desert", null, "Desert")]
    [InlineData("village", null, "A_MainMap")]
    [InlineData("ChooseLevel", "Race_Gameplay", "Desert")]
    [InlineData("ChooseLevel", "Demolishion_Gameplay", "Desert")]
    [InlineData("ChooseLevel", "City_Gameplay", "A_MainMap")]
    public void LevelLoadsHalfASecondAfterTheSplashInterstitial(string method, string key, string scene)
    {
        // When a row has no key, GDPR_Accept is stored instead, so the privacy panel stays shut.
        Open("Steer_Tilt", key ?? "GDPR_Accept");
        garage.Instance.race();
        Press(method);

        // "nterstitial" matches both "Interstitial" and "interstitial". Exactly one such line, the
        // splash placement's, is expected.
        Assert.Equal(new[] { "Splash interstitial (rest): no ad to show" }, Logs.ToArray().Where(l => l.Contains("nterstitial")));
        Assert.False(GarageScene.Get("steering panel").activeSelf);
        // The garage is still active at 0.46 s and the level is loaded by 0.52 s, which brackets a
        // half-second delay.
        EngineHost.Run(0.46f);
        Assert.Equal("Garage", Scene());
        EngineHost.Run(0.06f);
        Assert.Equal(scene, Scene());
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void AfterTheSplashPlacementTheGarageInterstitialIsUsed()
    {
        Open("Steer_Arrows");
        // Marking the splash placement as used makes the press fall back to the garage placement.
        // The flag is cleared again straight after.
        Splash_GMA_Connector.splashPlacementUsed = true;
        garage.Instance.Race_Level();
        Splash_GMA_Connector.splashPlacementUsed = false;
        Assert.Contains("Interstitial (garage): no ad to show", Logs.ToArray());
        Assert.DoesNotContain(Logs.ToArray(), l => l.StartsWith("Splash interstitial"));
    }

    [Theory]
    [InlineData("UADS")]
    [InlineData("RCONF_NOINTERSTITIAL_ADS")]
    [InlineData(null)]
    public void NoInterstitialWhenAdsAreOff(string key)
    {
        Open("Steer_Arrows", key ?? "GDPR_Accept");
        // The null row stores only GDPR_Accept and turns the ad off through DontShowAdOnLoadLevel
        // instead of a key.
        if (key == null) garage.Instance.DontShowAdOnLoadLevel();
        garage.Instance.Race_Level();
        EngineHost.Run(0.52f);
        Assert.Equal(0, Ads());
        Assert.Equal("Desert", Scene());
    }

    [Fact]
    public void OnlyAPaidRemoveAdsPurchaseHidesTheBuyButtonAndTheInterstitial()
    {
        Open("Steer_Arrows");
        // Without an approved purchase, the first buy is expected to change nothing. Only after
        // ApproveNextPurchase is UADS stored and the buy button hidden.
        CompleteProject.Purchaser.Instance.BuyRemoveAds();
        Assert.False(PlayerPrefs.HasKey("UADS"));
        Assert.True(GarageScene.Get("buy button").activeSelf);

        UnityEngine.Purchasing.BillingService.ApproveNextPurchase("remove_ads");
        CompleteProject.Purchaser.Instance.BuyRemoveAds();
        Assert.True(PlayerPrefs.HasKey("UADS"));
        Assert.False(GarageScene.Get("buy button").activeSelf);
        garage.Instance.Race_Level();
        EngineHost.Run(0.52f);
        Assert.Equal(0, Ads());
        Assert.Equal("Desert", Scene());
    }

    [Theory]
    [InlineData("Race_Level", null)]
    [InlineData("Demolishion_Level", null)]
    [InlineData("City_Level", "City_Unlocked")]
    [InlineData("City_Level", null)]
    [InlineData("Choose_Steering", null)]
    public void SteeringIsAskedFirstWhenNoneChosen(string method, string key)
    {
        Open(key ?? "GDPR_Accept");
        garage.Instance.race();
        Press(method);
        Assert.True(GarageScene.Get("steering panel").activeSelf);
        // race() opens the location panel. It is expected to stay open only for Choose_Steering
        // and to close for the level buttons.
        Assert.Equal(method == "Choose_Steering", GarageScene.Get("location panel").activeSelf);
        EngineHost.Run(1f);
        Assert.Equal("Garage", Scene());
        Assert.Equal(0, Ads());
    }

    [Fact]
    public void NothingHappensWhenAlreadyChosenOrNoModeStored()
    {
        Open("Steer_Arrows");
        // With Steer_Arrows stored, Choose_Steering is expected not to open the panel, and
        // ChooseLevel loads nothing because no mode key is stored.
        garage.Instance.Choose_Steering();
        garage.Instance.ChooseLevel();
        EngineHost.Run(1f);
        Assert.False(GarageScene.Get("steering panel").activeSelf);
        Assert.Equal("Garage", Scene());
        Assert.Equal(0, Ads());
    }

    [Fact]
    public void AfterASplashAdTheLockedCityOpensWithoutTheVideoOffer()
    {
        Open("Steer_Arrows");
        // A rewarded ad is made ready, yet after SplashAd_Shown the locked city is expected to
        // load with one interstitial and without writing City_Unlocked.
        GoogleMobileAds.Api.RewardedAd.LoadForTest();
        garage.Instance.SplashAd_Shown();
        garage.Instance.City_Level();
        EngineHost.Run(0.52f);
        Assert.Equal("A_MainMap", Scene());
        Assert.Equal(1, Ads());
        Assert.False(PlayerPrefs.HasKey("City_Unlocked"));
    }

    [Theory]
    [InlineData("Race_Gameplay", "ra")]
    [InlineData("Demolishion_Gameplay", "dm")]
    [InlineData("City_Gameplay", "ci")]
    public void ModeKeysExcludeEachOther(string method, string value)
    {
        Open("Race_Gameplay", "Demolishion_Gameplay", "City_Gameplay");
        Press(method);
        // GetString gives "" for a missing key, so the two other mode keys must end up deleted or
        // emptied.
        foreach (var k in new[] { "Race_Gameplay", "Demolishion_Gameplay", "City_Gameplay" })
            Assert.Equal(k == method ? value : "", PlayerPrefs.GetString(k));
    }
}
