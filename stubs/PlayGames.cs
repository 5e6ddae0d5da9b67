// Stand-in for the Google Play Games services the scripts call (GPautentication's achievements,
// with no sign-in here) and for AppAdvisory's rate-us window (AppAdvisory.VSRATE.RateUsManager).
using System.Collections.Generic;

public class GPautentication
{
    public static GPautentication Instance = new GPautentication();

    public static List<string> unlockedAchievements = new List<string>();

    public void GP_Superbike_Unlocked()
    {
        Unlock("Superbike");
    }

    public void GP_Police_Unlocked()
    {
        Unlock("Police");
    }

    public static void Reset()
    {
        unlockedAchievements.Clear();
    }

    static void Unlock(string achievement)
    {
        unlockedAchievements.Add(achievement);
        UnityEngine.Debug.Log("Achievement unlocked: " + achievement);
    }
}

namespace AppAdvisory.VSRATE
{
    public static class RateUsManager
    {
        public static int timesAsked;

        public static void ShowRateUsWindows()
        {
            timesAsked++;
            UnityEngine.Debug.Log("Rate-us window asked for");
        }
    }
}
