/*
 * Edit-mode panel: opening it puts the map tool scene into EditMode, and its back button returns
 * the scene to Menu.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("MapToolEditPanel")]
    public class MapToolEditPanel : UI
    {
        private void Awake()
        {
            Scene.MapToolScene.Instance.SceneState = Scene.MapToolScene.SceneStateType.EditMode;
        }

        public void OnClickBack()
        {
            // Releases any picked object before leaving edit mode, then hands over to the main
            // panel.
            Scene.MapToolScene.Instance.OffPickObj();
            Scene.MapToolScene.Instance.SceneState = Scene.MapToolScene.SceneStateType.Menu;
            UIManager.Instance.Hide<MapToolEditPanel>();
            UIManager.Instance.Show<MaptoolMainPanel>();
        }
    }
}
