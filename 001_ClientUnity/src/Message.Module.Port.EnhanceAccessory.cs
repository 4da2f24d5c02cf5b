/*
 * Converts EnhanceAccessory messages to and from protobuf with protobuf-net. Write emits eight
 * fields in number order, and then retained unknown fields. Result and Currency are nested,
 * length-delimited sub-messages that are written only when non-null. The other fields are varints
 * that are always written. Read takes fields in any order, merges nested values into the instances
 * already on the message, and keeps fields it does not know.
 */
namespace Client.Unity {
  public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// TargetUID, ScrollUID, EnhanceLevel, ResultLevel, Premium and ScrollCount are written even
    /// when they are zero or false. Result and Currency are skipped when null.
    /// </summary>
    private static void Write(global::Message.Module.Port.EnhanceAccessory message, global::ProtoBuf.ProtoWriter writer) {
      // Exactly EnhanceAccessory is accepted. A subtype is rejected before writing starts.
      if ((object) message.GetType() != typeof(global::Message.Module.Port.EnhanceAccessory)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EnhanceAccessory), message.GetType());
      }
      {
        int targetUid = message.TargetUID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(targetUid, writer);
      }
      {
        int scrollUid = message.ScrollUID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(scrollUid, writer);
      }
      {
        // Here Result is a Schema.Enums.ErrorCode object, not a nested enum, so it goes through
        // the nested Write as a sub-message instead of a number table.
        global::Schema.Enums.ErrorCode result = message.Result;
        if (result != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(result, writer);
          global::Client.Unity.Serializer.Write(result, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        int enhanceLevel = message.EnhanceLevel;
        // EnhanceLevel and ResultLevel occupy fields 4 and 5, which come after the Result
        // sub-message in the output.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(enhanceLevel, writer);
      }
      {
        int resultLevel = message.ResultLevel;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(resultLevel, writer);
      }
      {
        global::Schema.Data.Currency currency = message.Currency;
        if (currency != null) {
          // When Currency is non-null, it is written as field 6, framed by StartSubItem and
          // EndSubItem around the nested Write.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(currency, writer);
          global::Client.Unity.Serializer.Write(currency, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        bool premium = message.Premium;
        // Premium is a varint bool in field 7, written as 0 when false.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(premium, writer);
      }
      {
        int scrollCount = message.ScrollCount;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(scrollCount, writer);
      }
      // Unknown fields from an earlier Read are re-emitted after field 8.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads until ReadFieldHeader returns 0. A null message is created at the first field and
    /// registered with NoteObject. A supplied message is updated in place, and a repeated scalar
    /// field keeps the last value read.
    /// </summary>
    private static global::Message.Module.Port.EnhanceAccessory Read(global::Message.Module.Port.EnhanceAccessory message, global::ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        switch (field) {
        case 1:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            message.TargetUID = reader.ReadInt32();
            break;
          }
        case 2:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            message.ScrollUID = reader.ReadInt32();
            break;
          }
        case 3:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            global::Message.Module.Port.EnhanceAccessory target = message;
            // The current Result is passed to the nested Read so that incoming sub-message fields
            // merge into it. StartSubItem bounds that Read to field 3's length prefix.
            global::Schema.Enums.ErrorCode existing = message.Result;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::Schema.Enums.ErrorCode result = global::Client.Unity.Serializer.Read(existing, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // A null return from the nested Read leaves Result as it was.
            if (result != null) {
              target.Result = result;
            }
            break;
          }
        case 4:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            message.EnhanceLevel = reader.ReadInt32();
            break;
          }
        case 5:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            message.ResultLevel = reader.ReadInt32();
            break;
          }
        case 6:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            global::Message.Module.Port.EnhanceAccessory target = message;
            // Currency is merged the same way in field 6, replacing the property only with a
            // non-null result.
            global::Schema.Data.Currency existing = message.Currency;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::Schema.Data.Currency currency = global::Client.Unity.Serializer.Read(existing, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (currency != null) {
              target.Currency = currency;
            }
            break;
          }
        case 7:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            message.Premium = reader.ReadBoolean();
            break;
          }
        case 8:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            // ScrollCount in field 8 is a plain Int32 varint with no range check.
            message.ScrollCount = reader.ReadInt32();
            break;
          }
        default:
          {
            if (message == null) {
              message = new global::Message.Module.Port.EnhanceAccessory();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            // Field numbers other than 1 to 8 are kept as extension data on the message.
            reader.AppendExtensionData(message);
            break;
          }
        }
      }
      // When the input has no fields, the loop never creates the message. A default instance is
      // made here so that the method never returns null.
      if (message == null) {
        message = new global::Message.Module.Port.EnhanceAccessory();
        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }
  }
}
