/*
 * Reads the saved car index when the scene starts, activates that entry of bikeObj and destroys
 * the other two.
 */
using UnityEngine;

public class AddCar : MonoBehaviour {

    public GameObject[] bikeObj; 

	// Use this for initialization
	void Start () {
        // An unset key reads as 0, so the first car is shown. Any value other than 0 to 2 leaves
        // all entries untouched.
        int selectedCar = PlayerPrefs.GetInt("selectedCar");
        if (selectedCar == 0)
        {
            bikeObj[selectedCar].SetActive(true);
            Destroy(bikeObj[1]);
            Destroy(bikeObj[2]);
        }
        else if(selectedCar == 1)
        {
            bikeObj[selectedCar].SetActive(true);
            Destroy(bikeObj[0]);
            Destroy(bikeObj[2]);
        }
        else if(selectedCar == 2)
        {
            bikeObj[selectedCar].SetActive(true);
            Destroy(bikeObj[0]);
            Destroy(bikeObj[1]);
        }
    }
	
}
