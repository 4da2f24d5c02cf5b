/*
 * Converts CompleteTrainingPirate messages to and from protobuf using protobuf-net. Write emits
 * the slot id, the premium flag, an optional nested Character and the result code, in field order
 * 1 to 4, followed by retained unknown fields. Read accepts the fields in any order, merges a
 * nested Character into any existing one, and keeps fields it does not know. The error code has
 * its own contiguous table from 0 to 3, and both directions and the standalone enum overloads
 * share that table.
 */
namespace Client.Unity {
  public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// SlotUID, Premium and Result are always written. Character is written only when it is
    /// non-null.
    /// </summary>
    private static void Write(global::Message.Module.Port.CompleteTrainingPirate message, global::ProtoBuf.ProtoWriter writer) {
      // Only the exact CompleteTrainingPirate type passes. A derived type throws before any output
      // is produced.
      if ((object) message.GetType() != typeof(global::Message.Module.Port.CompleteTrainingPirate)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.CompleteTrainingPirate), message.GetType());
      }
      {
        int slotUid = message.SlotUID;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(slotUid, writer);
      }
      {
        bool premium = message.Premium;
        // A bool is written as a varint (0 or 1), and the field is emitted even when Premium is
        // false.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteBoolean(premium, writer);
      }
      {
        global::Schema.Data.Character character = message.Character;
        // When Character is non-null, it is written as length-delimited field 3, with the nested
        // Write framed by StartSubItem and EndSubItem.
        if (character != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(character, writer);
          global::Client.Unity.Serializer.Write(character, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        global::Message.Module.Port.CompleteTrainingPirate.ErrorCode result = message.Result;
        // The header is written before the switch, so an unlisted value throws with field 4
        // already started.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        // This table is contiguous from 0 to 3 and does not match the CombineEx table.
        // ErrorArgument is 1 here but 2 there, and Failure is 3 here but 99 there.
        switch(result) {
        case global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.Unknown:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.ErrorArgument:
          global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
          break;
        case global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.ErrorAlreadyCharacter:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.Failure:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, result);
          break;
        }
      }
      // Unknown fields captured by an earlier Read are appended after the known ones.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Reads headers until ReadFieldHeader returns 0 at the end of the message or sub-item. A null
    /// message is created at the first field and registered with NoteObject. A supplied message is
    /// updated in place.
    /// </summary>
    private static global::Message.Module.Port.CompleteTrainingPirate Read(global::Message.Module.Port.CompleteTrainingPirate message, global::ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        switch (field) {
        case 1:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CompleteTrainingPirate();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            message.SlotUID = reader.ReadInt32();
            break;
          }
        case 2:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CompleteTrainingPirate();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            // Field 2 is decoded as a varint bool. A repeated field overwrites the earlier value.
            message.Premium = reader.ReadBoolean();
            break;
          }
        case 3:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CompleteTrainingPirate();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            global::Message.Module.Port.CompleteTrainingPirate target = message;
            // The existing Character is handed to the nested Read so that incoming fields merge
            // into it. A null return leaves the property unchanged.
            global::Schema.Data.Character existing = message.Character;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::Schema.Data.Character character = global::Client.Unity.Serializer.Read(existing, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (character != null) {
              target.Character = character;
            }
            break;
          }
        case 4:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CompleteTrainingPirate();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            global::Message.Module.Port.CompleteTrainingPirate target = message;
            global::Message.Module.Port.CompleteTrainingPirate.ErrorCode result = default;
            // The raw number goes through the contiguous 0–3 table. For example, a raw 2 becomes
            // ErrorAlreadyCharacter.
            int raw = reader.ReadInt32();
            switch(raw) {
            case 0:
              { result = global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.Unknown;
                break; }
            case 1:
              { result = global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.ErrorArgument;
                break; }
            case 2:
              { result = global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.ErrorAlreadyCharacter;
                break; }
            case 3:
              { result = global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.Failure;
                break; }
            default:
              {
                // Raw values of 4 or more, and negative values, throw, so Result keeps its
                // previous value.
                reader.ThrowEnumException(typeof(global::Message.Module.Port.CompleteTrainingPirate.ErrorCode), raw);
                break; }
            }
            target.Result = result;
            break;
          }
        default:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CompleteTrainingPirate();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            // Unrecognised field numbers are kept as extension data so that Write can reproduce
            // them.
            reader.AppendExtensionData(message);
            break;
          }
        }
      }
      // Empty input leaves message null after the loop. It is replaced here with a default
      // instance, so null is never returned.
      if (message == null) {
        message = new global::Message.Module.Port.CompleteTrainingPirate();
        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }
    /// <summary>
    /// Writes the enum alone as varint field 1, using the same 0–3 table as the Result field. For
    /// example, Failure is written as 3.
    /// </summary>
    private static void Write(global::Message.Module.Port.CompleteTrainingPirate.ErrorCode value, global::ProtoBuf.ProtoWriter writer) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch(value) {
      case global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.Unknown:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        break;
      case global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.ErrorArgument:
        global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
        break;
      case global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.ErrorAlreadyCharacter:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.Failure:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      default:
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        break;
      }
    }
    /// <summary>
    /// Reads a bare varint and maps it with the 0–3 table. Any other number throws.
    /// </summary>
    private static global::Message.Module.Port.CompleteTrainingPirate.ErrorCode Read(global::Message.Module.Port.CompleteTrainingPirate.ErrorCode value, global::ProtoBuf.ProtoReader reader) {
      global::Message.Module.Port.CompleteTrainingPirate.ErrorCode result = default;
      int raw = reader.ReadInt32();
      switch(raw) {
      case 0:
        { result = global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.Unknown;
          break; }
      case 1:
        { result = global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.ErrorArgument;
          break; }
      case 2:
        { result = global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.ErrorAlreadyCharacter;
          break; }
      case 3:
        { result = global::Message.Module.Port.CompleteTrainingPirate.ErrorCode.Failure;
          break; }
      default:
        {
          reader.ThrowEnumException(typeof(global::Message.Module.Port.CompleteTrainingPirate.ErrorCode), raw);
          break; }
      }
      return result;
    }
  }
}
