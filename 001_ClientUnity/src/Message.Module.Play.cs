// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Play
{
    /// <summary>
    /// Reports a finished coin-mode run. It carries Result, Currency, Score, Stars, the Characters
    /// in Rewards, the InventoryFull flag and the SyncExps list. Both lists start empty.
    /// </summary>
    public class CoinModeClear : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public global::Message.Module.Play.CoinModeClear.ErrorCode Result { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public int Score { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Character> Rewards { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Character>();
        public bool InventoryFull { get; set; }
        public int Stars { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.SyncExp> SyncExps { get; set; } = new System.Collections.Generic.List<global::Schema.Data.SyncExp>();
        /// <summary>
        /// KNOWN_ERROR is 99 here but 1 in DeleteCharacter.ErrorCode, so the same name must not be
        /// compared across these enums by number.
        /// </summary>
        public enum ErrorCode
        {
            SUCCESS = 0,
            PIVOT_INVALID = 1,
            KNOWN_ERROR = 99,
        }
    }
    public class CoinModeStart : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public global::Message.Module.Play.CoinModeStart.ErrorCode Result { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.SyncExp> SyncExps { get; set; } = new System.Collections.Generic.List<global::Schema.Data.SyncExp>();
        public global::Schema.Data.Currency Currency { get; set; }
        /// <summary>
        /// COST_NOT_ENOUGH and COIN_LOCK follow STAGE_LOCK as 2 and 3. Values 4 to 98 have no name,
        /// and KNOWN_ERROR sits at 99.
        /// </summary>
        public enum ErrorCode
        {
            SUCCESS = 0,
            STAGE_LOCK = 1,
            COST_NOT_ENOUGH = 2,
            COIN_LOCK = 3,
            KNOWN_ERROR = 99,
        }
    }
    public class DeleteCharacter : global::ProtoBuf.Extensible
    {
        public int UID { get; set; }
        public global::Message.Module.Play.DeleteCharacter.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
            KNOWN_ERROR = 1,
        }
    }
    /// <summary>
    /// Declares no properties; its type alone identifies it.
    /// </summary>
    public class ExhibitionMatchClear : global::ProtoBuf.Extensible
    {
    }
    /// <summary>
    /// Carries Idx, a PvP.Type and a whole Preset, but no Result.
    /// </summary>
    public class ExhibitionMatchStart : global::ProtoBuf.Extensible
    {
        public int Idx { get; set; }
        public global::Schema.Enums.PvP.Type Type { get; set; }
        public global::Schema.Data.Preset Preset { get; set; }
    }
    public class GoldenRegionClear : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.GoldenRegionClear.ErrorCode Result { get; set; }
        /// <summary>
        /// SUCCESS is the only member, so any nonzero Result prints as a bare number.
        /// GoldenRegionStart, HgihkurdClear, HgihkurdStart, RegionExtensionClear,
        /// RegionExtensionStart, TutorialNickName and the WorldPvP clear and revenge messages share
        /// this one-member form.
        /// </summary>
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class GoldenRegionStart : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.GoldenRegionStart.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class GunpowerRecharge : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public global::Message.Module.Play.GunpowerRecharge.ErrorCode Result { get; set; }
        /// <summary>
        /// NotEnoughCurrency is 1, the same name and number as in several Port enums, but each of
        /// those is a distinct nested type.
        /// </summary>
        public enum ErrorCode
        {
            SUCCESS = 0,
            NotEnoughCurrency = 1,
        }
    }
    public class HgihkurdClear : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.HgihkurdClear.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class HgihkurdStart : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.HgihkurdStart.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    /// <summary>
    /// Returns a Currency object and, separately, an int Gold. Id and Region are the same pair of
    /// ints that RegionStart carries.
    /// </summary>
    public class RegionClear : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.RegionClear.ErrorCode Result { get; set; }
        public int Id { get; set; }
        public int Region { get; set; }
        public int Stars { get; set; }
        public global::Schema.Data.Currency Currency { get; set; }
        public int Gold { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.SyncExp> SyncExps { get; set; } = new System.Collections.Generic.List<global::Schema.Data.SyncExp>();
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class RegionExtensionClear : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.RegionExtensionClear.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class RegionExtensionStart : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.RegionExtensionStart.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class RegionStart : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.RegionStart.ErrorCode Result { get; set; }
        public int Id { get; set; }
        public int Region { get; set; }
        /// <summary>
        /// NotEnoughRudder is 1 here and also in WorldPvPStart.ErrorCode. The two enums are still
        /// separate types, so a value passes between them only by a cast.
        /// </summary>
        public enum ErrorCode
        {
            SUCCESS = 0,
            NotEnoughRudder = 1,
        }
    }
    public class TutorialNickName : global::ProtoBuf.Extensible
    {
        public string Name { get; set; }
        public global::Message.Module.Play.TutorialNickName.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    /// <summary>
    /// Declares no properties. It is unrelated to the int property UserInfo.TutorialStep except by
    /// name.
    /// </summary>
    public class TutorialStep : global::ProtoBuf.Extensible
    {
    }
    /// <summary>
    /// Declares no properties.
    /// </summary>
    public class WorldPvPActive : global::ProtoBuf.Extensible
    {
    }
    public class WorldPvPClear : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.WorldPvPClear.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class WorldPvPClearEx : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Win, Idx, Region, Stars and a full Schema.Data.Replay travel together with Result.
        /// Plunder.History.Info.Replay, by contrast, is only an int.
        /// </summary>
        public bool Win { get; set; }
        public int Idx { get; set; }
        public int Region { get; set; }
        public global::Schema.Data.Replay Replay { get; set; }
        public int Stars { get; set; }
        public global::Message.Module.Play.WorldPvPClearEx.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class WorldPvPRevengeClear : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class WorldPvPRevengeStart : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
        }
    }
    public class WorldPvPStart : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Idx and Region are the same two ints that WorldPvPClearEx carries.
        /// </summary>
        public int Idx { get; set; }
        public int Region { get; set; }
        public global::Message.Module.Play.WorldPvPStart.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            SUCCESS = 0,
            NotEnoughRudder = 1,
        }
    }
}
