// Stand-in for the ad services the scripts call (the AdMob interstitial, banner and splash
// connectors, AppLovin mediation set-up and rewarded ads). There is no ad network here: no ad is
// ever found, except a rewarded ad that a test loads itself with RewardedAd.LoadForTest.
using System;

public static class AdmobMIRETRA_Interstitial
{
    public static void _loadInterstitialAd()
    {
        UnityEngine.Debug.Log("Interstitial (garage): no ad to load");
    }

    public static void _initInterstitialAd()
    {
        UnityEngine.Debug.Log("Interstitial (garage): no ad network to set up");
    }

    public static void _showInterstitial()
    {
        UnityEngine.Debug.Log("Interstitial (garage): no ad to show");
    }
}

public static class AdmobVNTIS_Interstitial
{
    public static void _loadInterstitialAd()
    {
        UnityEngine.Debug.Log("Interstitial (city): no ad to load");
    }

    public static void _showInterstitial()
    {
        UnityEngine.Debug.Log("Interstitial (city): no ad to show");
    }
}

public static class AdmobVNTIS
{
    public static bool bannerShown;

    public static void _showBanner()
    {
        bannerShown = true;
        UnityEngine.Debug.Log("Banner shown (no ad in it)");
    }

    public static void _hideBanner()
    {
        bannerShown = false;
        UnityEngine.Debug.Log("Banner hidden");
    }
}

public static class MIRETRA_GMA_Connector
{
    public static bool isBannerLoaded = false;
    public static float admobBannerHeight = 0f;
}

public class Splash_GMA_Connector
{
    public static Splash_GMA_Connector Instance = new Splash_GMA_Connector();

    // Only an opened splash ad would set this; none ever opens here.
    public static bool splashPlacementUsed = false;

    public void ShowSplashInterstitial()
    {
        UnityEngine.Debug.Log("Splash interstitial: no ad to show");
    }

    public void showInterstitial_splash_rest()
    {
        UnityEngine.Debug.Log("Splash interstitial (rest): no ad to show");
    }
}

namespace GoogleMobileAds.Api.Mediation.AppLovin
{
    public static class AppLovin
    {
        public static int count;

        public static void Initialize()
        {
            count++;
            UnityEngine.Debug.Log("AppLovin mediation initialized");
        }
    }
}

namespace GoogleMobileAds.Api
{
    public class Reward
    {
        public string Type;
        public double Amount;
    }

    public static class RewardedAd
    {
        static bool loaded;

        public static bool IsLoaded()
        {
            return loaded;
        }

        // Only a test calls this: one rewarded ad becomes loaded.
        public static void LoadForTest()
        {
            loaded = true;
        }

        // With no loaded ad: logs and does nothing. With one: uses it up, then reports the reward.
        public static void Show(Action<Reward> onUserEarnedReward)
        {
            if (!loaded)
            {
                UnityEngine.Debug.Log("Rewarded ad: no ad to show");
                return;
            }
            loaded = false;
            if (onUserEarnedReward != null)
                onUserEarnedReward(new Reward { Type = "reward", Amount = 1 });
        }

        public static void Reset()
        {
            loaded = false;
        }
    }
}
