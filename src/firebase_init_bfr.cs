/*
 * Starts Firebase, seeds Remote Config with default values, fetches fresh values and copies them
 * into PlayerPrefs for other scripts to read. Start checks dependencies asynchronously, and only
 * an Available status leads to InitializeFirebase, which sets the defaults, raises both init flags
 * and starts a fetch. FetchComplete runs on the Unity thread; after a successful fetch it
 * activates the values and calls Set_Remote_Config_Settings. That method turns each boolean key
 * into a PlayerPrefs marker that is set when true and deleted when false, and copies each number
 * as a decimal string; for steering, it calls garage directly.
 */
using Firebase;
using Firebase.RemoteConfig;
using System.Collections.Generic;
using System.Threading.Tasks;
using UnityEngine;

public class firebase_init_bfr : MonoBehaviour
{
    /// <summary>
    /// This instance flag is set together with the static isFirebaseInit, which other scripts can
    /// read without a reference to this component.
    /// </summary>
    protected bool isFirebaseInitialized = false;
    public static bool isFirebaseInit;

    // When the app starts, check to make sure that we have
    // the required dependencies to use Firebase, and if not,
    // add them if possible.
    protected virtual void Start()
    {
        // The continuation is scheduled on the captured synchronization context, so
        // InitializeFirebase and its Unity API calls run on the main thread; task.Result rethrows
        // if the check itself faulted.
        FirebaseApp.CheckAndFixDependenciesAsync().ContinueWith(task => {
            dependencyStatus = task.Result;
            if (dependencyStatus == DependencyStatus.Available)
            {
                InitializeFirebase();
            }
            else
            {
                Debug.LogError(
                  "Could not resolve all Firebase dependencies: " + dependencyStatus);
            }
        }, TaskScheduler.FromCurrentSynchronizationContext());
    }

    /// <summary>
    /// Stays UnavailableOther until the dependency check writes its result.
    /// </summary>
    Firebase.DependencyStatus dependencyStatus = Firebase.DependencyStatus.UnavailableOther;

    void InitializeFirebase()
    {

        // These values apply whenever no fetched value is active. For example,
        // rconf_bmr_ads_mapexit_count yields 4, and the banner show and hide pair yields 60 and
        // 65.
        System.Collections.Generic.Dictionary<string, object> defaults =
         new System.Collections.Generic.Dictionary<string, object>();



        defaults.Add("rconf_bmr_steering_arrows_only", false);
        defaults.Add("rconf_bmr_nointerstitial_global", false);
        defaults.Add("rconf_bmr_nobanner_global", false);
        defaults.Add("rconf_bmr_demolition_60s", false);
        defaults.Add("rconf_bmr_ads_mapexit_count", 4);
        defaults.Add("rconf_bmr_banner_flash", false);
        defaults.Add("rconf_bmr_banner_show", 60);
        defaults.Add("rconf_bmr_banner_hide", 65);
        defaults.Add("rconf_bmr_banner_flash_custom", false);
        defaults.Add("rconf_bmr_show_splash_ad", false);
        defaults.Add("rconf_bmr_timer_rmbads", 240);
        defaults.Add("rconf_bmr_rmbads_enabler", false);


        Firebase.FirebaseApp app = Firebase.FirebaseApp.DefaultInstance;

        FirebaseRemoteConfig.SetDefaults(defaults);
        isFirebaseInitialized = true;
        isFirebaseInit = true;
        FetchDataAsync();
    }


    public Task FetchDataAsync()
    {
        // TimeSpan.Zero asks for values whatever the cache age, which is why a Throttled outcome
        // is handled below.
        Task fetchTask = FirebaseRemoteConfig.FetchAsync(
        System.TimeSpan.Zero);
        // FetchComplete is chained on the main-thread context because it writes PlayerPrefs and
        // calls into garage.
        return fetchTask.ContinueWith(FetchComplete, TaskScheduler.FromCurrentSynchronizationContext());

    }


    void FetchComplete(Task fetchTask)
    {
        // These checks only log; the switch below runs for every outcome and acts on
        // LastFetchStatus.
        if (fetchTask.IsCanceled)
        {
            UnityEngine.Debug.Log("Fetch canceled.");
        }
        else if (fetchTask.IsFaulted)
        {
            UnityEngine.Debug.Log("Fetch encountered an error.");
        }
        else if (fetchTask.IsCompleted)
        {
        }

        var info = FirebaseRemoteConfig.Info;
        switch (info.LastFetchStatus)
        {
            case LastFetchStatus.Success:
                // Fetched values must be activated before they are read; otherwise GetValue still
                // returns the previously active set or the defaults.
                FirebaseRemoteConfig.ActivateFetched();
                Set_Remote_Config_Settings();
                UnityEngine.Debug.Log(System.String.Format(
                "Remote data loaded and ready (last fetch time {0}).",
                      info.FetchTime));
                break;

            case LastFetchStatus.Failure:
                // Only the Error and Throttled reasons are logged; any other reason passes without
                // output.
                switch (info.LastFetchFailureReason)
                {
                    case FetchFailureReason.Error:
                        UnityEngine.Debug.Log("Fetch failed for unknown reason");
                        break;
                    case FetchFailureReason.Throttled:
                        UnityEngine.Debug.Log("Fetch throttled until " + info.ThrottledEndTime);
                        break;
                }
                break;
            case LastFetchStatus.Pending:
                UnityEngine.Debug.Log("Latest Fetch call still pending.");
                break;
        }


    }


