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
        }
    }
}
