/*
 * Controls replay playback: a back button that asks for confirmation before leaving for the port,
 * and a speed setter.
 */
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("UIReplayPanel")]
    public class UIReplayPanel : UI
    {
        public UIReplayPanel()
        {

        }

        public void OnBackButtonClick()
        {
            var popup = UIManager.Instance.Create<UIPopup>();
            // Opens an OK and Cancel popup with system text 87. Button 0 runs Back.
            var popupData = popup.Init(UIPopup.PopupStyle.CommonOkCancel);
            popupData.SetText(0, Enums.TextCategory.System, 87);
            popupData.AddButtonEvent(0, Back, true);
        }

        private void Back()
        {
            // A replay left part-way leaves none of its actions to the next fight.
            ReplayManager.Instance.ClearAction();
            Scene.PortScene.Option option = new Scene.PortScene.Option();
            SceneManager.Instance.LoadScene<Scene.PortScene>(option);
        }

        /// <summary>
        /// 리플레이 배속을 조절합니다.
        /// </summary>
        public void SetTimeScale(float scale)
        {
            // Sets Unity's global time scale, so every scaled-time system slows down or speeds up
            // with the replay, not only this panel.
            Time.timeScale = scale;
        }
    }
}
