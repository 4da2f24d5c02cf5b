/*
 * Writes an ErrorLog as protobuf fields 1 to 4 in number order, the layout the ErrorLog reader
 * expects. Type is always written, even when zero, while Text, Stack and Platform are skipped when
 * null. Extension data kept from an earlier read is appended last.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(Message.Module.Synchronize.ErrorLog a, ProtoBuf.ProtoWriter b)
        {
            // Only the exact ErrorLog type is accepted; an instance of a derived type goes to
            // ThrowUnexpectedSubtype before anything is written.
            if (a.GetType() != typeof(Message.Module.Synchronize.ErrorLog))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Synchronize.ErrorLog), a.GetType());
            {
                var obj1 = a.Type;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(obj1, b);
            }
            if (a.Text != null)
            {
                var obj2 = a.Text;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(obj2, b);
            }
            if (a.Stack != null)
            {
                var obj3 = a.Stack;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(obj3, b);
            }
            if (a.Platform != null)
            {
                var obj0 = a.Platform;
                // Platform is a nested message, so it takes the length-delimited String wire type
                // and is framed by StartSubItem and EndSubItem around the Write overload for its
                // type.
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                var obj1 = ProtoBuf.ProtoWriter.StartSubItem(obj0, b);
                Write(obj0, b);
                ProtoBuf.ProtoWriter.EndSubItem(obj1, b);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
