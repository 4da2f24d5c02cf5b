/*
 * Parallax for a world-map cloud: each frame it sits at its starting local position plus the
 * camera-to-parent offset in x and y, scaled by camRate.
 */
using UnityEngine;

public class WorldmapCloud : MonoBehaviour
{
    [SerializeField]
    Vector3 OrignPos;
    [SerializeField]
    float camRate;
    Transform parent;

    // Use this for initialization
    void Start()
    {
        OrignPos = transform.localPosition;
        parent = transform.parent;
    }

    // Update is called once per frame
    void Update()
    {
        if (parent == null)
            return;

        Vector3 objPos = CameraManager.Instance.GetPos() - parent.position;
        objPos.x *= camRate;
        objPos.y *= camRate;
        // Zeroing z keeps the starting depth. With a camRate of 0.5, a camera 4 units right of the
        // parent shifts the cloud 2 units right.
        objPos.z = 0f;

        transform.localPosition = OrignPos + objPos;
    }
}
