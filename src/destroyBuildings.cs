/*
 * Removes spawned scenery once it is out of range of the player, and can shift it along x when the
 * world is re-centred. In every scene except A_MainMap, Start records the spawn position. Update
 * measures the object's x against playerPosition's static x and destroys the object when it is
 * more than 15 above or 360 below that x, but only while moveroad reports no crash.
 */
using UnityEngine;

public class destroyBuildings : MonoBehaviour
{

    public static destroyBuildings Instance;
    
    float duration = 1f;
    
    float alpha;
    
    float t;
    
    Renderer renderBuilding;
    Color color;
    
    float behindPlayer;
    
    Vector3 startPos;
    
    void Awake()
    {
        Instance = this;
    }
    
    public void ResetPos_FloatingPrecision()
    {
        // -startPos.x cancels the spawn x, so the new x equals the last behindPlayer offset. For
        // example, an object at 100 with the player at 130 has an offset of -30 and moves to x =
        // -30, while y and z return to their spawn values.
        transform.position = startPos + new Vector3(-startPos.x + behindPlayer, 0, 0);

        // Only clones named TramObject or BridgeDoubleObj broadcast RecalculatePath to their own
        // components and their children's after the move.
        if(gameObject.name == "TramObject(Clone)")
        {
            BroadcastMessage("RecalculatePath");
        }

        if (gameObject.name == "BridgeDoubleObj(Clone)")
        {
            BroadcastMessage("RecalculatePath");
        }


    }

    void Start()
    {
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "A_MainMap")
        {
            // Destroy(this) removes only this component, so the object stays in the main map and
            // is never range-culled.
            Destroy(this);
        }
        else
        {
            startPos = transform.position;
        }

    }

    void Update()
    {

        // The offset is refreshed every frame, even during a crash, so ResetPos_FloatingPrecision
        // always uses the latest value.
        behindPlayer = transform.position.x - playerPosition.Instance.playerPosXstatic;

        if (moveroad.Instance.userCrash == false)
        {

            if (behindPlayer > 15f || behindPlayer < -360f)
            {
                Destroy(gameObject);
            }

        }

    }

    void lerpAlpha()
    {
        t += Time.deltaTime * 0.8f;

        if (alpha != 1f)
        {
            alpha = Mathf.Lerp(0f, 1f, t);
            color.a = alpha;
            renderBuilding.material.SetColor("_Color", color);
        }

    }

}
