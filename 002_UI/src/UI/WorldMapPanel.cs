using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    /// <summary>
    /// The world map's screen: the page shown and how many of its enemies are beaten.
    /// </summary>
    [UIManager.UIAtt("WorldMapPanel")]
    public class WorldMapPanel : UI
    {
        [SerializeField] Text deadEnemyCountText;

        public int GetCurWorldmapNum()
        {
            return Scene.WorldmapScene.Instance == null ? 0 : Scene.WorldmapScene.Instance.curWorldmapNum;
        }

        public void SetDeadEnemyCount(int count)
        {
            deadEnemyCountText.text = count.ToString();
        }
    }
}
