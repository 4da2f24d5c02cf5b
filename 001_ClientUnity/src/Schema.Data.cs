// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Schema.Data
{
    /// <summary>
    /// Ads declares no fields; as with Boon, Inventory, Log and Piece below, all its content lives
    /// in the extension data Extensible keeps.
    /// </summary>
    public class Ads : global::ProtoBuf.Extensible
    {
    }
    public class Boon : global::ProtoBuf.Extensible
    {
    }
    /// <summary>
    /// Character is a flat record; Weapon and Armor each have level and rank fields, while
    /// Accessory has AccLv but no rank field.
    /// </summary>
    public class Character : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// CaptainUID, CharacterUID and RetryBoost.UID are ints named to match this UID, but no
        /// class here checks that such a value exists.
        /// </summary>
        public int UID { get; set; }
        public int Id { get; set; }
        public int Exp { get; set; }
        public int Count { get; set; }
        public bool Favorite { get; set; }
        public int Awake { get; set; }
        public int Rank { get; set; }
        public int Skin { get; set; }
        public int Weapon { get; set; }
        public int WeaponLv { get; set; }
        public int WeaponRank { get; set; }
        public int Armor { get; set; }
        public int ArmorLv { get; set; }
        public int ArmorRank { get; set; }
        public int Accessory { get; set; }
        public int AccLv { get; set; }
    }
    /// <summary>
    /// Currency holds all balances in one record. Ticket, Rudder and BlackRudder are each followed
    /// by a long refresh time, and the same pairs travel alone in the Synchronize.Refresh* and
    /// Tool.Set* messages.
    /// </summary>
    public class Currency : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// All balances are ints, so each is capped at 2147483647; adding to one near that limit
        /// wraps negative unless done in checked or long arithmetic.
        /// </summary>
        public int Cash { get; set; }
        public int Gold { get; set; }
        public int MagicBeer { get; set; }
        public int Honor { get; set; }
        public int Ticket { get; set; }
        public long RefreshTicket { get; set; }
        public int Rudder { get; set; }
        public long RefreshRudder { get; set; }
        public int BlackRudder { get; set; }
        public long RefreshBlackRudder { get; set; }
    }
    public class Decoration : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public int Count { get; set; }
    }
    public class GuildMember : global::ProtoBuf.Extensible
    {
        public int Idx { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public global::Schema.Enums.GuildGrade.Type Grade { get; set; }
        /// <summary>
        /// LastConnect is a long, as in FriendList.Info and GetUserInfo.
        /// </summary>
        public long LastConnect { get; set; }
        public int ColosseumScore { get; set; }
    }
    public class GuildRankingItem : global::ProtoBuf.Extensible
    {
        public int GuildNo { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public string MasterName { get; set; }
        public int Rank { get; set; }
        /// <summary>
        /// Total is a long while Rank and Level are ints, the same split used by PersanlRankingItem
        /// and RankInfo.
        /// </summary>
        public long Total { get; set; }
    }
    public class Inventory : global::ProtoBuf.Extensible
    {
    }
    public class Log : global::ProtoBuf.Extensible
    {
    }
    public class Mail : global::ProtoBuf.Extensible
    {
        public int UID { get; set; }
        public global::Schema.Enums.Mail.Type Type { get; set; }
        public bool Expire { get; set; }
        public int Attach { get; set; }
        public string Sender { get; set; }
        public string Message { get; set; }
    }
    public class Mission : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public int Value { get; set; }
        public bool Rewarded { get; set; }
    }
    public class PersanlRankingItem : global::ProtoBuf.Extensible
    {
        public int Idx { get; set; }
        public string Name { get; set; }
        public int Level { get; set; }
        public int Rank { get; set; }
        public long Total { get; set; }
        public int GuildNo { get; set; }
    }
    public class Piece : global::ProtoBuf.Extensible
    {
    }
    /// <summary>
    /// Preset places characters, map objects and decorations at three levels: directly on the
    /// Preset, per ShipFloor in Floors, and per ShipYard under each ShipMast. Code that wants every
    /// placed item must walk all three.
    /// </summary>
    public class Preset : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public int Slot { get; set; }
        public int CaptainUID { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Preset.ShipChracter> Characters { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipChracter>();
        /// <summary>
        /// AllCharacters holds full Character records, while ShipChracter entries carry only uid,
        /// tableID, lv and a position, so any other details have to come from this list.
        /// </summary>
        public System.Collections.Generic.List<global::Schema.Data.Character> AllCharacters { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Character>();
        public int Theme { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Preset.ShipMapObj> MapObjs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipMapObj>();
        public System.Collections.Generic.List<global::Schema.Data.Preset.ShipDeco> ShipDecos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipDeco>();
        public System.Collections.Generic.List<global::Schema.Data.Preset.ShipFloor> Floors { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipFloor>();
        public System.Collections.Generic.List<global::Schema.Data.Preset.ShipMast> Masts { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipMast>();
        public class ShipChracter : global::ProtoBuf.Extensible
        {
            public int uid { get; set; }
            public int tableID { get; set; }
            public int lv { get; set; }
            /// <summary>
            /// Positions are floats; near 100000, for example, adjacent float values are about
            /// 0.008 apart, so very large coordinates lose precision.
            /// </summary>
            public float posx { get; set; }
            public float posy { get; set; }
        }
        public class ShipDeco : global::ProtoBuf.Extensible
        {
            public int tableID { get; set; }
            public float posx { get; set; }
            public float posy { get; set; }
        }
        public class ShipFloor : global::ProtoBuf.Extensible
        {
            public System.Collections.Generic.List<global::Schema.Data.Preset.ShipChracter> Characters { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipChracter>();
            public System.Collections.Generic.List<global::Schema.Data.Preset.ShipMapObj> MapObjs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipMapObj>();
            public System.Collections.Generic.List<global::Schema.Data.Preset.ShipDeco> ShipDecos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipDeco>();
        }
        public class ShipMapObj : global::ProtoBuf.Extensible
        {
            public int tableID { get; set; }
            public float posx { get; set; }
            public float posy { get; set; }
            public int num { get; set; }
            /// <summary>
            /// rot is a float and reverse a bool; the class states no unit for rot.
            /// </summary>
            public float rot { get; set; }
            public bool reverse { get; set; }
            public int lv { get; set; }
        }
        public class ShipMast : global::ProtoBuf.Extensible
        {
            /// <summary>
            /// ShipMast names its table id talbeID and ShipYard uses yardTableID, while the other
            /// nested types use tableID, so code reading the id must use each name as it stands.
            /// </summary>
            public int talbeID { get; set; }
            public float posx { get; set; }
            public float posy { get; set; }
            /// <summary>
            /// Yards adds a further level of nesting; each ShipYard repeats the Characters, MapObjs
            /// and ShipDecos lists.
            /// </summary>
            public System.Collections.Generic.List<global::Schema.Data.Preset.ShipYard> Yards { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipYard>();
        }
        public class ShipYard : global::ProtoBuf.Extensible
        {
            public int yardTableID { get; set; }
            public float posx { get; set; }
            public float posy { get; set; }
            public System.Collections.Generic.List<global::Schema.Data.Preset.ShipChracter> Characters { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipChracter>();
            public System.Collections.Generic.List<global::Schema.Data.Preset.ShipMapObj> MapObjs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipMapObj>();
            public System.Collections.Generic.List<global::Schema.Data.Preset.ShipDeco> ShipDecos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset.ShipDeco>();
        }
    }
    public class RankInfo : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Type tells which ranking a RankInfo belongs to; GetUserInfo.Ranks holds one per entry,
        /// and nothing prevents two entries with the same Type.
        /// </summary>
        public global::Schema.Enums.Ranking.Type Type { get; set; }
        public int Rank { get; set; }
        public int Rate { get; set; }
        public long Total { get; set; }
    }
    public class Region : global::ProtoBuf.Extensible
    {
        public int RegionId { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Region.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Region.Info>();
        public int Pos { get; set; }
        public long RefreshTime { get; set; }
        /// <summary>
        /// Info pairs an Id with a Clear flag; Infos allows the same Id twice, and Clear defaults
        /// to false.
        /// </summary>
        public class Info : global::ProtoBuf.Extensible
        {
            public int Id { get; set; }
            public bool Clear { get; set; }
        }
    }
    public class Replay : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Attacker and Defender are full Presets, null until set; Actions starts empty.
        /// </summary>
        public global::Schema.Data.Preset Attacker { get; set; }
        public global::Schema.Data.Preset Defender { get; set; }
        public int Id { get; set; }
        public int RandSeed { get; set; }
        public int LvPlus { get; set; }
        public int RankPlus { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Replay.Action> Actions { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Replay.Action>();
        /// <summary>
        /// Action is a generic record: an int Type and five int slots, Value0 to Value4, whose
        /// meaning the class does not fix; slots a sender leaves out decode as 0.
        /// </summary>
        public class Action : global::ProtoBuf.Extensible
        {
            /// <summary>
            /// Time is a float, so the precision note for Preset positions applies here too as Time
            /// grows.
            /// </summary>
            public float Time { get; set; }
            public int Type { get; set; }
            public int Value0 { get; set; }
            public int Value1 { get; set; }
            public int Value2 { get; set; }
            public int Value3 { get; set; }
            public int Value4 { get; set; }
        }
    }
    public class RetryBoost : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public int Card { get; set; }
        public int Level { get; set; }
        /// <summary>
        /// PER is a plain int; no range is enforced here.
        /// </summary>
        public int PER { get; set; }
        public int UID { get; set; }
    }
    public class SyncExp : global::ProtoBuf.Extensible
    {
        public int CharacterUID { get; set; }
        public int CharacterExp { get; set; }
        public int TrainingExp { get; set; }
    }
    public class TrainingSlot : global::ProtoBuf.Extensible
    {
        public int SlotUID { get; set; }
        public int CharacterUID { get; set; }
        public int Metadata { get; set; }
        public long BeginTime { get; set; }
        public long UpdateTime { get; set; }
        /// <summary>
        /// BeginTime, UpdateTime and ExpireTime are longs with no order enforced; nothing here
        /// checks that BeginTime is not after ExpireTime.
        /// </summary>
        public long ExpireTime { get; set; }
    }
    public class Trap : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public int Level { get; set; }
    }
    public class TrapSlot : global::ProtoBuf.Extensible
    {
        public int UID { get; set; }
        public int Research { get; set; }
        public int Level { get; set; }
        /// <summary>
        /// Timeatamp is a long with no unit stated here.
        /// </summary>
        public long Timeatamp { get; set; }
    }
    public class WorldPvP : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Each Info embeds a full Preset, so one WorldPvP message grows with every ship layout it
        /// carries.
        /// </summary>
        public System.Collections.Generic.List<global::Schema.Data.WorldPvP.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Schema.Data.WorldPvP.Info>();
        public class Info : global::ProtoBuf.Extensible
        {
            public int Idx { get; set; }
            public string Name { get; set; }
            public int Clear { get; set; }
            public int UID { get; set; }
            public global::Schema.Data.Preset Preset { get; set; }
            public int Level { get; set; }
            /// <summary>
            /// Wanted is a long, as with the other ranking totals.
            /// </summary>
            public long Wanted { get; set; }
        }
    }
}
