/*
 * Writes one guild chat entry as fields 1 to 5 in number order. No and Grade are always written
 * and Message only when it is not null. Nick and Timestamp are also left out when they hold an
 * empty string or zero, so the reader never sees them. Stored extension data goes last.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(Message.Module.Synchronize.GuildChat.Data a, ProtoBuf.ProtoWriter b)
        {
            // This exact-type check rejects a derived instance before any bytes are written.
            if (a.GetType() != typeof(Message.Module.Synchronize.GuildChat.Data))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Synchronize.GuildChat.Data), a.GetType());
            {
                var obj1 = a.No;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(obj1, b);
            }
            {
                var obj2 = a.Grade;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                // Grade is mapped to the same 0 to 5 wire numbers the reader expects, for example
                // Chief to 2. Any unnamed value goes to ThrowEnumException.
                switch (obj2)
                {
                    case Schema.Enums.GuildGrade.Type.Shipowner:
                        ProtoBuf.ProtoWriter.WriteInt32(0, b);
                        break;
                    case Schema.Enums.GuildGrade.Type.Vice:
                        ProtoBuf.ProtoWriter.WriteInt32(1, b);
                        break;
                    case Schema.Enums.GuildGrade.Type.Chief:
                        ProtoBuf.ProtoWriter.WriteInt32(2, b);
                        break;
                    case Schema.Enums.GuildGrade.Type.Captain:
                        ProtoBuf.ProtoWriter.WriteInt32(3, b);
                        break;
                    case Schema.Enums.GuildGrade.Type.Productor:
                        ProtoBuf.ProtoWriter.WriteInt32(4, b);
                        break;
                    case Schema.Enums.GuildGrade.Type.Normal:
                        ProtoBuf.ProtoWriter.WriteInt32(5, b);
                        break;
                    default:
                        ProtoBuf.ProtoWriter.ThrowEnumException(b, obj2);
                        break;
                }
            }
            if (a.Nick != null)
            {
                var obj3 = a.Nick;
                // Both a null and an empty Nick skip field 3, so the reader cannot tell them
                // apart.
                if (obj3 != "")
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString(obj3, b);
                }
            }
            if (a.Message != null)
            {
                var obj4 = a.Message;
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(obj4, b);
            }
            {
                var obj5 = a.Timestamp;
                // Zero is treated as unset and produces no bytes, while any nonzero value,
                // negative ones included, is written as a 64-bit varint.
                if (obj5 != 0L)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
                    ProtoBuf.ProtoWriter.WriteInt64(obj5, b);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
