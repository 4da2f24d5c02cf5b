// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.PostBox
{
    public class AddMail : global::ProtoBuf.Extensible
    {
        public global::Schema.Data.Mail Mail { get; set; }
    }
    public class MailList : global::ProtoBuf.Extensible
    {
    }
    public class OpenMail : global::ProtoBuf.Extensible
    {
        public global::Message.Module.PostBox.OpenMail.ErrorCode Result { get; set; }
        public int UID { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
    public class RemoveMail : global::ProtoBuf.Extensible
    {
    }
}
