using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Shows a one-time intro dialog at start. Race_Gameplay takes priority over City_Gameplay, and
/// each mode's dialog appears for two seconds only until its OK key has been saved.
/// </summary>
public class firstDialog : MonoBehaviour
{
    public GameObject raceDialog, cityDialog;

    void Start()
    {
        
        if (PlayerPrefs.HasKey("Race_Gameplay"))
        {
            if (!PlayerPrefs.HasKey("RaceDialogOK"))
                StartCoroutine(ShowDialogRace());
            
        }
        else if(PlayerPrefs.HasKey("City_Gameplay"))
        {
            if (!PlayerPrefs.HasKey("CityDialogOK"))
                StartCoroutine(ShowDialogCity());

        }
        
    }

    IEnumerator ShowDialogRace()
    {

        // A missing dialog object skips the display but still saves the OK key, so it will not be
        // tried again.
        if (raceDialog != null)
        {
            raceDialog.SetActive(true);
            yield return new WaitForSeconds(2f);
            raceDialog.SetActive(false);
        }


        // The key is written only after the two seconds pass; if this object is disabled or
        // destroyed first, the coroutine stops and the dialog shows again next time.
        PlayerPrefs.SetString("RaceDialogOK", "rdok");

    }

    IEnumerator ShowDialogCity()
    {

        if (cityDialog != null)
        {
            cityDialog.SetActive(true);
            yield return new WaitForSeconds(2f);
            cityDialog.SetActive(false);
        }


        PlayerPrefs.SetString("CityDialogOK", "cdok");

    }
}
