/*
 * Lifts this object 5 units after one second of contact with a layer 8 object. Leaving that
 * contact first cancels the pending lift.
 */
using UnityEngine;

public class passThroughCar : MonoBehaviour {

	void OnCollisionEnter(Collision other) {
		if (other.gameObject.layer == 8) {
			Invoke("JumpMoto", 1f);
		}
	}

	void OnCollisionExit(Collision other) {
		if (other.gameObject.layer == 8) {
			CancelInvoke();
		}
	}

	void JumpMoto() {
		transform.position = transform.position + new Vector3(0, 5, 0);

	}
}
