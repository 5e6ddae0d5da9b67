/*
 * Applies the player's chosen skin to the selected car when the level starts. Start reads the car
 * index from PlayerPrefs into carNumber, then Check_Skin_OnLevelStart tests the numbered
 * "_choosed" keys in order and calls the matching public Skin_ method. If none of those keys
 * exists, it falls back to the rocker skin. Each Skin_ method picks one of three renderer fields
 * by carNumber, copies that renderer's materials array into the shared skins_mat field, puts one
 * skin material into slots 0 and 1, and assigns the array back. carNumber must be set before any
 * Skin_ method runs, which is why Start reads it first.
 */
using UnityEngine;

public class skinsControllerLevel : MonoBehaviour {

	/// <summary>
	/// Renderer used when carNumber is 0. The skin methods call GetComponent&lt;Renderer&gt;() on
	/// it, so the Renderer that is actually edited is the one found on this field's GameObject. An
	/// unassigned field makes the index 0 branch throw.
	/// </summary>
	public Renderer playerDodge_Renderer;
	/// <summary>
	/// Renderer used when carNumber is 1, found through the same GetComponent lookup.
	/// </summary>
	public Renderer playerHummer_Renderer;
	/// <summary>
	/// Renderer used when carNumber is 2. Any other carNumber leaves all three renderers untouched.
	/// </summary>
	public Renderer playerShelby_Renderer;
	
	/// <summary>
	/// Scratch array shared by every skin method. Each call overwrites it with the renderer's
	/// current materials before editing, so nothing left in it from an earlier call is ever read.
	/// </summary>
	private Material[] skins_mat;

	/// <summary>
	/// One material per skin, each set in the inspector. A Skin_ method writes its material into
	/// both slot 0 and slot 1, so an unassigned field here puts null into both slots.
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
	/// Index of the selected car, set only in Start. The values 0, 1 and 2 each choose one renderer
	/// field. Any other value matches no branch, so every Skin_ method then returns without
	/// changing anything.
	/// </summary>
	private int carNumber;

	void Start () {
		// GetInt returns 0 when "selectedCar" was never saved, so with no saved choice the
		// renderer for index 0 is the one skinned.
		carNumber = PlayerPrefs.GetInt ("selectedCar"); 

		// Must follow the read above: the skin methods branch on carNumber, and an earlier call
		// would see the field's default of 0 instead of the saved index.
		Check_Skin_OnLevelStart ();
	}

