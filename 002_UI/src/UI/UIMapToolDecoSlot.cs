/*
 * A slot in the deco list showing one ShipDeco: its price with a gold or cash icon and how many
 * copies remain unplaced. Clicking it asks MapToolScene to prepare that deco at the center, hides
 * the deco list, and when no spare copy exists shows the price on the UIObjectMove panel.
 */
using Data;
using Metadata;
using Scene;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace UI
{
    public class UIMapToolDecoSlot : UI
    {
        /// <summary>
        /// 0 means the slot has no deco, and OnClick ignores it.
        /// </summary>
        [SerializeField]
        int tableId;
        [SerializeField]
        GameObject newLabel;
        [SerializeField]
        Image mapObjectImage;
        [SerializeField]
        UIImageText countImageText;
        [SerializeField]
        UIImageText priceImageText;
        [SerializeField]
        GameObject GoldImg;
        [SerializeField]
        GameObject CashImg;

        private ShipDeco metadata;

        public void SetMetadata(ShipDeco m)
        {
            metadata = m;
            tableId = m.Id;
            // Cash shows the cash icon; every other currency shows the gold icon.
            if (m.Currency == Enums.Common.Currency.Cash)
            {
                GoldImg.SetActive(false);
                CashImg.SetActive(true);
            }
            else
            {
                GoldImg.SetActive(true);
                CashImg.SetActive(false);
            }
            priceImageText.SetNum(m.Price);
            RefreshUI();
        }

        /// <summary>
        /// Waking any deco slot puts the scene into deco creation mode.
        /// </summary>
        void Awake()
        {
            MapToolScene.Instance.SceneState = MapToolScene.SceneStateType.CreateMode;
            MapToolScene.Instance.curCreateType = MapToolScene.CreateType.Deco;
        }

        public override void RefreshUI()
        {
            base.RefreshUI();
            int ownCount = UserDataManager.Instance.GetDecoCount(tableId);
            int boardingCount = UserDataManager.Instance.GetBoardingDecoCount(tableId);
            // Spare copies equal owned minus boarded: 3 owned with 1 on board shows 2.
            countImageText.SetNum(ownCount - boardingCount);
        }

        public void OnClick()
        {
            if (tableId == 0)
                return;

            MapToolPrepareObj.MapToolObj objType = MapToolPrepareObj.MapToolObj.Deco;
            int index = 1;
            MapToolScene.Instance.PrepareObject(tableId, objType, index);
            MapToolScene.Instance.PrepareObjectCenterPos();

            UIManager.Instance.Hide<MapToolDecoListPanel>();

            int ownCount = UserDataManager.Instance.GetDecoCount(tableId);
            int boardingCount = UserDataManager.Instance.GetBoardingDecoCount(tableId);
            // With no spare copy left, the move UI shows the deco's currency and price for the
            // object just prepared.
            if (ownCount - boardingCount <= 0)
            {
                UIObjectMove move = UIManager.Instance.Get<UIObjectMove>();
                move.OnPirceText(metadata.Currency, metadata.Price);
            }
        }
    }
}
