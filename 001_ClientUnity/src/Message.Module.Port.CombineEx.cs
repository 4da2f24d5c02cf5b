/*
 * Converts CombineEx messages to and from the protobuf wire format using protobuf-net's
 * ProtoWriter and ProtoReader. Write emits the known fields in field-number order (rank,
 * materials, result, currency, character) and then any retained unknown fields. Read walks field
 * headers in any order until the reader reports the end of the message. Currency and Character are
 * handed to the nested Write and Read overloads inside length-prefixed sub-items. The error code
 * uses one fixed table between enum members and wire numbers; the standalone enum overloads use it
 * too, and it must match on both sides.
 */
namespace Client.Unity {
  public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Rank and Result are written unconditionally, even when they hold their zero value.
    /// Materials, Currency and Character are written only when they are present.
    /// </summary>
    private static void Write(global::Message.Module.Port.CombineEx message, global::ProtoBuf.ProtoWriter writer) {
      // Only the exact CombineEx type is accepted. A derived instance is rejected through
      // ThrowUnexpectedSubtype before any byte is written.
      if ((object) message.GetType() != typeof(global::Message.Module.Port.CombineEx)) {
        global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.CombineEx), message.GetType());
      }
      {
        int rank = message.Rank;
        // Field 1 is a plain varint, so a Rank of 0 still produces a header and a zero byte on the
        // wire.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(rank, writer);
      }
      {
        global::System.Collections.Generic.List<int> materials = message.Materials;
        // A null list writes nothing, and so does an empty list. Otherwise each material gets its
        // own field-2 header (the unpacked form). For example, [3, 5] becomes two field-2 varints.
        if (materials != null) {
          foreach (int material in materials) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(material, writer);
          }
        }
      }
      {
        global::Message.Module.Port.CombineEx.ErrorCode result = message.Result;
        // The field-3 header is emitted before the switch. An unlisted enum value therefore throws
        // after the header is already in the output.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        // Enum members map to wire numbers through this table. Wire number 1 is never produced.
        // For example, ErrorNotEnoughCurrency is written as 7 and Failure is written as 99.
        switch(result) {
        case global::Message.Module.Port.CombineEx.ErrorCode.Unknown:
          global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.ErrorArgument:
          global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.ErrorDisabled:
          global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotEnoughMaterial:
          global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.ErrorCantFindCharacter:
          global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotCombinable:
          global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotEnoughCurrency:
          global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotFoundMaterial:
          global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.ErrorAlreadyCharacter:
          global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
          break;
        case global::Message.Module.Port.CombineEx.ErrorCode.Failure:
          global::ProtoBuf.ProtoWriter.WriteInt32(99, writer);
          break;
        default:
          global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, result);
          break;
        }
      }
      {
        global::Schema.Data.Currency currency = message.Currency;
        if (currency != null) {
          // Currency becomes a length-delimited field 4 only when it is non-null. StartSubItem and
          // EndSubItem bracket the nested Write so that the sub-message is framed by its length
          // prefix.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(currency, writer);
          global::Client.Unity.Serializer.Write(currency, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      {
        global::Schema.Data.Character character = message.Character;
        if (character != null) {
          // Character follows the same pattern as Currency, as field 5 with its own sub-item
          // token. The token must be ended before the next field starts.
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(character, writer);
          global::Client.Unity.Serializer.Write(character, writer);
          global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
      }
      // Unknown fields that an earlier Read captured on this instance are written after all known
      // fields.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(message, writer);
    }
    /// <summary>
    /// Loops until ReadFieldHeader returns 0, which marks the end of the message or the enclosing
    /// sub-item. A non-null message argument is filled in place. A null argument causes a new
    /// instance to be created at the first field and registered with NoteObject for the reader's
    /// object tracking.
    /// </summary>
    private static global::Message.Module.Port.CombineEx Read(global::Message.Module.Port.CombineEx message, global::ProtoBuf.ProtoReader reader) {
      int field;
      while ((field = reader.ReadFieldHeader()) > 0) {
        switch (field) {
        case 1:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CombineEx();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            // Each occurrence of field 1 overwrites Rank, so if the field repeats, the last value
            // read wins.
            message.Rank = reader.ReadInt32();
            break;
          }
        case 2:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CombineEx();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            global::System.Collections.Generic.List<int> materials = message.Materials;
            if (materials == null) {
              materials = new global::System.Collections.Generic.List<int>();
            }
            // Repeated ints arrive in one of two encodings. In the unpacked form, each value has
            // its own varint header. This branch reads the first value, then keeps consuming while
            // the next header carries the same field number, so three consecutive field-2 entries
            // are taken in one pass.
            if (reader.WireType != global::ProtoBuf.WireType.String) {
              int fieldNumber = reader.FieldNumber;
              do
                materials.Add(reader.ReadInt32());
              while (reader.TryReadFieldHeader(fieldNumber));
            } else {
              // The packed form is one length-delimited block of varints. HasSubValue reports when
              // the block's length is used up, and EndSubItem then returns the reader to the outer
              // message.
              global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
              while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
                materials.Add(reader.ReadInt32());
              global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            }
            break;
          }
        case 3:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CombineEx();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            global::Message.Module.Port.CombineEx target = message;
            global::Message.Module.Port.CombineEx.ErrorCode result = default;
            // The raw number is mapped with the same table that Write uses. For example, a raw 4
            // becomes ErrorNotEnoughMaterial.
            int raw = reader.ReadInt32();
            switch(raw) {
            case 0:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.Unknown;
                break; }
            case 2:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorArgument;
                break; }
            case 3:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorDisabled;
                break; }
            case 4:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotEnoughMaterial;
                break; }
            case 5:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorCantFindCharacter;
                break; }
            case 6:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotCombinable;
                break; }
            case 7:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotEnoughCurrency;
                break; }
            case 8:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotFoundMaterial;
                break; }
            case 9:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorAlreadyCharacter;
                break; }
            case 99:
              { result = global::Message.Module.Port.CombineEx.ErrorCode.Failure;
                break; }
            default:
              {
                // Numbers without a case, such as 1 or 100, throw here, so Result is not updated.
                reader.ThrowEnumException(typeof(global::Message.Module.Port.CombineEx.ErrorCode), raw);
                break; }
            }
            target.Result = result;
            break;
          }
        case 4:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CombineEx();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            global::Message.Module.Port.CombineEx target = message;
            // The current Currency is passed into the nested Read so that fields from the stream
            // merge into it. StartSubItem limits that Read to the length-prefixed bytes of field
            // 4.
            global::Schema.Data.Currency existing = message.Currency;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::Schema.Data.Currency currency = global::Client.Unity.Serializer.Read(existing, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            // When the nested Read yields null, the existing Currency is left untouched.
            if (currency != null) {
              target.Currency = currency;
            }
            break;
          }
        case 5:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CombineEx();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            global::Message.Module.Port.CombineEx target = message;
            // Character is merged the same way as Currency, with the existing instance passed in
            // and the result assigned only when it is non-null.
            global::Schema.Data.Character existing = message.Character;
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
            global::Schema.Data.Character character = global::Client.Unity.Serializer.Read(existing, reader);
            global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
            if (character != null) {
              target.Character = character;
            }
            break;
          }
        default:
          {
            if (message == null) {
              message = new global::Message.Module.Port.CombineEx();
              global::ProtoBuf.ProtoReader.NoteObject(message, reader);
            }
            // Field numbers this method does not know are stored as extension data on the message,
            // which lets Write re-emit them unchanged.
            reader.AppendExtensionData(message);
            break;
          }
        }
      }
      // For an empty input, ReadFieldHeader returns 0 at once and the loop never runs. A fresh
      // instance with default values is created here, so the caller never receives null.
      if (message == null) {
        message = new global::Message.Module.Port.CombineEx();
        global::ProtoBuf.ProtoReader.NoteObject(message, reader);
      }
      return message;
    }
    /// <summary>
    /// Encodes the enum on its own, as if it were a one-field message, with field 1 as a varint. It
    /// uses the same member-to-number table as the Result field in Write.
    /// </summary>
    private static void Write(global::Message.Module.Port.CombineEx.ErrorCode value, global::ProtoBuf.ProtoWriter writer) {
      global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
      switch(value) {
      case global::Message.Module.Port.CombineEx.ErrorCode.Unknown:
        global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.ErrorArgument:
        global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.ErrorDisabled:
        global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotEnoughMaterial:
        global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.ErrorCantFindCharacter:
        global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotCombinable:
        global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotEnoughCurrency:
        global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotFoundMaterial:
        global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.ErrorAlreadyCharacter:
        global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
        break;
      case global::Message.Module.Port.CombineEx.ErrorCode.Failure:
        global::ProtoBuf.ProtoWriter.WriteInt32(99, writer);
        break;
      default:
        // Enum values outside the listed members throw after the field-1 header has already been
        // written.
        global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
        break;
      }
    }
    /// <summary>
    /// Reads a bare varint with no header handling of its own and maps it with the shared table.
    /// For example, a raw 9 becomes ErrorAlreadyCharacter.
    /// </summary>
    private static global::Message.Module.Port.CombineEx.ErrorCode Read(global::Message.Module.Port.CombineEx.ErrorCode value, global::ProtoBuf.ProtoReader reader) {
      global::Message.Module.Port.CombineEx.ErrorCode result = default;
      int raw = reader.ReadInt32();
      switch(raw) {
      case 0:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.Unknown;
          break; }
      case 2:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorArgument;
          break; }
      case 3:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorDisabled;
          break; }
      case 4:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotEnoughMaterial;
          break; }
      case 5:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorCantFindCharacter;
          break; }
      case 6:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotCombinable;
          break; }
      case 7:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotEnoughCurrency;
          break; }
      case 8:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorNotFoundMaterial;
          break; }
      case 9:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.ErrorAlreadyCharacter;
          break; }
      case 99:
        { result = global::Message.Module.Port.CombineEx.ErrorCode.Failure;
          break; }
      default:
        {
          // Any raw number without a case throws instead of returning a default member.
          reader.ThrowEnumException(typeof(global::Message.Module.Port.CombineEx.ErrorCode), raw);
          break; }
      }
      return result;
    }
  }
}
