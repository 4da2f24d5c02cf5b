/*
 * Writes a Message.Module.Colosseum.Clear to a protobuf-net ProtoWriter for the Serializer type
 * model. Result and Win are always emitted. Currency is written as a nested sub-message only when
 * present, and Rank, Rate and Total only when non-zero. Any stored extension data follows.
 */
namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(Message.Module.Colosseum.Clear instance, ProtoBuf.ProtoWriter dest)
        {
            {
                Message.Module.Colosseum.Clear __typed__ = instance;
                if (((object)__typed__).GetType() != typeof(Message.Module.Colosseum.Clear))
                    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Colosseum.Clear), ((object)instance).GetType());
            }
            Message.Module.Colosseum.Clear.ErrorCode val;
            bool val0;
            Schema.Data.Currency val1;
            int val2;
            int val3;
            long val4;
            val = instance.Result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // ERROR_SUCCESS maps to 0 and ERROR_CLEAR to 1. Any other value throws after the
            // field-1 header is already written.
            switch (val)
            {
                case Message.Module.Colosseum.Clear.ErrorCode.ERROR_SUCCESS:
                    ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                    break;
                case Message.Module.Colosseum.Clear.ErrorCode.ERROR_CLEAR:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
            val0 = instance.Win;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
            // Win is written even when false, so field 2 is present in every message.
            ProtoBuf.ProtoWriter.WriteBoolean(val0, dest);
            val1 = instance.Currency;
            if (val1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem frame Currency's bytes as a length-delimited block,
                // and the Currency overload of Write fills in the contents.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem((object)val1, dest);
                Write(val1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
            val2 = instance.Rank;
            // Zero counts as absent. Rank 0 writes nothing, while Rank 3 writes the field-4 header
            // followed by 3.
            if (val2 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val2, dest);
            }
            val3 = instance.Rate;
            if (val3 != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(val3, dest);
            }
            val4 = instance.Total;
            if (val4 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val4, dest);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
        }
    }
}
