/*
 * Tests startup: the splash screen's timing and splash ad, Firebase remote values written to
 * PlayerPrefs, the version label, and AppLovin initialization. Splash resets the splash statics
 * and attaches a splash_screen wired to a fake splash object. Fetch points FIREBASE_REMOTE_CONFIG
 * at a temporary key=value file, or at nothing, before building the garage. It then pumps frames
 * until a log line with the expected start appears. A true remote flag is stored as a fixed marker
 * value and a false or missing flag deletes its key. Numbers are stored as text, with defaults
 * when they are missing.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Firebase.RemoteConfig;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartupTests : EngineTest
{
    static GameObject Splash(bool shownBefore)
    {
        // splashscreenShown says whether an earlier start already showed the splash;
        // normalSplashDone is cleared each time.
        splash_screen.splashscreenShown = shownBefore;
        splash_screen.normalSplashDone = false;
        var fake = Obj("fake splash");
        Obj("splash").AddComponent<splash_screen>().fakeSplash = fake;
        return fake;
    }

    [Fact]
    public void FirstStartAsksTheSplashAdThenHidesTheSplashAndSetsUpInterstitials()
    {
        PlayerPrefs.SetString("RCONF_SHOW_SPLASH_AD", "rcshspad");
        var fake = Splash(false);
        // The splash ad is asked for between 5.1 s and 5.3 s while the splash stays up. By 5.6 s
        // the splash is hidden and interstitial setup has been logged.
        EngineHost.Run(5.1f);
        Assert.DoesNotContain("Splash interstitial: no ad to show", Logs);
        EngineHost.Run(0.2f);
        Assert.Contains("Splash interstitial: no ad to show", Logs);
        Assert.True(fake.activeSelf);
        Assert.DoesNotContain("Interstitial (garage): no ad network to set up", Logs);
        EngineHost.Run(0.3f);
        Assert.False(fake.activeSelf);
        Assert.True(splash_screen.normalSplashDone);
        Assert.True(splash_screen.splashscreenShown);
        Assert.Contains("Interstitial (garage): no ad network to set up", Logs);
    }

    [Fact]
    public void NoSplashAdWithoutTheRemoteKeyAndLaterStartsHideTheSplashAtOnce()
    {
        Splash(false);
        // Without the remote key, 6 s pass with no splash-ad request.
        EngineHost.Run(6f);
        Assert.DoesNotContain("Splash interstitial: no ad to show", Logs);

        // On a later start the splash hides on the first frame, and normalSplashDone stays false
        // even after 6 s.
        var fake = Splash(true);
        EngineHost.Frame();
        Assert.False(fake.activeSelf);
        EngineHost.Run(6f);
        Assert.False(splash_screen.normalSplashDone);
    }

    [Fact]
    public void AnOpenedSplashAdHidesTheSplashEvenWhenItIsGone()
    {
        var fake = Splash(false);
        // Hides the splash at once. The second call comes after the fake splash is destroyed and
        // must not throw.
        splash_screen.Instance.StopSplashAfterAdOpen();
        Assert.False(fake.activeSelf);
        UnityEngine.Object.Destroy(fake);
        EngineHost.Frame();
        splash_screen.Instance.StopSplashAfterAdOpen();
        Assert.Empty(Exceptions);
    }

    // Starts the garage with the remote values file (null: no file), and waits for the fetch's continuation.
    void Fetch(string values, string lastLog)
    {
        string old = Environment.GetEnvironmentVariable("FIREBASE_REMOTE_CONFIG");
        // GetTempFileName creates the file. A null path leaves the variable removed, so no values
        // file exists.
        string path = values == null ? null : Path.GetTempFileName();
        try
        {
            if (path != null) File.WriteAllText(path, values);
            Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG", path);
            GarageScene.Build();
            EngineHost.Frame();
            // Waits up to 500 × 10 ms for the fetch continuation, then requires the log line
            // anyway.
            for (int i = 0; i < 500 && !Logs.Exists(l => l.StartsWith(lastLog)); i++) { Thread.Sleep(10); EngineHost.Frame(); }
            Assert.Contains(Logs, l => l.StartsWith(lastLog));
        }
        finally
        {
            // Runs even when an assertion fails, so the variable and the temporary file never leak
            // into the next test.
            Environment.SetEnvironmentVariable("FIREBASE_REMOTE_CONFIG", old);
            if (path != null) File.Delete(path);
        }
    }

    [Fact]
    public void RemoteValuesAreWrittenToTheirKeys()
    {
        // Sets every remote key. Each one maps to its own PlayerPrefs key below.
        Fetch("rconf_bmr_steering_arrows_only=true\nrconf_bmr_nointerstitial_global=true\nrconf_bmr_nobanner_global=true\n"
            + "rconf_bmr_demolition_60s=true\nrconf_bmr_ads_mapexit_count=3\nrconf_bmr_banner_flash=true\nrconf_bmr_banner_show=30\n"
            + "rconf_bmr_banner_hide=35\nrconf_bmr_banner_flash_custom=true\nrconf_bmr_show_splash_ad=true\n"
            + "rconf_bmr_timer_rmbads=120\nrconf_bmr_rmbads_enabler=true\n", "Remote data loaded");
        Assert.True(firebase_init_bfr.isFirebaseInit);
        Assert.Equal("rcniag", PlayerPrefs.GetString("RCONF_NOINTERSTITIAL_ADS"));
        Assert.Equal("rcnbag", PlayerPrefs.GetString("RCONF_NOBANNER_ADS"));
        Assert.Equal("rccd60", PlayerPrefs.GetString("RCONF_DEMOLITION_60S"));
        Assert.Equal("3", PlayerPrefs.GetString("RCONF_ADS_COUTN_BETWEEN_MAP_EXIT"));
        Assert.Equal("rcnbafla", PlayerPrefs.GetString("RCONF_BANNER_FLASHER"));
        Assert.Equal("rcnbaflaen", PlayerPrefs.GetString("RCONF_BANNER_FLASHER_CUSTOM"));
        Assert.Equal("30", PlayerPrefs.GetString("RCONF_BANNER_FLASHER_SHOWTIME"));
        Assert.Equal("35", PlayerPrefs.GetString("RCONF_BANNER_FLASHER_HIDETIME"));
        Assert.Equal("rcshspad", PlayerPrefs.GetString("RCONF_SHOW_SPLASH_AD"));
        Assert.Equal("120", PlayerPrefs.GetString("RCONF_TIMER_REMBADS_POPUP"));
        Assert.Equal("rcrembadsen", PlayerPrefs.GetString("RCONF_REMBADS_POPUP_ENABLER"));
        // The arrows-only flag also switches the garage's steering objects.
        Assert.True(GarageScene.Get("rc_steering_arrows_only").activeSelf);
        Assert.False(GarageScene.Get("rc_steering_arrows_tilt").activeSelf);
    }

    [Fact]
    public void FalseRemoteFlagsDeleteTheirKeysAndMissingNumbersTakeTheDefaults()
    {
        foreach (var key in new[] { "RCONF_NOINTERSTITIAL_ADS", "RCONF_NOBANNER_ADS", "RCONF_DEMOLITION_60S", "RCONF_BANNER_FLASHER",
            "RCONF_BANNER_FLASHER_CUSTOM", "RCONF_SHOW_SPLASH_AD", "RCONF_REMBADS_POPUP_ENABLER" })
            PlayerPrefs.SetString(key, "on");
        // Only one flag is present, and it is false. Every flag deletes its stored key, and the
        // missing numbers take the defaults 4, 60, 65 and 240.
        Fetch("rconf_bmr_nobanner_global=false\n", "Remote data loaded");
        foreach (var key in new[] { "RCONF_NOINTERSTITIAL_ADS", "RCONF_NOBANNER_ADS", "RCONF_DEMOLITION_60S", "RCONF_BANNER_FLASHER",
            "RCONF_BANNER_FLASHER_CUSTOM", "RCONF_SHOW_SPLASH_AD", "RCONF_REMBADS_POPUP_ENABLER" })
            Assert.False(PlayerPrefs.HasKey(key), key);
        Assert.Equal("4", PlayerPrefs.GetString("RCONF_ADS_COUTN_BETWEEN_MAP_EXIT"));
        Assert.Equal("60", PlayerPrefs.GetString("RCONF_BANNER_FLASHER_SHOWTIME"));
        Assert.Equal("65", PlayerPrefs.GetString("RCONF_BANNER_FLASHER_HIDETIME"));
        Assert.Equal("240", PlayerPrefs.GetString("RCONF_TIMER_REMBADS_POPUP"));
        Assert.False(GarageScene.Get("rc_steering_arrows_only").activeSelf);
    }

    [Fact]
    public void AFailedFetchLeavesTheKeysAsTheyWere()
    {
        PlayerPrefs.SetString("RCONF_NOBANNER_ADS", "rcnbag");
        PlayerPrefs.SetString("RCONF_TIMER_REMBADS_POPUP", "90");
        // With no values file the fetch fails and logs its message. Keys stored earlier keep their
        // values, and the tilt steering object stays active.
        Fetch(null, "Fetch failed for unknown reason");
        Assert.Equal(LastFetchStatus.Failure, FirebaseRemoteConfig.Info.LastFetchStatus);
        Assert.Equal("rcnbag", PlayerPrefs.GetString("RCONF_NOBANNER_ADS"));
        Assert.Equal("90", PlayerPrefs.GetString("RCONF_TIMER_REMBADS_POPUP"));
        Assert.True(GarageScene.Get("rc_steering_arrows_tilt").activeSelf);
    }

    [Fact]
    public void VersionLabelShowsTheBuildVersion()
    {
        var dir = new DirectoryInfo(AppContext.BaseDirectory);
        while (!File.Exists(Path.Combine(dir.FullName, "src", "Assembly-CSharp.csproj"))) dir = dir.Parent;
        string version = Regex.Match(File.ReadAllText(Path.Combine(dir.FullName, "src", "Assembly-CSharp.csproj")), "<Version>(.*)</Version>").Groups[1].Value;
        var label = Obj("version").AddComponent<Text>();
        Obj("services").AddComponent<checkVer>().versionInSettings = label;
        EngineHost.Frame();
        Assert.Equal("VER. " + version, label.text);
        // Checks that the regex matched, so the first assertion cannot pass on two empty strings.
        Assert.NotEqual("", version);
    }

    [Fact]
    public void AppLovinInitializesOncePerProcess()
    {
        // Clears the static flag and reads the counter first, so the check counts only this test's
        // initializations.
        applovin_init.apploviniInitialized_gb = false;
        int before = GoogleMobileAds.Api.Mediation.AppLovin.AppLovin.count;
        Obj("ads").AddComponent<applovin_init>();
        Obj("ads again").AddComponent<applovin_init>();
        // Two components are added, but the counter rises by one, because the static flag blocks
        // the second initialization.
        Assert.Equal(before + 1, GoogleMobileAds.Api.Mediation.AppLovin.AppLovin.count);
        Assert.True(applovin_init.apploviniInitialized_gb);
    }
}
