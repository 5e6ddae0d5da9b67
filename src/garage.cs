/*
 * Runs the garage and menu scene. Start reads the play time stored under "Time_InGame" and turns
 * it into the time still needed to unlock cars 1 and 2. It then shows the car whose index is
 * stored under "selectedCar", along with its lock state, and reapplies the saved settings. Button
 * handlers switch panels, save settings mostly as the presence or absence of PlayerPrefs keys, and
 * start levels by possibly showing an interstitial and then loading a scene 0.5 s later through
 * Invoke. PlayerPrefs is the shared state: the selected index, one unlock flag per car keyed by
 * its name, and the steering and gameplay mode keys. Awake must repair the stored index before
 * Start uses it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using AppAdvisory.VSRATE;
using System;
using Firebase.Analytics;

/// <summary>
/// Only one instance is expected, reachable through the static Instance set in Awake.
/// </summary>
public class garage : MonoBehaviour {

    public Slider speedSlider;
    /// <summary>
    /// Index 0 is marked unlocked by every Start. Indices 1 and 2 are time-gated. After Start,
    /// their carPrice holds the remaining time, not the list price. Selection code works only
    /// within indices 0 to 2.
    /// </summary>
    public List<Car> cars;

    /// <summary>
    /// Static, so other scripts can reach these panels without a reference; Start reassigns both
    /// with GameObject.Find on every scene load.
    /// </summary>
    public static GameObject startPanel, startPanelContent;
    public GameObject garageMenu;
    /// <summary>
    /// Found by name in Start and hidden at once; LoadScene_Desert and LoadScene_MainMap show it
    /// again.
    /// </summary>
    GameObject loading;

    /// <summary>
    /// currentCar is the car prefab now shown. Each switch deactivates it before activating the new
    /// one, so only one car is visible.
    /// </summary>
    GameObject currentCar, leftButton, rightButton;
    public GameObject raceButton;
    GameObject carName, carLock, carPrice, coinsLabel;
    GameObject locationPanel, steeringPanel;
    GameObject musicObject;
    public GameObject text_notready_unlock;
    public GameObject text_ready_unlock;
    public GameObject button_muteoff, button_muteon;
    public GameObject button_hiQuality_off, button_hiQuality_on;
    public GameObject button_musicoff, button_musicon;
    public GameObject button_gif_off, button_gif_on;
    public GameObject button_kmh, button_mph;
    public GameObject button_cheat;
    public GameObject videoAdsPanel;
    public GameObject ppPanel, settingsPanel;
    public GameObject CreditsObj;
    public GameObject Credits_background;
    public GameObject quitPanel;
    public GameObject buyPanel;
    public GameObject ratePanel;
    public GameObject skinsPanel;
    public GameObject no_internet;
    public GameObject GDPR_Panel;
    public GameObject crashlyticsTest;

    public Text timeLeftSuperbike;

    public bool fading;

    /// <summary>
    /// Set by WatchedAdGarage so the City_Level and ChooseLevel calls that follow a rewarded video
    /// skip the interstitial.
    /// </summary>
    private bool firstTimeVideoAd;

    public int timeLeftBike;
    public int timeLeftPolice;
    /// <summary>
    /// The inspector prices of cars 1 and 2, captured before Start overwrites carPrice, so
    /// CheckTimeAfterPurchase can recompute from the originals.
    /// </summary>
    int listPriceBike, listPricePolice;

    /// <summary>
    /// True once the remaining time for that car has dropped below 1. It picks the "ready to
    /// unlock" text over the "not ready" one.
    /// </summary>
    bool timeToUnlockBike;
    bool timeToUnlockPolice;

    public GameObject textDecrease;

    public GameObject unlockParticle;

    public Image touchControls, tiltControls;

    AudioSource _audioSource;
    public AudioClip sound_accessdenied;
    public AudioClip sound_plop;
    public AudioClip sound_unlockedMoto;

    /// <summary>
    /// Mirrors PlayerPrefs "selectedCar" and is the value leftRightButtonHandler reads to hide the
    /// arrow buttons at the ends.
    /// </summary>
    private int selectedMoto;

    public GameObject cameraDefault, cameraSkins;

    public rotateCar _rotateCar;
    public rotateSkins _rotateSkins;

    public Image startPanelImage;

    /// <summary>
    /// dontShowAd blocks ShowInterstitialAdmob entirely. splashAdsShown makes City_Level skip its
    /// rewarded-video offer. Each is set by the public setters near the end of the class.
    /// </summary>
    public bool dontShowAd;
    public bool showSplashOnLoad;
    public bool splashAdsShown;

    public GameObject rc_steering_arrows_tilt;
    public GameObject rc_steering_arrows_only;

    /// <summary>
    /// Cheating acts on the press that pushes the saved count above this, which is the 7th press,
    /// counted across sessions.
    /// </summary>
    private int numberToCheat = 6;

    public static garage Instance;

    /// <summary>
    /// Start, right and left all index cars with the stored "selectedCar". A stored index outside
    /// the list makes the indexer throw ArgumentOutOfRangeException, for negative values as well.
    /// Example: a stored 5 with three cars is caught here and reset to 1. This runs before any
    /// Start, so Start sees a valid index.
    /// </summary>
    private void Awake()
    {
        try
        {
            Debug.Log(PlayerPrefs.GetInt("" + cars[PlayerPrefs.GetInt("selectedCar")].carName));
        }
        catch (ArgumentOutOfRangeException)
        {
            Debug.Log("EXCEPTION System.ArgumentOutOfRangeException ex");
            Debug.Log("PlayerPrefs.GetInt(selectedCar)" + PlayerPrefs.GetInt("selectedCar"));
            PlayerPrefs.SetInt("selectedCar", 1);
        }

        // Assigned after the index repair, so any script using garage.Instance sees a corrected
        // selection.
        Instance = this;
    }

    void Start()
    {
        // Time.timeScale is global and survives scene loads, so it is reset here. The Invoke
        // delays used for level loading depend on scaled time.
        Time.timeScale = 1;

        _audioSource = GetComponent<AudioSource>();

        // The interstitial is preloaded only after the normal splash has finished.
        if (splash_screen.normalSplashDone)
        {
            AdmobMIRETRA_Interstitial._loadInterstitialAd();
        }

        // Car 0's flag is written as 1 on every Start, so it can never show as locked.
        PlayerPrefs.SetInt("" + cars[0].carName, 1);
        listPriceBike = cars[1].carPrice;
        listPricePolice = cars[2].carPrice;
        // Example: list price 60 and Time_InGame 45 give 15 still missing. Time_InGame 70 gives
        // -10, which the checks below treat as ready.
        timeLeftBike = cars[1].carPrice - PlayerPrefs.GetInt("Time_InGame");
        timeLeftPolice = cars[2].carPrice - PlayerPrefs.GetInt("Time_InGame");
        // The remaining time overwrites the price, so carPrice now means "time still missing" for
        // the rest of this scene. The list prices are kept for CheckTimeAfterPurchase.
        cars[1].carPrice = timeLeftBike;
        cars[2].carPrice = timeLeftPolice;

        // The clamp to 0 and the ready flag apply only while SuperbikeUnlocked is absent.
        // Check_Moto_GP writes that key on purchase. An owned car keeps its negative value, but
        // its name flag of 1 hides the lock UI anyway.
        if (timeLeftBike < 1 && !PlayerPrefs.HasKey("SuperbikeUnlocked"))
        {
            cars[1].carPrice = 0;
            timeToUnlockBike = true;
        }

        if (timeLeftPolice < 1 && !PlayerPrefs.HasKey("PoliceUnlocked"))
        {
            cars[2].carPrice = 0;
            timeToUnlockPolice = true;
        }

        // GameObject.Find only returns active objects, so each object is found before it is
        // deactivated. The references are kept because a hidden object could not be found again.
        carLock = GameObject.Find("locked car panel");
        carPrice = GameObject.Find("car price");

        carPrice.GetComponent<Text>().text = "" + cars[PlayerPrefs.GetInt("selectedCar")].carPrice;
        musicObject = GameObject.Find("MusicObj");
        startPanel = GameObject.Find("Start panel");
        startPanel.SetActive(true);
        startPanelContent = GameObject.Find("start panel content");
        startPanelContent.SetActive(true);
        locationPanel = GameObject.Find("location panel");
        locationPanel.SetActive(false);
        steeringPanel = GameObject.Find("steering panel");
        steeringPanel.SetActive(false);
        loading = GameObject.Find("loading");
        loading.SetActive(false);
        leftButton = GameObject.Find("left");
        rightButton = GameObject.Find("right");

        currentCar = cars[PlayerPrefs.GetInt("selectedCar")].carPrefab;
        currentCar.SetActive(true);
        carName = GameObject.Find("car name");
        carName.GetComponent<Text>().text = "" + cars[PlayerPrefs.GetInt("selectedCar")].carName;

        // GetInt returns 0 when the key is missing, so a car never bought reads as locked, the
        // same as an explicit 0.
        if (PlayerPrefs.GetInt("" + cars[PlayerPrefs.GetInt("selectedCar")].carName) == 0)
        {
            carLock.SetActive(true);
            carPrice.GetComponent<Text>().text = "" + cars[PlayerPrefs.GetInt("selectedCar")].carPrice;
            raceButton.SetActive(false);

            // For a locked car, exactly one of the two unlock texts is shown. "Ready" appears only
            // for car 1 or car 2 when its time has run out.
            if (PlayerPrefs.GetInt("selectedCar") == 1 && timeToUnlockBike)
            {
                text_notready_unlock.SetActive(false);
                text_ready_unlock.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("selectedCar") == 2 && timeToUnlockPolice)
            {
                text_notready_unlock.SetActive(false);
                text_ready_unlock.SetActive(true);
            }
            else
            {
                text_notready_unlock.SetActive(true);
                text_ready_unlock.SetActive(false);
            }
        }
        else
        {
            raceButton.SetActive(true);
            carLock.SetActive(false);
        }

        selectedMoto = PlayerPrefs.GetInt("selectedCar");

        CheckSettingsGarage();
        leftRightButtonHandler();

        // Arrows_Steering and Tilt_Steering each delete the other key, so through those setters at
        // most one of them exists. The inner test therefore holds whenever GDPR_Accept is missing.
        if (!PlayerPrefs.HasKey("GDPR_Accept"))
        {
            if (!PlayerPrefs.HasKey("Steer_Arrows") || !PlayerPrefs.HasKey("Steer_Tilt"))
            {
                Open_GDPR_Panel();
            }
        }
    }

    /// <summary>
    /// Hides the left arrow at index 0 and the right arrow at index 2, so the arrows cover only the
    /// range 0 to 2.
    /// </summary>
    void leftRightButtonHandler()
    {
        if (selectedMoto < 1)
        {
            leftButton.SetActive(false);
        }
        else
        {
            leftButton.SetActive(true);
        }

        if (selectedMoto == 2)
        {
            rightButton.SetActive(false);
        }
        else
        {
            rightButton.SetActive(true);
        }
    }

    /// <summary>
    /// The guard checks that the stored index is in the range 0 to 2 before stepping; any other
    /// value falls back to car 0. Because the right arrow is hidden at index 2, stepping normally
    /// stays inside the list. The lock and text refresh repeats the logic in Start for the new
    /// index.
    /// </summary>
    public void right()
    {
        if (PlayerPrefs.GetInt("selectedCar") >= 0 && PlayerPrefs.GetInt("selectedCar") <= 2)
        {
            _audioSource.PlayOneShot(sound_plop);
            // The new index is saved at once, so the next scene load and Awake see the car chosen
            // here.
            PlayerPrefs.SetInt("selectedCar", PlayerPrefs.GetInt("selectedCar") + 1);
            selectedMoto = PlayerPrefs.GetInt("selectedCar");
            currentCar.SetActive(false);
            currentCar = cars[selectedMoto].carPrefab;
            currentCar.SetActive(true);

            if (PlayerPrefs.GetInt("" + cars[selectedMoto].carName) == 0)
            {
                carLock.SetActive(true);
                raceButton.SetActive(false);
                carPrice.GetComponent<Text>().text = "" + cars[selectedMoto].carPrice;

                if (PlayerPrefs.GetInt("selectedCar") == 1 && timeToUnlockBike)
                {
                    text_notready_unlock.SetActive(false);
                    text_ready_unlock.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("selectedCar") == 2 && timeToUnlockPolice)
                {
                    text_notready_unlock.SetActive(false);
                    text_ready_unlock.SetActive(true);
                }
                else
                {
                    text_notready_unlock.SetActive(true);
                    text_ready_unlock.SetActive(false);
                }
            }
            else
            {
                raceButton.SetActive(true);
                carLock.SetActive(false);
            }

            leftRightButtonHandler();
            carName.GetComponent<Text>().text = "" + cars[selectedMoto].carName;
        }
        else
        {
            SetMoto0IfException();
        }
    }

    /// <summary>
    /// Mirror of right: it steps the stored index down by one, and the left arrow is hidden at
    /// index 0.
    /// </summary>
    public void left()
    {
        if (PlayerPrefs.GetInt("selectedCar") >= 0 && PlayerPrefs.GetInt("selectedCar") <= 2)
        {
            _audioSource.PlayOneShot(sound_plop);

            PlayerPrefs.SetInt("selectedCar", PlayerPrefs.GetInt("selectedCar") - 1);
            selectedMoto = PlayerPrefs.GetInt("selectedCar");
            currentCar.SetActive(false);
            currentCar = cars[selectedMoto].carPrefab;
            currentCar.SetActive(true);

            if (PlayerPrefs.GetInt("" + cars[selectedMoto].carName) == 0)
            {
                carLock.SetActive(true);
                raceButton.SetActive(false);
                carPrice.GetComponent<Text>().text = "" + cars[selectedMoto].carPrice;

                if (PlayerPrefs.GetInt("selectedCar") == 1 && timeToUnlockBike)
                {
                    text_notready_unlock.SetActive(false);
                    text_ready_unlock.SetActive(true);
                }
                else if (PlayerPrefs.GetInt("selectedCar") == 2 && timeToUnlockPolice)
                {
                    text_notready_unlock.SetActive(false);
                    text_ready_unlock.SetActive(true);
                }
                else
                {
                    text_notready_unlock.SetActive(true);
                    text_ready_unlock.SetActive(false);
                }
            }
            else
            {
                raceButton.SetActive(true);
                carLock.SetActive(false);
            }

            leftRightButtonHandler();
            carName.GetComponent<Text>().text = "" + cars[selectedMoto].carName;
        }
        else
        {
            SetMoto0IfException();
        }
    }

    /// <summary>
    /// Falls back to car 0, which Start always marks unlocked. That is why the race button is shown
    /// and the lock hidden without reading its flag.
    /// </summary>
    private void SetMoto0IfException()
    {
        PlayerPrefs.SetInt("selectedCar", 0);
        selectedMoto = 0;
        currentCar.SetActive(false);
        currentCar = cars[0].carPrefab;
        currentCar.SetActive(true);

        raceButton.SetActive(true);
        carLock.SetActive(false);

        carName.GetComponent<Text>().text = "" + cars[0].carName;
        leftRightButtonHandler();

        Debug.Log("Moto0Excetpion");
    }

    /// <summary>
    /// A carPrice below 1 means the remaining time has run out, since Start and
    /// CheckTimeAfterPurchase clamp it to 0. The unlock is saved as the car-name flag 1. Otherwise
    /// the price flashes red for 0.2 s and textDecrease shows for 2 s.
    /// </summary>
    public void buyCar()
    {
        _audioSource.PlayOneShot(sound_plop);

        //BOUGHT MOTO, MANUAL
        if (cars[PlayerPrefs.GetInt("selectedCar")].carPrice < 1)
        {
            PlayerPrefs.SetInt("" + cars[PlayerPrefs.GetInt("selectedCar")].carName, 1);
            raceButton.SetActive(true);
            carLock.SetActive(false);

            unlockParticle.SetActive(true);

            animBikerMenu.Instance.PlaySalute();
            _audioSource.PlayOneShot(sound_unlockedMoto);

            // Writes the per-car key that Start checks with HasKey, so a bought car is not flagged
            // "ready to unlock" on later loads.
            Check_Moto_GP();

            if (firebase_init_bfr.isFirebaseInit)
            {
                FirebaseAnalytics.LogEvent("BMRgame_moto_unlocked");
            }
        }
        else
        {
            _audioSource.PlayOneShot(sound_accessdenied);
            StartCoroutine(ChangeColorMinutesLeft());
            StartCoroutine(DecreaseText());
        }
    }

    /// <summary>
    /// Only the presence of SuperbikeUnlocked or PoliceUnlocked is ever tested, so the stored
    /// string values do not matter. Car 0 writes no key.
    /// </summary>
    private void Check_Moto_GP()
    {
        if (PlayerPrefs.GetInt("selectedCar") == 1)
        {
            PlayerPrefs.SetString("SuperbikeUnlocked", "sbun");
            GPautentication.Instance.GP_Superbike_Unlocked();
        }
        else if (PlayerPrefs.GetInt("selectedCar") == 2)
        {
            PlayerPrefs.SetString("PoliceUnlocked", "pbun");
            GPautentication.Instance.GP_Police_Unlocked();
        }
    }

    IEnumerator ChangeColorMinutesLeft()
    {
        carPrice.GetComponent<Text>().color = Color.red;
        yield return new WaitForSeconds(.2f);
        // Restores the label's normal yellow after the 0.2 s red flash.
        carPrice.GetComponent<Text>().color = new Color(1, 0.89f, 0, 1);
    }

    IEnumerator DecreaseText()
    {
        textDecrease.SetActive(true);
        yield return new WaitForSeconds(2);
        textDecrease.SetActive(false);
    }

    /// <summary>
    /// Every navigation method pairs its panel changes with a matching returnButton.Instance.ImIn
    /// call. Keep the two in step when you add or change a screen.
    /// </summary>
    public void play()
    {
        _audioSource.PlayOneShot(sound_plop);
        startPanelContent.SetActive(false);
        startPanel.SetActive(false);
        garageMenu.SetActive(true);
        returnButton.Instance.ImInMotoChoose();
    }

    public void SettingsMenu()
    {
        _audioSource.PlayOneShot(sound_plop);
        settingsPanel.SetActive(true);
        startPanelContent.SetActive(false);

        returnButton.Instance.ImInSettings();
    }

    public void MainMenu()
    {
        startPanelContent.SetActive(true);
        startPanel.SetActive(true);
        garageMenu.SetActive(false);
        settingsPanel.SetActive(false);
        startPanelImage.enabled = true;
        returnButton.Instance.ImInMainMenu();
        _audioSource.PlayOneShot(sound_plop);
    }

    public void quit()
    {
        Application.Quit();
    }

    public void race()
    {
        _audioSource.PlayOneShot(sound_plop);
        locationPanel.SetActive(true);
        returnButton.Instance.ImInLocation();
    }

    public void backFromLocation()
    {
        _audioSource.PlayOneShot(sound_plop);
        locationPanel.SetActive(false);
        returnButton.Instance.ImInMotoChoose();
    }

    public void backFromSteering()
    {
        _audioSource.PlayOneShot(sound_plop);
        locationPanel.SetActive(true);
        steeringPanel.SetActive(false);
        returnButton.Instance.ImInLocation();
    }

    public void backFromVideoPanel()
    {
        _audioSource.PlayOneShot(sound_plop);
        locationPanel.SetActive(true);
        videoAdsPanel.SetActive(false);
        returnButton.Instance.ImInLocation();
    }

    //Settings ======================================================================================
    public void back()
    {
        // Hides the location panel only and makes no returnButton call, unlike backFromLocation.
        locationPanel.SetActive(false);
    }

    /// <summary>
    /// Reapplies the saved audio, music, quality, GIF and unit settings on every garage load. When
    /// neither quality key exists, the quality level is left as it is.
    /// </summary>
    void CheckSettingsGarage()
    {
        //CHECK VOLUME VALUE FROM PlayerPrefs ---> MAKE SURE FOR VALUE RESTORE WHEN BACK INTO GARAGE
        if (PlayerPrefs.HasKey("volume"))
        {
            AudioListener.volume = PlayerPrefs.GetFloat("volume");
        }
        else
        {
            AudioListener.volume = 1f;
        }

        //SETTING MUSIC OFF/ON
        if (PlayerPrefs.HasKey("MusicOff"))
        {
            musicObject.SetActive(false);
        }
        else
        {
            musicObject.SetActive(true);
        }

        //Quality
        if (PlayerPrefs.HasKey("Hi_Quality"))
        {
            // Quality levels 2 and 1 are indices into the project's quality list. Passing true
            // also applies the expensive changes, such as anti-aliasing.
            QualitySettings.SetQualityLevel(2, true);
        }
        else if (PlayerPrefs.HasKey("Low_Quality"))
        {
            QualitySettings.SetQualityLevel(1, true);
        }

        //Gifs on/off
        if (PlayerPrefs.HasKey("GIF_OFF"))
        {
            button_gif_on.SetActive(false);
        }
        else
        {
            button_gif_on.SetActive(true);
        }

        //KMH MPH
        if (PlayerPrefs.HasKey("MPH"))
        {
            button_kmh.SetActive(false);
            button_mph.SetActive(true);
        }
        else
        {
            button_mph.SetActive(false);
            button_kmh.SetActive(true);
        }

        // The PP key is written by Open_PP_lorrorix. Once it is present, button_cheat is revealed
        // both here and in Settings_Selector.
        if (PlayerPrefs.HasKey("PP"))
        {
            button_cheat.SetActive(true);
        }
    }

    /// <summary>
    /// Syncs the settings toggles with the saved values. The volume is compared exactly with 1 and
    /// 0. A missing key, or any other stored value, lands in the last branch and shows as unmuted.
    /// </summary>
    public void Settings_Selector()
    {
        //UNMUTED
        if (PlayerPrefs.HasKey("volume") && PlayerPrefs.GetFloat("volume") == 1f)
        {
            button_muteon.SetActive(false);
            button_muteoff.SetActive(true);
        }
        //MUTED
        else if (PlayerPrefs.HasKey("volume") && PlayerPrefs.GetFloat("volume") == 0f)
        {
            button_muteon.SetActive(true);
            button_muteoff.SetActive(false);
        }
        //pierwsze uruchomienie
        else
        {
            button_muteon.SetActive(false);
            button_muteoff.SetActive(true);
        }

        //MUSIC
        if (PlayerPrefs.HasKey("MusicOff"))
        {
            button_musicon.SetActive(false);
            button_musicoff.SetActive(true);
        }
        else
        {
            button_musicon.SetActive(true);
            button_musicoff.SetActive(false);
        }

        //QUALITY
        if (PlayerPrefs.HasKey("Hi_Quality"))
        {
            button_hiQuality_off.SetActive(false);
            button_hiQuality_on.SetActive(true);
        }
        else
        {
            button_hiQuality_off.SetActive(true);
            button_hiQuality_on.SetActive(false);
        }

        //GIFS
        if (PlayerPrefs.HasKey("GIF_OFF"))
        {
            button_gif_on.SetActive(false);
            button_gif_off.SetActive(true);
        }
        else
        {
            button_gif_on.SetActive(true);
            button_gif_off.SetActive(false);
        }

        //MPH
        if (PlayerPrefs.HasKey("MPH"))
        {
            button_kmh.SetActive(false);
            button_mph.SetActive(true);
        }
        else
        {
            button_kmh.SetActive(true);
            button_mph.SetActive(false);
        }

        if (PlayerPrefs.HasKey("Steer_Tilt"))
        {
            // The yellow colour marks the chosen steering mode and the grey one the other. With no
            // Steer_Tilt key, touch is highlighted by default.
            touchControls.color = new Color(0.705f, 0.705f, 0.705f, 1);
            tiltControls.color = new Color(0.984f, 1f, 0f, 1);
        }
        else
        {
            touchControls.color = new Color(0.984f, 1f, 0f, 1);
            tiltControls.color = new Color(0.705f, 0.705f, 0.705f, 1);
        }

        if (PlayerPrefs.HasKey("PP"))
        {
            button_cheat.SetActive(true);
        }
    }

    /// <summary>
    /// Writing one key and deleting the other keeps the steering modes mutually exclusive. The code
    /// elsewhere only asks whether either key exists, so the stored strings are never read.
    /// </summary>
    public void Arrows_Steering()
    {
        PlayerPrefs.SetString("Steer_Arrows", "2");
        PlayerPrefs.DeleteKey("Steer_Tilt");
        touchControls.color = new Color(0.984f, 1f, 0f, 1);
        tiltControls.color = new Color(0.705f, 0.705f, 0.705f, 1);
        _audioSource.PlayOneShot(sound_plop);
    }

    public void Tilt_Steering()
    {
        PlayerPrefs.SetString("Steer_Tilt", "3");
        PlayerPrefs.DeleteKey("Steer_Arrows");
        touchControls.color = new Color(0.705f, 0.705f, 0.705f, 1);
        tiltControls.color = new Color(0.984f, 1f, 0f, 1);
        _audioSource.PlayOneShot(sound_plop);
    }

    /// <summary>
    /// Only the MPH key is read in this class. Its absence means km/h.
    /// </summary>
    public void Kmh_unit()
    {
        button_mph.SetActive(false);
        button_kmh.SetActive(true);
        PlayerPrefs.SetString("KMH", "km");
        PlayerPrefs.DeleteKey("MPH");
        _audioSource.PlayOneShot(sound_plop);
    }

    public void Mph_unit()
    {
        button_mph.SetActive(true);
        button_kmh.SetActive(false);
        PlayerPrefs.SetString("MPH", "mp");
        PlayerPrefs.DeleteKey("KMH");
        _audioSource.PlayOneShot(sound_plop);
    }

    public void Gif_On()
    {
        button_gif_on.SetActive(true);
        button_gif_off.SetActive(false);
        PlayerPrefs.DeleteKey("GIF_OFF");
        _audioSource.PlayOneShot(sound_plop);
    }

    public void Gif_Off()
    {
        button_gif_on.SetActive(false);
        button_gif_off.SetActive(true);
        PlayerPrefs.SetString("GIF_OFF", "gio");
        _audioSource.PlayOneShot(sound_plop);
    }

    /// <summary>
    /// Applies the quality level immediately and stores the choice for CheckSettingsGarage. The
    /// opposite key is deleted so the Hi_Quality test there decides.
    /// </summary>
    public void Quality_Hi()
    {
        PlayerPrefs.SetString("Hi_Quality", "hiq");
        PlayerPrefs.DeleteKey("Low_Quality");
        QualitySettings.SetQualityLevel(2, true);
        button_hiQuality_off.SetActive(false);
        button_hiQuality_on.SetActive(true);
        _audioSource.PlayOneShot(sound_plop);
    }

    public void Quality_Low()
    {
        PlayerPrefs.SetString("Low_Quality", "loq");
        PlayerPrefs.DeleteKey("Hi_Quality");
        QualitySettings.SetQualityLevel(1, true);
        button_hiQuality_off.SetActive(true);
        button_hiQuality_on.SetActive(false);
        _audioSource.PlayOneShot(sound_plop);
    }

    /// <summary>
    /// Stores exactly 1 or 0, the only values CheckSettingsGarage and Settings_Selector match.
    /// </summary>
    public void Mute_Off()
    {
        PlayerPrefs.SetFloat("volume", 1f);
        button_muteon.SetActive(false);
        button_muteoff.SetActive(true);
        _audioSource.PlayOneShot(sound_plop);
        AudioListener.volume = 1f; // unmuted
    }

    public void Mute_On()
    {
        PlayerPrefs.SetFloat("volume", 0f);
        button_muteon.SetActive(true);
        button_muteoff.SetActive(false);
        _audioSource.PlayOneShot(sound_plop);
        AudioListener.volume = 0f; // muted
    }

    /// <summary>
    /// Deactivating the music object stops its playback. Only MusicOff is read when the garage
    /// reloads; the MusicOn key is kept alongside it.
    /// </summary>
    public void Music_Off()
    {
        button_musicon.SetActive(false);
        button_musicoff.SetActive(true);
        musicObject.SetActive(false);
        _audioSource.PlayOneShot(sound_plop);
        PlayerPrefs.SetString("MusicOff", "musoff");
        PlayerPrefs.DeleteKey("MusicOn");
    }

    public void Music_On()
    {
        button_musicon.SetActive(true);
        button_musicoff.SetActive(false);
        musicObject.SetActive(true);
        _audioSource.PlayOneShot(sound_plop);
        PlayerPrefs.SetString("MusicOn", "muson");
        PlayerPrefs.DeleteKey("MusicOff");
    }

    //Settings REST
    public void Open_FB_URL()
    {
        Application.OpenURL("fb://page/000000000000000");

        if (firebase_init_bfr.isFirebaseInit)
        {
            FirebaseAnalytics.LogEvent("BMRgame_facebook_url_opened");
        }
    }

    public void Open_YT_Page()
    {
        Application.OpenURL("https://www.youtube.com/channel/YOUR_CHANNEL_ID");

        if (firebase_init_bfr.isFirebaseInit)
        {
            FirebaseAnalytics.LogEvent("BMRgame_youtube_url_opened");
        }
    }

    //LEVELS
    public void desert()
    {
        // Invoke calls the method by its string name after 0.5 s of scaled time, whether or not an
        // ad is shown. Renaming a LoadScene method means updating every such string.
        Invoke("LoadScene_Desert", .5f);
        ShowInterstitialAdmob();
    }

    public void village()
    {
        ShowInterstitialAdmob();
        Invoke("LoadScene_MainMap", .5f);
    }

    //PP
    public void Open_PP_lorrorix()
    {
        Application.OpenURL("http://lorrorix.example/privacy-policy");

        PlayerPrefs.SetString("PP", "ppp");
    }

    public void Open_PP_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        ppPanel.SetActive(true);
        returnButton.Instance.ImInPP();
    }

    public void Exit_PP_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        ppPanel.SetActive(false);
        returnButton.Instance.ImInSettings();
    }

    //Cheat Time Button
    public void Cheating()
    {
        if (!PlayerPrefs.HasKey("Cheated"))
        {
            int cheat_count = PlayerPrefs.GetInt("CH_COUNT", 0);
            cheat_count++;
            PlayerPrefs.SetInt("CH_COUNT", cheat_count);
            PlayerPrefs.Save();

            if (cheat_count > numberToCheat)
            {
                PlayerPrefs.SetInt("Time_InGame", 120);
                PlayerPrefs.SetString("Cheated", "chhh");
                _audioSource.PlayOneShot(sound_accessdenied);
            }
            else
            {
                PlayerPrefs.SetInt("CH_COUNT", cheat_count);
            }
        }
        else
        {
            crashlyticsTest.SetActive(true);
        }
    }

    //CREDITS
    public void Open_Credits_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        settingsPanel.SetActive(false);
        CreditsObj.SetActive(true);
        Credits_background.SetActive(true);
        returnButton.Instance.ImInCredits();
    }

    public void Exit_Credits_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        settingsPanel.SetActive(true);
        CreditsObj.SetActive(false);
        Credits_background.SetActive(false);
        returnButton.Instance.ImInSettings();
    }

    //QUIT PANEL
    public void Open_Quit_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        quitPanel.SetActive(true);
        returnButton.Instance.ImInQuit();
    }

    public void Exit_Quit_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        quitPanel.SetActive(false);
        returnButton.Instance.ImInMainMenu();
    }

    //BUY PANEL
    public void Open_Buy_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        buyPanel.SetActive(true);
        garageMenu.SetActive(false);
        returnButton.Instance.ImInBuy();
    }

    public void Exit_Buy_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        buyPanel.SetActive(false);
        garageMenu.SetActive(true);
        returnButton.Instance.ImInMotoChoose();
    }

    //RATE PANEL
    public void Open_Rate_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        ratePanel.SetActive(true);
        RateUsManager.ShowRateUsWindows();
        startPanelContent.SetActive(false);
        returnButton.Instance.ImInRate();
    }

    public void Exit_Rate_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        ratePanel.SetActive(false);
        startPanelContent.SetActive(true);
        returnButton.Instance.ImInMainMenu();
    }

    public void GA_Rate_Menu_Button()
    {
    }

    //SKINS PANEL
    public void Open_Skins_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        cameraDefault.SetActive(false);
        cameraSkins.SetActive(true);
        skinsPanel.SetActive(true);
        startPanelContent.SetActive(false);
        garageMenu.SetActive(false);
        _rotateCar.enabled = false;
        _rotateSkins.enabled = true;
        startPanelImage.enabled = false;
        returnButton.Instance.ImInSkins();
    }

    /// <summary>
    /// Returns to the main menu, restoring the start panel content and image.
    /// Exit_Skins_SelectButton_Panel returns to car selection instead. Both ask skinsController to
    /// reapply the skin.
    /// </summary>
    public void Exit_Skins_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        cameraDefault.SetActive(true);
        cameraSkins.SetActive(false);
        garageMenu.SetActive(true);
        skinsPanel.SetActive(false);
        startPanelContent.SetActive(true);
        startPanelImage.enabled = true;
        returnButton.Instance.ImInMainMenu();
        _rotateCar.enabled = true;
        _rotateSkins.enabled = false;
        skinsController.Instance.Check_Skin_OnLevelStart();
    }

    public void Exit_Skins_SelectButton_Panel()
    {
        _audioSource.PlayOneShot(sound_plop);
        cameraDefault.SetActive(true);
        cameraSkins.SetActive(false);
        garageMenu.SetActive(true);
        skinsPanel.SetActive(false);
        returnButton.Instance.ImInMotoChoose();
        _rotateCar.enabled = true;
        _rotateSkins.enabled = false;
        skinsController.Instance.Check_Skin_OnLevelStart();
    }

    /// <summary>
    /// Start may call this before a GDPR panel is assigned, hence the null check. Accept_GDPR
    /// writes the key that stops Start from reopening it.
    /// </summary>
    public void Open_GDPR_Panel()
    {
        if (GDPR_Panel != null)
        {
            GDPR_Panel.SetActive(true);
        }
    }

    public void Accept_GDPR()
    {
        GDPR_Panel.SetActive(false);
        PlayerPrefs.SetString("GDPR_Accept", "gacc");
    }

    //GDPR
    public void PP_GDPR()
    {
        Application.OpenURL("http://lorrorix.example/privacy-policy");
    }

    //STEERING PANEL
    public void Choose_Steering()
    {
        if (PlayerPrefs.HasKey("Steer_Arrows") || PlayerPrefs.HasKey("Steer_Tilt"))
        {
            return;
        }

        else
        {
            steeringPanel.SetActive(true);
            returnButton.Instance.ImInSteering();
            _audioSource.PlayOneShot(sound_plop);
        }
    }

    /// <summary>
    /// With a steering mode stored, it loads Desert after an optional interstitial; otherwise it
    /// asks for steering first. Demolishion_Level has the same body and scene. The modes differ
    /// only by the key written by Race_Gameplay or Demolishion_Gameplay.
    /// </summary>
    public void Race_Level()
    {
        if (PlayerPrefs.HasKey("Steer_Arrows") || PlayerPrefs.HasKey("Steer_Tilt"))
        {
            _audioSource.PlayOneShot(sound_plop);
            steeringPanel.SetActive(false);
            ShowInterstitialAdmob();
            Invoke("LoadScene_Desert", .5f);
        }
        else
        {
            locationPanel.SetActive(false);
            steeringPanel.SetActive(true);
            returnButton.Instance.ImInSteering();
            _audioSource.PlayOneShot(sound_plop);
        }
    }

    public void Demolishion_Level()
    {
        if (PlayerPrefs.HasKey("Steer_Arrows") || PlayerPrefs.HasKey("Steer_Tilt"))
        {
            _audioSource.PlayOneShot(sound_plop);
            steeringPanel.SetActive(false);
            ShowInterstitialAdmob();
            Invoke("LoadScene_Desert", .5f);
        }
        else
        {
            locationPanel.SetActive(false);
            steeringPanel.SetActive(true);
            returnButton.Instance.ImInSteering();
            _audioSource.PlayOneShot(sound_plop);
        }
    }

    /// <summary>
    /// Example: with City_Unlocked missing, splashAdsShown false and a rewarded ad loaded, the
    /// video offer panel opens. With City_Unlocked missing and no reward loaded, or after a splash
    /// ad, the map loads as if unlocked, or the steering panel opens first. Once unlocked, the
    /// interstitial is skipped right after a rewarded video.
    /// </summary>
    public void City_Level()
    {
        if (PlayerPrefs.HasKey("City_Unlocked"))
        {
            if (PlayerPrefs.HasKey("Steer_Arrows") || PlayerPrefs.HasKey("Steer_Tilt"))
            {
                steeringPanel.SetActive(false);
                if (!firstTimeVideoAd)
                {
                    ShowInterstitialAdmob();
                }
                Invoke("LoadScene_MainMap", .5f);
            }
            else
            {
                locationPanel.SetActive(false);
                steeringPanel.SetActive(true);
                returnButton.Instance.ImInSteering();
            }
        }
        else if (!PlayerPrefs.HasKey("City_Unlocked"))
        {
            if (!splashAdsShown)
            {
                if (AdmobMIRETRA_Rewarded._checkIfRewardLoaded())
                {
                    videoAdsPanel.SetActive(true);
                    locationPanel.SetActive(false);
                    returnButton.Instance.ImInVideoAds();
                    _audioSource.PlayOneShot(sound_plop);
                }
                else
                {
                    if (PlayerPrefs.HasKey("Steer_Arrows") || PlayerPrefs.HasKey("Steer_Tilt"))
                    {
                        steeringPanel.SetActive(false);
                        ShowInterstitialAdmob();
                        Invoke("LoadScene_MainMap", .5f);
                    }
                    else
                    {
                        locationPanel.SetActive(false);
                        steeringPanel.SetActive(true);
                        returnButton.Instance.ImInSteering();
                        _audioSource.PlayOneShot(sound_plop);
                    }
                }
            }
            else
            {
                if (PlayerPrefs.HasKey("Steer_Arrows") || PlayerPrefs.HasKey("Steer_Tilt"))
                {
                    steeringPanel.SetActive(false);
                    ShowInterstitialAdmob();
                    Invoke("LoadScene_MainMap", .5f);
                }
                else
                {
                    locationPanel.SetActive(false);
                    steeringPanel.SetActive(true);
                    returnButton.Instance.ImInSteering();
                    _audioSource.PlayOneShot(sound_plop);
                }
            }
        }
    }

    /// <summary>
    /// Runs after a steering choice and picks the scene from whichever gameplay key is stored. Race
    /// and demolition both load Desert. When no gameplay key exists, nothing happens.
    /// </summary>
    public void ChooseLevel()
    {
        if (PlayerPrefs.HasKey("Race_Gameplay"))
        {
            steeringPanel.SetActive(false);
            locationPanel.SetActive(false);
            ShowInterstitialAdmob();
            Invoke("LoadScene_Desert", .5f);
        }
        else if (PlayerPrefs.HasKey("Demolishion_Gameplay"))
        {
            steeringPanel.SetActive(false);
            locationPanel.SetActive(false);
            ShowInterstitialAdmob();
            Invoke("LoadScene_Desert", .5f);
        }
        else if (PlayerPrefs.HasKey("City_Gameplay"))
        {
            steeringPanel.SetActive(false);
            locationPanel.SetActive(false);
            if (!firstTimeVideoAd)
            {
                ShowInterstitialAdmob();
            }
            Invoke("LoadScene_MainMap", .5f);
        }
    }

    /// <summary>
    /// Each of the three gameplay setters stores its own key and deletes the other two, keeping
    /// ChooseLevel's choice unambiguous.
    /// </summary>
    public void Demolishion_Gameplay()
    {
        PlayerPrefs.SetString("Demolishion_Gameplay", "dm");
        PlayerPrefs.DeleteKey("Race_Gameplay");
        PlayerPrefs.DeleteKey("City_Gameplay");

        if (firebase_init_bfr.isFirebaseInit)
        {
            FirebaseAnalytics.LogEvent("BMRgame_gamemode_demolition");
        }
    }

    public void Race_Gameplay()
    {
        PlayerPrefs.SetString("Race_Gameplay", "ra");
        PlayerPrefs.DeleteKey("Demolishion_Gameplay");
        PlayerPrefs.DeleteKey("City_Gameplay");

        if (firebase_init_bfr.isFirebaseInit)
        {
            FirebaseAnalytics.LogEvent("BMRgame_gamemode_race");
        }
    }

    public void City_Gameplay()
    {
        PlayerPrefs.SetString("City_Gameplay", "ci");
        PlayerPrefs.DeleteKey("Demolishion_Gameplay");
        PlayerPrefs.DeleteKey("Race_Gameplay");

        if (firebase_init_bfr.isFirebaseInit)
        {
            FirebaseAnalytics.LogEvent("BMRgame_gamemode_city");
        }
    }

    /// <summary>
    /// This repeats Start's unlock math on the list prices Start kept. Unlike Start, it does not
    /// check the unlocked flags.
    /// </summary>
    public void CheckTimeAfterPurchase()
    {
        // Recomputing from the saved list prices, not the current carPrice, means repeated calls
        // do not subtract the play time twice.
        timeLeftBike = listPriceBike - PlayerPrefs.GetInt("Time_InGame");
        timeLeftPolice = listPricePolice - PlayerPrefs.GetInt("Time_InGame");
        cars[1].carPrice = timeLeftBike;
        cars[2].carPrice = timeLeftPolice;

        if (timeLeftBike < 1)
        {
            cars[1].carPrice = 0;
            timeToUnlockBike = true;
        }

        if (timeLeftPolice < 1)
        {
            cars[2].carPrice = 0;
            timeToUnlockPolice = true;
        }

        // The lock UI is refreshed only while the selected car is still locked. Unlike Start, no
        // branch sets the not-ready text, so the visible text stays as it was when neither car is
        // ready.
        if (PlayerPrefs.GetInt("" + cars[PlayerPrefs.GetInt("selectedCar")].carName) == 0)
        {
            carLock.SetActive(true);
            raceButton.SetActive(false);
            carPrice.GetComponent<Text>().text = "" + cars[PlayerPrefs.GetInt("selectedCar")].carPrice;

            if (PlayerPrefs.GetInt("selectedCar") == 1 && timeToUnlockBike)
            {
                text_notready_unlock.SetActive(false);
                text_ready_unlock.SetActive(true);
            }
            else if (PlayerPrefs.GetInt("selectedCar") == 2 && timeToUnlockPolice)
            {
                text_notready_unlock.SetActive(false);
                text_ready_unlock.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Overwrites the stored play time with a fixed 120 or, in the next method, 60, instead of
    /// adding to it.
    /// </summary>
    public void GiveMeMinutes()
    {
        PlayerPrefs.SetInt("Time_InGame", 120);
    }

    public void GiveMe60Minutes()
    {
        PlayerPrefs.SetInt("Time_InGame", 60);
    }

    /// <summary>
    /// Clears every key, including unlocks, settings and the selection. The next load reads
    /// "selectedCar" as 0, which is always valid.
    /// </summary>
    public void DelAllPrefs()
    {
        PlayerPrefs.DeleteAll();
    }

    //REWARDED MONEY AD
    public void ShowRewardedAd()
    {
        AdmobMIRETRA_Rewarded._showRewarded();
    }

    //REWARDED SKIN POLICEMAN
    public void ShowRewardedAd_Skin()
    {
        AdmobMIRETRA_Rewarded._showRewarded();
    }

    //UI
    public void WatchedAd_Skins()
    {
        // Stores the skin unlock key before asking skinsController to re-check, so the check sees
        // it.
        PlayerPrefs.SetString("Skin_Policeman_Unlocked", "sk_2");
        skinsController.Instance.Skin_Checker();
    }

    public void NoInternetConnection()
    {
        StartCoroutine(_noInternetConnection());
    }

    /// <summary>
    /// Shows the no-internet banner for one second.
    /// </summary>
    IEnumerator _noInternetConnection()
    {
        no_internet.SetActive(true);
        yield return new WaitForSeconds(1);
        no_internet.SetActive(false);
    }

    /// <summary>
    /// City_Unlocked and firstTimeVideoAd are set before City_Level, so it takes the unlocked
    /// branch and skips the interstitial. City_Gameplay writes its key after that call, but still
    /// before the load that City_Level delays by 0.5 s. If no steering mode is stored, City_Level
    /// opens the steering panel instead.
    /// </summary>
    public void WatchedAdGarage()
    {
        PlayerPrefs.SetString("City_Unlocked", "ciun");
        firstTimeVideoAd = true;
        videoAdsPanel.SetActive(false);
        City_Level();
        City_Gameplay();
    }

    /// <summary>
    /// Either PlayerPrefs key, or dontShowAd, blocks every interstitial. Otherwise
    /// splashPlacementUsed chooses between the interstitial class and the splash connector's own
    /// placement.
    /// </summary>
    public void ShowInterstitialAdmob()
    {
        if (!PlayerPrefs.HasKey("UADS") && !PlayerPrefs.HasKey("RCONF_NOINTERSTITIAL_ADS"))
        {
            if (Splash_GMA_Connector.splashPlacementUsed && !dontShowAd)
            {
                AdmobMIRETRA_Interstitial._showInterstitial();
            }

            else if (!Splash_GMA_Connector.splashPlacementUsed && !dontShowAd)
            {
                Splash_GMA_Connector.Instance.showInterstitial_splash_rest();
            }
        }
    }

    /// <summary>
    /// The scene is named by string, so it must be included in the build settings for
    /// LoadSceneAsync to find it.
    /// </summary>
    public void LoadScene_Desert()
    {
        loading.SetActive(true);
        SceneManager.LoadSceneAsync("Desert");
    }

    public void LoadScene_MainMap()
    {
        loading.SetActive(true);
        SceneManager.LoadSceneAsync("A_MainMap");
    }

    public void DontShowAdOnLoadLevel()
    {
        dontShowAd = true;
    }

    public void ShowSplashOnLevelLoad()
    {
        showSplashOnLoad = true;
    }

    /// <summary>
    /// Once set, City_Level no longer offers the rewarded video for a locked city.
    /// </summary>
    public void SplashAd_Shown()
    {
        splashAdsShown = true;
    }

    /// <summary>
    /// Both objects are optional references; nothing changes unless both are assigned.
    /// </summary>
    public void Set_Steering_Arrows_Only()
    {
        if (rc_steering_arrows_tilt != null && rc_steering_arrows_only != null)
        {
            rc_steering_arrows_tilt.SetActive(false);
            rc_steering_arrows_only.SetActive(true);
        }
    }
}
