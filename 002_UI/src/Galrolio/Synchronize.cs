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

        protected override void OnPersnalWantedRanking(Notifier notifier, PersnalWantedRanking msg)
        {
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        //받았거나 이미 받은 보상은 다시 요청하지 않는다.
        protected override void OnPackageReward(Notifier notifier, PackageReward msg)
        {
            UnityEngine.PlayerPrefs.SetString(msg.Package, "1");
        }
    }
}
