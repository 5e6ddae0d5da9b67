/*
 * Gives this camera per-layer cull distances: layer 8 objects disappear beyond 60 units, layers 9
 * and 10 beyond 50, and zero leaves all other layers at the far clip plane.
 */
using UnityEngine;

public class cameraCull : MonoBehaviour
{
    void Start()
    {
        Camera cam = GetComponent<Camera>();
        float[] layerDistance = new float[32];
        layerDistance[8] = 60.0f;
        layerDistance[9] = 50.0f;
        layerDistance[10] = 50.0f;
        cam.layerCullDistances = layerDistance;
    }
}
