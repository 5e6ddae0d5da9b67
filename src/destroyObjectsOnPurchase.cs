/*
 * Hides the buy button at start when the UADS key is already saved. ObjectsToDestroy hides it on
 * request, reached through the static Instance set in Awake.
 */
using UnityEngine;

public class destroyObjectsOnPurchase : MonoBehaviour { 
    public static destroyObjectsOnPurchase Instance;
    public GameObject buyButton;
    public void Awake()
    {
        Instance = this;
    }

    void Start()
    {
        if (PlayerPrefs.HasKey("UADS"))
        {
            buyButton.SetActive(false);
        }

    }

    public void ObjectsToDestroy()
    {
        buyButton.SetActive(false);
    }

}
