/*
 * An icon for one mast or yard in the map tool list. RefreshCount shows how many are on the ship
 * against MastConfig.Count and blocks creation at the limit. A click, or an upward drag from a
 * press, prepares the object in MapToolScene and closes the list. On a drag the object is moved to
 * the pointer and dragging is forced to begin.
 */
using Data;
using Metadata;
using Scene;
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;

namespace UI
{
    [UIManager.UIAtt("InPortPanel")]
    public class UIMapToolMastYardIcon : UI
    {
        [SerializeField]
        int tableId;
        [SerializeField]
        Text Text;

        Vector3 startMouse;
        bool isPressed;
        /// <summary>
        /// True until RefreshCount finds the limit reached, so before any refresh creation is
        /// allowed.
        /// </summary>
        bool createPossible = true;

        public void OnClick()
        {
            // 아이템 생성 처리
            if (tableId == 0)
            {
                return;
            }

            if (!createPossible)
                return;

            MastConfig meta = TableDataManager.GetMetadata<MastConfig>(tableId);
            MapToolPrepareObj.MapToolObj objType;
            // Mast types create a Mast; every other type creates a Yard.
            if (meta.Type == Enums.Mast.Type.Mast)
                objType = MapToolPrepareObj.MapToolObj.Mast;
            else
                objType = MapToolPrepareObj.MapToolObj.Yard;

            int index = 1;
            MapToolScene.Instance.PrepareObject(tableId, objType, index);
            MapToolScene.Instance.PrepareObjectCenterPos();
            UIManager.Instance.Get<MapToolYardMastListPanel>().Close();
        }

        public void RefreshCount()
        {
            if (tableId == 0)
                return;

            createPossible = true;
            MastConfig meta = TableDataManager.GetMetadata<MastConfig>(tableId);
            int count = MapToolScene.Instance.GetMyShip().GetMastYardCount(tableId);
            // Shows e.g. "2 / 3" in an amber color; at 3 / 3 or above it turns red and creation is
            // blocked.
            Text.text = count.ToString() + " / " + meta.Count.ToString();
            Text.color = new Color(0.8f, 0.6f, 0);
            if (count >= meta.Count)
            {
                Text.color = Color.red;            // 필드 인식 넘으면 색상을 빨강으로 표시
                createPossible = false;
            }
        }


        void Update()
        {
            PressUpdate();
        }
        private void PressUpdate()
        {
            if (!isPressed)
                return;

            // 특정 위치까지 드래그 됐을때 실제 생성 처리
            if ((startMouse - Input.mousePosition).y < -10)
            {
                // Cleared first so a single press can trigger only one creation.
                isPressed = false;
                if (!createPossible)
                    return;
                OnClick();
                // OnClick centers the object; it is then moved to the pointer and handed to
                // UIObjectMove so the drag continues.
                MapToolScene.Instance.PrepareObjectMousePos();

                UIObjectMove objectMove;

                if (UIManager.Instance.TryGetPanel<UIObjectMove>(out objectMove))
                    objectMove.ForcedDragBegin();
            }
        }


        public void PointDown()
        {
            isPressed = true;
            startMouse = Input.mousePosition;
        }
        public void PointUp()
        {
            isPressed = false;
        }
        public void PointExit()
        {
            isPressed = false;
        }
    }
}
