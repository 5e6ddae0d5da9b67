/*
 * CarDestroy puts the chase into its destroyed state. It applies the destroyed body material and
 * starts fire and sound. It stops and then disables both CarPath components, hides three people
 * objects, shows peopleChase and hides radarringOff.
 */
using UnityEngine;

public class policeChase : MonoBehaviour {

	public Renderer rend;
	public Material carBodyMatDestroyed;
	public GameObject fireExplosions;
	public AudioSource audioSource;
	public GameObject policeCar;
	public GameObject busCar;
	public GameObject peopleChase;
	public GameObject radarringOff;
	public GameObject people1;
	public GameObject people2;
	public GameObject people3;

	public static policeChase Instance;
	
	void Awake()
	{
		Instance = this;
	}

	public void CarDestroy()
	{
		rend.sharedMaterial = carBodyMatDestroyed;
		fireExplosions.SetActive (true);
		audioSource.Play ();
		// StopCarPath is called while each CarPath is still enabled, before the component is
		// switched off.
		policeCar.GetComponent<CarPath> ().StopCarPath ();
		busCar.GetComponent<CarPath> ().StopCarPath ();
		policeCar.GetComponent<CarPath> ().enabled = false;
		busCar.GetComponent<CarPath> ().enabled = false;
		people1.SetActive (false);
		people2.SetActive (false);
		people3.SetActive (false);
		peopleChase.SetActive (true);
		radarringOff.SetActive (false);
	}
}
