/*
 * Writes each chat entry as its own length-prefixed field 1, using the GuildChat.Data writer
 * between StartSubItem and EndSubItem, then appends stored extension data. A null Chats list
 * writes no field 1, and a derived GuildChat type is rejected before anything is written.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(Message.Module.Synchronize.GuildChat a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(Message.Module.Synchronize.GuildChat))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Synchronize.GuildChat), a.GetType());
            if (a.Chats != null)
            {
                foreach (var obj1 in a.Chats)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    var obj2 = ProtoBuf.ProtoWriter.StartSubItem(obj1, b);
                    Write(obj1, b);
                    ProtoBuf.ProtoWriter.EndSubItem(obj2, b);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
