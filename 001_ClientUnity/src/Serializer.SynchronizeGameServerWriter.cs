/*
 * Writes each entry of IPs as its own field 1 string, in list order, then appends stored extension
 * data. A null list writes no field 1 at all, and a derived type is rejected before anything is
 * written.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(Message.Module.Synchronize.GameServer a, ProtoBuf.ProtoWriter b)
        {
            if (a.GetType() != typeof(Message.Module.Synchronize.GameServer))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Synchronize.GameServer), a.GetType());
            if (a.IPs != null)
            {
                foreach (var obj1 in a.IPs)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(obj1, b);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
