/*
 * On wake, queues MapToolScene with a fresh option in PatchScene's static fields, turns on
 * map-tool editor mode, then loads TitleScene.
 */
using UnityEngine;
using DG.Tweening;
using Effect;
using UnityEngine.UI;
using Enums;
using UnityEngine.SceneManagement;


namespace Scene
{
    public class GoMaptoolScene : Base
    {
        private void Awake()
        {      
            PatchScene.NextSceneOption = new MapToolScene.Option();
            PatchScene.NextSceneType = typeof(MapToolScene);
  
            PatchScene.IsMapToolEditor = true;

            SceneManager.LoadScene("TitleScene");
        }
    }
}
