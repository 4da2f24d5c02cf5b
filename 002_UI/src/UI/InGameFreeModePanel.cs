/*
 * Gives the free-mode in-game screen three navigation buttons: the local world map, the logbook,
 * and the port.
 */
using Data;
using Enums;
using Metadata;
using Scene;
using UnityEngine;
using UnityEngine.UI;
using System;
using Random = UnityEngine.Random;
using Util;

namespace UI
{
    [UIManager.UIAtt("InGameFreeModePanel")]
    public class InGameFreeModePanel : UI
    {
        public InGameFreeModePanel()
        {
        }

        public void OnOpenLocalMapButtonClick()
        {
            // The world map scene reads its start option from this static field, so a new option
            // is stored before loading.
            Scene.WorldmapScene.SceneOption = new Scene.WorldmapScene.Option();
            SceneManager.Instance.LoadScene<WorldmapScene>();
        }

        public void OnLogbookButtonClick()
        {
            Scene.InGameScene.LogbookOpenIniter.EnterLogBookScene();
        }

        public void OnPortButtonClick()
        {
            Scene.PortScene.Option option = new Scene.PortScene.Option();
            // The port takes its option as a LoadScene argument instead of through a static field.
            SceneManager.Instance.LoadScene<PortScene>(option);
        }
    }
}
