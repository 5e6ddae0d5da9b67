/*
 * Maps the Escape key to a back action for whichever screen is showing. Other scripts report the
 * current screen through the ImIn* methods, which set flags. WhereIam then picks a handler from
 * the active scene's build index, read once in Start, and from the first true flag in its
 * if-chain. Scene 0 uses the garage menu flags and calls into garage, while scenes 1 and 2 use
 * only the paused/gameplay pair and call Manager or mapManager. In any other scene Escape does
 * nothing.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class returnButton : MonoBehaviour {

	public static returnButton Instance;
	
	/// <summary>
	/// Holds the build index of the scene this object started in, and WhereIam branches on it.
	/// </summary>
	private int 

	currentLevelID;

	/// <summary>
	/// Each ImIn* menu setter clears the garage menu flags together, so normally only one of them
	/// is true. inPaused and inGamePlay form a separate pair that the menu setters never touch.
	/// </summary>
	private bool
	
	inMainMenu,
	inMotoChoose,
	inLocation,
	inSteering,
	inUnlockCity,
	inSettings,
	inPP,
	inCredits,
	inQuit,
	inBuy,
	inRate,
	inPaused,

	inGamePlay;

	/// <summary>
	/// These are public, so other scripts can set them directly without clearing the other flags.
	/// In that case any flag earlier in WhereIam's chain wins over inVideoAds or inSkins.
	/// </summary>
	public bool

	inVideoAds,
	inSkins;

	
	void Awake()
	{
		Instance = this;
	}
	
	// Use this for initialization
	void Start () 
	{
		currentLevelID = SceneManager.GetActiveScene().buildIndex;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// GetKeyUp fires once on release, so holding Escape triggers one back action rather than
		// one per frame.
		if(Input.GetKeyUp(KeyCode.Escape))
		{
			
			WhereIam();
			
		}
		
	}

	public void WhereIam()
	{
		if(currentLevelID == 0) //Garage
		{
			// The flags are checked in order and the first true one decides. When no flag is true,
			// for example before any ImIn* call, Escape does nothing here.
			if(inMainMenu) //main menu
			{
				garage.Instance.Open_Quit_Panel();
			}
			else if(inMotoChoose) //moto choose
			{
				garage.Instance.MainMenu();
			}
			else if(inLocation) //location
			{
				garage.Instance.backFromLocation();
			}
			else if(inSteering) //steering
			{
				garage.Instance.backFromSteering();
			}
			else if(inUnlockCity) //unlock city
			{
				// Escape on the unlock-city screen calls garage.race().
				garage.Instance.race();
			}
			else if(inSettings) //settings
			{
				garage.Instance.MainMenu();
			}
			else if(inPP)
			{
				garage.Instance.Exit_PP_Panel();
			}
			else if(inCredits) //credits
			{
				garage.Instance.Exit_Credits_Panel();
			}
			else if(inQuit) //quit
			{
				garage.Instance.Exit_Quit_Panel();
			}
			else if(inVideoAds) //video ads
			{
				garage.Instance.backFromVideoPanel();
			}
			else if(inBuy) //buy
			{
				garage.Instance.Exit_Buy_Panel();
			}
			else if(inRate) //rate
			{
				garage.Instance.Exit_Rate_Panel();
			}
			else if(inSkins) //skins
			{
				garage.Instance.Exit_Skins_Panel();
			}
		}
		else if(currentLevelID == 1) //train main
		{
			if(inGamePlay)
			{
				Manager.Instance.openOptionsPanel();
			}
			else if(inPaused)
			{
				Manager.Instance.closeOptionsPanel();
			}
		}
		else if(currentLevelID == 2) //city main
		{
			// pauseMap calls ImInPaused and unpauseMap calls ImInGamePlay, so successive Escape
			// presses toggle pause in this scene.
			if(inGamePlay)
			{
				mapManager.Instance.pauseMap();
			}
			else if(inPaused)
			{
				mapManager.Instance.unpauseMap();
			}
		}

	}
	
	/// <summary>
	/// Each menu setter makes its own flag true and every other garage menu flag false, including
	/// the public inVideoAds and inSkins. The pause pair is left untouched.
	/// </summary>
	public void ImInMainMenu()
	{
		inMainMenu = true;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInMotoChoose()
	{
		inMainMenu = false;
		inMotoChoose = true;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInLocation()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = true;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInSteering()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = true;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}

	public void ImInUnlockCity()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = true;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInSettings()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = true;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInPP()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = true;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}

	public void ImInCredits()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = true;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInQuit()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = true;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInVideoAds()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = true;
		inBuy = false;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInBuy()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = true;
		inRate = false;
		inSkins = false;
	}
	
	public void ImInRate()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = true;
		inSkins = false;
	}
	
	public void ImInSkins()
	{
		inMainMenu = false;
		inMotoChoose = false;
		inLocation = false;
		inSteering = false;
		inUnlockCity = false;
		inSettings = false;
		inPP = false;
		inCredits = false;
		inQuit = false;
		inVideoAds = false;
		inBuy = false;
		inRate = false;
		inSkins = true;
	}

	/// <summary>
	/// These three setters change only inPaused and inGamePlay and leave the garage flags alone.
	/// </summary>
	public void ImInPaused()
	{
		inPaused = true;
		inGamePlay = false;
	}
	
	public void ImInGamePlay()
	{
		inPaused = false;
		inGamePlay = true;
	}
	
	/// <summary>
	/// Clearing both flags makes Escape do nothing in scenes 1 and 2 until ImInGamePlay or
	/// ImInPaused is called again.
	/// </summary>
	public void ImInEndScreen()
	{
		inPaused = false;
		inGamePlay = false;
	}
}
