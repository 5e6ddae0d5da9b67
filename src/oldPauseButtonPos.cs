/*
 * On Start, moves pausaButton to a fixed local position, but only when the User_1_04_banner key
 * exists.
 */
using UnityEngine;

public class oldPauseButtonPos : MonoBehaviour {

	public GameObject pausaButton;

	// Use this for initialization
	void Start () 
	{

	
		if(PlayerPrefs.HasKey("User_1_04_banner"))
		{


			pausaButton.transform.localPosition = new Vector3(-341.8f,219f,0f);
		}
		else
		{
		}
	
	}

}
