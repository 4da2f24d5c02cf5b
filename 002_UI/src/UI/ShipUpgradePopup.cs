/*
 * Lets the player raise the current ship's power and accuracy levels. Each level's cost comes from
 * the ShipStat row whose key is that level. A click checks the row and the player's GameMoney,
 * raises the level by one, deducts the cost and asks UserDataManager to refresh ship stat data.
 * Closing hides the popup and returns to InPortPanel.
 */
using Data;
using Metadata;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Text = UnityEngine.UI.Text;
using Ship = Data.Ship;

namespace UI
{
    [UIManager.UIAtt("ShipUpgradePopup")]
    public class ShipUpgradePopup : UI
    {
        [SerializeField]
        Text CurrentPowerText;
        [SerializeField]
        Text MaxPowerText;
        [SerializeField]
        Text PowerCostText;
        [SerializeField]
        Text CurrentAccuracyText;
        [SerializeField]
        Text MaxAccuracyText;
        [SerializeField]
        Text AccuracyCostText;

        /// <summary>
        /// Fills the texts when the object first wakes, so the popup is never shown blank.
        /// </summary>
        void Awake()
        {
            RefreshUI();
        }

        public override void RefreshUI()
        {
            Ship data = UserDataManager.Instance.CurrentShipMatchDatas.Data;
            CurrentPowerText.text = data.SchemaData.PowerLevel.ToString();
            // When no ShipStat row exists for the level, the cost text keeps whatever it showed
            // before.
            ShipStat currentPowerStat = TableDataManager.GetMetadata<ShipStat>(data.SchemaData.PowerLevel);
            if (currentPowerStat != null)
            {
                PowerCostText.text = currentPowerStat.PowerPrice.ToString();
            }
            CurrentAccuracyText.text = data.SchemaData.AccuracyLevel.ToString();
            ShipStat currentAccuracyStat = TableDataManager.GetMetadata<ShipStat>(data.SchemaData.AccuracyLevel);
            if (currentAccuracyStat != null)
            {
                AccuracyCostText.text = currentAccuracyStat.AccuracyPrice.ToString();
            }
        }
        /// <summary>
        /// RefreshUI is not called here, so the texts update only through whatever
        /// OnRefreshShipStatData triggers or the next refresh.
        /// </summary>
        public void OnPowerClick()
        {
            Ship data = UserDataManager.Instance.CurrentShipMatchDatas.Data;
            ShipStat stat = TableDataManager.GetMetadata<ShipStat>(data.SchemaData.PowerLevel);
            // No row for the current level means no price, so the level cannot be raised.
            if (stat == null)
            {
                return;
            }
            int cost = stat.PowerPrice;
            // Having exactly the cost is enough. With GameMoney 100 and cost 100 the upgrade goes
            // through and leaves 0.
            if (UserDataManager.Instance.GameMoney < cost)
            {
                // 돈이 없다.
                return;
            }
            // The level is raised before the money is deducted, and both happen before the stat
            // refresh.
            data.SetPower(data.SchemaData.PowerLevel + 1);
            UserDataManager.Instance.SetGameMoney(UserDataManager.Instance.GameMoney - cost);
            UserDataManager.Instance.OnRefreshShipStatData();
        }
        /// <summary>
        /// Same flow as OnPowerClick, using AccuracyLevel and AccuracyPrice.
        /// </summary>
        public void OnAccuracyClick()
        {
            Ship data = UserDataManager.Instance.CurrentShipMatchDatas.Data;
            ShipStat stat = TableDataManager.GetMetadata<ShipStat>(data.SchemaData.AccuracyLevel);
            if (stat == null)
            {
                return;
            }
            int cost = stat.AccuracyPrice;
            if (UserDataManager.Instance.GameMoney < cost)
            {
                // 돈이 없다.
                return;
            }
            data.SetAccuracy(data.SchemaData.AccuracyLevel + 1);
            UserDataManager.Instance.SetGameMoney(UserDataManager.Instance.GameMoney - cost);
            UserDataManager.Instance.OnRefreshShipStatData();
        }
        public void OnCloseClick()
        {
            UIManager.Instance.Hide<ShipUpgradePopup>();
            UIManager.Instance.Show<InPortPanel>();
        }
    }
}
