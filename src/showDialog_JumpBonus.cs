/*
 * Calls Manager's jump bonus dialog once, on the first bike-tagged trigger entry for this
 * instance.
 */
using UnityEngine;

public class showDialog_JumpBonus : MonoBehaviour {




	private bool showOnce;

	void OnTriggerEnter(Collider other) {


		if (other.gameObject.tag == "bike") {
			if (!showOnce) {

				showOnce = true;

				Manager.Instance._showDialog_JumpBonus ();

			}
			
		}


	}
	
}
