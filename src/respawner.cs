/*
 * Reloads the active scene whenever any collider enters this trigger.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class respawner : MonoBehaviour {

	void OnTriggerEnter(Collider other) {

		SceneManager.LoadScene (SceneManager.GetActiveScene().name);

	}
}
