/*
 * Each frame until userCrashPP is set, this stores the transform's position and its x, which
 * moveroad reads through Instance.
 */
using UnityEngine;

public class playerPosition : MonoBehaviour {

	public static playerPosition Instance;
	
	void Awake()
	{
		Instance = this;
	}

	public Vector3 playerPosStatic;
	public float playerPosXstatic;
	public bool userCrashPP;

	// Update is called once per frame
	void Update () 
	{

		if(!userCrashPP)
		{
			playerPosStatic = transform.position;
			playerPosXstatic = playerPosStatic.x;

		}

	
	}

}
