using UnityEngine;
using System.Collections;
using UnityEngine.UI;

/// <summary>
/// Runs the desert track: options panel (pause), hint dialogs, the coin count of the ride and the
/// banner hide.
/// </summary>
public class Manager : MonoBehaviour {

	public GameObject optionsPanel;
	public GameObject gameGUI;
	public GameObject dialog_JumpBonus;
	public GameObject dialog_SlowDown;
	public Text coinsText;

	// Coins of this ride only; a scene load starts again from 0.
	private int coins;

	public static Manager Instance;

	void Awake()
	{
		Instance = this;
	}

	void Start () 
	{
		// timeScale is global and survives scene loads, so a load started from pause would
		// otherwise begin frozen.
		Time.timeScale = 1f;

		returnButton.Instance.ImInGamePlay();
	}

	public void openOptionsPanel()
	{
		optionsPanel.SetActive(true);
		gameGUI.SetActive(false);

		Time.timeScale = 0f;
		AudioListener.volume = 0f;

		returnButton.Instance.ImInPaused();
	}

	public void closeOptionsPanel()
	{
		optionsPanel.SetActive(false);
		gameGUI.SetActive(true);

		Time.timeScale = 1f;

		// Falls back to full volume when no volume was ever saved.
		if(PlayerPrefs.HasKey("volume"))
		{
			AudioListener.volume = PlayerPrefs.GetFloat("volume");
		}
		else
		{
			AudioListener.volume = 1f;
		}

		returnButton.Instance.ImInGamePlay();
	}

	public void _showDialog_JumpBonus()
	{
		StartCoroutine(ShowDialog(dialog_JumpBonus));
	}

	public void _showDialog_SlowDown()
	{
		StartCoroutine(ShowDialog(dialog_SlowDown));
	}

	/// <summary>
	/// WaitForSeconds uses scaled time, so a pause keeps the dialog on screen until resumed.
	/// </summary>
	IEnumerator ShowDialog(GameObject dialog)
	{
		dialog.SetActive(true);
		yield return new WaitForSeconds(2f);
		dialog.SetActive(false);
	}

	public void AddPoints_Coins()
	{
		coins++;
		coinsText.text = "" + coins;
	}

	public void Hide_Admob_Banner()
	{
		// Hide checks only the two no-ads keys, as in mapManager.
		if(!PlayerPrefs.HasKey("UADS") && !PlayerPrefs.HasKey("RCONF_NOBANNER_ADS")) 
		{
			smartBannerSeparator.Instance.Separator_OFF();

			AdmobVNTIS._hideBanner();
		}
	}

}
