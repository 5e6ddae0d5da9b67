/*
 * Subscribes to Unity's log stream for this object's lifetime and writes a fixed message whenever
 * an exception is logged; unsubscribing in OnDestroy stops a destroyed handler from being called.
 */
using UnityEngine;

public class exceptionHandler : MonoBehaviour {

	void Awake () {
		Application.logMessageReceived += HandleException;
	}

	void OnDestroy () {
		Application.logMessageReceived -= HandleException;
	}
	
	void HandleException (string condition, string stackTrace, LogType type) {
	    if (type == LogType.Exception) {
			// Debug.Log sends a Log-type message, so this line does not re-enter the exception
			// branch.
			Debug.Log("EXCEPTION happened in handler");
		}
	}
}
