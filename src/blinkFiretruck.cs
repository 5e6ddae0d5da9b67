/*
 * Makes two child red flares blink forever in alternation: the right flare flips, a quarter second
 * passes, then the left flips, so one is lit while the other is dark.
 */
using UnityEngine;
using System.Collections;

public class blinkFiretruck : MonoBehaviour
{
    GameObject leftLightRed;
    GameObject rightLightRed;


    IEnumerator Start()
    {
        // transform.Find searches only direct children by exact name; if a child is missing,
        // .gameObject throws and the blinking never starts.
        leftLightRed = transform.Find("flare_firetruck_red").gameObject;
        rightLightRed = transform.Find("flare_firetruck_red_right").gameObject;

        while (true)
        {
            rightLightRed.active = !(rightLightRed.active);
            yield return new WaitForSeconds(.25f);
            leftLightRed.active = !leftLightRed.active;
        }
    }

}
