/*
 * Turns the object about its Y axis: a left-button drag steers it, otherwise it spins on its own.
 */
using UnityEngine;

public class rotateCar : MonoBehaviour {

    public float sensitivity;
    private Vector3 mouseReference;
    private Vector3 mouseOffset;
    private Vector3 rotation;

    void Start () {
        rotation = Vector3.zero;
    }

    void Update () {
        if(Input.GetMouseButtonDown(0))
            mouseReference = Input.mousePosition;
        if (Input.GetMouseButton(0)) {
            mouseOffset = (Input.mousePosition - mouseReference);
            // Horizontal and vertical drag add together. For example, moving 3 pixels right and 2
            // up with sensitivity 0.5 turns -2.5 degrees this frame.
            rotation.y = -(mouseOffset.x + mouseOffset.y) * sensitivity;
            transform.Rotate(rotation);
            mouseReference = Input.mousePosition;
        }
        else {
            // The idle spin is sensitivity degrees per frame, so its speed depends on frame rate.
            transform.Rotate(Vector3.up*sensitivity);
        }
	}
}
