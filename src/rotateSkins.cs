/*
 * Turns this object about its local y axis. While the left button is held, it turns by minus the
 * frame's summed x and y mouse drag times sensitivity; otherwise it turns by sensitivity degrees
 * each frame.
 */
using UnityEngine;

public class rotateSkins : MonoBehaviour {
	
	public float sensitivity;

	private Vector3
		mouseReference,
		mouseOffset,
		rotation;

	// Use this for initialization
	void Start () {
		rotation = Vector3.zero;
	}
	
	// Update is called once per frame
	void Update () {
		if (Input.GetMouseButtonDown (0)) {
			mouseReference = Input.mousePosition;
		}
		if (Input.GetMouseButton (0)) {
			mouseOffset = (Input.mousePosition - mouseReference);
			rotation.y = -(mouseOffset.x + mouseOffset.y) * sensitivity;
			transform.Rotate(rotation);
			mouseReference = Input.mousePosition;
		} else {
			transform.Rotate(Vector3.up * sensitivity);
		}
	}
}
