/*
 * Writes a GetUserInfo as fields 1 to 9 in number order, mirroring the GetUserInfo reader. Idx,
 * Level, GuildNo, LastConnect and GuildGrade are always written, even at zero, while Name,
 * GuildName, Ranks and Captain are skipped when null. Stored extension data is appended after
 * field 9.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(Message.Module.Synchronize.GetUserInfo a, ProtoBuf.ProtoWriter b)
        {
            // Only the exact GetUserInfo type passes; a derived instance goes to
            // ThrowUnexpectedSubtype before anything is written.
            if (a.GetType() != typeof(Message.Module.Synchronize.GetUserInfo))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Synchronize.GetUserInfo), a.GetType());
            {
                var obj1 = a.Idx;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(obj1, b);
            }
            if (a.Name != null)
            {
                var obj2 = a.Name;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(obj2, b);
            }
            {
                var obj3 = a.Level;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(obj3, b);
            }
            if (a.Ranks != null)
            {
                // Each rank is written as its own field 4 entry with a length prefix from
                // StartSubItem, which is how the reader's do-while collects them. An empty list
                // writes nothing.
                foreach (var obj4 in a.Ranks)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                    var obj5 = ProtoBuf.ProtoWriter.StartSubItem(obj4, b);
                    Write(obj4, b);
                    ProtoBuf.ProtoWriter.EndSubItem(obj5, b);
                }
            }
            {
                var obj6 = a.GuildNo;
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(obj6, b);
            }
            if (a.GuildName != null)
            {
                var obj7 = a.GuildName;
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(obj7, b);
            }
            {
                var obj8 = a.LastConnect;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
                // LastConnect uses WriteInt64, so values beyond the Int32 range survive the round
                // trip.
                ProtoBuf.ProtoWriter.WriteInt64(obj8, b);
            }
            if (a.Captain != null)
            {
                var obj9 = a.Captain;
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                // Captain is framed the same way as a rank, by the Write overload for its type
                // between StartSubItem and EndSubItem.
                var obj10 = ProtoBuf.ProtoWriter.StartSubItem(obj9, b);
                Write(obj9, b);
                ProtoBuf.ProtoWriter.EndSubItem(obj10, b);
            }
            {
                var obj11 = a.GuildGrade;
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, b);
                // The grade is turned into a fixed wire number rather than its underlying enum
                // value; for example, Productor is written as 4, which the reader maps back to
                // Productor. A value outside the six named grades goes to ThrowEnumException.
                switch (obj11)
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
                        ProtoBuf.ProtoWriter.ThrowEnumException(b, obj11);
                        break;
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
