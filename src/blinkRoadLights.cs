/*
 * Blinks the left and right road flares out of phase forever: the right flare toggles, then 0.25 s
 * later the left toggles, and the loop repeats.
 */
using UnityEngine;
using System.Collections;

public class blinkRoadLights : MonoBehaviour
{
    GameObject leftLight;
    GameObject rightLight;


    IEnumerator Start()
    {
        // Both flares must be direct children with exactly these names, or the coroutine throws
        // here before the loop starts.
        leftLight = transform.Find("flare_image_left_road").gameObject;
        rightLight = transform.Find("flare_image_right_road").gameObject;

        while(true)
        {
            rightLight.active = !(rightLight.active);
            yield return new WaitForSeconds(.25f);
            leftLight.active = !leftLight.active;
        }
    }

}
