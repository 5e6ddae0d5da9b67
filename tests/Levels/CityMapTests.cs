/*
 * Tests the city map's mapManager. City builds the A_MainMap scene with the objects its start-up
 * uses and wires the manager's panels and buttons, most of them inactive. It then runs one frame.
 * Each test then calls pause, restart, garage, banner or interstitial methods and checks time
 * scale, volume, panel states and logged ad messages. Banner visibility is read from
 * AdmobVNTIS.bannerShown, and remote settings are supplied as RCONF_ preference keys.
 */
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class CityMapTests : EngineTest
{
    public CityMapTests()
    {
        // These are static flags on timeInGame, mapManager and the splash connector. Without this
        // reset, one test's banner removal or dismissal would carry into the next.
        timeInGame.bannerAdsRemoved = false;
        mapManager.dismissed_popup_city = false;
        Splash_GMA_Connector.splashPlacementUsed = true;
    }

    /// <summary>
    /// Creates an object that is already inactive, so a test can see start-up code or a call switch
    /// it on.
    /// </summary>
    static GameObject Off(string name)
    {
        var go = Obj(name);
        go.SetActive(false);
        return go;
    }

    /// <summary>The city scene as the map loads it: back key, banner gap, bike, play timer and the map manager, started.</summary>
    static mapManager City()
    {
        InScene("A_MainMap");
        Obj("back").AddComponent<returnButton>();
        Obj("banner gap").AddComponent<smartBannerSeparator>().separator = Off("separator");
        var bike = Obj("bike", "Player");
        bike.AddComponent<Rigidbody>();
        bike.AddComponent<BikeControl>();
        Obj("timer").AddComponent<timeInGame>();
        var go = Obj("map");
        go.AddComponent<AudioSource>();
        var map = go.AddComponent<mapManager>();
        map.button_wheelie_map = Off("wheelie");
        map.button_wheelie_map.AddComponent<Image>();
        map.button_handbrake_map = Off("handbrake");
        map.button_policelights_map = Off("police lights");
        map.buttonsArrowsMap = Obj("arrows");
        map.loadingScreenMap = Off("loading");
        map.pausePanel = Off("pause");
        map.gameGUI = Obj("gui");
        map.rembads_panel = Off("rembads");
        map.musicObject = Obj("music");
        // This frame runs the start-up of every component added above, using whatever preferences
        // the test set before calling City.
        EngineHost.Frame();
        return map;
    }

    [Fact]
    public void EscapePausesTheRideAndEscapeAgainResumesIt()
    {
        PlayerPrefs.SetFloat("volume", 0.6f);
        var map = City();

        // One Escape key-up pauses the ride: time stops, the pause panel replaces the GUI, sound
        // is muted and the banner hides.
        Input.SetKeyUp(KeyCode.Escape);
        EngineHost.Frame();
        Assert.Equal(0f, Time.timeScale);
        Assert.True(map.pausePanel.activeSelf);
        Assert.False(map.gameGUI.activeSelf);
        Assert.Equal(0f, AudioListener.volume);
        Assert.False(AdmobVNTIS.bannerShown);

        // A second Escape restores the saved volume of 0.6, not 1, and brings the banner back.
        Input.SetKeyUp(KeyCode.Escape);
        EngineHost.Frame();
        Assert.Equal(1f, Time.timeScale);
        Assert.False(map.pausePanel.activeSelf);
        Assert.True(map.gameGUI.activeSelf);
        Assert.Equal(0.6f, AudioListener.volume);
        Assert.True(AdmobVNTIS.bannerShown);
        // The two toggles together leave two one-shot sounds on the map's AudioSource.
        Assert.Equal(2, map.GetComponent<AudioSource>().oneShots.Count);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void StartShowsTheUnlockedButtonsAndAppliesTheSettings(bool saved)
    {
        // The saved case uses selection 2 with the wheelie, handbrake, tilt and music-off keys.
        // The other case uses selection 1 with none of them, and the volume falls back to 1.
        PlayerPrefs.SetInt("selectedCar", saved ? 2 : 1);
        if (saved)
        {
            foreach (var key in new[] { "UnlockedWheelie", "UnlockedHandbrake", "Steer_Tilt", "MusicOff", "City_Unlocked" })
                PlayerPrefs.SetString(key, "x");
            PlayerPrefs.SetFloat("volume", 0.3f);
        }
        var map = City();

        Assert.Equal(saved, map.button_wheelie_map.activeSelf);
        Assert.Equal(saved, map.button_handbrake_map.activeSelf);
        Assert.Equal(saved, map.button_policelights_map.activeSelf);
        Assert.Equal(!saved, map.buttonsArrowsMap.activeSelf);
        Assert.Equal(!saved, map.musicObject.activeSelf);
        Assert.Equal(saved ? 0.3f : 1f, AudioListener.volume);
        // When City_Unlocked is missing, start-up writes it as ciun. An existing value of x is
        // kept.
        Assert.Equal(saved ? "x" : "ciun", PlayerPrefs.GetString("City_Unlocked"));
    }

    [Fact]
    public void RestartFromPauseReloadsTheMapHalfASecondLaterAtFullSpeed()
    {
        // When the splash placement has not been used, restart asks for a splash interstitial and
        // logs that none is available.
        Splash_GMA_Connector.splashPlacementUsed = false;
        var map = City();
        int loads = 0;
        SceneManager.sceneLoaded += (scene, mode) => loads++;
        map.pauseMap();
        map.restartMap();

        // restartMap undoes the pause at once, restoring time scale and volume. The reload waits:
        // nothing has loaded by 0.46 s, and the scene has loaded with the loading screen on by
        // 0.52 s.
        Assert.Equal(1f, Time.timeScale);
        Assert.Equal(1f, AudioListener.volume);
        Assert.Contains("Splash interstitial (rest): no ad to show", Logs);
        EngineHost.Run(0.46f);
        Assert.Equal(0, loads);
        Assert.False(map.loadingScreenMap.activeSelf);
        EngineHost.Run(0.06f);
        Assert.Equal(1, loads);
        Assert.True(map.loadingScreenMap.activeSelf);
        Assert.Equal("A_MainMap", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void GarageLoadsTheGarageAndStopsTheBannerFlasher()
    {
        PlayerPrefs.SetString("RCONF_BANNER_FLASHER", "1");
        var map = City();
        // With the flasher key set, start-up has already scheduled Show_Admob_Banner. garageMap
        // cancels both flasher calls.
        Assert.True(map.IsInvoking("Show_Admob_Banner"));
        map.garageMap();

        Assert.True(map.loadingScreenMap.activeSelf);
        Assert.False(AdmobVNTIS.bannerShown);
        Assert.False(map.IsInvoking("Show_Admob_Banner") || map.IsInvoking("Hide_Admob_Banner"));
        EngineHost.Frame();
        Assert.Equal("Garage", SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// With custom times 3 and 5, the banner hides at 3 s, comes back at 5 s and hides again at 8
    /// s. Without them the times are 60, 65 and 125 s.
    /// </summary>
    [Theory]
    [InlineData("3", "5", 3f, 5f, 5f)]
    [InlineData(null, null, 60f, 65f, 65f)]
    public void TheBannerFlasherHidesAndShowsTheBannerOnItsTimes(string showTime, string hideTime, float hideAt, float showAt, float every)
    {
        PlayerPrefs.SetString("RCONF_BANNER_FLASHER", "1");
        if (showTime != null)
        {
            PlayerPrefs.SetString("RCONF_BANNER_FLASHER_CUSTOM", "1");
            PlayerPrefs.SetString("RCONF_BANNER_FLASHER_SHOWTIME", showTime);
            PlayerPrefs.SetString("RCONF_BANNER_FLASHER_HIDETIME", hideTime);
        }
        City();

        // Each check sits 0.1 s either side of an edge, and the runs add up: 2.9, 3.1, 5.1 and
        // then 8.1 s in the custom case.
        EngineHost.Run(hideAt - 0.1f);
        Assert.True(AdmobVNTIS.bannerShown);
        EngineHost.Run(0.2f);
        Assert.False(AdmobVNTIS.bannerShown);
        EngineHost.Run(showAt - hideAt);
        Assert.True(AdmobVNTIS.bannerShown);
        EngineHost.Run(hideAt + every - showAt);
        Assert.False(AdmobVNTIS.bannerShown);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void NoFlasherWithoutTheRemoteKeyOrAfterBannersWereRemoved(bool keyButRemoved)
    {
        if (keyButRemoved) PlayerPrefs.SetString("RCONF_BANNER_FLASHER", "1");
        timeInGame.bannerAdsRemoved = keyButRemoved;

        // Without the key, or with banners already removed, start-up schedules no hide.
        Assert.False(City().IsInvoking("Hide_Admob_Banner"));
    }

    [Fact]
    public void TheRemoveBannerPanelOpensExitsAndIsDismissed()
    {
        // Opening the panel hides the banner. A plain exit closes it without setting the static
        // dismissed flag. Only the dismissed exit sets that flag and shows the banner again.
        var map = City();
        map.Open_RemoveBannerAds_Panel();
        Assert.True(map.rembads_panel.activeSelf);
        Assert.False(AdmobVNTIS.bannerShown);

        map.Exit_RemoveBannerAds_Panel();
        Assert.False(map.rembads_panel.activeSelf);
        Assert.False(mapManager.dismissed_popup_city);

        map.Open_RemoveBannerAds_Panel();
        map.Exit_RemoveBannerAds_Panel_Dismissed();
        Assert.False(map.rembads_panel.activeSelf);
        Assert.True(mapManager.dismissed_popup_city);
        Assert.True(AdmobVNTIS.bannerShown);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void TheRewardedVideoRemovesTheBannersOnlyWhenAnAdIsLoaded(bool loaded)
    {
        var map = City();
        map.Open_RemoveBannerAds_Panel();
        // With no ad loaded, the panel stays open and the banners are not removed. With a loaded
        // ad, the reward removes them, so a later Show_Admob_Banner shows nothing.
        if (loaded) RewardedAd.LoadForTest();
        map.ShowRewardedAd_RemoveBannerAds_Button();

        Assert.Equal(loaded, timeInGame.bannerAdsRemoved);
        Assert.Equal(!loaded, map.rembads_panel.activeSelf);
        map.Show_Admob_Banner();
        Assert.Equal(!loaded, AdmobVNTIS.bannerShown);
    }

    [Theory]
    [InlineData(true, 0.4f)]
    [InlineData(false, 1f)]
    public void TheWheelieButtonDimsOnlyWhenWheelieIsUnlocked(bool unlocked, float dimmed)
    {
        // Disabling dims the button's alpha to 0.4 only when wheelie is unlocked. Enabling brings
        // it back to 1 in both cases.
        if (unlocked) PlayerPrefs.SetString("UnlockedWheelie", "x");
        var image = City().button_wheelie_map.GetComponent<Image>();

        mapManager.Instance.WheelieDisabledMap();
        Assert.Equal(dimmed, image.color.a);
        mapManager.Instance.WheelieEnabledMap();
        Assert.Equal(1f, image.color.a);
    }

    /// <summary>
    /// The off value selects how ads are turned off. The UADS and RCONF_NOBANNER_ADS keys block
    /// both showing and hiding. A 480x320 screen or removed banners block showing but still allow
    /// hiding.
    /// </summary>
    [Theory]
    [InlineData("", true, true)]
    [InlineData("UADS", false, false)]
    [InlineData("RCONF_NOBANNER_ADS", false, false)]
    [InlineData("small screen", false, true)]
    [InlineData("removed", false, true)]
    public void TheBannerAndItsGapShowAndHideUnlessAdsAreOff(string off, bool shows, bool hides)
    {
        var map = City();
        var separator = smartBannerSeparator.Instance.separator;
        if (off == "small screen") Screen.SetResolution(480, 320, true);
        else if (off == "removed") timeInGame.bannerAdsRemoved = true;
        else if (off != "") PlayerPrefs.SetString(off, "x");
        // The loaded flag is static, so finally clears it even when an assertion fails.
        MIRETRA_GMA_Connector.isBannerLoaded = true;
        try
        {
            // The banner starts hidden before the show call, and shown with the gap on before the
            // hide call, so each call's effect can be seen on its own.
            AdmobVNTIS.bannerShown = false;
            map.Show_Admob_Banner();
            Assert.Equal(shows, AdmobVNTIS.bannerShown);
            Assert.Equal(shows, separator.activeSelf);

            separator.SetActive(true);
            AdmobVNTIS.bannerShown = true;
            map.Hide_Admob_Banner();
            Assert.Equal(!hides, AdmobVNTIS.bannerShown);
            Assert.Equal(!hides, separator.activeSelf);
        }
        finally { MIRETRA_GMA_Connector.isBannerLoaded = false; }
    }

    /// <summary>The exits (1..count) at which an interstitial was asked for.</summary>
    int[] ExitsWithAnAd(System.Action exit, int count)
    {
        // An exit counts as asking when this log line's count grows while the exit runs.
        const string shown = "Interstitial (city): no ad to show";
        // Where is lazy, but ToArray runs the exits in order, 1 to count, before returning.
        return Enumerable.Range(1, count).Where(i =>
        {
            int before = Logs.Count(l => l == shown);
            exit();
            return Logs.Count(l => l == shown) > before;
        }).ToArray();
    }

    [Fact]
    public void EverySecondTrainExitAsksForAnInterstitialAndLoadsTheNext()
    {
        var map = City();
        const string load = "Interstitial (city): no ad to load";
        int loads = Logs.Count(l => l == load);

        // Of five train exits, only the 2nd and 4th ask.
        Assert.Equal(new[] { 2, 4 }, ExitsWithAnAd(map.ShowInterstitial_ExitTrain, 5));
        // The next load is delayed: there is no load message by 1.9 s and two by 2.1 s, matching
        // the two exits that asked.
        EngineHost.Run(1.9f);
        Assert.Equal(loads, Logs.Count(l => l == load));
        EngineHost.Run(0.2f);
        Assert.Equal(loads + 2, Logs.Count(l => l == load));

        // With the RCONF_NOINTERSTITIAL_ADS key set, no train exit asks.
        PlayerPrefs.SetString("RCONF_NOINTERSTITIAL_ADS", "x");
        Assert.Empty(ExitsWithAnAd(map.ShowInterstitial_ExitTrain, 4));
    }

    /// <summary>
    /// The remote count sets how many map exits pass between requests. 3 gives exits 3 and 6, and
    /// no value gives 4 and 8. Both 0 and an unparsable value make every exit ask.
    /// </summary>
    [Theory]
    [InlineData(null, new[] { 4, 8 })]
    [InlineData("3", new[] { 3, 6 })]
    [InlineData("0", new[] { 1, 2, 3, 4, 5, 6, 7, 8 })]
    [InlineData("four", new[] { 1, 2, 3, 4, 5, 6, 7, 8 })]
    public void EveryNthMapExitAsksForAnInterstitial(string remote, int[] withAd)
    {
        if (remote != null) PlayerPrefs.SetString("RCONF_ADS_COUTN_BETWEEN_MAP_EXIT", remote);
        var map = City();

        Assert.Equal(withAd, ExitsWithAnAd(map.ShowInterstitial_ExitMap, 8));
        // Only the unparsable value records an exception, and exactly one.
        Assert.Equal(remote == "four" ? 1 : 0, Exceptions.Count);
    }
}
