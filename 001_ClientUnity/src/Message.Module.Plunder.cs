// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Plunder
{
    /// <summary>
    /// Has the same properties as Colosseum.GuildRanking but is a separate type. Code that handles
    /// both must copy property by property.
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
    public class History : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Histories starts empty. Each Info names two sides, A and B, by Idx and Name, with a
        /// Treasure value for each side.
        /// </summary>
        public System.Collections.Generic.List<global::Message.Module.Plunder.History.Info> Histories { get; set; } = new System.Collections.Generic.List<global::Message.Module.Plunder.History.Info>();
        public class Info : global::ProtoBuf.Extensible
        {
            public global::Schema.Enums.Plunder.Type Type { get; set; }
            public int Player_A_Idx { get; set; }
            public string Player_A_Name { get; set; }
            public int Player_B_Idx { get; set; }
            public string Player_B_Name { get; set; }
            public int Treasure_A { get; set; }
            public int Treasure_B { get; set; }
            /// <summary>
            /// Replay is an int, not the Schema.Data.Replay object that WorldPvPClearEx carries.
            /// Timestamp is a long whose unit is not set here.
            /// </summary>
            public int Replay { get; set; }
            public long Timestamp { get; set; }
        }
    }
    /// <summary>
    /// Adds to the Colosseum.PersnalInfo fields a current Treasure, a MinTreasure and MaxTreasure
    /// pair, BeginTime and EndTime, and NextSeason. All of the time values are longs.
    /// </summary>
    public class PersnalInfo : global::ProtoBuf.Extensible
    {
        public int Rank { get; set; }
        public int Rate { get; set; }
        public long Total { get; set; }
        public int Treasure { get; set; }
        public long BeginTime { get; set; }
        public long EndTime { get; set; }
        public int MinTreasure { get; set; }
        public int MaxTreasure { get; set; }
        public long BeginSeason { get; set; }
        public long EndSeason { get; set; }
        public long NextSeason { get; set; }
    }
    public class PersnalRanking : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem> Infos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem>();
        public int MyRank { get; set; }
        public int MyRate { get; set; }
        public long MyTotal { get; set; }
    }
    /// <summary>
    /// Carries Treasure, a long Total and Idx, but no Result.
    /// </summary>
    public class PlunderArrive : global::ProtoBuf.Extensible
    {
        public int Treasure { get; set; }
        public long Total { get; set; }
        public int Idx { get; set; }
    }
    public class PlunderBuff : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Success is the only member, so nonzero values have no name.
        /// </summary>
        public global::Message.Module.Plunder.PlunderBuff.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    public class PlunderClear : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Plunder.PlunderClear.ErrorCode Result { get; set; }
        /// <summary>
        /// Success 0 and SystemError 1 repeat in PlunderStart, Search and TakeTreasure. Each is
        /// still its own nested type, so a value from one needs an explicit cast before it can be
        /// stored in another.
        /// </summary>
        public enum ErrorCode
        {
            Success = 0,
            SystemError = 1,
        }
    }
    public class PlunderStart : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Plunder.PlunderStart.ErrorCode Result { get; set; }
        /// <summary>
        /// NPC and Idx are both ints. Search returns candidates both in its NPCs list and in Infos,
        /// where each Info carries its own Idx.
        /// </summary>
        public int NPC { get; set; }
        public int Idx { get; set; }
        public enum ErrorCode
        {
            Success = 0,
            SystemError = 1,
        }
    }
    public class Search : global::ProtoBuf.Extensible
    {
        public global::Schema.Data.Currency Currency { get; set; }
        public global::Message.Module.Plunder.Search.ErrorCode Result { get; set; }
        public System.Collections.Generic.List<global::Message.Module.Plunder.Search.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Plunder.Search.Info>();
        /// <summary>
        /// NPCs holds bare ints, while Infos holds full entries with Name, Treasure, UserLevel,
        /// Preset and Idx. Both lists start empty.
        /// </summary>
        public System.Collections.Generic.List<int> NPCs { get; set; } = new System.Collections.Generic.List<int>();
        public enum ErrorCode
        {
            Success = 0,
            SystemError = 1,
        }
        public class Info : global::ProtoBuf.Extensible
        {
            public string Name { get; set; }
            public int Treasure { get; set; }
            public int UserLevel { get; set; }
            public global::Schema.Data.Preset Preset { get; set; }
            public int Idx { get; set; }
        }
    }
    public class TakeTreasure : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Plunder.TakeTreasure.ErrorCode Result { get; set; }
        public int Id { get; set; }
        public enum ErrorCode
        {
            Success = 0,
            SystemError = 1,
        }
    }
    /// <summary>
    /// Declares no properties; its type alone identifies it.
    /// </summary>
    public class UnderAttack : global::ProtoBuf.Extensible
    {
    }
}
