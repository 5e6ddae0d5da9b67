/*
 * Quits the application at startup whenever Unity reports that the build is not genuine.
 */
using UnityEngine;

public class apkAlter : MonoBehaviour
{

    void Start ()
    {
        if (Application.genuine == false)
        { 
            Application.Quit();
        }
    }
}
