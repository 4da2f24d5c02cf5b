/*
 * Inspector trigger: computes a camera position that fits both transforms, using the camera's
 * vertical field of view, and stores it in pos.
 */
using UnityEngine;
using Util;

public class _GetCameraPosBy2Position : MonoBehaviour {
    public bool active;
    public UnityEngine.Camera Cam;
    public Transform pos1;
    public Transform pos2;

    public Vector3 pos;

    void Update()
    {
        if (active)
        {
            pos = Util.Camera.GetCameraPosBy2Position(Cam.fieldOfView, pos1.position, pos2.position);
        }

        active = false;
    }
}
