/*
 * Handles the guild module's server replies. Most handlers only pass the message through Relay to
 * the communication panel and the player profile panel. The rest first update the client's own
 * guild state in UserDataManager.Instance: the player's grade from the member list, the guild
 * name, a chat line, and the guild details.
 */
using Engine.Framework;
using Message.Module.Guild;

namespace Galrolio
{
    /// <summary>
    /// Guild replies go to the open communication tabs and to the open player profile.
    /// </summary>
    public class Guild : Schema.Module.Guild
    {
        protected override void OnSearching(Notifier notifier, Searching msg) { Relay(msg); }
        protected override void OnRequestJoin(Notifier notifier, RequestJoin msg) { Relay(msg); }
        protected override void OnCancelJoinGuild(Notifier notifier, CancelJoinGuild msg) { Relay(msg); }
        protected override void OnAcceptInvite(Notifier notifier, AcceptInvite msg) { Relay(msg); }
        protected override void OnRejectInvite(Notifier notifier, RejectInvite msg) { Relay(msg); }
        protected override void OnWaitAcceptInviteList(Notifier notifier, WaitAcceptInviteList msg) { Relay(msg); }
        protected override void OnRequestJoinList(Notifier notifier, RequestJoinList msg) { Relay(msg); }
        protected override void OnCreateGuild(Notifier notifier, CreateGuild msg) { Relay(msg); }

        /// <summary>
        /// The player's own line in the member list tells their grade.
        /// </summary>
        protected override void OnGuildMembers(Notifier notifier, GuildMembers msg)
        {
            // Matched by UserIdx; if the player is not in the list, the stored grade stays as it
            // was, and the list is relayed either way.
            var own = msg.Members.Find(member => member.Idx == UserDataManager.Instance.UserIdx);
            if (own != null)
                UserDataManager.Instance.GuildMemberGrade = own.Grade;
            Relay(msg);
        }

        protected override void OnUpdateMemberGrade(Notifier notifier, UpdateMemberGrade msg) { Relay(msg); }
        protected override void OnMandate(Notifier notifier, Mandate msg) { Relay(msg); }
        protected override void OnDropMember(Notifier notifier, DropMember msg) { Relay(msg); }
        protected override void OnAcceptJoin(Notifier notifier, AcceptJoin msg) { Relay(msg); }
        protected override void OnRejectJoin(Notifier notifier, RejectJoin msg) { Relay(msg); }
        protected override void OnWaitAcceptJoinList(Notifier notifier, WaitAcceptJoinList msg) { Relay(msg); }
        protected override void OnLeaveGuild(Notifier notifier, LeaveGuild msg) { Relay(msg); }
        protected override void OnRequestInvite(Notifier notifier, RequestInvite msg) { Relay(msg); }

        protected override void OnNameChange(Notifier notifier, NameChange msg)
        {
            if (msg.Result != NameChange.ErrorCode.Success)
                return;
            // On success the name changes in place; the user name display then refreshes, and the
            // guild panel is notified by guild number.
            UserDataManager.Instance.GuildData.Name = msg.GuildName;
            UserDataManager.Instance.OnRefreshUserName();
            global::UI.Communication.GuildInfoPanel.OnGuildChanged(UserDataManager.Instance.GuildData.No);
        }

        /// <summary>
        /// The player's own line, as the server kept it.
        /// </summary>
        protected override void OnChat(Notifier notifier, Chat msg)
        {
            if (msg.Result != Chat.ErrorCode.Success)
                return;
            // ChattingPanel.OnChats takes a batch, so the single line is wrapped in a one-element
            // array built from the reply's fields.
            global::UI.ChattingPanel.OnChats(new[] { new Message.Module.Synchronize.GuildChat.Data { No = msg.ChatNo, Grade = msg.Grade, Nick = msg.Nick, Message = msg.Message, Timestamp = msg.Timestamp } });
        }

        /// <summary>
        /// A guild's details: the player's own guild and an open details panel take them.
        /// </summary>
        protected override void OnGuildInfomation(Notifier notifier, GuildInfomation msg)
        {
            // UserDataManager's guild data is updated only when the details are for the player's
            // own guild.
            if (msg.GuildNo == UserDataManager.Instance.GuildData.No)
                UserDataManager.Instance.GuildData.Init(msg);
            global::UI.Communication.GuildInfoPanel panel;
            // The panel's data is re-initialized only when it shows this guild and is a different
            // object from the own guild's; if it is the same object, the update above has already
            // covered it.
            if (UIManager.Instance.TryGetPanel(out panel) && panel.Data.No == msg.GuildNo && panel.Data != UserDataManager.Instance.GuildData)
                panel.Data.Init(msg);
            // Sent for any guild number, whether or not anything above was updated.
            global::UI.Communication.GuildInfoPanel.OnGuildChanged(msg.GuildNo);
        }

        /// <summary>
        /// Both receivers get the same object, the communication panel first.
        /// </summary>
        void Relay(object msg)
        {
            global::UI.Communication.CommunicationPanel.OnReceiveServerMessege(msg);
            global::UI.PlayerInfoPanel.OnRecieveMsg(msg);
        }
    }
}
