/*
 * Counts seconds since level load with a once-a-second InvokeRepeating tick. When the count passes
 * a remote-configured threshold, it opens a panel offering to remove banner ads for a reward, at
 * most once per instance. Start arms that check only if a PlayerPrefs key enables the popup, ads
 * are not already removed and the map popup was not dismissed. Hide_Banners sets a static flag and
 * hides banners through whichever manager exists. On destroy the elapsed minutes are added to a
 * stored total.
 */
using UnityEngine;
using System;

public class timeInGame : MonoBehaviour {

    // global time
    private float startupTime;

    private int timeInGameInt;
    private int timeInGameIntRounded;
    private int sumTime;

    private long popup_show_time;
    private int Int_popup_show;
    private bool start_checking;

    public static bool bannerAdsRemoved;

    public static timeInGame Instance;

    // Use this for initialization

    private void Awake() {
        Instance = this;
    }

    void Start () {
        startupTime = Time.timeSinceLevelLoad;
        InvokeRepeating("SecondsTimer", 1, 1);

        // Start the Rewarded Removeads popup check
        Popup_Timer_Check();
    }

    private void SecondsTimer() {
        startupTime = Time.timeSinceLevelLoad;

        // Measure Time of Showing up Reward-Popup-CountDown
        Popup_Check();
    }

    // =================================================================================
    // Reward Checking Start
    // =================================================================================
    private void Popup_Timer_Check() {
        if (PlayerPrefs.HasKey("RCONF_REMBADS_POPUP_ENABLER") && !PlayerPrefs.HasKey("UADS") && !bannerAdsRemoved && mapManager.Instance != null && !mapManager.dismissed_popup_city) { // Check if Popup Enabled and not Dismissed.
            // The stored string must be a whole number of seconds; Convert.ToInt64 throws on
            // non-numeric text.
            popup_show_time = Convert.ToInt64(PlayerPrefs.GetString("RCONF_TIMER_REMBADS_POPUP"));  // Set Start Timer
            Int_popup_show = (int)popup_show_time;
            start_checking = true;
        }
    }

    private void Popup_Check() {
        // With a threshold of 30, the tick at about 31 seconds passes; start_checking is cleared
        // first, so a missing reward still ends the check.
        if(start_checking && startupTime > Int_popup_show) {
            start_checking = false;

            if (AdmobMIRETRA_Rewarded._checkIfRewardLoaded() && mapManager.Instance != null)
                mapManager.Instance.Open_RemoveBannerAds_Panel();
        }
    }
    // =================================================================================
    // Reward Checking End
    // =================================================================================

    // =============== HIDE ALL THE BANNERS ================
    public void Hide_Banners() {
        bannerAdsRemoved = true;

        if (mapManager.Instance != null)
            mapManager.Instance.Hide_Admob_Banner();

        if (Manager.Instance != null) {
            Manager.Instance.Hide_Admob_Banner();
        }
    }




    void OnDestroy() {
        // Rounded to the nearest minute: 29 seconds adds nothing, 100 seconds adds 2.
        timeInGameInt = Mathf.RoundToInt(startupTime / 60);
        sumTime = PlayerPrefs.GetInt("Time_InGame") + timeInGameInt;
        PlayerPrefs.SetInt("Time_InGame", sumTime);
    }
}
