using System;
using Engine.Framework;
using Message.Module.Synchronize;

namespace Galrolio
{
    public class Synchronize : Schema.Module.Synchronize
    {
        protected override void OnRefreshRudder(Notifier notifier, RefreshRudder msg)
        {
            UserDataManager.Instance.Rudder = msg.Rudder;
            UserDataManager.Instance.RefreshRudder = new DateTime(msg.RefreshKeyTime);
        }

        protected override void OnRefreshTicket(Notifier notifier, RefreshTicket msg)
        {
            UserDataManager.Instance.Ticket = msg.Ticket;
            UserDataManager.Instance.RefreshTicket = new DateTime(msg.RefreshTicketTime);
        }

        protected override void OnRefreshBlackRudder(Notifier notifier, RefreshBlackRudder msg)
        {
            UserDataManager.Instance.PlunderRudder = msg.BlackRudder;
            UserDataManager.Instance.RefreshPlunderRudder = new DateTime(msg.RefreshBlackRudderTime);
        }

        // The amounts the server holds after it took a price or gave a reward.
        protected override void OnCurrency(Notifier notifier, Currency msg)
        {
            UserDataManager.Instance.SetCurrency(msg.Value);
        }

        // Told at login: the daily reward's week and day, and the cash reward's days; the harbour
        // shows a reward that is on.
        protected override void OnRewardDaily(Notifier notifier, RewardDaily msg)
        {
            GlobalSave.Instance.DailyId = msg.DailyId;
            GlobalSave.Instance.DailyDay = msg.DailyDay;
            GlobalSave.Instance.isDailyRewardOn = msg.IsDailyRewardOn;
            GlobalSave.Instance.CashDay = msg.CashDay;
            GlobalSave.Instance.isCashRewardOn = msg.IsCashRewardOn;
        }

        // The coupon taken, or refused: an empty code, or one this account already used.
        protected override void OnRewardCoupon(Notifier notifier, RewardCoupon msg)
        {
            int text = msg.Result == RewardCoupon.ErrorCode.None ? 6006 : msg.Result == RewardCoupon.ErrorCode.AlreadyUsed ? 6008 : 6007;
            UIManager.Instance.Create<global::UI.UIPopup>().Init(global::UI.UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, text);
        }

        // A fight the server keeps (asked for by a PvP report's replay): it plays.
        protected override void OnLoadReplay(Notifier notifier, LoadReplay msg)
        {
            if (msg.Replay != null)
            {
                ReplayManager.Instance.LoadReplayData(msg.Replay);
            }
        }

        // The account's wanted point, its rate and place, at login and after each PvP fight: the
        // bar shows it, and battles offer the spells of its rank.
        protected override void OnWantedPoint(Notifier notifier, WantedPoint msg)
        {
            UserDataManager.Instance.WantedPoint = msg.Point;
            UserDataManager.Instance.WantedPointRate = msg.Rate;
            UserDataManager.Instance.WantedPointRanking = msg.Ranking;
            UIManager.Instance.RefreshUI<global::UI.ResourcePanel>();
        }

        // The PvP wins and losses behind the point, and when it last moved.
        protected override void OnUpdateWantedPoint(Notifier notifier, UpdateWantedPoint msg)
        {
            UserDataManager.Instance.UpdateWantedPointWin = msg.Win;
            UserDataManager.Instance.UpdateWantedPointLose = msg.Lose;
            UserDataManager.Instance.UpdateWantedPointScore = msg.Score;
            UserDataManager.Instance.UpdateWantedPointTime = new DateTime(msg.Time, DateTimeKind.Utc);
        }

        protected override void OnPersnalWantedRanking(Notifier notifier, PersnalWantedRanking msg)
        {
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        //받았거나 이미 받은 보상은 다시 요청하지 않는다.
        protected override void OnPackageReward(Notifier notifier, PackageReward msg)
        {
            UnityEngine.PlayerPrefs.SetString(msg.Package, "1");
        }

        /// <summary>
        /// The player's own guild, sent at login and when it changes (the grade comes with the
        /// guild's member list).
        /// </summary>
        protected override void OnGetUserInfo(Notifier notifier, GetUserInfo msg)
        {
            var user = UserDataManager.Instance;
            if (msg.Idx != user.UserIdx)
                return;
            if (user.GuildData.No != msg.GuildNo)
                user.GuildData = new Data.Guild { No = msg.GuildNo };
            user.GuildData.Name = msg.GuildName ?? string.Empty;
            user.IsGuildDataReceived = true;
            // the guild's level and master
            if (msg.GuildNo != 0)
                Network.Write(new Message.Module.Guild.GuildInfomation { GuildNo = msg.GuildNo }, true);
        }

        protected override void OnGuildChat(Notifier notifier, GuildChat msg)
        {
            global::UI.ChattingPanel.OnChats(msg.Chats);
        }

        protected override void OnMission(Notifier notifier, Mission msg)
        {
            UserDataManager.Instance.Missions = msg.Missions;
            global::UI.AchievementsPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
                panel.RefreshUI();
        }

        // A claim answered: the wait ends; a refusal says so, a reward's amounts apply.
        static bool Claimed(bool given, Schema.Data.Currency currency)
        {
            UIManager.Instance.Hide<global::UI.NetworkPreWaitPanel>();
            if (!given)
            {
                UIManager.Instance.Create<global::UI.UIPopup>().Init(global::UI.UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 121);
                return false;
            }
            Override.Achievements.GoldMining.Earned(currency);
            UserDataManager.Instance.SetCurrency(currency);
            return true;
        }

        // A finished mission's reward given (the missions as they stand come next), or the claim
        // refused.
        protected override void OnRewardMission(Notifier notifier, RewardMission msg)
        {
            Claimed(msg.Result == RewardMission.ErrorCode.None, msg.Currency);
        }

        // The reward of an achievement step (RewardId) given, or the claim refused.
        protected override void OnRewardAchievement(Notifier notifier, RewardAchievement msg)
        {
            if (!Claimed(msg.Result == RewardAchievement.ErrorCode.ERROR_SUCCESS, msg.Currency))
                return;
            var step = TableDataManager.GetMetadata<Metadata.Achievement>(msg.RewardId);
            Override.Achievements.Achievement.Find(step).Claim(step);
            global::UI.AchievementsPanel panel;
            if (UIManager.Instance.TryGetPanel(out panel))
                panel.RefreshUI();
        }

        // A finished rewarded ad's reward (the amounts after it) and when its kind may play again,
        // or its refusal while that time has not come.
        protected override void OnRewardAds(Notifier notifier, RewardAds msg)
        {
            if (msg.Result != RewardAds.ErrorCode.None)
            {
                UIManager.Instance.Create<global::UI.UIPopup>().Init(global::UI.UIPopup.PopupStyle.CommonOk).SetText(0, Enums.TextCategory.System, 785);
                return;
            }
            Override.Achievements.GoldMining.Earned(msg.Currency);
            UserDataManager.Instance.SetCurrency(msg.Currency);
            if (msg.Type == Schema.Enums.Ads.Type.Boon)
                AdsManager.Instance.NextBoonAdsTime = new System.DateTime(msg.NextTime, System.DateTimeKind.Utc);
            else
                AdsManager.Instance.NextInstantStepAdsTime = new System.DateTime(msg.NextTime, System.DateTimeKind.Utc);
        }
    }
}
