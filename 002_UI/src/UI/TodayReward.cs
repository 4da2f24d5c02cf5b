/*
 * Shows a seven-day normal reward track. InitDaily reads one RewardDailyNormal row and clones the
 * rewardPrefab slot onto each anchor in listPos. It marks the days before the current one as
 * received, moves the Selected marker onto today and builds each reward icon. It stores the slots
 * in listRewardSlot, which AllGet later walks to mark every day received. OnAllGetBtn asks for
 * confirmation first, and only the OK answer sends a DailyRewardTimeLeap message over the network.
 */
using Data;
using Message.Module.Shop;
using Metadata;
using System;
using System.Collections.Generic;
using UI;
using UI.Popup;
using UnityEngine;
using UnityEngine.UI;

namespace UI
{
    [UIManager.UIAtt("TodayReward")]
    public class TodayReward : global::UI.UI
    {
        /// <summary>
        /// Slot anchors in day order. InitDaily indexes them from 0 to 6, so at least seven are
        /// needed.
        /// </summary>
        [SerializeField]
        private GameObject[] listPos;

        [SerializeField]
        private RewardSlot rewardPrefab;

        [SerializeField]
        private GameObject Selected;

        [SerializeField]
        private UnityEngine.UI.Text CashText;

        [SerializeField]
        private GameObject AllGetBtn;

        /// <summary>
        /// Current day, 1-based, as passed to InitDaily.
        /// </summary>
        int Day = 0;

        /// <summary>
        /// Filled only by InitDaily. Calling InitDaily again appends a second set of slots.
        /// </summary>
        private List<RewardSlot> listRewardSlot = new List<RewardSlot>();

        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            this.OnOkBtn();
        }

        // Use this for initialization
        public void Start()
        {
            // The template slot in the scene is hidden, and InitDaily clones it once per reward.
            this.rewardPrefab.gameObject.SetActive(false);
        }

        public void InitDaily(int id, int day)
        {
            // The price comes from config, not from the reward table.
            this.CashText.text = Config.Daily.TimeLeapCash.ToString();

            this.Day = day;

            RewardDailyNormal todayNormalReward = TableDataManager.GetMetadata<RewardDailyNormal>(id);

            if (todayNormalReward == null)
            {
                // If the id has no row, the fixed row 1000 is used instead.
                todayNormalReward = TableDataManager.GetMetadata<RewardDailyNormal>(1000);
            }

            // List order Reward1 to Reward7 sets the slot index. Every entry must be non-null,
            // because reward.CharType is read for each one.
            List<Metadata.Card> listCard = new List<Metadata.Card>();
            listCard.Add(todayNormalReward.Reward1);
            listCard.Add(todayNormalReward.Reward2);
            listCard.Add(todayNormalReward.Reward3);
            listCard.Add(todayNormalReward.Reward4);
            listCard.Add(todayNormalReward.Reward5);
            listCard.Add(todayNormalReward.Reward6);
            listCard.Add(todayNormalReward.Reward7);

            ResourceManagerNew.Instance.Load(todayNormalReward.Reward1);
            ResourceManagerNew.Instance.Load(todayNormalReward.Reward2);
            ResourceManagerNew.Instance.Load(todayNormalReward.Reward3);
            ResourceManagerNew.Instance.Load(todayNormalReward.Reward4);
            ResourceManagerNew.Instance.Load(todayNormalReward.Reward5);
            ResourceManagerNew.Instance.Load(todayNormalReward.Reward6);
            ResourceManagerNew.Instance.Load(todayNormalReward.Reward7);

            int i = 0;
            foreach (Metadata.Card reward in listCard)
            {
                // After reparenting, the prefab's scale is copied and the position is zeroed so
                // each clone sits on its anchor.
                RewardSlot slot = GameObject.Instantiate<RewardSlot>(this.rewardPrefab);
                slot.transform.SetParent(this.listPos[i].transform);
                slot.transform.localScale = this.rewardPrefab.transform.localScale;
                slot.transform.localPosition = Vector3.zero;
                // The label uses i + 1, so the slots are numbered from 1 to 7.
                slot.SetNameText(TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 514)).GetSubstituteText(i + 1));

                // With Day = 3, slots 0 and 1 are marked received and slot 2 gets the Selected
                // marker.
                if (i < this.Day - 1)
                {
                    slot.OnGetAlready();
                }

                if (i == this.Day - 1)
                {
                    Selected.transform.localPosition = listPos[i].transform.localPosition;
                }

                listRewardSlot.Add(slot);

                GameObject CoinObj = null;

                // The same icon choice as in CashReward applies: Pirate rewards show as a card,
                // anything else as an item.
                if (reward.CharType == Enums.CardMeta.CardType.Pirate)
                {
                    UICoin2D coin = UIManager.Instance.Create<UICoin2D>(slot.CoinPos.transform);
                    Data.Card card = Data.Card.GenerateDataWithSchemaData(reward.Id, 1, 0);
                    coin.Init(card, true);
                    coin.LoadAsset();

                    Button button = coin.gameObject.AddComponent<Button>();
                    button.onClick.AddListener(coin.OnClickInformation);
                    CoinObj = coin.gameObject;
                }
                else
                {
                    UICoinItem item = UIManager.Instance.Create<UICoinItem>(slot.CoinPos.transform);
                    Data.Item itemData = Data.Item.GenerateDataWithSchemaData(reward.Id, -1, -1, null);
                    item.Init(itemData, true);
                    item.LoadAsset();

                    Button button = item.gameObject.AddComponent<Button>();
                    button.onClick.AddListener(item.OnClickInformation);
                    CoinObj = item.gameObject;
                }

                i++;
            }

            // After the loop i is 7, so a Day of 7 or more hides the collect-all button.
            if (this.Day >= i)
            {
                AllGetBtn.SetActive(false);
            }
        }

        public void OnOkBtn()
        {
            SyncAnimation.OnCloseAnim(this.gameObject, CallbackBackBtn);
        }

        public void OnAllGetBtn()
        {
            UIPopup popup = UIManager.Instance.Create<UIPopup>(null);

            DefualtPopupStyle popupStyle = popup.Init(UIPopup.PopupStyle.CommonOkCancel);

            popupStyle.SetText((int)UIPopup.TextType.Content, TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(Enums.TextCategory.System, 540)).GetText());
            // Only the OK button gets a handler, so cancelling does nothing here.
            popupStyle.AddButtonEvent((int)UIPopup.Type.Ok, CallbackAllGetBtn, true);
        }

        public void CallbackAllGetBtn()
        {
            DailyRewardTimeLeap message = new DailyRewardTimeLeap();

            // Sending the request does not change the slots. AllGet updates them separately.
            Galrolio.Network.Write(message, true);
        }

        public void CallbackBackBtn()
        {
            UIManager.Instance.Hide<TodayReward>();
        }

        public void AllGet()
        {
            foreach (RewardSlot slot in listRewardSlot)
            {
                slot.OnGetAlready();
            }

            // The marker moves to the last anchor in listPos.
            Selected.transform.localPosition = listPos[listPos.Length - 1].transform.localPosition;
            AllGetBtn.SetActive(false);
        }
    }
}
