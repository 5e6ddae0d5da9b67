using UnityEngine;

/// <summary>
/// Reads the bike's speed and runs its point events: in race mode the distance ridden adds up
/// across rides and unlocks the race outfits.
/// </summary>
public class BikeControl : MonoBehaviour {

	// km/h, from the Rigidbody velocity of this frame.
	public float speed;

	public static BikeControl Instance;

	private Rigidbody rigidBike;
	private bool isRace;
	private bool pointEventsStopped;
	// Metres ridden along x in race mode, over all rides.
	private float raceDistance;
	private float lastPosX;

	// Each outfit unlocks at the distance its skinsController race text names. The number is the
	// outfit's index + 1, as in "Skin_Policeman_Unlocked" = "sk_2" for index 1.
	private float[] raceUnlockKm = { 5f, 10f, 15f, 20f, 50f };
	private string[] raceUnlockSkins = { "Trucker", "Robber", "Prostitute", "Emo", "Firefighter" };
	private int[] raceUnlockNumbers = { 16, 7, 10, 31, 15 };

	void Awake()
	{
		Instance = this;
	}

	void Start () 
	{
		rigidBike = GetComponent<Rigidbody>();

		isRace = PlayerPrefs.HasKey("Race_Gameplay");
		raceDistance = PlayerPrefs.GetFloat("Race_Distance");
		lastPosX = transform.position.x;
	}

	void Update () 
	{
		// m/s to km/h.
		speed = rigidBike.velocity.magnitude * 3.6f;

		if(isRace && !pointEventsStopped)
		{
			// Riding back counts too: only the distance along x matters.
			raceDistance += Mathf.Abs(transform.position.x - lastPosX);
			PlayerPrefs.SetFloat("Race_Distance", raceDistance);

			Unlock_RaceSkins();
		}

		lastPosX = transform.position.x;
	}

	void Unlock_RaceSkins()
	{
		for(int i = 0; i < raceUnlockKm.Length; i++)
		{
			// An outfit already unlocked, by distance or purchase, is left as it is.
			if(raceDistance >= raceUnlockKm[i] * 1000f && !PlayerPrefs.HasKey("Skin_" + raceUnlockSkins[i] + "_Unlocked"))
			{
				PlayerPrefs.SetString("Skin_" + raceUnlockSkins[i] + "_Unlocked", "sk_" + raceUnlockNumbers[i]);
			}
		}
	}

	/// <summary>
	/// Stops the distance count for the rest of this ride; the next scene load starts it again.
	/// </summary>
	public void StopPointEventsWhenCrash()
	{
		pointEventsStopped = true;
	}

}
