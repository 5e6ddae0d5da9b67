/*
 * Range-culls scenery in the same way as destroyBuildings and also fades in buildings spawned far
 * back. In Start, an object at x >= -295 switches to the Mobile/Diffuse shader at once and skips
 * fading; an object further back starts from its material colour with alpha 0. Each frame, Update
 * advances the fade and then destroys the object once its x is more than 15 above or 360 below the
 * player's x, unless moveroad reports a crash.
 */
using UnityEngine;

public class destroyBuildingsAlpha : MonoBehaviour {
    
    public static destroyBuildingsAlpha Instance;
    
    public Shader shader_mobile;
    
    float duration = 1f;
    
    float alpha;
    
    float t;
    
    Renderer renderBuilding;
    Color color;
    
    float behindPlayer;
    
    Vector3 startPos;
    
    bool isAlphaBuildingOnStart;
    
    void Awake()
    {
        Instance = this;
    }
    
    public void ResetPos_FloatingPrecision()
    {
        // The same re-centring as destroyBuildings: the new x becomes the last behindPlayer
        // offset, and y and z return to their spawn values.
        transform.position = startPos + new Vector3(-startPos.x + behindPlayer, 0, 0);
    }

    void Start()
    {
        // In the main map only this component is removed, so there is neither fading nor culling
        // there.
        if (UnityEngine.SceneManagement.SceneManager.GetActiveScene().name == "A_MainMap")
        {
            Destroy(this);
        }
        else
        {
            startPos = transform.position;

            // This threshold chooses between fading and not fading: a building at x = -200 appears
            // solid, while one at -320 fades in.
            if(startPos.x >= -295f)
            {
                shader_mobile = Shader.Find("Mobile/Diffuse");
                alpha = 1f;
                renderBuilding = GetComponent<Renderer>();
                renderBuilding.material.shader = shader_mobile;

                isAlphaBuildingOnStart = true;
            }
            else
            {
                
                alpha = 0;
    
                // Only the copy in color gets alpha 0; the material is not changed until lerpAlpha
                // first writes _Color.
                color = GetComponent<Renderer>().material.color;
                renderBuilding = GetComponent<Renderer>();
                color.a = alpha;
    
                shader_mobile = Shader.Find("Mobile/Diffuse");
            }
            

        }

    }

    void Update()
    {

        // The fade step runs before the range check on every frame.
        lerpAlpha();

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
        if (!isAlphaBuildingOnStart)
        {
            // t grows by the elapsed seconds, so alpha reaches 1 about one second after the first
            // Update; Mathf.Lerp clamps t, so alpha lands on exactly 1.
            t += Time.deltaTime * 1f;

            if (alpha != 1f)
            {
                alpha = Mathf.Lerp(0f, 1f, t);
                color.a = alpha;
                renderBuilding.material.SetColor("_Color", color);
            }
            else
            {
                // Once the building is fully opaque it takes the Mobile/Diffuse shader, and this
                // branch then runs again on every later frame.
                renderBuilding.material.shader = shader_mobile;
            }
        }

    }

}
