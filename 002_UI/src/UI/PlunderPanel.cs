/*
 * Shows the player's current plunder voyage and drives its server requests. Start asks the server
 * for personal info. OnPersnalInfo takes the reply, sets curState, the treasure gauge and the
 * voyage times, and asks for arrival once the end time has passed. FixedUpdate then redraws the
 * time left each physics step while treasure is nonzero, and OnArrive plays the finish effect and
 * asks for personal info again. OnSearch depends on curState: Start ignores the click, Treasure
 * opens the map, and any other state opens a confirm popup before sending a search.
 */
using System;
using Data;
using Enums;
using Metadata;
using Scene;
using Effect;
using UI.Communication;
using UI.Popup;
using UnityEngine;
using UnityEngine.UI;
using Image = UnityEngine.UI.Image;
using Text = UnityEngine.UI.Text;
using Network = Galrolio.Network;

namespace UI
{
    [UIManager.UIAtt("PlunderPanel")]
    public class PlunderPanel : UI
    {
        [SerializeField] private Text PlunderTotalTime;
        [SerializeField] private Text PortLeftTime;
        [SerializeField] private Text CurJewelry;
        [SerializeField] private Image JewelryMark;
        [SerializeField] private Image JewelryGuage;
        [SerializeField] private Image JewelryMinGuage;
        [SerializeField] private Image PortLeftMark;
        [SerializeField] private Image PortLeftGuage;

        /// <summary>
        /// Voyage start and end as local times, set in OnPersnalInfo and read by UpdatePortLeft.
        /// </summary>
        private DateTime BeginTime;
        private DateTime EndTime;

        [SerializeField]private Enums.Plunder.State curState;
        [SerializeField] private GameObject CenterExplain;

        /// <summary>
        /// Treasure from the last personal info; FixedUpdate skips the time display while it is
        /// zero.
        /// </summary>
        private int Treasure;
        public override bool IsStackable()
        {
            return true;
        }

        public override void OnClickEscape()
        {
            this.OnReturnPort();
        }

        void Start()
        {
            Message.Module.Plunder.PersnalInfo data = new Message.Module.Plunder.PersnalInfo();
            Network.Write(data);
        }

