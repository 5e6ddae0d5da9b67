/*
 * When a bike first hits this barrel during a police chase, the chase car is destroyed, a yellow
 * BUSTED! message shows for two seconds, and later hits are ignored.
 */
using UnityEngine;

public class barrelObj : MonoBehaviour
{
    public GameObject textBarrels;

    bool once;
    public bool case_policeChase;


    void OnCollisionEnter(Collision other)
    {

        if (other.gameObject.tag == "bike" && case_policeChase && !once)
        {
            Police();
        }
    }


    void Police()
    {
        // once is set before anything else so that further collisions cannot run this again.
        once = true;
        policeChase.Instance.CarDestroy();


        textBarrels.GetComponent<UnityEngine.UI.Text>().text = "BUSTED!";
        textBarrels.GetComponent<UnityEngine.UI.Text>().color = Color.yellow;
        textBarrels.SetActive(true);
        // Invoke finds turnOffText by its name string, so renaming that method would stop the text
        // from hiding.
        Invoke("turnOffText", 2f);

    }

    void turnOffText()
    {
        textBarrels.SetActive(false);
    }

    void turnOffObject()
    {
        gameObject.SetActive(false);
    }
}
