/*
 * Drives a skin picker for the player model. It keeps a browsed index from 0 to 33 in PlayerPrefs
 * under "selectedSkin", paints one of 34 materials onto the first two material slots of
 * player_Renderer, and shows or hides the select, buy, buy-all, watch-video, lock and race-unlock
 * objects for that index. The arrow handlers step the index and then call Skin_Checker, which
 * previews the material and tests a per-skin "_Unlocked" key. Select_Skin_Button turns the browsed
 * index into one exclusive "N_choosed" key, numbered from 1, which Check_Skin_OnLevelStart reads
 * on Start to repaint the committed skin. Buy_Skin_Button passes the index on to
 * CompleteProject.Purchaser.Instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// Every method dereferences the inspector-assigned renderer, materials, skins list and UI objects
/// directly. All of them must be filled in before the first arrow press or Start, or the first use
/// throws NullReferenceException.
/// </summary>
public class skinsController : MonoBehaviour
{
	/// <summary>
	/// Needs at least two material slots, because every Skin_ method writes slots 0 and 1 before it
	/// assigns the array back.
	/// </summary>
	public Renderer player_Renderer;
	/// <summary>
	/// Scratch array shared by all Skin_ methods. Each one refills it from the renderer before
	/// writing, so nothing from an earlier call leaks into the next.
	/// </summary>
	private Material[] skins_mat;
	/// <summary>
	/// Thirty-four materials, one per skin, in the same order as the browse index: rocker is index
	/// 0 and redneck is index 33. Each is applied to both slots by its own Skin_ method.
	/// </summary>
	public Material _skin_rocker;
	public Material _skin_policeman;
	public Material _skin_swat;
	public Material _skin_sheriff;
	public Material _skin_mountie;
	public Material _skin_doctor;
	public Material _skin_robber;
	public Material _skin_punk;
	public Material _skin_wife;
	public Material _skin_prostitute;
	public Material _skin_pimp;
	public Material _skin_businessman;
	public Material _skin_roadworker;
	public Material _skin_waitress;
	public Material _skin_firefighter;
	public Material _skin_trucker;
	public Material _skin_hobo;
	public Material _skin_beachbabe;
	public Material _skin_streetman;
	public Material _skin_cheerleader;
	public Material _skin_grandma;
	public Material _skin_grandpa;
	public Material _skin_nerd;
	public Material _skin_prisoner;
	public Material _skin_racer;
	public Material _skin_runner;
	public Material _skin_shopkeeper;
	public Material _skin_tourist;
	public Material _skin_luchador;
	public Material _skin_hippie;
	public Material _skin_emo;
	public Material _skin_clown;
	public Material _skin_footballer;
	public Material _skin_redneck;
	/// <summary>
	/// In-memory copy of the PlayerPrefs "selectedSkin" value. The arrow handlers write PlayerPrefs
	/// first and then reload this field. Skin_Checker, Select_Skin_Button and Buy_Skin_Button read
	/// PlayerPrefs instead, so the two must be kept equal.
	/// </summary>
	private int selectedSkin;
	/// <summary>
	/// Indexed by the browse index to fill the number and name labels, so it needs an entry for
	/// every index from 0 to 33. skinNumber is shown in front of a fixed "/34".
	/// </summary>
	public List<Skin> skins;
	GameObject currentCar;
	/// <summary>
	/// upDownButtonHandler hides upButton at index 0 and downButton at index 33. The arrow methods
	/// rely on that hiding to keep the index inside the list.
	/// </summary>
	public GameObject downButton;
	public GameObject upButton;
	/// <summary>
	/// skinName and skinNumber must carry a UI Text component. It is fetched through GetComponent
	/// every time a label changes.
	/// </summary>
	public GameObject skinName;
	public GameObject skinLock;
	public GameObject skinNumber;
	/// <summary>
	/// buy_button, buy_all_button, select_button, watchVideo_button, skinLock and race_unlock_text
	/// are each set in every Skin_Checker branch. No visibility carries over from the previously
	/// browsed skin.
	/// </summary>
	public GameObject  buy_button;
	public GameObject  buy_all_button;
	public GameObject  select_button;
	public GameObject  watchVideo_button;
    /// <summary>
    /// Needs a Text component. Skin_Checker rewrites its text only for skins that have a race-mode
    /// distance route and hides it for all others.
    /// </summary>
    public GameObject race_unlock_text;
    /// <summary>
    /// Set to whichever instance woke last, so other scripts can reach this controller without a
    /// scene search. It is never cleared here.
    /// </summary>
    public static skinsController Instance;

	void Awake ()
	{
		// Assigned in Awake rather than Start, so the reference already exists before any Start
		// method in the loaded scene runs.
		Instance = this;
	}

	/// <summary>
	/// Restores the picker when the scene loads. The labels and the painted skin come from
	/// different keys. The labels follow "selectedSkin", while the material follows whichever
	/// "N_choosed" key Check_Skin_OnLevelStart finds, so the model can wear a committed skin while
	/// the labels name the last browsed one.
	/// </summary>
	void Start ()
	{
		// PlayerPrefs.GetInt returns 0 for a key that was never written, so a first run starts on
		// index 0, the rocker.
		selectedSkin = PlayerPrefs.GetInt ("selectedSkin");
		// Runs after the field is loaded, because upDownButtonHandler reads the field and not
		// PlayerPrefs.
		upDownButtonHandler (); 
		// Skin_Checker is not called here. The select, buy and lock objects keep their scene-set
		// visibility until the first arrow press.
		Check_Skin_OnLevelStart ();
		// Example: a stored index of 4 shows skins[4].skinNumber followed by "/34". An index
		// beyond the list size throws ArgumentOutOfRangeException here, before the name label is
		// set.
		skinNumber.GetComponent<Text> ().text = skins [selectedSkin].skinNumber + "/34";
		skinName.GetComponent<Text> ().text = "" + skins [selectedSkin].skinName;

	}

	/// <summary>
	/// Reads the field, so callers must refresh selectedSkin first. Example: index 0 hides upButton
	/// and shows downButton, index 33 shows upButton and hides downButton, and index 12 shows both.
	/// </summary>
	void upDownButtonHandler ()
	{
		// The test is "below 1" rather than "equal to 0", so a negative index also hides upButton.
		if (selectedSkin < 1) {
			upButton.SetActive (false);
		} else {
			upButton.SetActive (true);
		}
		// 33 is the last index because there are 34 skin materials. Changing the skin count means
		// changing this bound, the range tests in both arrow methods and the "/34" label text
		// together.
		if (selectedSkin == 33) {
			downButton.SetActive (false);
		} else {
			downButton.SetActive (true);
		}
	}

	/// <summary>
	/// Moves the browse index one step toward 33 and refreshes the labels, the previewed material
	/// and the button states. Example: a stored 5 becomes 6, and Skin_Checker paints the robber
	/// material. If "Skin_Robber_Unlocked" is absent, it also shows the 10 km race text.
	/// </summary>
	public void Down_Arrow ()
	{
		// The range test looks at the stored index before the step. Keeping the result within 0–33
		// rests on upDownButtonHandler hiding this button at index 33.
		if (PlayerPrefs.GetInt ("selectedSkin") >= 0 && PlayerPrefs.GetInt ("selectedSkin") <= 33) {
			PlayerPrefs.SetInt ("selectedSkin", PlayerPrefs.GetInt ("selectedSkin") + 1);
			// Reading back from PlayerPrefs keeps the field equal to the stored value that the
			// later calls depend on.
			selectedSkin = PlayerPrefs.GetInt ("selectedSkin");
			// Uses the new index, so the label already names the destination skin when
			// Skin_Checker runs.
			skinNumber.GetComponent<Text> ().text = skins [selectedSkin].skinNumber + "/34";
			// Order matters here. PlayerPrefs must already hold the new index because Skin_Checker
			// reads it from there, and the field must be set because upDownButtonHandler reads
			// the field.
			Skin_Checker ();
			upDownButtonHandler ();
			skinName.GetComponent<Text> ().text = "" + skins [selectedSkin].skinName;
		} else {
			// Reached when the stored value is below 0 or above 33 before the step. No step is
			// taken in that case.
			SetSkin0IfException ();
		}
	}

	/// <summary>
	/// Mirror of Down_Arrow that steps toward 0 in the same order: write PlayerPrefs, reload the
	/// field, set the number label, run Skin_Checker, then update arrow visibility and the name
	/// label. A stored 0 passes the range test, so staying at or above 0 rests on
	/// upDownButtonHandler hiding upButton at index 0.
	/// </summary>
	public void Up_Arrow ()
	{
		if (PlayerPrefs.GetInt ("selectedSkin") >= 0 && PlayerPrefs.GetInt ("selectedSkin") <= 33) {
			// Example: a stored 1 becomes 0. Skin_Checker then shows the rocker with the select
			// button and no lock, since index 0 has no unlock key.
			PlayerPrefs.SetInt ("selectedSkin", PlayerPrefs.GetInt ("selectedSkin") - 1);
			selectedSkin = PlayerPrefs.GetInt ("selectedSkin");
			skinNumber.GetComponent<Text> ().text = skins [selectedSkin].skinNumber + "/34";
			// Must follow the PlayerPrefs write, because Skin_Checker reads the stored value and
			// not the field.
			Skin_Checker ();
			upDownButtonHandler ();
			skinName.GetComponent<Text> ().text = "" + skins [selectedSkin].skinName;
		} else {
			SetSkin0IfException ();
		}
	}

	/// <summary>
	/// Recovery path for an out-of-range stored index. PlayerPrefs and the field both go to 0 so
	/// later reads agree. Only the name label is rewritten; the number label, arrows, material and
	/// lock state stay as they were until the next arrow press.
	/// </summary>
	void SetSkin0IfException ()
	{
		PlayerPrefs.SetInt ("selectedSkin", 0);
		selectedSkin = 0;
		// Uses a literal 0 rather than the field, so skins needs at least one entry even on this
		// path.
		skinName.GetComponent<Text> ().text = "" + skins [0].skinName;
	}

	/// <summary>
	/// Index 0 and key "1_choosed". It is also the fallback Check_Skin_OnLevelStart uses when no
	/// key exists. Like every Skin_ method, it reads the renderer's material array, sets slots 0
	/// and 1, and assigns the array back. The write-back is required because Renderer.materials
	/// returns a copy of the array, so editing the copy alone changes nothing on screen.
	/// </summary>
	public void Skin_Rocker ()
	{
		// GetComponent on the renderer's GameObject returns its first Renderer, which is
		// player_Renderer itself when the object carries only one. The array must hold at least
		// two entries, or the write to slot 1 throws IndexOutOfRangeException.
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		// Both slots get the same material, so a mesh with two submeshes is painted uniformly. Any
		// slots past 1 keep whatever they held before.
		skins_mat [0] = _skin_rocker;
		skins_mat [1] = _skin_rocker;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 1 and key "2_choosed", unlocked by "Skin_Policeman_Unlocked". It is the only skin
	/// whose locked view offers the watch-video button instead of a buy button.
	/// </summary>
	public void Skin_Policeman ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_policeman;
		skins_mat [1] = _skin_policeman;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 2 and key "3_choosed", unlocked by "Skin_Swat_Unlocked". It is the first index that
	/// Buy_Skin_Button forwards, as BuySkin_3.
	/// </summary>
	public void Skin_Swat ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_swat;
		skins_mat [1] = _skin_swat;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 3 and key "4_choosed". Unlock key "Skin_Sheriff_Unlocked"; Buy_Skin_Button forwards it
	/// as BuySkin_4.
	/// </summary>
	public void Skin_Sheriff ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_sheriff;
		skins_mat [1] = _skin_sheriff;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 4 and key "5_choosed". Unlock key "Skin_Mountie_Unlocked"; purchase call BuySkin_5.
	/// </summary>
	public void Skin_Mountie ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_mountie;
		skins_mat [1] = _skin_mountie;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 5 and key "6_choosed". Unlock key "Skin_Doctor_Unlocked"; purchase call BuySkin_6.
	/// </summary>
	public void Skin_Doctor ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_doctor;
		skins_mat [1] = _skin_doctor;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 6 and key "7_choosed". Unlock key "Skin_Robber_Unlocked"; purchase call BuySkin_7. Its
	/// locked view also shows the 10 km race-mode text.
	/// </summary>
	public void Skin_Robber ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_robber;
		skins_mat [1] = _skin_robber;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 7 and key "8_choosed". Unlock key "Skin_Punk_Unlocked"; purchase call BuySkin_8.
	/// </summary>
	public void Skin_Punk ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_punk;
		skins_mat [1] = _skin_punk;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 8 and key "9_choosed". Unlock key "Skin_Wife_Unlocked"; purchase call BuySkin_9.
	/// </summary>
	public void Skin_Wife ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_wife;
		skins_mat [1] = _skin_wife;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 9 and key "10_choosed". Unlock key "Skin_Prostitute_Unlocked"; purchase call
	/// BuySkin_10. Its locked view shows the 15 km race-mode text.
	/// </summary>
	public void Skin_Prostitute ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_prostitute;
		skins_mat [1] = _skin_prostitute;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 10 and key "11_choosed". Unlock key "Skin_Pimp_Unlocked"; purchase call BuySkin_11.
	/// </summary>
	public void Skin_Pimp ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_pimp;
		skins_mat [1] = _skin_pimp;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 11 and key "12_choosed". Unlock key "Skin_Businessman_Unlocked"; purchase call
	/// BuySkin_12.
	/// </summary>
	public void Skin_Businessman ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_businessman;
		skins_mat [1] = _skin_businessman;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 12 and key "13_choosed". Unlock key "Skin_Roadworker_Unlocked"; purchase call
	/// BuySkin_13.
	/// </summary>
	public void Skin_Roadworker ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_roadworker;
		skins_mat [1] = _skin_roadworker;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 13 and key "14_choosed". Unlock key "Skin_Waitress_Unlocked"; purchase call
	/// BuySkin_14.
	/// </summary>
	public void Skin_Waitress ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_waitress;
		skins_mat [1] = _skin_waitress;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 14 and key "15_choosed". Unlock key "Skin_Firefighter_Unlocked"; purchase call
	/// BuySkin_15. Its locked view shows the 50 km race-mode text, the longest distance offered.
	/// </summary>
	public void Skin_Firefighter ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_firefighter;
		skins_mat [1] = _skin_firefighter;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 15 and key "16_choosed". Unlock key "Skin_Trucker_Unlocked"; purchase call BuySkin_16.
	/// Its locked view shows the 5 km race-mode text, the shortest distance offered.
	/// </summary>
	public void Skin_Trucker ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_trucker;
		skins_mat [1] = _skin_trucker;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 16 and key "17_choosed". Unlock key "Skin_Hobo_Unlocked"; purchase call BuySkin_17.
	/// </summary>
	public void Skin_Hobo ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_hobo;
		skins_mat [1] = _skin_hobo;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 17 and key "18_choosed". Unlock key "Skin_Beachbabe_Unlocked"; purchase call
	/// BuySkin_18.
	/// </summary>
	public void Skin_Beachbabe ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_beachbabe;
		skins_mat [1] = _skin_beachbabe;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 18 and key "19_choosed". Unlock key "Skin_Streetman_Unlocked"; purchase call
	/// BuySkin_19.
	/// </summary>
	public void Skin_Streetman ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_streetman;
		skins_mat [1] = _skin_streetman;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 19 and key "20_choosed". Unlock key "Skin_Cheerleader_Unlocked"; purchase call
	/// BuySkin_20.
	/// </summary>
	public void Skin_Cheerleader ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_cheerleader;
		skins_mat [1] = _skin_cheerleader;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 20 and key "21_choosed". Unlock key "Skin_Grandma_Unlocked"; purchase call BuySkin_21.
	/// </summary>
	public void Skin_Grandma ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_grandma;
		skins_mat [1] = _skin_grandma;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 21 and key "22_choosed". Unlock key "Skin_Grandpa_Unlocked"; purchase call BuySkin_22.
	/// </summary>
	public void Skin_Grandpa ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_grandpa;
		skins_mat [1] = _skin_grandpa;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 22 and key "23_choosed". Unlock key "Skin_Nerd_Unlocked"; purchase call BuySkin_23.
	/// </summary>
	public void Skin_Nerd ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_nerd;
		skins_mat [1] = _skin_nerd;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 23 and key "24_choosed". Unlock key "Skin_Prisoner_Unlocked"; purchase call
	/// BuySkin_24.
	/// </summary>
	public void Skin_Prisoner ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_prisoner;
		skins_mat [1] = _skin_prisoner;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 24 and key "25_choosed". Unlock key "Skin_Racer_Unlocked"; purchase call BuySkin_25.
	/// </summary>
	public void Skin_Racer ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_racer;
		skins_mat [1] = _skin_racer;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 25 and key "26_choosed". Unlock key "Skin_Runner_Unlocked"; purchase call BuySkin_26.
	/// </summary>
	public void Skin_Runner ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_runner;
		skins_mat [1] = _skin_runner;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 26 and key "27_choosed". Unlock key "Skin_Shopkeeper_Unlocked"; purchase call
	/// BuySkin_27.
	/// </summary>
	public void Skin_Shopkeeper ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_shopkeeper;
		skins_mat [1] = _skin_shopkeeper;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 27 and key "28_choosed". Unlock key "Skin_Tourist_Unlocked"; purchase call BuySkin_28.
	/// </summary>
	public void Skin_Tourist ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_tourist;
		skins_mat [1] = _skin_tourist;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 28 and key "29_choosed". Unlock key "Skin_Luchador_Unlocked"; purchase call
	/// BuySkin_29.
	/// </summary>
	public void Skin_Luchador ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_luchador;
		skins_mat [1] = _skin_luchador;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}
	/// <summary>
	/// Index 29 and key "30_choosed". Unlock key "Skin_Hippie_Unlocked"; purchase call BuySkin_30.
	/// </summary>
	public void Skin_Hippie ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_hippie;
		skins_mat [1] = _skin_hippie;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Index 30 and key "31_choosed". Unlock key "Skin_Emo_Unlocked"; purchase call BuySkin_31. Its
	/// locked view shows the 20 km race-mode text.
	/// </summary>
	public void Skin_Emo ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_emo;
		skins_mat [1] = _skin_emo;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}
	/// <summary>
	/// Index 31 and key "32_choosed". Unlock key "Skin_Clown_Unlocked"; purchase call BuySkin_32.
	/// </summary>
	public void Skin_Clown ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_clown;
		skins_mat [1] = _skin_clown;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}
	/// <summary>
	/// Index 32 and key "33_choosed". Unlock key "Skin_Footballer_Unlocked"; purchase call
	/// BuySkin_33.
	/// </summary>
	public void Skin_Footballer ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_footballer;
		skins_mat [1] = _skin_footballer;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}
	/// <summary>
	/// Index 33, the last one, and key "34_choosed". Unlock key "Skin_Redneck_Unlocked"; purchase
	/// call BuySkin_34. upDownButtonHandler hides downButton while it is browsed.
	/// </summary>
	public void Skin_Redneck ()
	{
		skins_mat = player_Renderer.GetComponent<Renderer> ().materials;
		skins_mat [0] = _skin_redneck;
		skins_mat [1] = _skin_redneck;
		player_Renderer.GetComponent<Renderer> ().materials = skins_mat;
	}

	/// <summary>
	/// Maps the stored index to its material and lock state. Each branch paints the skin first, so
	/// a locked skin is still previewed on the model, and then tests "Skin_&lt;Name&gt;_Unlocked"
	/// with HasKey, so any stored value counts as unlocked. Unlocked views show select and hide
	/// buy, lock, video, race text and buy-all. Locked views hide select and show the lock and
	/// buy-all. An index with no branch, such as -1 or 34, changes nothing at all.
	/// </summary>
	public void Skin_Checker ()
	{
		if (PlayerPrefs.GetInt ("selectedSkin") == 0) {
			// Index 0 has no unlock key and is selectable on every run, including a first run with
			// no saved keys.
			Skin_Rocker ();
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
            race_unlock_text.SetActive(false);
            buy_all_button.SetActive(false);
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 1) {
			// Index 1 is the only skin that pairs its lock with watchVideo_button rather than
			// buy_button.
			Skin_Policeman ();
			// Only whether the key exists is tested; its value is never read.
			if (PlayerPrefs.HasKey ("Skin_Policeman_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
            race_unlock_text.SetActive(false);
            buy_all_button.SetActive(false);
		} else {
			// Locked policeman: the lock, video button and buy-all are shown, and buy_button stays
			// hidden. Buy_Skin_Button also has no branch for this index.
			select_button.SetActive (false);
			buy_button.SetActive (false);
			skinLock.SetActive (true);
			watchVideo_button.SetActive (true);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);
            
        }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 2) {
			// Indices 2 to 33 all follow the buy-button layout. Some additionally show race text.
			Skin_Swat ();
			// Unlock keys use the skin name, while the selection keys use index + 1. Inserting or
			// reordering a skin means updating both schemes by hand.
			if (PlayerPrefs.HasKey ("Skin_Swat_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
            race_unlock_text.SetActive(false);
             buy_all_button.SetActive(false);
        }
		else {
			// Standard locked layout for most indices from 2 to 33: buy, lock and buy-all shown,
			// and select, video and race text hidden.
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
				watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		}	else if (PlayerPrefs.GetInt ("selectedSkin") == 3) {
			// Sheriff, index 3: locked views use the plain buy layout with no race route.
			Skin_Sheriff ();
		if (PlayerPrefs.HasKey ("Skin_Sheriff_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
            watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 4) {
			Skin_Mountie ();
		if (PlayerPrefs.HasKey ("Skin_Mountie_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
            watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		}	else if (PlayerPrefs.GetInt ("selectedSkin") == 5) {
			Skin_Doctor ();
			if (PlayerPrefs.HasKey ("Skin_Doctor_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
            watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 6) {
			// Robber, index 6: the first skin that can also be reached through race mode.
			Skin_Robber ();
		if (PlayerPrefs.HasKey ("Skin_Robber_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			// Locked robber: same buy layout as the plain skins, plus the race text set just
			// below.
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
            watchVideo_button.SetActive(false);
            // Shown only in the locked view. Its text is rewritten on every visit because the same
            // object carries the 10, 15, 50, 5 or 20 km wording depending on the skin.
            race_unlock_text.SetActive(true);
                race_unlock_text.GetComponent<Text>().text = "OR\n\nRIDE 10 KM IN RACE MODE";
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 7) {
			Skin_Punk ();
			if (PlayerPrefs.HasKey ("Skin_Punk_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
            watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 8) {
			Skin_Wife ();
		if (PlayerPrefs.HasKey ("Skin_Wife_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
            watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 9) {
			// Prostitute, index 9: the second race-route skin.
			Skin_Prostitute ();
		if (PlayerPrefs.HasKey ("Skin_Prostitute_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                // Same race route as the robber, with a 15 km distance.
                race_unlock_text.SetActive(true);
                race_unlock_text.GetComponent<Text>().text = "OR\n\nRIDE 15 KM IN RACE MODE";
                buy_all_button.SetActive(true);



            }

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 10) {
			Skin_Pimp ();
		if (PlayerPrefs.HasKey ("Skin_Pimp_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 11) {
			Skin_Businessman ();
		if (PlayerPrefs.HasKey ("Skin_Businessman_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 12) {
			Skin_Roadworker ();
		if (PlayerPrefs.HasKey ("Skin_Roadworker_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 13) {
			Skin_Waitress ();
		if (PlayerPrefs.HasKey ("Skin_Waitress_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 14) {
			// Firefighter, index 14: a race-route skin.
			Skin_Firefighter ();
		if (PlayerPrefs.HasKey ("Skin_Firefighter_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                // 50 km, the largest race distance any branch names.
                race_unlock_text.SetActive(true);
                race_unlock_text.GetComponent<Text>().text = "OR\n\nRIDE 50 KM IN RACE MODE";
                buy_all_button.SetActive(true);



            }

    } else if (PlayerPrefs.GetInt ("selectedSkin") == 15) {
			// Trucker, index 15: a race-route skin, right after the firefighter.
			Skin_Trucker ();
		if (PlayerPrefs.HasKey ("Skin_Trucker_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                // 5 km, the smallest race distance any branch names.
                race_unlock_text.SetActive(true);
                race_unlock_text.GetComponent<Text>().text = "OR\n\nRIDE 5 KM IN RACE MODE";
                buy_all_button.SetActive(true);



            }

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 16) {
			Skin_Hobo ();
		if (PlayerPrefs.HasKey ("Skin_Hobo_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 17) {
			Skin_Beachbabe ();
		if (PlayerPrefs.HasKey ("Skin_Beachbabe_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 18) {
			Skin_Streetman ();
		if (PlayerPrefs.HasKey ("Skin_Streetman_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 19) {
			Skin_Cheerleader ();
		if (PlayerPrefs.HasKey ("Skin_Cheerleader_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 20) {
			Skin_Grandma ();
		if (PlayerPrefs.HasKey ("Skin_Grandma_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 21) {
			Skin_Grandpa ();
		if (PlayerPrefs.HasKey ("Skin_Grandpa_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 22) {
			Skin_Nerd ();
		if (PlayerPrefs.HasKey ("Skin_Nerd_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 23) {
			Skin_Prisoner ();
		if (PlayerPrefs.HasKey ("Skin_Prisoner_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 24) {
			Skin_Racer ();
		if (PlayerPrefs.HasKey ("Skin_Racer_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 25) {
			Skin_Runner ();
		if (PlayerPrefs.HasKey ("Skin_Runner_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 26) {
			Skin_Shopkeeper ();
		if (PlayerPrefs.HasKey ("Skin_Shopkeeper_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
            race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 27) {
			Skin_Tourist ();
		if (PlayerPrefs.HasKey ("Skin_Tourist_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
            race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 28) {
			// Luchador, index 28: plain buy layout, no race route.
			Skin_Luchador ();
		if (PlayerPrefs.HasKey ("Skin_Luchador_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
            race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }


		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 29) {
			Skin_Hippie ();
		if (PlayerPrefs.HasKey ("Skin_Hippie_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
            race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }


		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 30) {
			// Emo, index 30: the last race-route skin in the chain.
			Skin_Emo ();
		if (PlayerPrefs.HasKey ("Skin_Emo_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                // 20 km for the emo. Any other index leaves race_unlock_text hidden.
                race_unlock_text.SetActive(true);
                race_unlock_text.GetComponent<Text>().text = "OR\n\nRIDE 20 KM IN RACE MODE";
                buy_all_button.SetActive(true);



            }

		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 31) {
			Skin_Clown ();
		if (PlayerPrefs.HasKey ("Skin_Clown_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }

		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 32) {
			Skin_Footballer ();
		if (PlayerPrefs.HasKey ("Skin_Footballer_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }

		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 33) {
			// Index 33 is the final branch. Since the down arrow is hidden here, stepping normally
			// stops at this value.
			Skin_Redneck ();
		if (PlayerPrefs.HasKey ("Skin_Redneck_Unlocked")) {
			select_button.SetActive (true);
			buy_button.SetActive (false);
			skinLock.SetActive (false);
			watchVideo_button.SetActive (false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(false);
        }
		else {
			// Locked redneck: plain buy layout, forwarded by Buy_Skin_Button as BuySkin_34.
			select_button.SetActive (false);
			buy_button.SetActive (true);
			skinLock.SetActive (true);
                watchVideo_button.SetActive(false);
                race_unlock_text.SetActive(false);
                buy_all_button.SetActive(true);



            }

		}
	}

	/// <summary>
	/// Commits the browsed skin as the one Check_Skin_OnLevelStart restores. Key numbers are the
	/// index plus one: index 4 writes "5_choosed" and deletes the other 33 keys from "1_choosed" to
	/// "34_choosed", so exactly one remains. The method neither tests the unlock key nor repaints.
	/// Skin_Checker shows select_button only for unlocked views and has already painted the
	/// material.
	/// </summary>
	public void Select_Skin_Button ()
	{
		if (PlayerPrefs.GetInt ("selectedSkin") == 0) {
			// Index 0, rocker. The string value is never read back, because
			// Check_Skin_OnLevelStart tests presence only.
			PlayerPrefs.SetString ("1_choosed", "1ch");
			// The deletes keep the key set exclusive. Without them, an older, lower-numbered key
			// would win in Check_Skin_OnLevelStart's first-match order.
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 1) {
			// Index 1, policeman; Check_Skin_OnLevelStart maps "2_choosed" back to Skin_Policeman.
			PlayerPrefs.SetString ("2_choosed", "2ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 2) {
			// Index 2, swat; restored through Skin_Swat.
			PlayerPrefs.SetString ("3_choosed", "3ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 3) {
			// Index 3, sheriff; restored through Skin_Sheriff.
			PlayerPrefs.SetString ("4_choosed", "4ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 4) {
			// Index 4, mountie; restored through Skin_Mountie.
			PlayerPrefs.SetString ("5_choosed", "5ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 5) {
			// Index 5, doctor; restored through Skin_Doctor.
			PlayerPrefs.SetString ("6_choosed", "6ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 6) {
			// Index 6, robber; restored through Skin_Robber.
			PlayerPrefs.SetString ("7_choosed", "7ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 7) {
			// Index 7, punk; restored through Skin_Punk.
			PlayerPrefs.SetString ("8_choosed", "8ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 8) {
			// Index 8, wife; restored through Skin_Wife.
			PlayerPrefs.SetString ("9_choosed", "9ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 9) {
			// Index 9, prostitute; restored through Skin_Prostitute. From here on the key numbers
			// have two digits, but the index + 1 rule is unchanged.
			PlayerPrefs.SetString ("10_choosed", "10ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 10) {
			// Index 10, pimp; restored through Skin_Pimp.
			PlayerPrefs.SetString ("11_choosed", "11ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} 
			else if (PlayerPrefs.GetInt ("selectedSkin") == 11) {
			// Index 11, businessman; restored through Skin_Businessman.
			PlayerPrefs.SetString ("12_choosed", "12ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 12) {
			// Index 12, roadworker; restored through Skin_Roadworker.
			PlayerPrefs.SetString ("13_choosed", "13ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 13) {
			// Index 13, waitress; restored through Skin_Waitress.
			PlayerPrefs.SetString ("14_choosed", "14ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 14) {
			// Index 14, firefighter; restored through Skin_Firefighter.
			PlayerPrefs.SetString ("15_choosed", "15ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 15) {
			// Index 15, trucker; restored through Skin_Trucker.
			PlayerPrefs.SetString ("16_choosed", "16ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 16) {
			// Index 16, hobo; restored through Skin_Hobo.
			PlayerPrefs.SetString ("17_choosed", "17ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
			

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 17) {
			// Index 17, beachbabe; restored through Skin_Beachbabe.
			PlayerPrefs.SetString ("18_choosed", "18ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
			

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 18) {
			// Index 18, streetman; restored through Skin_Streetman.
			PlayerPrefs.SetString ("19_choosed", "19ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
			

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 19) {
			// Index 19, cheerleader; restored through Skin_Cheerleader.
			PlayerPrefs.SetString ("20_choosed", "20ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
			

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 20) {
			// Index 20, grandma; restored through Skin_Grandma.
			PlayerPrefs.SetString ("21_choosed", "21ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
			

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 21) {
			// Index 21, grandpa; restored through Skin_Grandpa.
			PlayerPrefs.SetString ("22_choosed", "22ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
			
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 22) {
			// Index 22, nerd; restored through Skin_Nerd.
			PlayerPrefs.SetString ("23_choosed", "23ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
			

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 23) {
			// Index 23, prisoner; restored through Skin_Prisoner.
			PlayerPrefs.SetString ("24_choosed", "24ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 24) {
			// Index 24, racer; restored through Skin_Racer.
			PlayerPrefs.SetString ("25_choosed", "25ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 25) {
			// Index 25, runner; restored through Skin_Runner.
			PlayerPrefs.SetString ("26_choosed", "26ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
			

		} else if (PlayerPrefs.GetInt ("selectedSkin") == 26) {
			// Index 26, shopkeeper; restored through Skin_Shopkeeper.
			PlayerPrefs.SetString ("27_choosed", "27ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 27) {
			// Index 27, tourist; restored through Skin_Tourist.
			PlayerPrefs.SetString ("28_choosed", "28ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		} else if (PlayerPrefs.GetInt ("selectedSkin") == 28) {
			// Index 28, luchador; restored through Skin_Luchador.
			PlayerPrefs.SetString ("29_choosed", "29ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 29) {
			// Index 29, hippie; restored through Skin_Hippie.
			PlayerPrefs.SetString ("30_choosed", "30ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 30) {
			// Index 30, emo; restored through Skin_Emo.
			PlayerPrefs.SetString ("31_choosed", "31ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 31) {
			// Index 31, clown; restored through Skin_Clown.
			PlayerPrefs.SetString ("32_choosed", "32ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 32) {
			// Index 32, footballer; restored through Skin_Footballer.
			PlayerPrefs.SetString ("33_choosed", "33ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("34_choosed");
		}
		else if (PlayerPrefs.GetInt ("selectedSkin") == 33) {
			// Index 33, redneck, writes the highest key and deletes keys 1 to 33, which leaves it
			// as the only key.
			PlayerPrefs.SetString ("34_choosed", "34ch");
			PlayerPrefs.DeleteKey ("1_choosed");
			PlayerPrefs.DeleteKey ("2_choosed");
			PlayerPrefs.DeleteKey ("3_choosed");
			PlayerPrefs.DeleteKey ("4_choosed");
			PlayerPrefs.DeleteKey ("5_choosed");
			PlayerPrefs.DeleteKey ("6_choosed");
			PlayerPrefs.DeleteKey ("7_choosed");
			PlayerPrefs.DeleteKey ("8_choosed");
			PlayerPrefs.DeleteKey ("9_choosed");
			PlayerPrefs.DeleteKey ("10_choosed");
			PlayerPrefs.DeleteKey ("11_choosed");
			PlayerPrefs.DeleteKey ("12_choosed");
			PlayerPrefs.DeleteKey ("13_choosed");
			PlayerPrefs.DeleteKey ("14_choosed");
			PlayerPrefs.DeleteKey ("15_choosed");
			PlayerPrefs.DeleteKey ("16_choosed");
			PlayerPrefs.DeleteKey ("17_choosed");
			PlayerPrefs.DeleteKey ("18_choosed");
			PlayerPrefs.DeleteKey ("19_choosed");
			PlayerPrefs.DeleteKey ("20_choosed");
			PlayerPrefs.DeleteKey ("21_choosed");
			PlayerPrefs.DeleteKey ("22_choosed");
			PlayerPrefs.DeleteKey ("23_choosed");
			PlayerPrefs.DeleteKey ("24_choosed");
			PlayerPrefs.DeleteKey ("25_choosed");
			PlayerPrefs.DeleteKey ("26_choosed");
			PlayerPrefs.DeleteKey ("27_choosed");
			PlayerPrefs.DeleteKey ("28_choosed");
			PlayerPrefs.DeleteKey ("29_choosed");
			PlayerPrefs.DeleteKey ("30_choosed");
			PlayerPrefs.DeleteKey ("31_choosed");
			PlayerPrefs.DeleteKey ("32_choosed");
			PlayerPrefs.DeleteKey ("33_choosed");
		}
	}

	/// <summary>
	/// Makes a single call with no index involved. Skin_Checker shows buy_all_button in every
	/// locked view, whatever the index.
	/// </summary>
	public void Buy_All_Skin_Button()
    {
        CompleteProject.Purchaser.Instance.BuySkin_UnlockAll();
	}
	/// <summary>
	/// Forwards the browsed index to the matching method on CompleteProject.Purchaser.Instance. The
	/// method number is the index plus one, like the N_choosed keys: index 2 calls BuySkin_3 and
	/// index 33 calls BuySkin_34. Indices 0 and 1 match no branch and nothing is called, which
	/// agrees with Skin_Checker never showing buy_button for them.
	/// </summary>
	public void Buy_Skin_Button ()
	{
		if (PlayerPrefs.GetInt ("selectedSkin") == 2) {
            // Index 2, swat, the lowest index with a purchase call.
            CompleteProject.Purchaser.Instance.BuySkin_3();
		}else if (PlayerPrefs.GetInt ("selectedSkin") == 3) {
            CompleteProject.Purchaser.Instance.BuySkin_4();
		}else if (PlayerPrefs.GetInt ("selectedSkin") == 4) {
            CompleteProject.Purchaser.Instance.BuySkin_5();
		}else if (PlayerPrefs.GetInt ("selectedSkin") == 5) {
            CompleteProject.Purchaser.Instance.BuySkin_6();
		}else if (PlayerPrefs.GetInt ("selectedSkin") == 6) {
            // Index 6, robber: a purchase call exists even though its locked view also names a
            // race route.
            CompleteProject.Purchaser.Instance.BuySkin_7();
		}else if (PlayerPrefs.GetInt ("selectedSkin") == 7) {
            CompleteProject.Purchaser.Instance.BuySkin_8();
		}else if (PlayerPrefs.GetInt ("selectedSkin") == 8){
            CompleteProject.Purchaser.Instance.BuySkin_9();
        }
else if (PlayerPrefs.GetInt ("selectedSkin") == 9){
            CompleteProject.Purchaser.Instance.BuySkin_10();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 10){
            CompleteProject.Purchaser.Instance.BuySkin_11();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 11){
            CompleteProject.Purchaser.Instance.BuySkin_12();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 12){
            CompleteProject.Purchaser.Instance.BuySkin_13();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 13){
            CompleteProject.Purchaser.Instance.BuySkin_14();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 14){
            // Index 14, firefighter, likewise also offered through the 50 km race route.
            CompleteProject.Purchaser.Instance.BuySkin_15();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 15){
            CompleteProject.Purchaser.Instance.BuySkin_16();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 16){
            CompleteProject.Purchaser.Instance.BuySkin_17();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 17){
            CompleteProject.Purchaser.Instance.BuySkin_18();
        }
        else if (PlayerPrefs.GetInt ("selectedSkin") == 18)
        {
            CompleteProject.Purchaser.Instance.BuySkin_19();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 19)
        {
            CompleteProject.Purchaser.Instance.BuySkin_20();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 20)
        {
            CompleteProject.Purchaser.Instance.BuySkin_21();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 21)
        {
            CompleteProject.Purchaser.Instance.BuySkin_22();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 22)
        {
            CompleteProject.Purchaser.Instance.BuySkin_23();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 23)
        {
            CompleteProject.Purchaser.Instance.BuySkin_24();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 24)
        {
            CompleteProject.Purchaser.Instance.BuySkin_25();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 25)
        {
            CompleteProject.Purchaser.Instance.BuySkin_26();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 26)
        {
            CompleteProject.Purchaser.Instance.BuySkin_27();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 27)
        {
            CompleteProject.Purchaser.Instance.BuySkin_28();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 28)
        {
            CompleteProject.Purchaser.Instance.BuySkin_29();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 29)
        {
            CompleteProject.Purchaser.Instance.BuySkin_30();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 30)
        {
            CompleteProject.Purchaser.Instance.BuySkin_31();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 31)
        {
            CompleteProject.Purchaser.Instance.BuySkin_32();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 32)
        {
            CompleteProject.Purchaser.Instance.BuySkin_33();
        }
        else if (PlayerPrefs.GetInt("selectedSkin") == 33)
        {
            // Index 33, redneck, the highest index and the last purchase call.
            CompleteProject.Purchaser.Instance.BuySkin_34();
        }
    }


	/// <summary>
	/// Repaints the committed skin by testing "1_choosed" through "34_choosed" in order and
	/// stopping at the first key present. Key k maps to the skin at index k - 1. Select_Skin_Button
	/// leaves at most one key, so the order matters only if several exist, in which case the lowest
	/// number wins. Only presence is tested, never the stored value.
	/// </summary>
	public void Check_Skin_OnLevelStart ()
	{
		if (PlayerPrefs.HasKey ("1_choosed")) {
			// Key 1 maps to index 0, the rocker, the same result as the fallback at the end.
			Skin_Rocker ();
		} else if (PlayerPrefs.HasKey ("2_choosed")) {
			Skin_Policeman ();
		} else if (PlayerPrefs.HasKey ("3_choosed")) {
			Skin_Swat ();
		} else if (PlayerPrefs.HasKey ("4_choosed")) {
			Skin_Sheriff ();
		} else if (PlayerPrefs.HasKey ("5_choosed")) {
			Skin_Mountie ();
		} else if (PlayerPrefs.HasKey ("6_choosed")) {
			Skin_Doctor ();
		} else if (PlayerPrefs.HasKey ("7_choosed")) {
			// Key 7 maps to index 6, the robber. Each key here must stay one above the index used
			// in Skin_Checker.
			Skin_Robber ();
		} else if (PlayerPrefs.HasKey ("8_choosed")) {
			Skin_Punk ();
		} else if (PlayerPrefs.HasKey ("9_choosed")) {
			Skin_Wife ();
		} else if (PlayerPrefs.HasKey ("10_choosed")) {
			Skin_Prostitute ();
		} else if (PlayerPrefs.HasKey ("11_choosed")) {
			Skin_Pimp ();
		} else if (PlayerPrefs.HasKey ("12_choosed")) {
			Skin_Businessman ();
		} else if (PlayerPrefs.HasKey ("13_choosed")) {
			Skin_Roadworker ();
		} else if (PlayerPrefs.HasKey ("14_choosed")) {
			Skin_Waitress ();
		} else if (PlayerPrefs.HasKey ("15_choosed")) {
			Skin_Firefighter ();
		} else if (PlayerPrefs.HasKey ("16_choosed")) {
			Skin_Trucker ();
		} else if (PlayerPrefs.HasKey ("17_choosed")) {
			Skin_Hobo ();
		} else if (PlayerPrefs.HasKey ("18_choosed")) {
			Skin_Beachbabe ();
		} else if (PlayerPrefs.HasKey ("19_choosed")) {
			Skin_Streetman ();
		} else if (PlayerPrefs.HasKey ("20_choosed")) {
			Skin_Cheerleader ();
		} else if (PlayerPrefs.HasKey ("21_choosed")) {
			Skin_Grandma ();
		} else if (PlayerPrefs.HasKey ("22_choosed")) {
			Skin_Grandpa ();
		} else if (PlayerPrefs.HasKey ("23_choosed")) {
			Skin_Nerd ();
		} else if (PlayerPrefs.HasKey ("24_choosed")) {
			Skin_Prisoner ();
		} else if (PlayerPrefs.HasKey ("25_choosed")) {
			Skin_Racer ();
		} else if (PlayerPrefs.HasKey ("26_choosed")) {
			Skin_Runner ();
		} else if (PlayerPrefs.HasKey ("27_choosed")) {
			Skin_Shopkeeper ();
		} else if (PlayerPrefs.HasKey ("28_choosed")) {
			Skin_Tourist ();
		} 
			else if (PlayerPrefs.HasKey ("29_choosed")) {
			Skin_Luchador ();
		}
		else if (PlayerPrefs.HasKey ("30_choosed")) {
			Skin_Hippie ();
		}
		else if (PlayerPrefs.HasKey ("31_choosed")) {
			Skin_Emo ();
		}
		else if (PlayerPrefs.HasKey ("32_choosed")) {
			Skin_Clown ();
		}
		else if (PlayerPrefs.HasKey ("33_choosed")) {
			Skin_Footballer ();
		}
		else if (PlayerPrefs.HasKey ("34_choosed")) {
			// Key 34 maps to index 33, the redneck, the last key tested.
			Skin_Redneck ();
		}
		else {
			// No committed key, as on a first run, so the rocker is used: the skin Skin_Checker
			// always leaves unlocked.
			Skin_Rocker ();
		}
	}
}