        public void dd()
        {
            UIManager.Instance.Show<PlunderRewardPanel>();
        }
        public void OnReturnPort()
        {
            Scene.PortScene.Option option = new Scene.PortScene.Option();
            SceneManager.Instance.LoadScene<Scene.PortScene>(option);
        }
        public void OnSearch()
        {
            if (curState == Enums.Plunder.State.Start)
            {
                return;
            }
            CenterExplain.SetActive(false);
            if (curState == Enums.Plunder.State.Treasure)
            {
                UIManager.Instance.Show<PlunderMapPanel>();
                return;
            }
            // The confirm popup text carries the Config.Plunder.RefreshGold value. Button 0 sends
            // the search and, with the default close flag, also closes the popup.
            UIPopup ui = UIManager.Instance.Create<UIPopup>();
            DefualtPopupStyle popup = ui.Init(UIPopup.PopupStyle.CommonOkCancel);
            popup.SetText(0, TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 472)).GetSubstituteText(Config.Plunder.RefreshGold));
            popup.AddButtonEvent( 0, CallbackSearch);
        }
        public void CallbackSearch()
        {
            Message.Module.Plunder.Search data = new Message.Module.Plunder.Search();
            Network.Write(data);
        }
        public void OnClickRankButton()
        {
            CommunicationPanel commu = UIManager.Instance.Show<CommunicationPanel>();
            commu.Init(CommunicationPanel.Initer.Plunder, null);
        }

        public void OnArrive(Message.Module.Plunder.PlunderArrive msg)
        {
            BaseEffect effect = BaseEffect.CreateEffectFromPrefab(InGameScene.Option.PlunderFreeOption.Effect_Plunder_Finish, Vector3.zero);
        
            // Asks for personal info again so the panel shows the state after arrival.
            Message.Module.Plunder.PersnalInfo data = new Message.Module.Plunder.PersnalInfo();
            Network.Write(data);
        }
    
        /// <summary>
        /// Zero treasure means no voyage is under way: no treasure and no time left are shown and
        /// FixedUpdate stops updating.
        /// </summary>
        public void OnPersnalInfo(Message.Module.Plunder.PersnalInfo msg)
        {
            Treasure = msg.Treasure;
            if (msg.Treasure == 0)
            {
                curState = Enums.Plunder.State.Treasure;
                CurJewelry.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 419)).GetSubstituteText(0);
                PortLeftTime.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 469)).GetSubstituteText(0, 0, 0);
                return;
            }
            curState = Enums.Plunder.State.GoingHome;
            // Both gauges are fractions of MaxTreasure, and the mark runs from x -86 across 180
            // units. Example: MinTreasure 20, Treasure 50 and MaxTreasure 100 give fills 0.2 and
            // 0.5 and mark x -86 + 90 = 4.
            JewelryMinGuage.fillAmount = (float)msg.MinTreasure / msg.MaxTreasure;
            JewelryGuage.fillAmount = (float)msg.Treasure / msg.MaxTreasure;
            Vector3 pos = JewelryMark.transform.localPosition;
            pos.x = -86f + 180f * msg.Treasure / msg.MaxTreasure;
            JewelryMark.transform.localPosition = pos;
            // The message times are read as DateTime ticks; such a DateTime has Unspecified kind,
            // which ToLocalTime treats as UTC.
            BeginTime = new DateTime(msg.BeginTime).ToLocalTime();
            EndTime = new DateTime(msg.EndTime).ToLocalTime();
            TimeSpan timeSpan2 = EndTime - BeginTime;
            double sec2 = timeSpan2.TotalSeconds;
            TimeSpan timeSpan = EndTime - DateTime.Now;
            double sec = timeSpan.TotalSeconds;
            CurJewelry.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 419)).GetSubstituteText(msg.Treasure);

            UpdatePortLeft();
            // The end time has already passed, so arrival is requested from the server;
            // UpdatePortLeft itself only clamps at zero and sends nothing.
            if (sec < 0)
            {
                Message.Module.Plunder.PlunderArrive data = new Message.Module.Plunder.PlunderArrive();
                Network.Write(data);
            }
        }

        void FixedUpdate()
        {
            if (Treasure == 0)
                return;
            UpdatePortLeft();
        }

        /// <summary>
        /// Remaining time is clamped at zero and divided by the whole voyage length to place the
        /// mark and fill the gauge. Example: a 7200 s voyage with 1800 s left gives 0.25, a fill of
        /// 0.25 and mark x -88 + 189 × 0.25 = -40.75. Hours, Minutes and Seconds are TimeSpan
        /// components, so a day or more is not shown in the text.
        /// </summary>
        void UpdatePortLeft()
        {
            TimeSpan timeSpan2 = EndTime - BeginTime;
            double sec2 = timeSpan2.TotalSeconds;
            TimeSpan timeSpan = EndTime - DateTime.Now;
            double sec = timeSpan.TotalSeconds;
            if (sec < 0)
            {
                sec = 0;
                timeSpan = TimeSpan.Zero;
            }

            PortLeftTime.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 469)).GetSubstituteText(timeSpan.Hours, timeSpan.Minutes, timeSpan.Seconds);
            Vector3 pos = PortLeftMark.transform.localPosition;
            pos.x = -88 + 189 * (float)(sec / sec2);
            PortLeftMark.transform.localPosition = pos;
            PortLeftGuage.fillAmount = (float)(sec / sec2);
            PlunderTotalTime.text = TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 456)).GetText()
                + TableDataManager.GetMetadata<Metadata.Text>(new Metadata.Text.Key(TextCategory.System, 469)).GetSubstituteText(timeSpan2.Hours, timeSpan2.Minutes, timeSpan2.Seconds);
        }
    }
    public class PlunderRewardPanel : MonoBehaviour
    {

    }
}
