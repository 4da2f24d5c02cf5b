/*
 * Turns several plunder-related message types into the protobuf wire format and back, using
 * hand-written static Write and Read overloads on the partial Serializer. Each Write checks the
 * exact runtime type, emits the fields in ascending tag order with a field header before each
 * value, and finishes by re-emitting any stored unknown fields. Each Read loops over field headers
 * until the stream or sub-message ends, creating the target object on the first field it sees. It
 * dispatches on the tag number and hands unrecognised tags to the object's extension store. Nested
 * lists are written and read as length-delimited sub-items through the overload for the element
 * type, so the overloads call each other.
 */
namespace Client.Unity {
  public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Fills a GuildRanking from the reader; a non-null obj is merged into, so tags present
    /// overwrite its members and absent tags leave them as they were, while a null obj means a
    /// fresh instance is built on demand.
    /// </summary>
    static global::Message.Module.Plunder.GuildRanking Read(global::Message.Module.Plunder.GuildRanking obj, global::ProtoBuf.ProtoReader reader) {
      // ReadFieldHeader returns 0 at the end of the current message or sub-item, which is what
      // stops this loop; a nested call therefore stops at its own sub-item boundary rather than
      // consuming the parent's fields.
      while (reader.ReadFieldHeader() > 0) {
        int tag = reader.FieldNumber;
        switch (tag) {
          case 1: {
              // The object is created lazily inside each case and noted with the reader
              // immediately, so the reader knows the instance before any nested sub-item is read
              // into it.
              if (obj == null) { obj = new global::Message.Module.Plunder.GuildRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.GuildRanking module = obj;
              global::System.Collections.Generic.List<global::Schema.Data.GuildRankingItem> value = module.Infos;
              if (value == null) value = new global::System.Collections.Generic.List<global::Schema.Data.GuildRankingItem>();
              // The tag is saved so the do-while below can keep consuming back-to-back entries of
              // field 1 in one pass; an entry of field 1 that shows up later, after another tag,
              // re-enters this case and goes through the same steps again.
              int tag_ = reader.FieldNumber;
              do {
                // StartSubItem reads the length prefix and limits the reader to that many bytes,
                // so the nested Read sees its own fields only; EndSubItem must be called with the
                // same token to restore the outer limit.
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // Passing a typed null selects the GuildRankingItem overload and asks it to build
                // a new element rather than merge into an existing one.
                global::Schema.Data.GuildRankingItem item = Read((global::Schema.Data.GuildRankingItem)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                value.Add(item);
              } while (reader.TryReadFieldHeader(tag_));
              break;
            }
          case 2: {
              if (obj == null) { obj = new global::Message.Module.Plunder.GuildRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.GuildRanking module = obj;
              // Field 2 is read as a plain varint int32; tags 3, 4 and 6 follow the same pattern,
              // with tag 4 read as a 64-bit value.
              module.MyGuildRank = reader.ReadInt32();
              break;
            }
          case 3: {
              if (obj == null) { obj = new global::Message.Module.Plunder.GuildRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.GuildRanking module = obj;
              module.MyGuildRate = reader.ReadInt32();
              break;
            }
          case 4: {
              if (obj == null) { obj = new global::Message.Module.Plunder.GuildRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.GuildRanking module = obj;
              module.MyGuildTotal = reader.ReadInt64();
              break;
            }
          case 5: {
              if (obj == null) { obj = new global::Message.Module.Plunder.GuildRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.GuildRanking module = obj;
              // A null from ReadString is not assigned, so a name already held by a merged-into
              // object is kept in that case.
              string value = reader.ReadString();
              if (value != null)
                module.MyGuildMasterName = value;
              break;
            }
          case 6: {
              if (obj == null) { obj = new global::Message.Module.Plunder.GuildRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.GuildRanking module = obj;
              module.MyGuildLevel = reader.ReadInt32();
              break;
            }
          default: {
              if (obj == null) { obj = new global::Message.Module.Plunder.GuildRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.GuildRanking module = obj;
              // Tags this method does not know are kept in the object's extension data instead of
              // being dropped, so a later Write of the same object can emit them again.
              reader.AppendExtensionData(module);
              break;
            }
        }
      }
      // A message with no fields at all never enters the switch; this line still gives the caller
      // a non-null, noted object in that case.
      if (obj == null) { obj = new global::Message.Module.Plunder.GuildRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Writes a History whose only known member is the repeated Histories list under tag 1; a null
    /// list writes nothing for that tag.
    /// </summary>
    static void Write(global::Message.Module.Plunder.History obj, global::ProtoBuf.ProtoWriter writer) {
      // Only the exact History type is accepted; a derived instance makes ThrowUnexpectedSubtype
      // raise an error before any bytes are written.
      if ((object)obj.GetType() != typeof(global::Message.Module.Plunder.History)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.History), obj.GetType());
      {
        global::System.Collections.Generic.List<global::Message.Module.Plunder.History.Info> value = obj.Histories;
        if (value != null) {
          // Each element gets its own field header, so a list of three infos produces three
          // separate tag-1 entries rather than one packed block.
          foreach (var item in value) {
            // Tag 1 with the length-delimited wire type gives the header byte (1 << 3) | 2 = 0x0A
            // under the standard protobuf encoding.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // StartSubItem and EndSubItem bracket the element so its encoded length can be written
            // in front of it; the token from one must go to the matching other.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      // Unknown fields captured when this object was read are appended after the known ones,
      // keeping them on a round trip.
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a History, merging into obj when one is given; the repeated-field handling matches the
    /// GuildRanking reader above, with History.Info as the element type.
    /// </summary>
    static global::Message.Module.Plunder.History Read(global::Message.Module.Plunder.History obj, global::ProtoBuf.ProtoReader reader) {
      while (reader.ReadFieldHeader() > 0) {
        int tag = reader.FieldNumber;
        switch (tag) {
          case 1: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History module = obj;
              global::System.Collections.Generic.List<global::Message.Module.Plunder.History.Info> value = module.Histories;
              if (value == null) value = new global::System.Collections.Generic.List<global::Message.Module.Plunder.History.Info>();
              // Remembering the tag lets TryReadFieldHeader accept only further entries of that
              // same field and leave any other header for the outer loop.
              int tag_ = reader.FieldNumber;
              do {
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                global::Message.Module.Plunder.History.Info item = Read((global::Message.Module.Plunder.History.Info)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                value.Add(item);
              } while (reader.TryReadFieldHeader(tag_));
              break;
            }
          default: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History module = obj;
              // Anything other than tag 1 is stored as extension data on the object, creating it
              // first if this is the first field seen.
              reader.AppendExtensionData(module);
              break;
            }
        }
      }
      if (obj == null) { obj = new global::Message.Module.Plunder.History(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Writes one History.Info with nine tagged fields; the numeric ones are always written, even
    /// when they are zero, while the two names are skipped when null.
    /// </summary>
    static void Write(global::Message.Module.Plunder.History.Info obj, global::ProtoBuf.ProtoWriter writer) {
      if ((object)obj.GetType() != typeof(global::Message.Module.Plunder.History.Info)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.History.Info), obj.GetType());
      {
        global::Schema.Enums.Plunder.Type value = obj.Type;
        // The header is written before the value is checked, so a value outside the mapped cases
        // raises an error after the header for tag 1 has already gone to the writer.
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Each enum member is mapped to an explicit wire number, PTA0 to 0 through PTA4 to 4; for
        // example PTA3 is written as header 0x08 followed by the varint 3.
        switch (value) {
          case global::Schema.Enums.Plunder.Type.PTA0:
            global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
            break;
          case global::Schema.Enums.Plunder.Type.PTA1:
            global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
            break;
          case global::Schema.Enums.Plunder.Type.PTA2:
            global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
            break;
          case global::Schema.Enums.Plunder.Type.PTA3:
            global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
            break;
          case global::Schema.Enums.Plunder.Type.PTA4:
            global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
            break;
          default:
            // A Type value outside the five mapped members is passed to ThrowEnumException instead
            // of being written as a raw number.
            global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
            break;
        }
      }
      {
        // Written as a signed int32 varint; under the standard encoding a negative value takes ten
        // bytes on the wire, while small positive ones take one.
        int value = obj.Player_A_Idx;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      {
        string value = obj.Player_A_Name;
        // A null name writes neither header nor value, so a reader sees tag 3 as absent rather
        // than as an empty string.
        if (value != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
      }
      {
        int value = obj.Player_B_Idx;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      {
        string value = obj.Player_B_Name;
        if (value != null) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
          global::ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
      }
      {
        int value = obj.Treasure_A;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      {
        int value = obj.Treasure_B;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      {
        // Replay is carried as a plain int32 under tag 8 like the indices and treasure amounts
        // above it.
        int value = obj.Replay;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      {
        // Timestamp is the only 64-bit field of Info and uses tag 9, whose varint header byte is
        // (9 << 3) = 0x48.
        long value = obj.Timestamp;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a History.Info field by field; fields missing from the stream keep whatever value the
    /// object already has or was constructed with.
    /// </summary>
    static global::Message.Module.Plunder.History.Info Read(global::Message.Module.Plunder.History.Info obj, global::ProtoBuf.ProtoReader reader) {
      while (reader.ReadFieldHeader() > 0) {
        int tag = reader.FieldNumber;
        switch (tag) {
          case 1: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              // The enum starts at its default and is set from the wire number only through the
              // explicit cases below.
              global::Schema.Enums.Plunder.Type type = default(global::Schema.Enums.Plunder.Type);
              int value = reader.ReadInt32();
              // For example a wire value of 2 becomes PTA2, while a wire value of 7 matches no
              // case and goes to ThrowEnumException.
              switch (value) {
                case 0:
                  type = global::Schema.Enums.Plunder.Type.PTA0;
                  break;
                case 1:
                  type = global::Schema.Enums.Plunder.Type.PTA1;
                  break;
                case 2:
                  type = global::Schema.Enums.Plunder.Type.PTA2;
                  break;
                case 3:
                  type = global::Schema.Enums.Plunder.Type.PTA3;
                  break;
                case 4:
                  type = global::Schema.Enums.Plunder.Type.PTA4;
                  break;
                default:
                  reader.ThrowEnumException(typeof(global::Schema.Enums.Plunder.Type), value);
                  break;
              }
              module.Type = type;
              break;
            }
          case 2: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              module.Player_A_Idx = reader.ReadInt32();
              break;
            }
          case 3: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              // As with tag 5 below, a null string is not assigned, so an earlier name on the
              // merged object stays in that case.
              string value = reader.ReadString();
              if (value != null)
                module.Player_A_Name = value;
              break;
            }
          case 4: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              module.Player_B_Idx = reader.ReadInt32();
              break;
            }
          case 5: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              string value = reader.ReadString();
              if (value != null)
                module.Player_B_Name = value;
              break;
            }
          case 6: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              module.Treasure_A = reader.ReadInt32();
              break;
            }
          case 7: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              module.Treasure_B = reader.ReadInt32();
              break;
            }
          case 8: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              module.Replay = reader.ReadInt32();
              break;
            }
          case 9: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              // Read as int64 to match the 64-bit Timestamp written under tag 9.
              module.Timestamp = reader.ReadInt64();
              break;
            }
          default: {
              if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.History.Info module = obj;
              // Unrecognised tags, for instance ones added on the other side later, are kept in
              // extension data rather than causing a failure.
              reader.AppendExtensionData(module);
              break;
            }
        }
      }
      if (obj == null) { obj = new global::Message.Module.Plunder.History.Info(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Writes a PersnalInfo in which some fields are skipped when zero and others are always
    /// emitted, so the two groups behave differently when read back.
    /// </summary>
    static void Write(global::Message.Module.Plunder.PersnalInfo obj, global::ProtoBuf.ProtoWriter writer) {
      if ((object)obj.GetType() != typeof(global::Message.Module.Plunder.PersnalInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.PersnalInfo), obj.GetType());
      {
        int value = obj.Rank;
        // Rank, Rate, Total and Treasure are omitted when zero; the matching Read then finds no
        // tag and leaves the member at the value the object starts with.
        if (value != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
      }
      {
        int value = obj.Rate;
        if (value != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
      }
      {
        long value = obj.Total;
        if (value != 0L) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
        }
      }
      {
        int value = obj.Treasure;
        if (value != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
      }
      {
        // BeginTime, EndTime, MinTreasure and MaxTreasure are written even when zero, so a reader
        // always receives an explicit value for them.
        long value = obj.BeginTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
      }
      {
        long value = obj.EndTime;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
      }
      {
        int value = obj.MinTreasure;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      {
        int value = obj.MaxTreasure;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      {
        // The three season values follow the skip-when-zero rule again; tags 10 and 11 give header
        // bytes 0x50 and 0x58.
        long value = obj.BeginSeason;
        if (value != 0L) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
        }
      }
      {
        long value = obj.EndSeason;
        if (value != 0L) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
        }
      }
      {
        long value = obj.NextSeason;
        if (value != 0L) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a PersnalInfo; every known tag from 1 to 11 is read as a plain varint, int32 or int64
    /// to match the Write side, and anything else goes to extension data.
    /// </summary>
    static global::Message.Module.Plunder.PersnalInfo Read(global::Message.Module.Plunder.PersnalInfo obj, global::ProtoBuf.ProtoReader reader) {
      while (reader.ReadFieldHeader() > 0) {
        int tag = reader.FieldNumber;
        switch (tag) {
          case 1: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.Rank = reader.ReadInt32();
              break;
            }
          case 2: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.Rate = reader.ReadInt32();
              break;
            }
          case 3: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.Total = reader.ReadInt64();
              break;
            }
          case 4: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.Treasure = reader.ReadInt32();
              break;
            }
          case 5: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              // Because BeginTime is always written, a round trip of a zero value arrives here
              // explicitly and is assigned as 0.
              module.BeginTime = reader.ReadInt64();
              break;
            }
          case 6: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.EndTime = reader.ReadInt64();
              break;
            }
          case 7: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.MinTreasure = reader.ReadInt32();
              break;
            }
          case 8: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.MaxTreasure = reader.ReadInt32();
              break;
            }
          case 9: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.BeginSeason = reader.ReadInt64();
              break;
            }
          case 10: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.EndSeason = reader.ReadInt64();
              break;
            }
          case 11: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              module.NextSeason = reader.ReadInt64();
              break;
            }
          default: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalInfo module = obj;
              reader.AppendExtensionData(module);
              break;
            }
        }
      }
      if (obj == null) { obj = new global::Message.Module.Plunder.PersnalInfo(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Writes a PersnalRanking: the Infos list as repeated length-delimited sub-items under tag 1,
    /// then three values that are omitted when zero.
    /// </summary>
    static void Write(global::Message.Module.Plunder.PersnalRanking obj, global::ProtoBuf.ProtoWriter writer) {
      if ((object)obj.GetType() != typeof(global::Message.Module.Plunder.PersnalRanking)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.PersnalRanking), obj.GetType());
      {
        global::System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem> value = obj.Infos;
        if (value != null) {
          foreach (var item in value) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
            // Each PersanlRankingItem is encoded by its own Write overload between these tokens,
            // so its length can be placed before its bytes.
            global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
            Write(item, writer);
            global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
          }
        }
      }
      {
        // MyRank, MyRate and MyTotal share the skip-when-zero rule; a ranking with MyRank 0 and
        // MyRate 5 writes tag 3 but no tag 2.
        int value = obj.MyRank;
        if (value != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
      }
      {
        int value = obj.MyRate;
        if (value != 0) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
      }
      {
        long value = obj.MyTotal;
        if (value != 0L) {
          global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
          global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
        }
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a PersnalRanking, merging into obj when given; the list is read with the same do-while
    /// over consecutive tag-1 entries as the other list readers.
    /// </summary>
    static global::Message.Module.Plunder.PersnalRanking Read(global::Message.Module.Plunder.PersnalRanking obj, global::ProtoBuf.ProtoReader reader) {
      while (reader.ReadFieldHeader() > 0) {
        int tag = reader.FieldNumber;
        switch (tag) {
          case 1: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalRanking module = obj;
              global::System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem> value = module.Infos;
              if (value == null) value = new global::System.Collections.Generic.List<global::Schema.Data.PersanlRankingItem>();
              int tag_ = reader.FieldNumber;
              do {
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
                // The typed null picks the PersanlRankingItem overload and asks for a new element
                // each time.
                global::Schema.Data.PersanlRankingItem item = Read((global::Schema.Data.PersanlRankingItem)null, reader);
                global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
                value.Add(item);
              } while (reader.TryReadFieldHeader(tag_));
              break;
            }
          case 2: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalRanking module = obj;
              module.MyRank = reader.ReadInt32();
              break;
            }
          case 3: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalRanking module = obj;
              module.MyRate = reader.ReadInt32();
              break;
            }
          case 4: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalRanking module = obj;
              // MyTotal is read as int64, matching the 64-bit value written under tag 4.
              module.MyTotal = reader.ReadInt64();
              break;
            }
          default: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PersnalRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PersnalRanking module = obj;
              reader.AppendExtensionData(module);
              break;
            }
        }
      }
      if (obj == null) { obj = new global::Message.Module.Plunder.PersnalRanking(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
    /// <summary>
    /// Writes a PlunderArrive with three fields that are always written, zero included: Treasure as
    /// int32 under tag 1, Total as int64 under tag 2 and Idx as int32 under tag 3.
    /// </summary>
    static void Write(global::Message.Module.Plunder.PlunderArrive obj, global::ProtoBuf.ProtoWriter writer) {
      if ((object)obj.GetType() != typeof(global::Message.Module.Plunder.PlunderArrive)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.PlunderArrive), obj.GetType());
      {
        int value = obj.Treasure;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      {
        long value = obj.Total;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt64(value, writer);
      }
      {
        int value = obj.Idx;
        global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
        global::ProtoBuf.ProtoWriter.WriteInt32(value, writer);
      }
      global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Reads a PlunderArrive; each of the three known tags sets one member, and an empty message
    /// still yields a new instance from the check after the loop.
    /// </summary>
    static global::Message.Module.Plunder.PlunderArrive Read(global::Message.Module.Plunder.PlunderArrive obj, global::ProtoBuf.ProtoReader reader) {
      while (reader.ReadFieldHeader() > 0) {
        int tag = reader.FieldNumber;
        switch (tag) {
          case 1: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PlunderArrive(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PlunderArrive module = obj;
              module.Treasure = reader.ReadInt32();
              break;
            }
          case 2: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PlunderArrive(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PlunderArrive module = obj;
              module.Total = reader.ReadInt64();
              break;
            }
          case 3: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PlunderArrive(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PlunderArrive module = obj;
              module.Idx = reader.ReadInt32();
              break;
            }
          default: {
              if (obj == null) { obj = new global::Message.Module.Plunder.PlunderArrive(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
              global::Message.Module.Plunder.PlunderArrive module = obj;
              // Extra tags on this small message are kept so that a later Write of the same object
              // emits them again.
              reader.AppendExtensionData(module);
              break;
            }
        }
      }
      if (obj == null) { obj = new global::Message.Module.Plunder.PlunderArrive(); global::ProtoBuf.ProtoReader.NoteObject(obj, reader); }
      return obj;
    }
  }
}
