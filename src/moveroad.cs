/*
 * Each frame while userCrash is false, this sets the object's x to playerPosition's stored x plus
 * 10 and keeps y and z unchanged.
 */
using UnityEngine;

public class moveroad : MonoBehaviour {

	public GameObject playerObj;
	Vector3 playerPos;
	public bool userCrash;

	public static moveroad Instance;
	
	void Awake()
	{
		Instance = this;
	}

	// Update is called once per frame
	void Update () 
	{


		if(!userCrash)
		{
			Vector3 position = transform.position;
			position.x = playerPosition.Instance.playerPosXstatic + 10 ;
			transform.position = position;
		}

		
	}
}
