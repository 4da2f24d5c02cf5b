/*
 * Shows how many objects the player's ship currently holds against the ship's trap limit. It
 * refreshes once on Awake and again whenever RefreshUI is called.
 */
using UnityEngine;
using System;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("MapToolMapObjectCountInfo")]
    public class MapToolMapObjectCountInfo : UI
    {

        [SerializeField]
        UIImageText mapObjectCountText;
        [SerializeField]
        UIImageText mapObjectLimitText;

        void Awake()
        {
            RefreshUI();
        }

        override public void RefreshUI()
        {
            mapObjectCountText.SetNum(Scene.MapToolScene.Instance.GetMyShip().GetObjectInShip().Count);
            // With no current ship match data, the limit text is left as it was.
            if (UserDataManager.Instance.CurrentShipMatchDatas != null)
            {
                mapObjectLimitText.SetNum(UserDataManager.Instance.CurrentShipMatchDatas.Data.Metadata.TrapLimit);
            }
        }
    }
}