    void Set_Remote_Config_Settings()
    {


        // Each call reads one key and writes only its own PlayerPrefs entry, except steering,
        // which calls garage.
        RC_Steering_Arrows_only();
        RC_NoInterstitial_Global();
        RC_NoBanner_Global();
        RC_DEMOLITION_60S();
        RC_MAP_EXIT_ADS_NUMBER();
        RC_Banner_Flasher();
        RC_SplashAd();
        RC_Banner_Flasher_time_enabler();
        RC_Banner_Flasher_showtime();
        RC_Banner_Flasher_hidetime();
        RC_RemoveBannerAds_Popup_enabler();
        RC_Remove_BannerAds_Popup_Timer();

    }

    void RC_RemoveBannerAds_Popup_enabler()
    {
        // The key's presence acts as the flag: true stores a marker string and false deletes the
        // key, so readers test it with HasKey.
        bool remBadsPopEnabler_Bool = FirebaseRemoteConfig.GetValue("rconf_bmr_rmbads_enabler").BooleanValue;

        if (remBadsPopEnabler_Bool)
            PlayerPrefs.SetString("RCONF_REMBADS_POPUP_ENABLER", "rcrembadsen");
        else
            PlayerPrefs.DeleteKey("RCONF_REMBADS_POPUP_ENABLER");

    }
    void RC_Remove_BannerAds_Popup_Timer()
    {

        long rembadsTimer = FirebaseRemoteConfig.GetValue("rconf_bmr_timer_rmbads").LongValue;
        // Numbers are stored as strings; with the default of 240 the saved value is "240", and
        // readers must parse it back.
        PlayerPrefs.SetString("RCONF_TIMER_REMBADS_POPUP", "" + rembadsTimer);


    }





    void RC_Banner_Flasher_time_enabler()
    {
        // This custom flag is separate from rconf_bmr_banner_flash, so both markers can be present
        // at the same time.
        bool showFlasCustomBool = FirebaseRemoteConfig.GetValue("rconf_bmr_banner_flash_custom").BooleanValue;
        if (showFlasCustomBool)
            PlayerPrefs.SetString("RCONF_BANNER_FLASHER_CUSTOM", "rcnbaflaen");
        else
            PlayerPrefs.DeleteKey("RCONF_BANNER_FLASHER_CUSTOM");

    }

    void RC_Banner_Flasher_showtime()
    {

        long showTime = FirebaseRemoteConfig.GetValue("rconf_bmr_banner_show").LongValue;
        // With the default values, show and hide are saved as "60" and "65" under separate keys.
        PlayerPrefs.SetString("RCONF_BANNER_FLASHER_SHOWTIME", "" + showTime);

    }

    void RC_Banner_Flasher_hidetime()
    {

        long hideTime = FirebaseRemoteConfig.GetValue("rconf_bmr_banner_hide").LongValue;
        PlayerPrefs.SetString("RCONF_BANNER_FLASHER_HIDETIME", "" + hideTime);

    }


    void RC_SplashAd()
    {
        bool showSplashAdBool = FirebaseRemoteConfig.GetValue("rconf_bmr_show_splash_ad").BooleanValue;
        if (showSplashAdBool)
            PlayerPrefs.SetString("RCONF_SHOW_SPLASH_AD", "rcshspad");
        else
            PlayerPrefs.DeleteKey("RCONF_SHOW_SPLASH_AD");

    }

    void RC_Steering_Arrows_only()

    {
        bool steeringOnlyBool = FirebaseRemoteConfig.GetValue("rconf_bmr_steering_arrows_only").BooleanValue;
        // Only a true value has an effect; false leaves garage's current steering setting
        // unchanged. garage.Instance must exist when the fetch completes.
        if (steeringOnlyBool)
            garage.Instance.Set_Steering_Arrows_Only();

    }

    void RC_NoInterstitial_Global()

    {
        bool no_interstial_bool = FirebaseRemoteConfig.GetValue("rconf_bmr_nointerstitial_global").BooleanValue;
        if (no_interstial_bool)
            PlayerPrefs.SetString("RCONF_NOINTERSTITIAL_ADS", "rcniag");
        else
            PlayerPrefs.DeleteKey("RCONF_NOINTERSTITIAL_ADS");
    }

    void RC_NoBanner_Global()
    {
        bool no_banners_bool = FirebaseRemoteConfig.GetValue("rconf_bmr_nobanner_global").BooleanValue;
        if (no_banners_bool)
            PlayerPrefs.SetString("RCONF_NOBANNER_ADS", "rcnbag");
        else
            PlayerPrefs.DeleteKey("RCONF_NOBANNER_ADS");
    }

    void RC_DEMOLITION_60S()

    {
        bool demolition60sBool = FirebaseRemoteConfig.GetValue("rconf_bmr_demolition_60s").BooleanValue;
        if (demolition60sBool)
            PlayerPrefs.SetString("RCONF_DEMOLITION_60S", "rccd60");
        else
            PlayerPrefs.DeleteKey("RCONF_DEMOLITION_60S");
    }

    void RC_MAP_EXIT_ADS_NUMBER()
    {

        // With the default of 4, this stores "4" under the map-exit key.
        long mapExitAdsCount = FirebaseRemoteConfig.GetValue("rconf_bmr_ads_mapexit_count").LongValue;
        PlayerPrefs.SetString("RCONF_ADS_COUTN_BETWEEN_MAP_EXIT", "" + mapExitAdsCount);

    }

    void RC_Banner_Flasher()
    {
        bool bannerFlasher = FirebaseRemoteConfig.GetValue("rconf_bmr_banner_flash").BooleanValue;
        if (bannerFlasher)
            PlayerPrefs.SetString("RCONF_BANNER_FLASHER", "rcnbafla");
        else
            PlayerPrefs.DeleteKey("RCONF_BANNER_FLASHER");
    }




    void OnDestroy()
    {
    }

}
