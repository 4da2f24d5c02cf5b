/*
 * Shows the purchase reward for one day in a stackable popup. Init looks up the day's
 * RewardDailyPurchase row, loads its reward asset and builds an icon under coinPos. The icon is a
 * UICoin2D card for Pirate-type rewards and a UICoinItem otherwise, and tapping it opens its
 * information view. It also fills the price and the day-based label. Both the OK button and Escape
 * play the close animation and only then hide the window through UIManager.
 */
using Data;
using Message.Module.Shop;
using Metadata;
using UI;
using UI.Popup;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("CashReward")]
    public class CashReward : global::UI.UI
    {
        [SerializeField]
        private UnityEngine.UI.Text CashText;

        [SerializeField]
        private GameObject coinPos;

        [SerializeField]
        private UnityEngine.UI.Text LeftText;

        public override bool IsStackable()
        {
            return true;
        }

        /// <summary>
        /// Escape is routed through OnOkBtn, so it also plays the close animation before hiding.
        /// </summary>
        public override void OnClickEscape()
        {
            this.OnOkBtn();
        }

        // Use this for initialization
        public void Start()
        {

        }

        public void Init(int day)
        {
            // The day number is the table key here, and the same value is substituted into
            // LeftText below.
            RewardDailyPurchase todayPurchaseReward = TableDataManager.GetMetadata<RewardDailyPurchase>(day);

            ResourceManagerNew.Instance.Load(todayPurchaseReward.Reward);

            GameObject CoinObj = null;

            // Pirate rewards become a card built with fixed arguments (1, 0). Every other type
            // becomes an item built with (-1, -1, null).
            if (todayPurchaseReward.Reward.CharType == Enums.CardMeta.CardType.Pirate)
            {
                UICoin2D coin = UIManager.Instance.Create<UICoin2D>(this.coinPos.transform);
                Data.Card card = Data.Card.GenerateDataWithSchemaData(todayPurchaseReward.Reward.Id, 1, 0);
                coin.Init(card, true);
                coin.LoadAsset();

                // The Button is added at runtime so that a tap on the icon calls its
                // OnClickInformation.
                Button button = coin.gameObject.AddComponent<Button>();
                button.onClick.AddListener(coin.OnClickInformation);
                CoinObj = coin.gameObject;

                // A Pirate reward always shows 0 as its price. An item reward shows Reward.Cost.
                this.CashText.text = "0";
            }
            else
            {
                UICoinItem item = UIManager.Instance.Create<UICoinItem>(this.coinPos.transform);
                Data.Item itemData = Data.Item.GenerateDataWithSchemaData(todayPurchaseReward.Reward.Id, -1, -1, null);
                item.Init(itemData, true);
                item.LoadAsset();

                Button button = item.gameObject.AddComponent<Button>();
                button.onClick.AddListener(item.OnClickInformation);
                CoinObj = item.gameObject;

                if (todayPurchaseReward.Reward != null)
                {
                    this.CashText.text = todayPurchaseReward.Reward.Cost.ToString();
                }
            }

            this.LeftText.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 524)).GetSubstituteText(day);
        }

        public void OnOkBtn()
        {
            // Hiding waits for the animation callback, so the window stays visible until the close
            // animation ends.
            SyncAnimation.OnCloseAnim(this.gameObject, CallbackBackBtn);
        }

        public void CallbackBackBtn()
        {
            UIManager.Instance.Hide<CashReward>();
        }
    }
}
