/*
 * Blinks the two red crossing flares in turn forever, switching which one shows every 0.25 seconds
 * by toggling right, waiting, then toggling left.
 */
using UnityEngine;
using System.Collections;

public class blinkTrainCrossroads : MonoBehaviour
{
    GameObject leftLightRed;
    GameObject rightLightRed;


    IEnumerator Start()
    {
        // Find looks only at direct children, so both names must match exactly or the coroutine
        // ends with an exception.
        leftLightRed = transform.Find("flare_image_red_blink").gameObject;
        rightLightRed = transform.Find("flare_image_red_blink_right").gameObject;

        while (true)
        {
            rightLightRed.active = !(rightLightRed.active);
            yield return new WaitForSeconds(.25f);
            leftLightRed.active = !leftLightRed.active;
        }
    }

}
