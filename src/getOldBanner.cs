using UnityEngine;

public class getOldBanner : MonoBehaviour {

    public void CheckIfOldBannerType()
    {
        // Runs only once: both branches set Lock_banner.
        if (!PlayerPrefs.HasKey("Lock_banner"))
        {
            if (PlayerPrefs.HasKey("Steer_Arrows") || PlayerPrefs.HasKey("Steer_Tilt"))
            {//jezeli sie nie bawil ale bral udzial w waflach,przyznaj equip 104 i marker ze banner odblokowany
                // Players who already had a steering preference get banner 104.
                PlayerPrefs.SetString("User_1_04_banner", "104");
                PlayerPrefs.SetString("Lock_banner", "lbb");
            }
            else
            {
                // jezeli nigdy nie bawil sie waflami
                PlayerPrefs.SetString("Lock_banner", "lbb");
            }



        }
    }
}
