/*
 * Initializes AppLovin mediation for Google Mobile Ads once per process; the static flag persists
 * across scene loads, so later Awake calls skip the call.
 */
using UnityEngine;

public class applovin_init : MonoBehaviour
{
    public static bool apploviniInitialized_gb = false;

    void Awake()
    {
        if (!apploviniInitialized_gb)
        {
            GoogleMobileAds.Api.Mediation.AppLovin.AppLovin.Initialize();
            apploviniInitialized_gb = true;
        }

    }


}
