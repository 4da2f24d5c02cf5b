// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Guild
{
    /// <summary>
    /// Identifies the guild by GuildNo and carries back its GuildName. AcceptJoin carries a Target
    /// int instead.
    /// </summary>
    public class AcceptInvite : global::ProtoBuf.Extensible
    {
        public int GuildNo { get; set; }
        public global::Message.Module.Guild.AcceptInvite.ErrorCode Result { get; set; }
        public string GuildName { get; set; }
        /// <summary>
        /// Success and None both equal 0, so a new instance reads as either name. Full is declared
        /// after None but its value is set to 5, continuing from JoinLevelCondition at 4.
        /// Declaration order has no effect on the numbers.
        /// </summary>
        public enum ErrorCode
        {
            Success = 0,
            AlreadyDone = 1,
            AlreadyExist = 2,
            DontHaveGold = 3,
            JoinLevelCondition = 4,
            None = 0,
            Full = 5,
        }
    }
    public class AcceptJoin : global::ProtoBuf.Extensible
    {
        public int Target { get; set; }
        public global::Message.Module.Guild.AcceptJoin.ErrorCode Result { get; set; }
        /// <summary>
        /// AlreadyJoinGuild is 4 here, but RequestJoin.ErrorCode gives the same name the value 1.
        /// Converting between these nested enums by casting the number therefore changes the
        /// meaning; only a mapping by name keeps it.
        /// </summary>
        public enum ErrorCode
        {
            Success = 0,
            AlreadyDone = 1,
            AlreadyExist = 2,
            DontHaveGold = 3,
            AlreadyJoinGuild = 4,
        }
    }
    /// <summary>
    /// Carries only GuildNo and no Result, as does RejectInvite.
    /// </summary>
    public class CancelJoinGuild : global::ProtoBuf.Extensible
    {
        public int GuildNo { get; set; }
    }
    /// <summary>
    /// Carries no Result and no guild number; the three settings are the whole payload.
    /// </summary>
    public class ChangeGuildSetting : global::ProtoBuf.Extensible
    {
        public int JoinLevel { get; set; }
        public bool IsPublic { get; set; }
        public string Notice { get; set; }
    }
    public class Chat : global::ProtoBuf.Extensible
    {
        public global::Schema.Enums.GuildGrade.Type Grade { get; set; }
        public string Message { get; set; }
        public global::Message.Module.Guild.Chat.ErrorCode Result { get; set; }
        public int GuildNo { get; set; }
        /// <summary>
        /// ChatNo and Timestamp are longs, and this class does not set the unit of Timestamp.
        /// </summary>
        public long ChatNo { get; set; }
        public string Nick { get; set; }
        public long Timestamp { get; set; }
        /// <summary>
        /// UnknownError is 99, which leaves 3 to 98 unnamed. A number in that gap still casts to
        /// the enum, but ToString returns its digits.
        /// </summary>
        public enum ErrorCode
        {
            Success = 0,
            NotFoundGuild = 1,
            IsMuted = 2,
            UnknownError = 99,
        }
    }
    public class CreateGuild : global::ProtoBuf.Extensible
    {
        public string Name { get; set; }
        public int JoinLevel { get; set; }
        public bool Public { get; set; }
        public global::Message.Module.Guild.CreateGuild.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
            Fail = 1,
        }
    }
    public class DropMember : global::ProtoBuf.Extensible
    {
        public int DropMemberIdx { get; set; }
        public global::Message.Module.Guild.DropMember.ErrorCode Result { get; set; }
        /// <summary>
        /// Success is the only member, so any nonzero Result has no name and prints as its number.
        /// GuildMembers, LeaveGuild, Mandate, RejectJoin, RequestInvite and UpdateMemberGrade have
        /// the same one-member form.
        /// </summary>
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    /// <summary>
    /// Holds the same six properties as RequestJoinList.Info and Searching.Info, while
    /// WaitAcceptInviteList.Info adds InviterName and InviterGrade. These are unrelated types, so a
    /// list of one cannot be assigned to a list of another.
    /// </summary>
    public class GuildInfomation : global::ProtoBuf.Extensible
    {
        public int GuildNo { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public int JoinLevel { get; set; }
        public bool IsPublic { get; set; }
        public string MasterName { get; set; }
    }
    public class GuildMembers : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.GuildMember> Members { get; set; } = new System.Collections.Generic.List<global::Schema.Data.GuildMember>();
        public global::Message.Module.Guild.GuildMembers.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    /// <summary>
    /// Declares no properties; only its type and any fields kept by Extensible travel with it.
    /// </summary>
    public class IsGuildMember : global::ProtoBuf.Extensible
    {
    }
    public class LeaveGuild : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Guild.LeaveGuild.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    public class Mandate : global::ProtoBuf.Extensible
    {
        public int MemberIdx { get; set; }
        public global::Message.Module.Guild.Mandate.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    public class NameChange : global::ProtoBuf.Extensible
    {
        public string GuildName { get; set; }
        public global::Message.Module.Guild.NameChange.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
            Fail = 1,
        }
    }
    public class RejectInvite : global::ProtoBuf.Extensible
    {
        public int GuildNo { get; set; }
    }
    public class RejectJoin : global::ProtoBuf.Extensible
    {
        public int Target { get; set; }
        public global::Message.Module.Guild.RejectJoin.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    public class RequestInvite : global::ProtoBuf.Extensible
    {
        public int Target { get; set; }
        public global::Message.Module.Guild.RequestInvite.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    public class RequestInviteList : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Message.Module.Guild.RequestInviteList.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Guild.RequestInviteList.Info>();
        /// <summary>
        /// Info declares no properties, so each entry in Infos carries only what the Extensible
        /// base retains.
        /// </summary>
        public class Info : global::ProtoBuf.Extensible
        {
        }
    }
    public class RequestJoin : global::ProtoBuf.Extensible
    {
        public int GuildNo { get; set; }
        public global::Message.Module.Guild.RequestJoin.ErrorCode Result { get; set; }
        /// <summary>
        /// None is 0 and is what a new instance holds. AlreadyJoinGuild is 1 here, unlike its value
        /// of 4 in AcceptJoin.
        /// </summary>
        public enum ErrorCode
        {
            None = 0,
            AlreadyJoinGuild = 1,
        }
    }
    public class RequestJoinList : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Each Info repeats the six guild fields, so every entry in the list stands on its own
        /// without a separate GuildInfomation.
        /// </summary>
        public System.Collections.Generic.List<global::Message.Module.Guild.RequestJoinList.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Guild.RequestJoinList.Info>();
        public class Info : global::ProtoBuf.Extensible
        {
            public int GuildNo { get; set; }
            public string Name { get; set; }
            public int Level { get; set; }
            public int JoinLevel { get; set; }
            public bool IsPublic { get; set; }
            public string MasterName { get; set; }
        }
    }
    public class Searching : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// The search Keyword and the result list Infos live in the same message, and Infos starts
        /// empty.
        /// </summary>
        public string Keyword { get; set; }
        public System.Collections.Generic.List<global::Message.Module.Guild.Searching.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Guild.Searching.Info>();
        public class Info : global::ProtoBuf.Extensible
        {
            public int GuildNo { get; set; }
            public string Name { get; set; }
            public int Level { get; set; }
            public int JoinLevel { get; set; }
            public bool IsPublic { get; set; }
            public string MasterName { get; set; }
        }
    }
    public class UpdateMemberGrade : global::ProtoBuf.Extensible
    {
        public int Target { get; set; }
        /// <summary>
        /// Type uses the same GuildGrade.Type enum as Chat.Grade and
        /// WaitAcceptInviteList.Info.InviterGrade.
        /// </summary>
        public global::Schema.Enums.GuildGrade.Type Type { get; set; }
        public global::Message.Module.Guild.UpdateMemberGrade.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    public class WaitAcceptInviteList : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Message.Module.Guild.WaitAcceptInviteList.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Guild.WaitAcceptInviteList.Info>();
        public class Info : global::ProtoBuf.Extensible
        {
            public int GuildNo { get; set; }
            public string Name { get; set; }
            public int Level { get; set; }
            public int JoinLevel { get; set; }
            public bool IsPublic { get; set; }
            public string MasterName { get; set; }
            public string InviterName { get; set; }
            public global::Schema.Enums.GuildGrade.Type InviterGrade { get; set; }
        }
    }
    public class WaitAcceptJoinList : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Message.Module.Guild.WaitAcceptJoinList.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Guild.WaitAcceptJoinList.Info>();
        /// <summary>
        /// Unlike the other Info types, entries are keyed by Idx rather than GuildNo. They also
        /// carry InviterIdx, ColosseumScore and Online, a long whose unit is not given.
        /// </summary>
        public class Info : global::ProtoBuf.Extensible
        {
            public int Idx { get; set; }
            public string Name { get; set; }
            public int Level { get; set; }
            public int InviterIdx { get; set; }
            public string InviterName { get; set; }
            public int ColosseumScore { get; set; }
            public long Online { get; set; }
        }
    }
}
