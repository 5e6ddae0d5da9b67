/*
 * Start runs a timed sequence with three parallel coroutines: scigacz turns on at 1 s, exlpos at 3
 * s, PUFF at 4.5 s and musicobject at 4.95 s. From the moment PUFF appears, Update fades the
 * skybox _AtmosphereThickness from 1 to 0.53.
 */
using UnityEngine;
using System.Collections;

public class oneMscript : MonoBehaviour {

	public GameObject exlpos;
	public GameObject PUFF;
	public GameObject musicobject;
	public GameObject scigacz;
	float atmos;
	float t =0;

	bool fadeAtmosphere;

	public bool startScigacz;

	public static oneMscript Instance;
	
	void Awake()
	{
		Instance = this;
	}

	// Use this for initialization
	void Start () {

	
		RenderSettings.skybox.SetFloat("_AtmosphereThickness", 1f) ;


		StartCoroutine(Exp());
		StartCoroutine(end());

		StartCoroutine(scig());
	
	}
	
	// Update is called once per frame
	void Update () {



		if(fadeAtmosphere == true)
		{
			// t gains 0.25 per second, so the fade lasts 4 s. Lerp clamps t above 1, so the value
			// then holds at 0.53.
			t +=  0.25f * Time.deltaTime;
			atmos = Mathf.Lerp(1f, 0.53f,t );
			RenderSettings.skybox.SetFloat("_AtmosphereThickness", atmos) ;

		}
	
	}

	IEnumerator scig()
	{
		yield return new WaitForSeconds (1f);

		scigacz.SetActive (true);
		startScigacz = true;
	}

	IEnumerator Exp()
	{
		yield return new WaitForSeconds (3f);

		exlpos.SetActive (true);

	}

	IEnumerator end()
	{
		yield return new WaitForSeconds (4.5f);

		PUFF.SetActive (true);
		fadeAtmosphere = true;

		yield return new WaitForSeconds (0.45f);
		musicobject.SetActive (true);

	}

}
