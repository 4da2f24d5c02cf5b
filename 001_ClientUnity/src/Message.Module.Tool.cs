// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Tool
{
    /// <summary>
    /// AddMail declares no fields, so anything it carries lives in the extension data Extensible
    /// keeps.
    /// </summary>
    public class AddMail : global::ProtoBuf.Extensible
    {
    }
    public class AddMailPurchase : global::ProtoBuf.Extensible
    {
        public string Id { get; set; }
        public string OrderId { get; set; }
        public global::Schema.Data.Mail Mail { get; set; }
        public global::Schema.Enums.ErrorCode.Type Result { get; set; }
        /// <summary>
        /// Metadata is a raw int next to the full Mail; nothing here links its value to Mail's
        /// fields.
        /// </summary>
        public int Metadata { get; set; }
    }
    public class CreateCharacter : global::ProtoBuf.Extensible
    {
        public int Id { get; set; }
        public int Weapon { get; set; }
        public int Exp { get; set; }
        /// <summary>
        /// Success = 0 is the default, so a reply that omits Result reads as Success.
        /// </summary>
        public global::Message.Module.Tool.CreateCharacter.ErrorCode Result { get; set; }
        public int UID { get; set; }
        public enum ErrorCode
        {
            Success = 0,
            Failed = 1,
        }
    }
    public class DeleteAccount : global::ProtoBuf.Extensible
    {
        public int Idx { get; set; }
    }
    public class ServerLogDate : global::ProtoBuf.Extensible
    {
        public long BeginDate { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Log> Logs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Log>();
    }
    public class ServerLogDateNext : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// The Next and Prev variants carry an int Strand where ServerLogDate carries a long
        /// BeginDate, so the three cannot stand in for one another without converting that field.
        /// </summary>
        public int Strand { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Log> Logs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Log>();
    }
    public class ServerLogDatePrev : global::ProtoBuf.Extensible
    {
        public int Strand { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Log> Logs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Log>();
    }
    /// <summary>
    /// The Set* messages mirror Schema.Data.Currency: Cash, Gold, Honor and MagicBeer are a single
    /// int, while BlackRudder, Rudder and Ticket also take a long RefreshTime.
    /// </summary>
    public class SetBlackRudder : global::ProtoBuf.Extensible
    {
        public int BlackRudder { get; set; }
        public long RefreshTime { get; set; }
    }
    public class SetCash : global::ProtoBuf.Extensible
    {
        public int Cash { get; set; }
    }
    public class SetGold : global::ProtoBuf.Extensible
    {
        public int Gold { get; set; }
    }
    public class SetHonor : global::ProtoBuf.Extensible
    {
        public int Honor { get; set; }
    }
    public class SetMagicBeer : global::ProtoBuf.Extensible
    {
        public int MagicBeer { get; set; }
    }
    public class SetRudder : global::ProtoBuf.Extensible
    {
        public int Rudder { get; set; }
        public long RefreshTime { get; set; }
    }
    public class SetTicket : global::ProtoBuf.Extensible
    {
        public int Ticket { get; set; }
        public long RefreshTime { get; set; }
    }
    public class SetUserLevelToMax : global::ProtoBuf.Extensible
    {
        /// <summary>
        /// UserLevel is an ordinary int field; the class holds no maximum of its own.
        /// </summary>
        public int UserLevel { get; set; }
    }
    public class UserInfo : global::ProtoBuf.Extensible
    {
        public long Id { get; set; }
        /// <summary>
        /// Id and Idx are longs here, while Logout, DeleteAccount and others use an int Idx. A
        /// value such as 3000000000 fits here but overflows an int, so copying it across needs a
        /// range check.
        /// </summary>
        public long Idx { get; set; }
        /// <summary>
        /// Info is Message.Module.Authentication.UserInfo, a different type with the same name as
        /// this class, hence the full global:: path.
        /// </summary>
        public global::Message.Module.Authentication.UserInfo Info { get; set; }
    }
    public class UserLogDate : global::ProtoBuf.Extensible
    {
        public long BeginDate { get; set; }
        /// <summary>
        /// UserLogDate and its Next/Prev variants add an int Idx to the server log fields; Logs
        /// starts empty and decoded entries are appended to it.
        /// </summary>
        public int Idx { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Log> Logs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Log>();
    }
    public class UserLogDateNext : global::ProtoBuf.Extensible
    {
        public int Strand { get; set; }
        public int Idx { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Log> Logs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Log>();
    }
    public class UserLogDatePrev : global::ProtoBuf.Extensible
    {
        public int Strand { get; set; }
        public int Idx { get; set; }
        public System.Collections.Generic.List<global::Schema.Data.Log> Logs { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Log>();
    }
}