	/// <summary>
	/// Rocker skin, chosen by key "1_choosed" and also used as the fallback when no numbered key
	/// exists. Like every Skin_ method it is public, so other code can call it after Start to
	/// switch skins. The latest call wins because each call rewrites slots 0 and 1.
	/// </summary>
	public void Skin_Rocker(){
		if (carNumber == 0) {
			// Reading Renderer.materials hands back a new array of per-renderer material
			// instances, not the live slots. Editing that array changes nothing on screen until
			// the write-back below assigns it, so the read, edit and write-back must stay together.
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			// Only slots 0 and 1 change; any further slots keep the materials just read. The
			// renderer needs at least two material slots, or the write to index 1 throws before
			// the write-back and the skin is not applied.
			skins_mat[0] = _skin_rocker;
			skins_mat[1] = _skin_rocker;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			// Same read, edit and write-back for index 1. The array must be read from this
			// renderer, because slots past 1 are carried over from whatever is read here.
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_rocker;
			skins_mat[1] = _skin_rocker;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			// Index 2 branch. Only the renderer matching carNumber is touched; the other two keep
			// their current materials.
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_rocker;
			skins_mat[1] = _skin_rocker;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}


	/// <summary>
	/// Policeman skin, applied at level start when "2_choosed" is the lowest-numbered key present.
	/// It uses the same three-branch layout as Skin_Rocker.
	/// </summary>
	public void Skin_Policeman(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_policeman;
			skins_mat[1] = _skin_policeman;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_policeman;
			skins_mat[1] = _skin_policeman;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_policeman;
			skins_mat[1] = _skin_policeman;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Swat skin, selected by key "3_choosed". Calling it twice gives the same result, since both
	/// slots are simply overwritten again with the same material.
	/// </summary>
	public void Skin_Swat(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_swat;
			skins_mat[1] = _skin_swat;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_swat;
			skins_mat[1] = _skin_swat;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_swat;
			skins_mat[1] = _skin_swat;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Sheriff skin for key "4_choosed". Both slots receive the same material field, so the two
	/// slots cannot show different skins after this call.
	/// </summary>
	public void Skin_Sheriff(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_sheriff;
			skins_mat[1] = _skin_sheriff;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_sheriff;
			skins_mat[1] = _skin_sheriff;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_sheriff;
			skins_mat[1] = _skin_sheriff;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Mountie skin for key "5_choosed". It returns nothing and reports no failure: with carNumber
	/// outside 0 to 2 it silently does nothing.
	/// </summary>
	public void Skin_Mountie(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_mountie;
			skins_mat[1] = _skin_mountie;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_mountie;
			skins_mat[1] = _skin_mountie;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_mountie;
			skins_mat[1] = _skin_mountie;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Doctor skin for key "6_choosed". A later call to any other Skin_ method replaces it, since
	/// every method writes the same two slots.
	/// </summary>
	public void Skin_Doctor(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_doctor;
			skins_mat[1] = _skin_doctor;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_doctor;
			skins_mat[1] = _skin_doctor;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_doctor;
			skins_mat[1] = _skin_doctor;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Robber skin for key "7_choosed". It is reached at level start only if keys 1 through 6 are
	/// all absent, because Check_Skin_OnLevelStart stops at the first key it finds.
	/// </summary>
	public void Skin_Robber(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_robber;
			skins_mat[1] = _skin_robber;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_robber;
			skins_mat[1] = _skin_robber;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_robber;
			skins_mat[1] = _skin_robber;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Punk skin for key "8_choosed". The renderer must already be assigned for the current
	/// carNumber branch, or the GetComponent call throws.
	/// </summary>
	public void Skin_Punk(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_punk;
			skins_mat[1] = _skin_punk;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_punk;
			skins_mat[1] = _skin_punk;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_punk;
			skins_mat[1] = _skin_punk;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Skin for key "9_choosed". It follows the same read, edit and write-back pattern; dropping
	/// the write-back would leave the renderer unchanged.
	/// </summary>
	public void Skin_Wife(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_wife;
			skins_mat[1] = _skin_wife;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_wife;
			skins_mat[1] = _skin_wife;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_wife;
			skins_mat[1] = _skin_wife;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Skin for key "10_choosed". The string key is distinct from "1_choosed", but a saved
	/// "1_choosed" is tested first and would win.
	/// </summary>
	public void Skin_Prostitute(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_prostitute;
			skins_mat[1] = _skin_prostitute;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_prostitute;
			skins_mat[1] = _skin_prostitute;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_prostitute;
			skins_mat[1] = _skin_prostitute;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Skin for key "11_choosed". Slots beyond index 1 are never touched by this or any other Skin_
	/// method.
	/// </summary>
	public void Skin_Pimp(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_pimp;
			skins_mat[1] = _skin_pimp;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_pimp;
			skins_mat[1] = _skin_pimp;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_pimp;
			skins_mat[1] = _skin_pimp;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Businessman skin for key "12_choosed". Calling it before Start runs would act on the index 0
	/// renderer, since carNumber is still 0 then.
	/// </summary>
	public void Skin_Businessman(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_businessman;
			skins_mat[1] = _skin_businessman;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_businessman;
			skins_mat[1] = _skin_businessman;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_businessman;
			skins_mat[1] = _skin_businessman;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Roadworker skin for key "13_choosed", with the same two-slot write as the other Skin_
	/// methods.
	/// </summary>
	public void Skin_Roadworker(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_roadworker;
			skins_mat[1] = _skin_roadworker;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_roadworker;
			skins_mat[1] = _skin_roadworker;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_roadworker;
			skins_mat[1] = _skin_roadworker;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Waitress skin for key "14_choosed". Only the renderer chosen by carNumber at Start is
	/// edited, even if "selectedCar" is saved again later.
	/// </summary>
	public void Skin_Waitress(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_waitress;
			skins_mat[1] = _skin_waitress;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_waitress;
			skins_mat[1] = _skin_waitress;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_waitress;
			skins_mat[1] = _skin_waitress;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Firefighter skin for key "15_choosed". An unassigned material field here writes null into
	/// both slots.
	/// </summary>
	public void Skin_Firefighter(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_firefighter;
			skins_mat[1] = _skin_firefighter;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_firefighter;
			skins_mat[1] = _skin_firefighter;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_firefighter;
			skins_mat[1] = _skin_firefighter;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Trucker skin for key "16_choosed". Repeated calls are harmless and leave the same two slots
	/// set.
	/// </summary>
	public void Skin_Trucker(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_trucker;
			skins_mat[1] = _skin_trucker;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_trucker;
			skins_mat[1] = _skin_trucker;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_trucker;
			skins_mat[1] = _skin_trucker;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Hobo skin for key "17_choosed". With fewer than two material slots on the renderer, the
	/// index 1 write throws and nothing is assigned.
	/// </summary>
	public void Skin_Hobo(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_hobo;
			skins_mat[1] = _skin_hobo;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_hobo;
			skins_mat[1] = _skin_hobo;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_hobo;
			skins_mat[1] = _skin_hobo;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Skin for key "18_choosed". This is one of 34 near-identical methods, one for each material
	/// field; a new skin needs its own field, method and key branch.
	/// </summary>
	public void Skin_Beachbabe(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_beachbabe;
			skins_mat[1] = _skin_beachbabe;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_beachbabe;
			skins_mat[1] = _skin_beachbabe;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_beachbabe;
			skins_mat[1] = _skin_beachbabe;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Streetman skin for key "19_choosed", chosen only when keys 1 through 18 are all absent.
	/// </summary>
	public void Skin_Streetman(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_streetman;
			skins_mat[1] = _skin_streetman;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_streetman;
			skins_mat[1] = _skin_streetman;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_streetman;
			skins_mat[1] = _skin_streetman;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Cheerleader skin for key "20_choosed". It applies to whichever car index Start read, with no
	/// check that the skin fits that car.
	/// </summary>
	public void Skin_Cheerleader(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_cheerleader;
			skins_mat[1] = _skin_cheerleader;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_cheerleader;
			skins_mat[1] = _skin_cheerleader;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_cheerleader;
			skins_mat[1] = _skin_cheerleader;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Grandma skin for key "21_choosed". The previous slot 0 and 1 materials are discarded by the
	/// write-back.
	/// </summary>
	public void Skin_Grandma(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_grandma;
			skins_mat[1] = _skin_grandma;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_grandma;
			skins_mat[1] = _skin_grandma;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_grandma;
			skins_mat[1] = _skin_grandma;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Grandpa skin for key "22_choosed", using the same read, edit and write-back sequence.
	/// </summary>
	public void Skin_Grandpa(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_grandpa;
			skins_mat[1] = _skin_grandpa;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_grandpa;
			skins_mat[1] = _skin_grandpa;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_grandpa;
			skins_mat[1] = _skin_grandpa;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Nerd skin for key "23_choosed". The shared skins_mat field holds this renderer's array after
	/// the call, but nothing reads it afterwards.
	/// </summary>
	public void Skin_Nerd(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_nerd;
			skins_mat[1] = _skin_nerd;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_nerd;
			skins_mat[1] = _skin_nerd;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_nerd;
			skins_mat[1] = _skin_nerd;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Prisoner skin for key "24_choosed". It does nothing for a carNumber outside 0 to 2.
	/// </summary>
	public void Skin_Prisoner(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_prisoner;
			skins_mat[1] = _skin_prisoner;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_prisoner;
			skins_mat[1] = _skin_prisoner;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_prisoner;
			skins_mat[1] = _skin_prisoner;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Racer skin for key "25_choosed". Both slots receive the same material field.
	/// </summary>
	public void Skin_Racer(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_racer;
			skins_mat[1] = _skin_racer;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_racer;
			skins_mat[1] = _skin_racer;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_racer;
			skins_mat[1] = _skin_racer;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Runner skin for key "26_choosed". It is public, so a menu or other component can call it
	/// after Start.
	/// </summary>
	public void Skin_Runner(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_runner;
			skins_mat[1] = _skin_runner;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_runner;
			skins_mat[1] = _skin_runner;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_runner;
			skins_mat[1] = _skin_runner;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Shopkeeper skin for key "27_choosed". Later calls to other Skin_ methods overwrite it.
	/// </summary>
	public void Skin_Shopkeeper(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_shopkeeper;
			skins_mat[1] = _skin_shopkeeper;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_shopkeeper;
			skins_mat[1] = _skin_shopkeeper;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_shopkeeper;
			skins_mat[1] = _skin_shopkeeper;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Tourist skin for key "28_choosed", with the same two-slot write.
	/// </summary>
	public void Skin_Tourist(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_tourist;
			skins_mat[1] = _skin_tourist;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_tourist;
			skins_mat[1] = _skin_tourist;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_tourist;
			skins_mat[1] = _skin_tourist;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Luchador skin for key "29_choosed". It is reached at level start only when keys 1 through 28
	/// are all absent.
	/// </summary>
	public void Skin_Luchador(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_luchador;
			skins_mat[1] = _skin_luchador;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_luchador;
			skins_mat[1] = _skin_luchador;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_luchador;
			skins_mat[1] = _skin_luchador;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Hippie skin for key "30_choosed". Only slots 0 and 1 of the current renderer change.
	/// </summary>
	public void Skin_Hippie(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_hippie;
			skins_mat[1] = _skin_hippie;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_hippie;
			skins_mat[1] = _skin_hippie;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_hippie;
			skins_mat[1] = _skin_hippie;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Emo skin for key "31_choosed", following the same pattern as the methods above.
	/// </summary>
	public void Skin_Emo(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_emo;
			skins_mat[1] = _skin_emo;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_emo;
			skins_mat[1] = _skin_emo;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_emo;
			skins_mat[1] = _skin_emo;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Clown skin for key "32_choosed". An unassigned renderer in the matching branch makes the
	/// call throw.
	/// </summary>
	public void Skin_Clown(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_clown;
			skins_mat[1] = _skin_clown;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_clown;
			skins_mat[1] = _skin_clown;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_clown;
			skins_mat[1] = _skin_clown;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Footballer skin for key "33_choosed", the second-to-last key that Check_Skin_OnLevelStart
	/// tests.
	/// </summary>
	public void Skin_Footballer(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_footballer;
			skins_mat[1] = _skin_footballer;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_footballer;
			skins_mat[1] = _skin_footballer;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_footballer;
			skins_mat[1] = _skin_footballer;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Redneck skin for key "34_choosed", the highest key tested at level start.
	/// </summary>
	public void Skin_Redneck(){

		if (carNumber == 0) {
			skins_mat = playerDodge_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_redneck;
			skins_mat[1] = _skin_redneck;
			playerDodge_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 1) {
			skins_mat = playerHummer_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_redneck;
			skins_mat[1] = _skin_redneck;
			playerHummer_Renderer.GetComponent<Renderer>().materials = skins_mat;
		} else if (carNumber == 2) {
			skins_mat = playerShelby_Renderer.GetComponent<Renderer>().materials;
			skins_mat[0] = _skin_redneck;
			skins_mat[1] = _skin_redneck;
			playerShelby_Renderer.GetComponent<Renderer>().materials = skins_mat;
		}
	}

	/// <summary>
	/// Picks the skin from PlayerPrefs by whether a key exists: HasKey ignores the stored value, so
	/// a key counts as chosen whatever it holds. Keys are tested from 1 upward and the first hit
	/// wins. For example, with both "5_choosed" and "12_choosed" saved, only Skin_Mountie runs. Key
	/// numbers map to the Skin_ methods in declaration order.
	/// </summary>
	void Check_Skin_OnLevelStart(){
		if (PlayerPrefs.HasKey ("1_choosed")) {
			Skin_Rocker();
		}else if (PlayerPrefs.HasKey ("2_choosed")) {
			Skin_Policeman();
		}else if (PlayerPrefs.HasKey ("3_choosed")) {
			Skin_Swat();
		}else if (PlayerPrefs.HasKey ("4_choosed")) {
			Skin_Sheriff();
		}else if (PlayerPrefs.HasKey ("5_choosed")) {
			Skin_Mountie();
		}else if (PlayerPrefs.HasKey ("6_choosed")) {
			Skin_Doctor();
		}else if (PlayerPrefs.HasKey ("7_choosed")) {
			Skin_Robber();
		}else if (PlayerPrefs.HasKey ("8_choosed")) {
			Skin_Punk();
		}else if (PlayerPrefs.HasKey ("9_choosed")) {
			Skin_Wife();
		}else if (PlayerPrefs.HasKey ("10_choosed")) {
			Skin_Prostitute();
		}else if (PlayerPrefs.HasKey ("11_choosed")) {
			Skin_Pimp();
		}else if (PlayerPrefs.HasKey ("12_choosed")) {
			Skin_Businessman();
		}else if (PlayerPrefs.HasKey ("13_choosed")) {
			Skin_Roadworker();
		}else if (PlayerPrefs.HasKey ("14_choosed")) {
			Skin_Waitress();
		}else if (PlayerPrefs.HasKey ("15_choosed")) {
			Skin_Firefighter();
		}else if (PlayerPrefs.HasKey ("16_choosed")) {
			Skin_Trucker();
		}else if (PlayerPrefs.HasKey ("17_choosed")) {
			Skin_Hobo();
		}else if (PlayerPrefs.HasKey ("18_choosed")) {
			Skin_Beachbabe();
		}else if (PlayerPrefs.HasKey ("19_choosed")) {
			Skin_Streetman();
		}else if (PlayerPrefs.HasKey ("20_choosed")) {
			Skin_Cheerleader();
		}else if (PlayerPrefs.HasKey ("21_choosed")) {
			Skin_Grandma();
		}else if (PlayerPrefs.HasKey ("22_choosed")) {
			Skin_Grandpa();
		}else if (PlayerPrefs.HasKey ("23_choosed")) {
			Skin_Nerd();
		}else if (PlayerPrefs.HasKey ("24_choosed")) {
			Skin_Prisoner();
		}else if (PlayerPrefs.HasKey ("25_choosed")) {
			Skin_Racer();
		}else if (PlayerPrefs.HasKey ("26_choosed")) {
			Skin_Runner();
		}else if (PlayerPrefs.HasKey ("27_choosed")) {
			Skin_Shopkeeper();
		}else if (PlayerPrefs.HasKey ("28_choosed")) {
			Skin_Tourist();
		}else if (PlayerPrefs.HasKey ("29_choosed")) {
			Skin_Luchador();
		}else if (PlayerPrefs.HasKey ("30_choosed")) {
			Skin_Hippie();
		}else if (PlayerPrefs.HasKey ("31_choosed")) {
			Skin_Emo();
		}else if (PlayerPrefs.HasKey ("32_choosed")) {
			Skin_Clown();
		}else if (PlayerPrefs.HasKey ("33_choosed")) {
			Skin_Footballer();
		}else if (PlayerPrefs.HasKey ("34_choosed")) {
			Skin_Redneck();
		}else{
			Skin_Rocker();
		}
	}

}
