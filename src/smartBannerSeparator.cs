using UnityEngine;

public class smartBannerSeparator : MonoBehaviour {

    public GameObject separator;
    private Vector3 separatorPos;

    public static smartBannerSeparator Instance;

    private void Awake() {

        Instance = this;
    }

    // Use this for initialization
    void Start () {

        SB_separator();
	}

    public void SB_separator() {
        // A height of zero means no banner size is known yet, so the separator keeps its scene
        // position.
        if (MIRETRA_GMA_Connector.admobBannerHeight != 0f) {
            float banner_height = MIRETRA_GMA_Connector.admobBannerHeight;      // Banner Height
            // The move is added to the current position. Example: a 1920 px screen and a 100 px
            // banner give a 5 px gap, and the separator moves up 1815.
            float separator_space = banner_height / 20;             // Separator Space (Needed Space under the banner)
            separator.transform.position = separator.transform.position + new Vector3(0, Screen.height - banner_height - separator_space, 0);
        }
    }

    // Turn Off The Separator
    public void Separator_OFF() {
        separator.SetActive(false);
    }

    // Turn On The Separator
    public void Separator_ON() {
        if( MIRETRA_GMA_Connector.isBannerLoaded && !(PlayerPrefs.HasKey("User_1_04_banner")) )
            separator.SetActive(true);
    }



}
