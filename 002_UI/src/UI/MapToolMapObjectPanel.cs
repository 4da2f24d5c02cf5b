/*
 * Shows one selectable slot for each MapObject table row whose OpenLv is not zero. Start switches
 * the scene into CreateMode for map objects, trims the resource bar to the profile, shows the
 * object count panel and clones the slots. RefreshUI then redraws each slot. The upgrade and
 * dispose tabs flip IsUpgradeMode and redraw. OnClickBack reverses Start's setup: it hides the
 * count panel and this panel, adds gold and gem back to the resource bar and returns the scene to
 * Menu.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using Scene;
using Schema.Data;
using Metadata;
using Util;

namespace UI
{
    [UIManager.UIAtt("MapToolMapObjectPanel")]
    public class MapToolMapObjectPanel : UI
    {
        /// <summary>
        /// Manual Mapping
        /// </summary>
        [SerializeField]
        UIMapToolMapObjectSlot mapObjPrefab;
        [SerializeField]
        GridLayoutGroup gridArea;
        [SerializeField]
        Util.UUIOverScrollRecter cullingScroll;

        /// <summary>
        /// Starts false and is set only by the two tabs below, each of which redraws every slot
        /// after the change.
        /// </summary>
        public bool IsUpgradeMode = false;

        Animator animator;
        /// <summary>
        /// Slots cloned in Start, in table order. RefreshUI walks this list, so it is empty until
        /// Start has run.
        /// </summary>
        List<UIMapToolMapObjectSlot> listMapObj = new List<UIMapToolMapObjectSlot>();

        void Awake()
        {
            animator = gameObject.GetComponent<Animator>();
        }

        void Start()
        {
            ResourcePanel resourcePanel;
            if (UIManager.Instance.TryGetPanel<ResourcePanel>(out resourcePanel))
            {
                resourcePanel.RemoveResourcePanel(ResourcePanel.ResourceType.AllNomals);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
                resourcePanel.RefreshUI();
            }

            MapToolScene.Instance.SceneState = MapToolScene.SceneStateType.CreateMode;
            MapToolScene.Instance.curCreateType = MapToolScene.CreateType.MapObject;

            UIManager.Instance.Show<MapToolMapObjectCountInfo>();

            // 테이블의 MapObject를 읽어와서 창 생성
            // 테이블 수정으로 오브젝트 종류가 추가될 수 있으니 최신 테이블을 사용한다.
            mapObjPrefab.gameObject.SetActive(false);

            System.Collections.ArrayList list = TableDataManager.GetMetadatas<Metadata.MapObject>();

            foreach (Metadata.MapObject shipTable in list)
            {
                // Rows with OpenLv 0 get no slot: a table of ten rows, two of them at OpenLv 0,
                // yields eight slots.
                if (shipTable.OpenLv == 0) continue;

                // The clone is activated because the template it copies was just deactivated. It
                // is parented beside the template with worldPositionStays false, so the grid lays
                // it out.
                UIMapToolMapObjectSlot mapObj = UI.Instantiate(mapObjPrefab);
                mapObj.gameObject.SetActive(true);
                mapObj.transform.SetParent(mapObjPrefab.transform.parent, false);
                // Every slot receives the same culling scroll.
                mapObj.Init(shipTable, cullingScroll);
                listMapObj.Add(mapObj);
            }
            RefreshUI();
        }

        public override void RefreshUI()
        {
            foreach (var eachSlot in listMapObj)
            {
                eachSlot.RefreshUI();
            }
        }

        public void OnClickBack()
        {
            animator.Play("CloseForBack");
            UIManager.Instance.Hide<MapToolMapObjectCountInfo>();
            UIManager.Instance.Hide<MapToolMapObjectPanel>();

            UIManager.Instance.Show<MaptoolMainPanel>();

            ResourcePanel resourcePanel;
            if (UIManager.Instance.TryGetPanel<ResourcePanel>(out resourcePanel))
            {
                // Rebuilds the resource bar from scratch: all normal entries are removed, then
                // profile, gold and gem are added.
                resourcePanel.RemoveResourcePanel(ResourcePanel.ResourceType.AllNomals);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Profile);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gold);
                resourcePanel.AddResourcePanel(ResourcePanel.ResourceType.Gem);
                resourcePanel.RefreshUI();
            }
            MapToolScene.Instance.SceneState = MapToolScene.SceneStateType.Menu;
        }

        public void Open()
        {
            animator.Play("Open");
        }

        public void Close()
        {
            animator.Play("Close");
        }

        public void OnUpgradeTap()
        {
            IsUpgradeMode = true;
            RefreshUI();
        }

        public void OnDisposeTap()
        {
            IsUpgradeMode = false;
            RefreshUI();
        }
    }
}
