/*
 * Awards coin points once when a bike-tagged collider enters this trigger, then destroys the coin.
 */
using UnityEngine;

public class coinScript : MonoBehaviour
{

    bool doOnce;

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "bike" && !doOnce)
        {
            // The flag blocks a second award if another trigger event arrives before Destroy takes
            // effect at the end of the frame.
            doOnce = true;
            Manager.Instance.AddPoints_Coins();
            Destroy(gameObject);
        }
    }
}
