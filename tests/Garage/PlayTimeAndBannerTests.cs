/*
 * Tests timeInGame's play-time count and its remove-banner popup, plus the banner helpers
 * destroyObjectsOnPurchase, getOldBanner and oldPauseButtonPos. The constructor resets statics
 * that otherwise carry over between tests in one process. City builds a disabled mapManager
 * holding only the popup panel, adds a smartBannerSeparator, and stores the remote keys that
 * enable the popup and set its delay to 3 s. EngineHost.Run advances simulated time, and
 * RewardedAd.LoadForTest marks an ad as loaded.
 */
using GoogleMobileAds.Api;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class PlayTimeAndBannerTests : EngineTest
{
    GameObject separator, panel;

    public PlayTimeAndBannerTests()
    {
        // These statics keep their values across tests, so each test starts from the same cleared
        // state.
        timeInGame.bannerAdsRemoved = false;
        mapManager.dismissed_popup_city = false;
        mapManager.Instance = null;
        Manager.Instance = null;
    }

    // The city's manager with only what the popup and the banner use; its own Start is kept out.
    void City()
    {
        separator = Obj("banner separator");
        Obj("separator").AddComponent<smartBannerSeparator>().separator = separator;
        var map = Obj("map manager").AddComponent<mapManager>();
        // Disabled so that mapManager's own Start never runs; only the assigned panel is used.
        map.enabled = false;
        panel = map.rembads_panel = Obj("remove banner panel");
        panel.SetActive(false);
        PlayerPrefs.SetString("RCONF_REMBADS_POPUP_ENABLER", "rcrembadsen");
        // The popup delay in seconds, stored as text.
        PlayerPrefs.SetString("RCONF_TIMER_REMBADS_POPUP", "3");
    }

    [Theory]
    [InlineData(29, 0)]
    [InlineData(89, 1)]
    [InlineData(91, 2)]
    public void RoundedMinutesOfTheSceneAreAddedWhenItEnds(int seconds, int added)
    {
        PlayerPrefs.SetInt("Time_InGame", 5);
        Obj("timer").AddComponent<timeInGame>();
        // The extra 0.01 s crosses the whole-second mark. Time is only added when the scene
        // changes, so the count still reads 5 before LoadScene.
        EngineHost.Run(seconds + 0.01f);
        Assert.Equal(5, PlayerPrefs.GetInt("Time_InGame"));
        SceneManager.LoadScene("Desert");
        EngineHost.Frame();
        // The count rounds to the nearest minute: 29 s (0.48 min) adds 0, 89 s (1.48 min) adds 1,
        // and 91 s (1.52 min) adds 2.
        Assert.Equal(5 + added, PlayerPrefs.GetInt("Time_InGame"));
    }

    [Fact]
    public void RemoveBannerPopupOpensInTheCityAfterTheRemoteTimeWhenAnAdIsLoaded()
    {
        City();
        RewardedAd.LoadForTest();
        AdmobVNTIS._showBanner();
        Obj("timer").AddComponent<timeInGame>();
        // At 2.5 s the 3 s delay has not passed. At 4.5 s the panel is open and the banner that
        // was shown is hidden.
        EngineHost.Run(2.5f);
        Assert.False(panel.activeSelf);
        EngineHost.Run(2f);
        Assert.True(panel.activeSelf);
        Assert.False(AdmobVNTIS.bannerShown);
    }

    [Theory]
    [InlineData(false, true, true)]
    [InlineData(true, false, true)]
    [InlineData(true, true, false)]
    public void NoPopupWithoutAnAdTheEnablerOrTheCity(bool adLoaded, bool enabler, bool city)
    {
        if (city) City();
        if (!enabler) PlayerPrefs.DeleteKey("RCONF_REMBADS_POPUP_ENABLER");
        if (adLoaded) RewardedAd.LoadForTest();
        Obj("timer").AddComponent<timeInGame>();
        // Each row removes one condition. An ad loaded at 4.5 s, after the delay, still must not
        // open the popup in the next 3 s.
        EngineHost.Run(4.5f);
        RewardedAd.LoadForTest();
        EngineHost.Run(3f);
        // panel is null in the row without City, and that run must not throw either.
        Assert.True(panel == null || !panel.activeSelf);
        Assert.Empty(Exceptions);
    }

    [Fact]
    public void HidingBannersHidesTheCityBannerAndBlocksThePopup()
    {
        City();
        RewardedAd.LoadForTest();
        AdmobVNTIS._showBanner();
        // Hide_Banners sets the static flag, hides the banner and the separator, and keeps the
        // popup closed even after the delay.
        Obj("timer").AddComponent<timeInGame>().Hide_Banners();
        Assert.True(timeInGame.bannerAdsRemoved);
        Assert.False(AdmobVNTIS.bannerShown);
        Assert.False(separator.activeSelf);
        EngineHost.Run(5f);
        Assert.False(panel.activeSelf);
    }

    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void BoughtAdRemovalHidesTheBuyButton(bool boughtBefore)
    {
        if (boughtBefore) PlayerPrefs.SetString("UADS", "x");
        var button = Obj("buy button");
        var shop = Obj("shop").AddComponent<destroyObjectsOnPurchase>();
        shop.buyButton = button;
        // On its first frame the shop hides the buy button when "UADS" is stored. ObjectsToDestroy
        // hides it in both cases.
        EngineHost.Frame();
        Assert.Equal(!boughtBefore, button.activeSelf);
        destroyObjectsOnPurchase.Instance.ObjectsToDestroy();
        Assert.False(button.activeSelf);
    }

    [Theory]
    [InlineData("Steer_Arrows", true)]
    [InlineData("Steer_Tilt", true)]
    [InlineData("Other", false)]
    public void OldSteeringUsersGetTheOldBannerOnceAndThePauseButtonMoves(string key, bool oldBanner)
    {
        PlayerPrefs.SetString(key, "x");
        var check = Obj("banner check").AddComponent<getOldBanner>();
        check.CheckIfOldBannerType();
        // The lock value is written on every first check, whichever steering key exists.
        Assert.Equal("lbb", PlayerPrefs.GetString("Lock_banner"));
        Assert.Equal(oldBanner ? "104" : "", PlayerPrefs.GetString("User_1_04_banner"));

        // A second check with the lock already set does not write the old-banner key again, even
        // with Steer_Arrows now present.
        PlayerPrefs.DeleteKey("User_1_04_banner");
        PlayerPrefs.SetString("Steer_Arrows", "x");
        check.CheckIfOldBannerType();
        Assert.False(PlayerPrefs.HasKey("User_1_04_banner"));

        if (oldBanner) PlayerPrefs.SetString("User_1_04_banner", "104");
        var pause = Obj("pause");
        pause.transform.localPosition = new Vector3(1, 2, 0);
        Obj("pause mover").AddComponent<oldPauseButtonPos>().pausaButton = pause;
        EngineHost.Frame();
        // With the old-banner key, the pause button moves to a fixed position. Without it, the
        // position stays unchanged.
        Assert.Equal(oldBanner ? new Vector3(-341.8f, 219f, 0f) : new Vector3(1, 2, 0), pause.transform.localPosition);
    }
}
