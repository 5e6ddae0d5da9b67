/*
 * At startup, fetches two short text values over HTTP with the WWW class and stores a matching
 * integer in PlayerPrefs: SHOWS_COUNT from the first and RATE_COUNT from the second. Both
 * coroutines run at once and each finishes on its own. Unrecognised text or a request error falls
 * back to a default, so after a completed request each key holds a value.
 */
using UnityEngine;
using System.Collections;

public class serverConnector : MonoBehaviour {

	/// <summary>
	/// These are the endpoints for the ad-count and rate-count values, which are read as plain
	/// text.
	/// </summary>
	string

		adShowsCounterURL = "http://config-host.example/acbmr.txt",

		rateCounterURL = "http://config-host.example/rcbmr.txt"
		;

	public static serverConnector Instance;

	void Awake () {
		Instance = this;
	}

	void Start () {
		StartCoroutine(CheckAdNumberCount());
		StartCoroutine(CheckRateNumberCount());
	}

	IEnumerator CheckAdNumberCount () {
		
		WWW www = new WWW(adShowsCounterURL);
			yield return www;
			
			// A null or empty error means success. Matching compares the whole body exactly, so
			// surrounding whitespace or a newline sends it to the fallback.
			if(www.error == null || www.error == string.Empty)
			{
			// Text "1" through "6" stores 1 through 6, "200" stores 200 and "400" stores 1. Any
			// other text, or an error, also stores 1.
			if(www.text == "1")
				{
					ShowEvery_2_Play();
				}
				else if(www.text == "2")
				{
					ShowEvery_3_Play();
				}
				else if(www.text == "3")
				{
					ShowEvery_4_Play();
				}
				else if(www.text == "4")
				{
					ShowEvery_5_Play();
				}
				else if(www.text == "5")
				{
					ShowEvery_6_Play();
				}
				else if(www.text == "6")
				{
					ShowEvery_7_Play();
				}
				else if(www.text == "200")
				{
					ShowEvery_Play();
				}
			else if(www.text == "400")
			{
				TurnOffBanner();
			}
				else
				{
				ShowEvery_2_Play();
					Debug.LogError("Something's wrong with acbmr.txt");
					
				}
			}
			
			else
			{
			ShowEvery_2_Play();			
			}
	}

	
	void ShowEvery_2_Play()
	{
		PlayerPrefs.SetInt("SHOWS_COUNT", 1);	
	}
	
	void ShowEvery_3_Play()
	{
		PlayerPrefs.SetInt("SHOWS_COUNT", 2);	
	}
	
	void ShowEvery_4_Play()
	{
		PlayerPrefs.SetInt("SHOWS_COUNT", 3);	
	}
	
	void ShowEvery_5_Play()
	{
		PlayerPrefs.SetInt("SHOWS_COUNT", 4);	
	}
	
	void ShowEvery_6_Play()
	{
		PlayerPrefs.SetInt("SHOWS_COUNT", 5);	
	}

	void ShowEvery_7_Play()
	{
		PlayerPrefs.SetInt("SHOWS_COUNT", 6);	
	}
	
	void ShowEvery_Play()
	{
		PlayerPrefs.SetInt("SHOWS_COUNT", 200);	
	}
	
	void TurnOffBanner()
	{
		PlayerPrefs.SetInt("SHOWS_COUNT", 1);	
	}






	IEnumerator CheckRateNumberCount () {
		
		WWW www = new WWW(rateCounterURL);
		yield return www;
		
		if(www.error == null || www.error == string.Empty)
		{
			// Accepted values are stored unchanged: 2 to 6, 8, 10, 12 and 15. Anything else, or an
			// error, stores 4.
			if(www.text == "2")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 2);	
			}
			else if(www.text == "3")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 3);	
			}
			else if(www.text == "4")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 4);	
			}
			else if(www.text == "5")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 5);	
			}
			else if(www.text == "6")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 6);	
			}
			else if(www.text == "8")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 8);	
			}
			else if(www.text == "10")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 10);	
			}
			else if(www.text == "12")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 12);	
			}
			else if(www.text == "15")
			{
				PlayerPrefs.SetInt("RATE_COUNT", 15);	
			}
			else
			{
				PlayerPrefs.SetInt("RATE_COUNT", 4);	
				Debug.LogError("Something's wrong with rcbmr.txt");
			}
		}
		else
		{
			PlayerPrefs.SetInt("RATE_COUNT", 4);	
		}
	}

}
