// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Synchronize
{
    public class AchievementAction : global::ProtoBuf.Extensible
    {
        public global::Schema.Enums.AchievementAction.Type Type { get; set; }
        /// <summary>
        /// Values is an open list of ints whose meaning depends on Type; the class fixes neither
        /// how many entries nor their order for each Type.
        /// </summary>
        public System.Collections.Generic.List<int> Values { get; set; } = new System.Collections.Generic.List<int>();
    }
    /// <summary>
    /// AddBoon and Boon have the same shape, a list of Schema.Data.Boon, so they are told apart
    /// only by the message type the serializer is asked for, not by their content.
    /// </summary>
    public class AddBoon : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.Boon> Boons { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Boon>();
    }
    public class Ads : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.Ads> Infos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Ads>();
    }
    public class Boon : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.Boon> Boons { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Boon>();
    }
    public class BoostCandidate : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<int> Ids { get; set; } = new System.Collections.Generic.List<int>();
    }
    public class CharacterPiece : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// UID and Id are both ints, so swapping them compiles without complaint but sends the
        /// wrong identifier.
        /// </summary>
        public int UID { get; set; }
        public int Id { get; set; }
        public int Count { get; set; }
    }
    public class Chat : global::ProtoBuf.Extensible
    {
        public global::Schema.Enums.Chat.Type Type { get; set; }
        /// <summary>
        /// Inside Chat the name Message resolves to this property, which is why type references in
        /// these files start with global:: to reach the Message namespace.
        /// </summary>
        public string Message { get; set; }
        public global::Message.Module.Synchronize.Chat.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            None = 0,
            ChatFrequently = 1,
            NoFriend = 2,
            /// <summary>
            /// InBlack jumps to 99; the numbers are what is sent, so keep them as listed when
            /// adding members.
            /// </summary>
            InBlack = 99,
        }
    }
    public class ConnectionCount : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// MACADDRESS is a free string; no format or length is checked here.
        /// </summary>
        public string MACADDRESS { get; set; }
        public int Count { get; set; }
    }
    public class Currency : global::ProtoBuf.Extensible
    {
        public global::Schema.Data.Currency Value { get; set; }
    }
    public class ErrorLog : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Type is a raw int rather than an enum, so any value passes through unchecked.
        /// </summary>
        public int Type { get; set; }
        public string Text { get; set; }
        public string Stack { get; set; }
        public global::Schema.Enums.Platform Platform { get; set; }
    }
    /// <summary>
    /// This message class is named Exception, so inside Message.Module.Synchronize the bare name
    /// means this class; code here that wants the system type must write System.Exception.
    /// </summary>
    public class Exception : global::ProtoBuf.Extensible
    {
        public int Handle { get; set; }
        public int Id { get; set; }
        public string Message { get; set; }
    }
    public class GameServer : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// IPs is a list of strings with no address format checked here; it is empty rather than
        /// null when none arrive.
        /// </summary>
        public System.Collections.Generic.List<string> IPs { get; set; } = new System.Collections.Generic.List<string>();
    }
    public class GetUserInfo : global::ProtoBuf.Extensible
    {
        public int Idx { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.RankInfo> Ranks { get; set; } = new System.Collections.Generic.List<global::Schema.Data.RankInfo>();
        public int GuildNo { get; set; }
        public string GuildName { get; set; }
        public long LastConnect { get; set; }
        /// <summary>
        /// Captain is null until assigned or decoded, unlike the list fields, which start empty.
        /// </summary>
        public global::Schema.Data.Character Captain { get; set; }
        public global::Schema.Enums.GuildGrade.Type GuildGrade { get; set; }
    }
    public class GuildChat : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Chats keeps entries in the order they were decoded; Data.No and Data.Timestamp are longs
        /// that the class does not require to be sorted.
        /// </summary>
        public System.Collections.Generic.List<global::Message.Module.Synchronize.GuildChat.Data> Chats { get; set; } = new System.Collections.Generic.List<global::Message.Module.Synchronize.GuildChat.Data>();
        public class Data : global::ProtoBuf.Extensible
        {
            public long No { get; set; }
            public global::Schema.Enums.GuildGrade.Type Grade { get; set; }
            public string Nick { get; set; }
            public string Message { get; set; }
            public long Timestamp { get; set; }
        }
    }
    public class LinkAccount : global::ProtoBuf.Extensible
    {
        public int Idx { get; set; }
        public string Id { get; set; }
        public global::Schema.Enums.Platform.Type Platform { get; set; }
        public string Token { get; set; }
    }
    public class LoadReplay : global::ProtoBuf.Extensible
    {
        public int No { get; set; }
        /// <summary>
        /// Replay and CompressedReplay can both be set, or either one, or neither; readers have to
        /// check which is present before using it.
        /// </summary>
        public global::Schema.Data.Replay Replay { get; set; }
        public string CompressedReplay { get; set; }
    }
    public class Logout : global::ProtoBuf.Extensible
    {
        public int Idx { get; set; }
    }
    public class MacAddress : global::ProtoBuf.Extensible
    {
        public string MACADDRESS { get; set; }
    }
    public class Mission : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.Mission> Missions { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Mission>();
    }
    public class Notification : global::ProtoBuf.Extensible
    {
        public string DeviceId { get; set; }
        public string RegId { get; set; }
        /// <summary>
        /// Enable is false when omitted, so a message without it reads as disabled.
        /// </summary>
        public bool Enable { get; set; }
        public string Provider { get; set; }
    }
    public class PackageReward : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public string Package { get; set; }
        public global::Message.Module.Synchronize.PackageReward.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
            /// <summary>
            /// Fail_AlreadyReceive is 99, not 1; there are no members between 0 and 99.
            /// </summary>
            Fail_AlreadyReceive = 99,
        }
    }
    public class PersnalWantedInfo : global::ProtoBuf.Extensible
    {
        public int Rank { get; set; }
        public int Rate { get; set; }
        public long Total { get; set; }
        public long BeginSeason { get; set; }
        public long EndSeason { get; set; }
    }
    public class PersnalWantedRanking : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem> Infos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem>();
        /// <summary>
        /// MyRank, MyRate and MyTotal are carried apart from Infos, so they remain available when
        /// Infos is empty.
        /// </summary>
        public int MyRank { get; set; }
        public int MyRate { get; set; }
        public long MyTotal { get; set; }
    }
    public class Ping : global::ProtoBuf.Extensible
    {
        public long Now { get; set; }
    }
    public class PlanetArcadeScore : global::ProtoBuf.Extensible
    {
        public int Score { get; set; }
    }
    public class PurchaseCount : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Message.Module.Synchronize.PurchaseCount.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Synchronize.PurchaseCount.Info>();
        /// <summary>
        /// Infos and Wanted share the Info type; the same Id can appear in both, and each Count
        /// stands on its own.
        /// </summary>
        public System.Collections.Generic.List<global::Message.Module.Synchronize.PurchaseCount.Info> Wanted { get; set; } = new System.Collections.Generic.List<global::Message.Module.Synchronize.PurchaseCount.Info>();
        public class Info : global::ProtoBuf.Extensible
        {
            public int Id { get; set; }
            public int Count { get; set; }
        }
    }
    /// <summary>
    /// Each Refresh* message pairs an int counter with a long time, matching the Ticket, Rudder and
    /// BlackRudder pairs in Schema.Data.Currency.
    /// </summary>
    public class RefreshBlackRudder : global::ProtoBuf.Extensible
    {
        public int BlackRudder { get; set; }
        public long RefreshBlackRudderTime { get; set; }
    }
    public class RefreshRudder : global::ProtoBuf.Extensible
    {
        public int Rudder { get; set; }
        public long RefreshKeyTime { get; set; }
    }
    public class RefreshTicket : global::ProtoBuf.Extensible
    {
        public int Ticket { get; set; }
        public long RefreshTicketTime { get; set; }
    }
    public class RewardAchievement : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Type here is a raw int, not an enum, unlike RewardAds.Type.
        /// </summary>
        public int Type { get; set; }
        public global::Message.Module.Synchronize.RewardAchievement.ErrorCode Result { get; set; }
        public int RewardId { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Character> Rewards { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Character>();
        /// <summary>
        /// InventoryFull defaults to false, so a message that omits it reads as not full.
        /// </summary>
        public bool InventoryFull { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public enum ErrorCode
        {
            ERROR_SUCCESS = 0,
            ERROR_ETC = 1,
        }
    }
    public class RewardAds : global::ProtoBuf.Extensible
    {
        public global::Schema.Enums.Ads.Type Type { get; set; }
        public global::Message.Module.Synchronize.RewardAds.ErrorCode Result { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public long NextTime { get; set; }
        public enum ErrorCode
        {
            None = 0,
            TooSoon = 1,
        }
    }
    public class RewardCoupon : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Code is a free string; the class does no trimming or case handling.
        /// </summary>
        public string Code { get; set; }
        public global::Message.Module.Synchronize.RewardCoupon.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            None = 0,
            InvalidCode = 1,
            AlreadyUsed = 2,
        }
    }
    public class RewardDaily : global::ProtoBuf.Extensible
    {
        public int DailyId { get; set; }
        public int DailyDay { get; set; }
        /// <summary>
        /// Both flags default to false, so a message that omits them reads as both rewards being
        /// off; DailyDay and CashDay are separate ints with no shared range check.
        /// </summary>
        public bool IsDailyRewardOn { get; set; }
        public int CashDay { get; set; }
        public bool IsCashRewardOn { get; set; }
    }
    public class RewardMission : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Synchronize.RewardMission.ErrorCode Result { get; set; }
        public int Id { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public enum ErrorCode
        {
            None = 0,
            NotDone = 1,
        }
    }
    public class RewardStars : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Synchronize.RewardStars.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            None = 0,
        }
    }
    /// <summary>
    /// StopAll declares no fields and means something through its type alone; Extensible still
    /// keeps any fields a sender adds.
    /// </summary>
    public class StopAll : global::ProtoBuf.Extensible
    {
    }
    public class UpdateAchievement : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Message.Module.Synchronize.UpdateAchievement.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Synchronize.UpdateAchievement.Info>();
        /// <summary>
        /// Info declares no fields, so anything a sender puts in an entry lives only in the
        /// extension data Extensible keeps.
        /// </summary>
        public class Info : global::ProtoBuf.Extensible
        {
        }
    }
    public class UpdateWantedPoint : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Win, Lose and Score are independent ints; nothing here keeps Score consistent with Win
        /// and Lose.
        /// </summary>
        public int Win { get; set; }
        public int Lose { get; set; }
        public int Score { get; set; }
        public long Time { get; set; }
    }
    public class WantedPoint : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Point, Rate and Ranking are plain ints; a missing field decodes as 0, which cannot be
        /// told apart from a real 0.
        /// </summary>
        public int Point { get; set; }
        public int Rate { get; set; }
        public int Ranking { get; set; }
    }
}
