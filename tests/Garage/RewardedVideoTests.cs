/*
 * Tests garage's rewarded-video flows in the built garage scene: unlocking the city level,
 * unlocking the Policeman outfit, and the notice shown when no ad is loaded. Open clears two
 * splash statics, stores an arrow steering key, builds the scene, and goes to the location menu
 * through play and race. On looks up scene objects by name and reports whether they are active.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class RewardedVideoTests : EngineTest
{
    static bool On(string name) { return GarageScene.Get(name).activeSelf; }

    static void Open()
    {
        Splash_GMA_Connector.splashPlacementUsed = splash_screen.normalSplashDone = false;
        PlayerPrefs.SetString("Steer_Arrows", "2");
        GarageScene.Build();
        EngineHost.Frame();
        garage.Instance.play();
        garage.Instance.race();
    }

    [Fact]
    public void WatchingTheVideoUnlocksTheCityAndLoadsItWithoutAnInterstitial()
    {
        Open();
        RewardedAd.LoadForTest();
        // With an ad loaded, City_Level opens the video offer instead of the location panel.
        garage.Instance.City_Level();
        Assert.True(On("videoAdsPanel"));
        Assert.False(On("location panel"));

        garage.Instance.ShowRewardedAd();
        Assert.Equal("ciun", PlayerPrefs.GetString("City_Unlocked"));
        Assert.Equal("ci", PlayerPrefs.GetString("City_Gameplay"));
        Assert.False(On("videoAdsPanel"));
        // The map loads after a short delay, and 0.52 s is enough for it. No interstitial may be
        // logged, and the rewarded ad is used up.
        EngineHost.Run(0.52f);
        Assert.Equal("A_MainMap", SceneManager.GetActiveScene().name);
        // Matching "nterstitial" catches both "Interstitial" and "interstitial" in the logs.
        Assert.DoesNotContain(Logs.ToArray(), l => l.Contains("nterstitial"));
        Assert.False(RewardedAd.IsLoaded());
    }

    [Fact]
    public void BackFromTheVideoOfferReturnsToTheLocations()
    {
        Open();
        RewardedAd.LoadForTest();
        garage.Instance.City_Level();
        garage.Instance.backFromVideoPanel();
        Assert.True(On("location panel"));
        Assert.False(On("videoAdsPanel"));
        Assert.False(PlayerPrefs.HasKey("City_Unlocked"));
        // Backing out leaves the loaded ad unused.
        Assert.True(RewardedAd.IsLoaded());
    }

    [Fact]
    public void VideoInTheOutfitBrowserUnlocksThePoliceman()
    {
        PlayerPrefs.SetInt("selectedSkin", 1);
        Open();
        garage.Instance.Open_Skins_Panel();
        RewardedAd.LoadForTest();
        garage.Instance.ShowRewardedAd_Skin();

        // The unlock value follows the index-plus-one pattern: Policeman is at index 1, so it gets
        // "sk_2".
        Assert.Equal("sk_2", PlayerPrefs.GetString("Skin_Policeman_Unlocked"));
        Assert.True(On("select_button"));
        Assert.False(On("skinLock") || On("watchVideo_button") || On("buy_all_button"));
        Assert.False(PlayerPrefs.HasKey("City_Unlocked"));
        // Unlike the city reward, the outfit reward keeps the player in the Garage scene.
        EngineHost.Run(1f);
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
    }

    [Theory]
    [InlineData("ShowRewardedAd")]
    [InlineData("ShowRewardedAd_Skin")]
    public void WithoutAnAdANoConnectionNoticeShowsForOneSecond(string method)
    {
        Open();
        // Reflection lets one theory run both handlers by name with no ad loaded.
        typeof(garage).GetMethod(method).Invoke(garage.Instance, null);
        Assert.True(On("no_internet"));
        EngineHost.Run(0.96f);
        Assert.True(On("no_internet"));
        // After 0.96 s the notice is still shown; after 1.02 s it is gone, so it lasts about one
        // second.
        EngineHost.Run(0.06f);
        Assert.False(On("no_internet"));
        Assert.False(PlayerPrefs.HasKey("City_Unlocked") || PlayerPrefs.HasKey("Skin_Policeman_Unlocked"));
    }
}
