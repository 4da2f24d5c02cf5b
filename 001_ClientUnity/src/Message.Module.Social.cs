// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.Social
{
    /// <summary>
    /// AddFirend carries only a Result whose single member, None = 0, is also the default, so an
    /// omitted Result reads as None.
    /// </summary>
    public class AddFirend : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Social.AddFirend.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            None = 0,
        }
    }
    public class FriendList : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Message.Module.Social.FriendList.Info> Infos { get; set; } = new System.Collections.Generic.List<global::Message.Module.Social.FriendList.Info>();
        /// <summary>
        /// Accounts and Infos are independent lists; nothing here ties the n-th account to the n-th
        /// Info, so their lengths may differ.
        /// </summary>
        public System.Collections.Generic.List<string> Accounts { get; set; } = new System.Collections.Generic.List<string>();
        public global::Schema.Enums.Platform.Type Platform { get; set; }
        public class Info : global::ProtoBuf.Extensible
        {
            public int Idx { get; set; }
            public string Name { get; set; }
            public int Level { get; set; }
            /// <summary>
            /// LastConnect is a long with no unit stated here; compare it only with times from the
            /// same source.
            /// </summary>
            public long LastConnect { get; set; }
            public int GuildNo { get; set; }
        }
    }
    public class RemoveFirend : global::ProtoBuf.Extensible
    {
        public global::Message.Module.Social.RemoveFirend.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            None = 0,
            TargetNotFound = 1,
        }
    }
}
