/*
 * Runs the map scene's pause, restart and exit flow and paces its ads. Start resets time scale and
 * restores saved options. Check_RCONF_settings then reads ad intervals from PlayerPrefs and may
 * start a repeating banner hide/show cycle. Pausing sets time scale and volume to zero and hides
 * the banner, while unpausing and restarting restore the volume. Exit counters space interstitials
 * out, and each one shown is followed by a reload two seconds later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using Firebase.Analytics;


public class mapManager : MonoBehaviour {

	
	public GameObject button_wheelie_map;
	public GameObject button_handbrake_map;
	public GameObject button_policelights_map;
	public GameObject buttonsArrowsMap;
	public GameObject loadingScreenMap;
	public GameObject pausePanel;
	public GameObject gameGUI;
	public GameObject rembads_panel;
	public GameObject musicObject;
	
	private Image button_wheelie_image_map;
	
	private AudioSource audioSmap;
	public AudioClip sound_plopMap;
	/// <summary>
	/// These are per-exit counters, set back to 0 when an interstitial is shown. A scene reload
	/// makes a new instance, so they restart at 0.
	/// </summary>
	private int countAds_Map;
	private int numberToShow_Map;
	private int countAds_Map_Train;
	private int numberToShow_Map_Train;
	
	private long ads_count_between_map_exit;
	private int Int_ads_count_between_map_exit;
	private long banner_show_time;
	private int Int_banner_show_time;
	private long banner_hide_time;
	private int Int_banner_hide_time;
	/// <summary>
	/// Static, so the value outlives this instance across scene loads.
	/// </summary>
	public static bool dismissed_popup_city;
	
	public static mapManager Instance;
	
	void Awake()
	{
		
		Instance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		// Time scale is global and survives scene loads, so this keeps the map from starting
		// frozen after a paused exit.
		Time.timeScale = 1f;

		AdmobVNTIS_Interstitial._loadInterstitialAd();
		Show_Admob_Banner();
		
		audioSmap = GetComponent<AudioSource>();
		
		returnButton.Instance.ImInGamePlay();
		
		//check selected car
		int carSelected = PlayerPrefs.GetInt("selectedCar");
		
		//enable upgraded buttons on map
		if(PlayerPrefs.HasKey("UnlockedWheelie")){
			button_wheelie_map.SetActive(true);

		}
		if(PlayerPrefs.HasKey("UnlockedHandbrake")){
			button_handbrake_map.SetActive(true);

		}

		if(PlayerPrefs.HasKey("Steer_Tilt")){
			buttonsArrowsMap.SetActive(false);
		}
		if(PlayerPrefs.HasKey("Steer_Tilt")){
			buttonsArrowsMap.SetActive(false);
		}
		
		//unlock the future map city
		if(!PlayerPrefs.HasKey("City_Unlocked")){
			PlayerPrefs.SetString("City_Unlocked", "ciun");
		}
		
		//check police lights enabled/disabled
		if(carSelected == 2)
		{
			button_policelights_map.SetActive(true);
		}
		
		if(PlayerPrefs.HasKey("volume"))
		{
			AudioListener.volume = PlayerPrefs.GetFloat("volume");
		}
		
		if(PlayerPrefs.HasKey("MusicOff"))
		{
			musicObject.SetActive(false);
		}
		
		Check_RCONF_settings();
		
	}
	
	public void restartMap()
	{
		// Invoke runs on scaled time, so after a pause the 0.5 s reload delay would never elapse
		// without this reset.
		Time.timeScale = 1f;
		if(PlayerPrefs.HasKey("volume"))
		{
			AudioListener.volume = PlayerPrefs.GetFloat("volume");
		}
		else
		{
			AudioListener.volume = 1f;
		}
		
		ShowAdmobInterstitial();
		Invoke ("LoadScene_SameScene", 0.5f);
	}
	
	public void garageMap()
	{
		loadingScreenMap.SetActive(true);
		
		
		Hide_Admob_Banner();
		SceneManager.LoadSceneAsync ("Garage");
		
		// Stops the repeating banner invokes so they do not fire while the garage loads.
		if(PlayerPrefs.HasKey("RCONF_BANNER_FLASHER"))
		{
			CancelInvoke ("Hide_Admob_Banner");
			CancelInvoke ("Show_Admob_Banner");
		}
	}
	
	public void pauseMap()
	{
		returnButton.Instance.ImInPaused();
		pausePanel.SetActive(true);
		gameGUI.SetActive(false);
		
		BikeControl.Instance.StopPointEventsWhenCrash ();
		
		// Zero time scale also halts the banner flasher invokes until unpauseMap runs.
		Time.timeScale = 0f;
		audioSmap.PlayOneShot(sound_plopMap);
		AudioListener.volume = 0f;
		
		Hide_Admob_Banner();
		
	}
	
	public void unpauseMap()
	{
		returnButton.Instance.ImInGamePlay();
		Show_Admob_Banner();
		
		pausePanel.SetActive(false);
		gameGUI.SetActive(true);
		
		Time.timeScale = 1f;
		audioSmap.PlayOneShot(sound_plopMap);
		
		// Without a saved volume, 1 is used, which undoes the mute from pauseMap.
		if(PlayerPrefs.HasKey("volume"))
		{
			AudioListener.volume = PlayerPrefs.GetFloat("volume");
		}
		else
		{
			AudioListener.volume = 1f;
		}
	}

	public void Open_RemoveBannerAds_Panel()
	{
		Hide_Admob_Banner();
		rembads_panel.SetActive(true);

		if(firebase_init_bfr.isFirebaseInit){
			FirebaseAnalytics.LogEvent("BMRgame_city_rembads_panel");
		}
	}
	public void Exit_RemoveBannerAds_Panel()
	{
		rembads_panel.SetActive(false);
	}
	
	public void Exit_RemoveBannerAds_Panel_Dismissed()
	{
		rembads_panel.SetActive(false);
		dismissed_popup_city = true;
		Show_Admob_Banner();
		
		if(firebase_init_bfr.isFirebaseInit){
			FirebaseAnalytics.LogEvent("BMRgame_city_rembads_panel_dismissed");
		}
	}
	
	public void ShowRewardedAd_RemoveBannerAds_Button()
	{
		
		AdmobVNTIS_Rewarded._showRewarded();
	}

	public void WheelieEnabledMap()
	{
		// The button alpha is 1 here and 0.4 in WheelieDisabledMap, and both methods do nothing
		// until UnlockedWheelie exists.
		if(PlayerPrefs.HasKey("UnlockedWheelie"))
		{
			button_wheelie_image_map = button_wheelie_map.GetComponent<Image>();
			Color c = button_wheelie_image_map.color;
			c.a = 1f;
			button_wheelie_image_map.color = c;
		}
		
	}

	public void WheelieDisabledMap()
	{
		if(PlayerPrefs.HasKey("UnlockedWheelie"))
		{
			button_wheelie_image_map = button_wheelie_map.GetComponent<Image>();
			Color c = button_wheelie_image_map.color;
			c.a = 0.4f;
			button_wheelie_image_map.color = c;
		}
		
	}
	
	public void Hide_Admob_Banner()
	{
		// Unlike Show_Admob_Banner, hiding ignores screen size and bannerAdsRemoved.
		if(!PlayerPrefs.HasKey("UADS") && !PlayerPrefs.HasKey("RCONF_NOBANNER_ADS")) 
		{
			smartBannerSeparator.Instance.Separator_OFF();
			

			
			AdmobVNTIS._hideBanner();
			
		}

	}
	
	public void Show_Admob_Banner()
	{
				
		// The screen must be strictly wider than 480 and strictly taller than 320 pixels, and no
		// ad-removal flag may be set.
		if(!PlayerPrefs.HasKey("UADS") && Screen.width > 480 && Screen.height > 320 && !timeInGame.bannerAdsRemoved && !PlayerPrefs.HasKey("RCONF_NOBANNER_ADS")){
			


			
			smartBannerSeparator.Instance.Separator_ON();

			
			AdmobVNTIS._showBanner();

			
		}
		
	}

	
	private void ShowAdmobInterstitial()
	{
		
		if(!PlayerPrefs.HasKey("UADS") && !PlayerPrefs.HasKey("RCONF_NOINTERSTITIAL_ADS"))
		{
			// The splash connector's interstitial is used until splashPlacementUsed becomes true.
			if(Splash_GMA_Connector.splashPlacementUsed){
			
			AdmobVNTIS_Interstitial._showInterstitial();
			
			}
			else if(!Splash_GMA_Connector.splashPlacementUsed){
				
				Splash_GMA_Connector.Instance.showInterstitial_splash_rest();
				
			}
			
			
			
		}
		else
		{
			return;
		}
		
	}
	
	private void LoadScene_SameScene ()
	{
		loadingScreenMap.SetActive(true);
		SceneManager.LoadSceneAsync (SceneManager.GetActiveScene().name);
	}
	
	public void ShowInterstitial_ExitTrain()
	{
		// The threshold is fixed at 2, so the first call only counts and the second shows an
		// interstitial and resets to 0.
		numberToShow_Map_Train = 2;
		
		countAds_Map_Train++;
		
		if(countAds_Map_Train >= numberToShow_Map_Train){
			ShowAdmobInterstitial();
			
			StartCoroutine(WaitBeforeAdLoad());
			
			countAds_Map_Train = 0;
			
		}
	}
	
	public void ShowInterstitial_ExitMap()
	{
		
		
		countAds_Map++;
		
		// The threshold defaults to 4, so calls one to three only count and the fourth shows an
		// ad. A configured 0 or less shows one on every call.
		if(countAds_Map >= Int_ads_count_between_map_exit){
			ShowAdmobInterstitial();
			
			StartCoroutine(WaitBeforeAdLoad());
			
			countAds_Map = 0;
			
		}
		
	}
	
	private void Check_RCONF_settings()
	{
		if(PlayerPrefs.HasKey("RCONF_ADS_COUTN_BETWEEN_MAP_EXIT"))
		{
			// Text that Convert.ToInt64 cannot parse throws, which ends this method before the
			// flasher setup.
			ads_count_between_map_exit = System.Convert.ToInt64(PlayerPrefs.GetString("RCONF_ADS_COUTN_BETWEEN_MAP_EXIT"));
			Int_ads_count_between_map_exit = (int)ads_count_between_map_exit;
		}
		else
		{
			Int_ads_count_between_map_exit = 4; 
		}
		
		if(PlayerPrefs.HasKey("RCONF_BANNER_FLASHER") && !timeInGame.bannerAdsRemoved)
		{
			if(PlayerPrefs.HasKey("RCONF_BANNER_FLASHER_CUSTOM"))
			{
				banner_show_time = System.Convert.ToInt64(PlayerPrefs.GetString("RCONF_BANNER_FLASHER_SHOWTIME"));
				Int_banner_show_time = (int)banner_show_time;
				
				banner_hide_time = System.Convert.ToInt64(PlayerPrefs.GetString("RCONF_BANNER_FLASHER_HIDETIME"));
				Int_banner_hide_time = (int)banner_hide_time;
				
				// Hide first fires at SHOWTIME and Show at HIDETIME, and both then repeat every
				// HIDETIME. Values of 60 and 65 give the default cycle.
				InvokeRepeating ("Hide_Admob_Banner",Int_banner_show_time,Int_banner_hide_time);
				InvokeRepeating ("Show_Admob_Banner",Int_banner_hide_time,Int_banner_hide_time);
			}
			else
			{
				// Each 65 s cycle runs on scaled time: the banner is hidden at 60 s and shown at
				// 65 s, so it is visible for 60 s and hidden for 5 s.
				InvokeRepeating ("Hide_Admob_Banner",60f,65);
				InvokeRepeating ("Show_Admob_Banner",65f,65);
			}
		}
	}
	
	IEnumerator WaitBeforeAdLoad(){
		
		// This wait uses scaled time, so it does not advance while the game is paused.
		yield return new WaitForSeconds (2f);
		
		AdmobVNTIS_Interstitial._loadInterstitialAd();
		
	}
	
}
