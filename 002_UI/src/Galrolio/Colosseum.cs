using Engine.Framework;
using Message.Module.Colosseum;
using UI;

namespace Galrolio
{
    public class Colosseum : Schema.Module.Colosseum
    {
        protected override void OnPersnalInfo(Notifier notifier, PersnalInfo msg)
        {
            UserDataManager.Instance.ColosseumPersnalInfo = msg;
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
            ColosseumInfoPanel.ReciveMessege();
        }

        protected override void OnPersnalRanking(Notifier notifier, PersnalRanking msg)
        {
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        protected override void OnGuildRanking(Notifier notifier, GuildRanking msg)
        {
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
        }

        protected override void OnSearch(Notifier notifier, Search msg)
        {
            UserDataManager.Instance.SetCurrency(msg.Currency);
        }
    }
}
