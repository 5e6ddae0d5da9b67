/*
 * Shows a fake splash overlay only on the first Start in the process, tracked by the static
 * splashscreenShown flag. On that first run it hides the overlay after 5.5 seconds, sets
 * normalSplashDone and initializes the interstitial. A second coroutine shows a splash
 * interstitial at 5.2 seconds if the remote-config key exists. StopSplashAfterAdOpen lets the ad
 * side hide the overlay early. Later loads hide the overlay right away instead.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class splash_screen : MonoBehaviour {

    public GameObject fakeSplash;
    public static splash_screen Instance;
    public static bool splashscreenShown;
    public static bool normalSplashDone;

    // Use this for initialization

    private void Awake() {
        Instance = this;
    }

    void Start () {
        if (splashscreenShown == false) // if splashscreen was not shown yet
        {
            splashscreenShown = true; // Mark Splash Screen as shown

            StartCoroutine(NormalSplashDuration());
            StartCoroutine(Custom_Stop()); // start the Custom Stop of the splashscreen.
        }
        else {
            if (fakeSplash != null)
                fakeSplash.SetActive(false);

            if (fakeSplash == null) { // Prevent when the fake does not exist
                StartCoroutine(Prevent());
            }
        }
    }

    IEnumerator Custom_Stop() {
        // Fires 0.3 seconds before NormalSplashDuration hides the overlay, so the ad is requested
        // while it still covers the screen.
        yield return new WaitForSeconds(5.2f);

        if (PlayerPrefs.HasKey("RCONF_SHOW_SPLASH_AD"))
            Splash_GMA_Connector.Instance.ShowSplashInterstitial();
    }

    public void StopSplashAfterAdOpen() {
        if(fakeSplash != null)
            fakeSplash.SetActive(false);
    }

    IEnumerator NormalSplashDuration() {
        yield return new WaitForSeconds(5.5f);
        fakeSplash.SetActive(false);

        normalSplashDone = true;

        AdmobMIRETRA_Interstitial._initInterstitialAd();
    }

    IEnumerator Prevent() {
        yield return new WaitForSeconds(2f);
        if (fakeSplash != null)
            fakeSplash.SetActive(false);
    }
}
