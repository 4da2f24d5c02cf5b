// Message classes that Client.Unity.Serializer reads and writes (the protobuf schema of
// the messages exchanged with the game server). Fields are numbered by the serializer.

namespace Message.Module.WorldMap
{
    public class RegionInfo : global::ProtoBuf.Extensible
    {
        public int Region { get; set; }
        public global::Schema.Data.Region Info { get; set; }
        public int ExtensionRegion { get; set; }
        public int ExtensionCount { get; set; }
        public global::Schema.Data.WorldPvP WorldPvP { get; set; }
    }
    public class RegionInfos : global::ProtoBuf.Extensible
    {
        public System.Collections.Generic.List<global::Schema.Data.Region> Info { get; set; } = new System.Collections.Generic.List<global::Schema.Data.Region>();
        public int ExtensionRegion { get; set; }
        public int ExtensionCount { get; set; }
    }
    public class RegionRefresh : global::ProtoBuf.Extensible
    {
        public int Region { get; set; }
        public global::Message.Module.WorldMap.RegionRefresh.ErrorCode Result { get; set; }
        public enum ErrorCode
        {
            Success = 0,
        }
    }
}
