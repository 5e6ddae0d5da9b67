/*
 * Clears overlaps on contact: touching a tram destroys this object, touching police destroys the
 * other.
 */
using UnityEngine;

public class trainOverlap : MonoBehaviour {




    void OnTriggerEnter(Collider other) {
        if (other.gameObject.name != "road" && other.gameObject.tag != "bike" && (other.gameObject.tag == "tram")) {
            Destroy(this.gameObject); // Destroy
        }

        if (other.gameObject.name != "road" && other.gameObject.tag != "bike" && (other.gameObject.tag == "police") && other.gameObject != null) {
            Destroy(other.gameObject); // Destroy
        }
    }
}
