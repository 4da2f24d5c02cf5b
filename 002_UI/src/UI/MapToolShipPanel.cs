/*
 * Lists ships from the Ship table as slots, sorted by level and filterable to owned ships. Start
 * clones one slot per row with a non-zero OpenLv and sorts them. OnSortBtn flips the direction and
 * reorders the slots' sibling positions to match. OnClickBack first restores any previewed ship
 * through the info panel, then returns to the main panel with the full resource bar and the scene
 * in Menu.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System;
using Scene;
using Schema.Data;
using Metadata;
using Util;
// SortUp, SortDn : Automatically Mapping(Name Base)

namespace UI
{
    [UIManager.UIAtt("MapToolShipPanel")]
    public class MapToolShipPanel : UI
    {
        /// <summary>
        /// Manual Mapping
        /// </summary>
        [SerializeField]
        UIShipSlot shipPrefab;
        [SerializeField]
        GridLayoutGroup gridArea;
        Animator animator;
        /// <summary>
        /// Slots in their current sort order. OnSortBtn relies on the first entry holding the
        /// lowest sibling index of the group.
        /// </summary>
        List<UIShipSlot> listShip = new List<UIShipSlot>();

        [SerializeField]
        GameObject SortUp;
        [SerializeField]
        GameObject SortDn;

        /// <summary>
        /// Starts true, but OnSortBtn flips it before sorting, so the first sort in Start is
        /// descending.
        /// </summary>
        bool IsSortUp = true;

        void Awake()
        {
            animator = gameObject.GetComponent<Animator>();
        }

        public override void RefreshUI()
        {
            base.RefreshUI();
            foreach (var eachSlot in listShip)
            {
                eachSlot.RefreshUI();
            }
        }
        void Start()
        {
            // 테이블의 Ship를 읽어와서 창 생성
            // 테이블 수정으로 배 종류가 추가될 수 있으니 최신 테이블을 사용한다.
            shipPrefab.gameObject.SetActive(false);
            System.Collections.ArrayList list = TableDataManager.GetMetadatas<Metadata.Ship>();

            foreach (Metadata.Ship shipTable in list)
            {
                // Ships with OpenLv 0 get no slot.
                if (shipTable.OpenLv == 0) continue;

                UIShipSlot ship = UI.Instantiate(shipPrefab);
                ship.gameObject.SetActive(true);
                // Clones are parented next to the hidden template without keeping world position,
                // so the grid lays them out.
                ship.transform.SetParent(shipPrefab.transform.parent, false);
                ship.Init(shipTable);
                listShip.Add(ship);
            }
            OnSortBtn();
        }

       
        public void OnClickBack()
        {
            // A ship still previewed goes back to the saved one, as the preview's own Back does.
            MapToolShipInfoPanel previewed;
            if (UIManager.Instance.TryGetPanel<MapToolShipInfoPanel>(out previewed))
                previewed.OnClickBack();
            // The close animation starts only after any preview has been undone.
            animator.Play("CloseForBack");

            // Hides the map object count and map object panels, not this one, before showing the
            // main panel.
            UIManager.Instance.Hide<MapToolMapObjectCountInfo>();
            UIManager.Instance.Hide<MapToolMapObjectPanel>();

            UIManager.Instance.Show<MaptoolMainPanel>();

            ResourcePanel resourcePanel;
            if (UIManager.Instance.TryGetPanel<ResourcePanel>(out resourcePanel))
            {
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

        public void OnSortBtn()
        {
            // With no slots there is nothing to sort, and the direction is left unchanged.
            if (listShip.Count == 0) return;

            IsSortUp = !IsSortUp;
            // 기존 인덱스 백업
            int siblingIdx = listShip[0].transform.GetSiblingIndex();

            if (IsSortUp == true)
            {
                SortUp.SetActive(true); SortDn.SetActive(false);
                // The two toggled objects show which comparer, lvCompareUp or lvCompareDn, ordered
                // the list.
                listShip.Sort(UIShipSlot.lvCompareUp);
            }
            else
            {
                SortUp.SetActive(false); SortDn.SetActive(true);
                listShip.Sort(UIShipSlot.lvCompareDn);
            }

            // 인덱스 재설정
            foreach (var eachSlot in listShip)
            {
                // Slots are written back to consecutive sibling indices from the saved base. If
                // the first slot sat at index 1 and three slots sort as C, A, B, they take 1, 2
                // and 3, so the group stays one block.
                eachSlot.transform.SetSiblingIndex(siblingIdx++);
            }
        }

        public void OnAllList()
        {
            foreach (var eachSlot in listShip)
            {
                eachSlot.gameObject.SetActive(true);
            }
        }

        public void OnHaveList()
        {
            foreach (var eachSlot in listShip)
            {
                // A slot stays visible only when its table id is among the player's owned ships;
                // OnAllList reactivates every slot.
                eachSlot.gameObject.SetActive(UserDataManager.Instance.haveShips.Contains(eachSlot.GetTableId()));
            }
        }
    }
}
