/*
 * Calls Manager's slow-down dialog once, on the first bike entry while BikeControl speed is at
 * least 65.
 */
using UnityEngine;

public class showDialog_SlowDown : MonoBehaviour {



	
	private bool showOnce;
	
	void OnTriggerEnter(Collider other) {

		if (other.gameObject.tag == "bike" && BikeControl.Instance.speed >= 65) {

		if(!showOnce){

		showOnce = true;

			Manager.Instance._showDialog_SlowDown();


		}

		}
	}	
}
