/*
 * Button handlers that forward to MapToolScene: one shows information, the other makes the
 * prepared object's UID the ship's captain.
 */
using Scene;
using UnityEngine;

namespace UI
{
    [UIManager.UIAtt("UIObjectInfo")]
    public class UIObjectInfo : MonoBehaviour
    {
        public void OnInformation()
        {
            MapToolScene.Instance.Information();
        }

        public void OnCaptine()
        {
            int uid = MapToolScene.Instance.GetPrepareObj().GetUID();
            MapToolScene.Instance.GetMyShip().ChangeCaptain(uid, true);
        }
    }
}
