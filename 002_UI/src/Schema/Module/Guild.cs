/*
 * Declares an empty virtual handler for each Guild message type and binds them all in the
 * constructor. A subclass overrides just the handlers it needs, and the rest stay as no-ops.
 * Adding a message takes both a Bind call and a matching handler.
 */
using Engine.Framework;
using Message.Module.Guild;

namespace Schema.Module
{
    /// <summary>
    /// The Guild messages the client reads; a subclass overrides the handlers it needs.
    /// </summary>
    public abstract class Guild : Engine.Framework.Module
    {
        protected Guild()
        {
            // Each Bind pairs one message type from Message.Module.Guild with the handler of the
            // same name.
            Bind<Searching>(OnSearching);
            Bind<RequestJoin>(OnRequestJoin);
            Bind<CancelJoinGuild>(OnCancelJoinGuild);
            Bind<AcceptInvite>(OnAcceptInvite);
            Bind<RejectInvite>(OnRejectInvite);
            Bind<WaitAcceptInviteList>(OnWaitAcceptInviteList);
            Bind<RequestJoinList>(OnRequestJoinList);
            Bind<CreateGuild>(OnCreateGuild);
            Bind<GuildMembers>(OnGuildMembers);
            Bind<UpdateMemberGrade>(OnUpdateMemberGrade);
            Bind<Mandate>(OnMandate);
            Bind<DropMember>(OnDropMember);
            Bind<AcceptJoin>(OnAcceptJoin);
            Bind<RejectJoin>(OnRejectJoin);
            Bind<WaitAcceptJoinList>(OnWaitAcceptJoinList);
            Bind<LeaveGuild>(OnLeaveGuild);
            Bind<RequestInvite>(OnRequestInvite);
            // NameChange is bound before Chat and GuildInfomation, but its handler is declared
            // last. The two lists do not share an order, so match entries by name when editing.
            Bind<NameChange>(OnNameChange);
            Bind<Chat>(OnChat);
            // Type names keep their exact spelling, such as GuildInfomation, because they must
            // match the message types in Message.Module.Guild.
            Bind<GuildInfomation>(OnGuildInfomation);
        }

        /// <summary>
        /// Every default body is empty, so a message whose handler a subclass does not override is
        /// left unhandled.
        /// </summary>
        protected virtual void OnSearching(Notifier notifier, Searching msg) { }
        protected virtual void OnRequestJoin(Notifier notifier, RequestJoin msg) { }
        protected virtual void OnCancelJoinGuild(Notifier notifier, CancelJoinGuild msg) { }
        protected virtual void OnAcceptInvite(Notifier notifier, AcceptInvite msg) { }
        protected virtual void OnRejectInvite(Notifier notifier, RejectInvite msg) { }
        protected virtual void OnWaitAcceptInviteList(Notifier notifier, WaitAcceptInviteList msg) { }
        protected virtual void OnRequestJoinList(Notifier notifier, RequestJoinList msg) { }
        protected virtual void OnCreateGuild(Notifier notifier, CreateGuild msg) { }
        protected virtual void OnGuildMembers(Notifier notifier, GuildMembers msg) { }
        protected virtual void OnUpdateMemberGrade(Notifier notifier, UpdateMemberGrade msg) { }
        protected virtual void OnMandate(Notifier notifier, Mandate msg) { }
        protected virtual void OnDropMember(Notifier notifier, DropMember msg) { }
        protected virtual void OnAcceptJoin(Notifier notifier, AcceptJoin msg) { }
        protected virtual void OnRejectJoin(Notifier notifier, RejectJoin msg) { }
        protected virtual void OnWaitAcceptJoinList(Notifier notifier, WaitAcceptJoinList msg) { }
        protected virtual void OnLeaveGuild(Notifier notifier, LeaveGuild msg) { }
        protected virtual void OnRequestInvite(Notifier notifier, RequestInvite msg) { }
        /// <summary>
        /// Chat here is the Guild message type, resolved through the Message.Module.Guild using
        /// directive.
        /// </summary>
        protected virtual void OnChat(Notifier notifier, Chat msg) { }
        protected virtual void OnGuildInfomation(Notifier notifier, GuildInfomation msg) { }
        protected virtual void OnNameChange(Notifier notifier, NameChange msg) { }
    }
}
