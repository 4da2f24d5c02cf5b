/*
 * Writes an Exception as fields 1 to 3 in number order. Handle and Id are written as varints even
 * when zero, Message only when it is not null, and stored extension data goes last.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(Message.Module.Synchronize.Exception a, ProtoBuf.ProtoWriter b)
        {
            // A derived type is rejected through ThrowUnexpectedSubtype, since only the fields of
            // Exception itself are written.
            if (a.GetType() != typeof(Message.Module.Synchronize.Exception))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Synchronize.Exception), a.GetType());
            {
                var obj1 = a.Handle;
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(obj1, b);
            }
            {
                var obj2 = a.Id;
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(obj2, b);
            }
            if (a.Message != null)
            {
                var obj3 = a.Message;
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString(obj3, b);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
