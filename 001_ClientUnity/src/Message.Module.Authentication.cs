// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Authentication
{
    /// <summary>
    /// Result reuses the shared Schema.Enums.ErrorCode.Type rather than a nested enum, so its codes
    /// are defined outside this module, and Withdraw does the same. Every class here derives from
    /// ProtoBuf.Extensible. In protobuf-net that base keeps any field that matches no property, so
    /// such fields survive reading the message and writing it back out.
    /// </summary>
    public class CancelWithdraw : global::ProtoBuf.Extensible
    {
        public global::Schema.Enums.ErrorCode.Type Result { get; set; }
        public int Idx { get; set; }
    }
    public class CreateAccount : global::ProtoBuf.Extensible
    {
        public string id { get; set; }
    }
    public class Encript : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// Key and IV have no initializer, so both are null on a new instance until they are
        /// assigned. Versions is the only property here that gets an empty list up front.
        /// </summary>
        public byte[] Key { get; set; }
        public byte[] IV { get; set; }
        public System.Collections.Generic.List<string> Versions { get; set; } = new System.Collections.Generic.List<string>();
        public string ServerType { get; set; }
    }
    public class HandShake : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<int> Ids { get; set; } = new System.Collections.Generic.List<int>();
    }
    public class Login : global::ProtoBuf.Extensible
    {
        public string Id { get; set; }
        public global::Message.Module.Authentication.Login.ErrorCode Result { get; set; }
        public global::Schema.Enums.Platform.Type Platform { get; set; }
        public int UserNo { get; set; }
        public string Token { get; set; }
        public System.Collections.Generic.List<string> Extra { get; set; } = new System.Collections.Generic.List<string>();
        public long CommitDate { get; set; }
        public string GUID { get; set; }
        /// <summary>
        /// NONE, Success and Ok all equal 0, so they compare equal. A switch cannot list two of
        /// them as separate cases, because the compiler rejects duplicate labels. ToString on 0 may
        /// print any of the three names. A new Login holds Result 0, and the nonzero codes are 1 to
        /// 4: Duplicated_Login, Invalid_Credentials, Fail and FirstLogin.
        /// </summary>
        public enum ErrorCode
        {
            NONE = 0,
            Duplicated_Login = 1,
            Invalid_Credentials = 2,
            Success = 0,
            Fail = 3,
            FirstLogin = 4,
            Ok = 0,
        }
    }
    /// <summary>
    /// No properties are declared, so the message type alone carries its meaning. Any fields it
    /// arrives with are held only by the Extensible base.
    /// </summary>
    public class SpeedHackDetected : global::ProtoBuf.Extensible
    {
    }
    /// <summary>
    /// Every list property starts as an empty list, so a new instance never exposes a null
    /// collection through them. The non-list object properties, Currency and Inventory, have no
    /// initializer. The int counters such as UserLevel, CannonPower and PurchaseCount start at 0.
    /// </summary>
    public class UserInfo : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.Character> Characters { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Character>();
        public global::Schema.Data.Currency Currency { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Preset> Presets { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Preset>();
        public int TutorialStep { get; set; }
        public int UserLevel { get; set; }
        public int ExtensionCount { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.TrainingSlot> TrainingSlots { get; set; } = new System.Collections.Generic.List<global::Schema.Data.TrainingSlot>();
        public System.Collections.Generic.List<global::Schema.Data.Decoration> Decorations { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Decoration>();
        public System.Collections.Generic.List<int> Ships { get; set; } = new System.Collections.Generic.List<int>();
        public System.Collections.Generic.List<int> Themes { get; set; } = new System.Collections.Generic.List<int>();
        public System.Collections.Generic.List<int> Cannons { get; set; } = new System.Collections.Generic.List<int>();
        public global::Schema.Data.Inventory Inventory { get; set; }
        public int CannonPower { get; set; }
        public int CannonAccuracy { get; set; }
        public int CannonImpact { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Mail> Mails { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Mail>();
        public string Name { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Trap> Traps { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Trap>();
        public int SelectedPresetSlot { get; set; }
        public int TotalPlunder { get; set; }
        public int HgihkrudLevel { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.TrapSlot> TrapSlots { get; set; } = new System.Collections.Generic.List<global::Schema.Data.TrapSlot>();
        public System.Collections.Generic.List<int> ShipSkills { get; set; } = new System.Collections.Generic.List<int>();
        public System.Collections.Generic.List<global::Schema.Data.Ads> Ads { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Ads>();
        public int PurchaseCount { get; set; }
    }
    public class Withdraw : global::ProtoBuf.Extensible
    {
        public global::Schema.Enums.ErrorCode.Type Result { get; set; }
        /// <summary>
        /// CommitDate is a long, the same type as Login.CommitDate; this class does not fix its
        /// unit.
        /// </summary>
        public long CommitDate { get; set; }
    }
}
