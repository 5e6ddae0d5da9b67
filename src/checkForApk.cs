/*
 * Downloads a newline-separated list of package names, then asks Android's PackageManager for a
 * launch intent for each one. If any listed package is installed, it stores an appHacked marker in
 * PlayerPrefs and hides the skins button; otherwise it shows the ads-removal button unless UADS is
 * already saved. InGameAppHackCheck is the entry point: it starts LoadBundleIDs, which calls
 * CheckAppBool only after a successful download.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;


public class checkForApk : MonoBehaviour
{

    /// <summary>
    /// Grows with every successful download, so calling InGameAppHackCheck again appends the list a
    /// second time.
    /// </summary>
    List<string> bundleIDs = new List<string>();

    string bundleURLs = "http://bundles.example/gentest2.txt";
    string loadedText = string.Empty;

    bool appHacked = false;
    bool isLoaded = false;
    string lvlName;

    public GameObject RemoveAds_Button;
    public GameObject RemoveSkins_Button;

    public bool CheckAppBool()
    {
        AndroidJavaClass up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject ca = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = ca.Call<AndroidJavaObject>("getPackageManager");
        AndroidJavaObject launchIntent = null;
        // Each lookup is wrapped so that a Java exception for one package only skips that package;
        // launchIntent keeps the last non-null intent found.
        foreach (string s in bundleIDs)
        {
            try
            {
                AndroidJavaObject intent = packageManager.Call<AndroidJavaObject>("getLaunchIntentForPackage", s);
                if (intent != null)
                    launchIntent = intent;
            }
            catch (Exception)
            {

            }
        }
        // One installed package from the list is enough to take this branch.
        if (launchIntent != null)
        {
            appHacked = true;

            PlayerPrefs.SetString("appHacked", "apha");
            RemoveSkins_Button.SetActive(false);

        }

        else if (!PlayerPrefs.HasKey("UADS"))
        {
            RemoveAds_Button.SetActive(true);
        }

        // The result is false on every path; callers learn the outcome from the PlayerPrefs key
        // and the button states.
        return false;
    }


    public void InGameAppHackCheck()
    {

        StartCoroutine(LoadBundleIDs());

    }


    public IEnumerator LoadBundleIDs()
    {

        using (WWW www = new WWW(bundleURLs))
        {

            yield return www;

            // WWW signals success with a null or empty error string.
            if (www.error == null || www.error == string.Empty)
            {
                loadedText = www.text;
                isLoaded = true;
                // Splitting on '\n' leaves any trailing '\r' on each entry, and text that ends
                // with a newline adds an empty final entry.
                bundleIDs.AddRange(loadedText.Split('\n'));

                // These appends copy entries 0 through 20 again, so the text must split into at
                // least 21 lines; fewer lines make the indexer throw and end the coroutine before
                // CheckAppBool runs.
                bundleIDs.Add(bundleIDs[0]);
                bundleIDs.Add(bundleIDs[1]);
                bundleIDs.Add(bundleIDs[2]);
                bundleIDs.Add(bundleIDs[3]);
                bundleIDs.Add(bundleIDs[4]);
                bundleIDs.Add(bundleIDs[5]);
                bundleIDs.Add(bundleIDs[6]);
                bundleIDs.Add(bundleIDs[7]);
                bundleIDs.Add(bundleIDs[8]);
                bundleIDs.Add(bundleIDs[9]);
                bundleIDs.Add(bundleIDs[10]);
                bundleIDs.Add(bundleIDs[11]);
                bundleIDs.Add(bundleIDs[12]);
                bundleIDs.Add(bundleIDs[13]);
                bundleIDs.Add(bundleIDs[14]);
                bundleIDs.Add(bundleIDs[15]);
                bundleIDs.Add(bundleIDs[16]);
                bundleIDs.Add(bundleIDs[17]);
                bundleIDs.Add(bundleIDs[18]);
                bundleIDs.Add(bundleIDs[19]);
                bundleIDs.Add(bundleIDs[20]);

                CheckAppBool();
            }
            else
            {
                Debug.LogError(www.error);
                // On failure, the error text replaces loadedText, isLoaded stays false, and no
                // package check is made.
                loadedText = www.error;
            }
        }
    }


}
