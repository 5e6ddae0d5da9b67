/*
 * On start, shows the application's version string, prefixed with VER., in the settings text
 * field.
 */
using UnityEngine;

public class checkVer : MonoBehaviour
{

    public string gameVer;
    public UnityEngine.UI.Text versionInSettings;

    void Start()
    {
        gameVer = Application.version;
        versionInSettings.text = "VER. " + gameVer;
    }
}
