// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Colosseum
{
    /// <summary>
    /// Currency, Rank, Rate and Total come back together with Win. Total is a long while Rank and
    /// Rate are ints, so the receiving side needs a long to hold Total without an explicit
    /// narrowing cast.
    /// </summary>
    public class Clear : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Colosseum.Clear.ErrorCode Result { get; set; }
        public bool Win { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public int Rank { get; set; }
        public int Rate { get; set; }
        public long Total { get; set; }
        /// <summary>
        /// SUCCESS and ERROR_SUCCESS share 0 and compare equal. FAIL is 1 and ERROR_CLEAR is 2, so
        /// the two naming styles differ only in their nonzero codes.
        /// </summary>
        public enum ErrorCode
        {
            SUCCESS = 0,
            FAIL = 1,
            ERROR_SUCCESS = 0,
            ERROR_CLEAR = 2,
        }
    }
    /// <summary>
    /// Has the same property set as Plunder.GuildRanking but is a separate type, so one cannot be
    /// assigned to the other. Moving data across means copying each property.
    /// </summary>
    public class GuildRanking : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.GuildRankingItem> Infos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.GuildRankingItem>();
        public int MyGuildRank { get; set; }
        public int MyGuildRate { get; set; }
        public long MyGuildTotal { get; set; }
        public string MyGuildMasterName { get; set; }
        public int MyGuildLevel { get; set; }
    }
    public class PersnalInfo : global::ProtoBuf.Extensible
    {
        public int Rank { get; set; }
        public int Rate { get; set; }
        public long Total { get; set; }
        /// <summary>
        /// BeginSeason and EndSeason are longs whose unit is not fixed by this class.
        /// Plunder.PersnalInfo carries the same pair plus more.
        /// </summary>
        public long BeginSeason { get; set; }
        public long EndSeason { get; set; }
    }
    public class PersnalRanking : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem> Infos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem>();
        public int MyRank { get; set; }
        public int MyRate { get; set; }
        public long MyTotal { get; set; }
    }
    public class Preset : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<int> Characters { get; set; } = new System.Collections.Generic.List<int>();
    }
    public class Search : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.Character> Characters { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Character>();
        public global::Message.Module.Colosseum.Search.ErrorCode Result { get; set; }
        public string Name { get; set; }
        public int Score { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        /// <summary>
        /// OWN is its own code, 2, distinct from the general FAIL at 1. A new Search holds Result
        /// 0, which is SUCCESS.
        /// </summary>
        public enum ErrorCode
        {
            SUCCESS = 0,
            FAIL = 1,
            OWN = 2,
        }
    }
}
