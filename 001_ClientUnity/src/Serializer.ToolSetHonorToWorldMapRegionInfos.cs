/*
 * Converts a set of tool and world-map messages to and from the protobuf wire format, using one
 * static Write and one static Read per message type on a partial TypeModel. Each Write checks the
 * exact runtime type and emits the known fields in ascending field-number order with fixed wire
 * types. Nested messages go through another Write overload inside a length-prefixed sub-item, and
 * any retained unknown fields are appended last. Each Read loops over field headers, creates its
 * target object on first use, dispatches on the field number, and hands nested or repeated
 * messages to other Read overloads bounded by sub-item tokens. The reader or writer is the only
 * shared state, so every nested call must run between its matching StartSubItem and EndSubItem.
 */
namespace Client.Unity
{
    /// <summary>
    /// Hand-written protobuf-net TypeModel: each message type has a static Write/Read pair, and the
    /// field numbers and wire types used here must match on both sides and with whatever produces
    /// or consumes the same bytes elsewhere.
    /// </summary>
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Encodes SetHonor as one varint under field 1, followed by any retained extension data.
        /// For example, Honor 300 becomes the tag byte 0x08 followed by the varint bytes 0xAC 0x02.
        /// </summary>
        private static void Write(Message.Module.Tool.SetHonor message, ProtoBuf.ProtoWriter writer)
        {
            // Only the exact type is accepted; a derived instance would carry members this method
            // cannot encode, so the library's subtype error is raised instead.
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.SetHonor)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.SetHonor), ((object)message).GetType());
            // Honor is written even when zero, so the receiver always sees field 1 and can tell a
            // reset to zero from an absent value.
            int honor = ((global::Message.Module.Tool.SetHonor)message).Honor;
            // The tag combines field number 1 with the Variant wire type (0) as (1 << 3) | 0 = 8.
            // Read's case 1 matches on that field number.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // WriteInt32 sign-extends negative values, so -1 costs ten bytes on the wire instead
            // of one.
            ProtoBuf.ProtoWriter.WriteInt32(honor, writer);
            // Unknown fields captured during Read are written back last, so a message round-trips
            // intact even when it carries fields this model does not know.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Fills the message passed in, or a new SetHonor when null is passed, and returns that
        /// instance. A message passed in keeps every property whose field does not appear in the
        /// stream.
        /// </summary>
        private static Message.Module.Tool.SetHonor Read(Message.Module.Tool.SetHonor message, ProtoBuf.ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns zero at the end of the message or sub-item, which ends the
            // loop; fields may arrive in any order and repeats overwrite earlier values.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // Dispatch uses only the field number. The wire type recorded by ReadFieldHeader
                // is left for the following ReadInt32 or AppendExtensionData call to act on.
                switch (num)
                {
                    case 1:
                    {
                        // The instance is created lazily on the first field and registered with
                        // NoteObject so the reader can track it for reference handling.
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetHonor obj = new global::Message.Module.Tool.SetHonor();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Honor is assigned through its property, so the setter runs during
                        // decoding exactly as it would for a caller.
                        message.Honor = reader.ReadInt32();
                        break;
                    }
                    // Unknown field numbers are kept as extension data rather than skipped, so
                    // they survive a later Write.
                    default:
                    {
                        // Even a message made up only of unknown fields gets a SetHonor instance,
                        // because the extension data needs somewhere to be stored.
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetHonor obj = new global::Message.Module.Tool.SetHonor();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // The cast to IExtensible throws InvalidCastException if the message type
                        // does not implement it. AppendExtensionData consumes the whole field, so
                        // the next ReadFieldHeader starts at the following tag.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            // An empty payload still yields a new message with default values, never null.
            if (((object)message == null))
            {
                global::Message.Module.Tool.SetHonor obj = new global::Message.Module.Tool.SetHonor();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            // When a non-null message was passed in, the same reference comes back. Callers that
            // merge into an existing object therefore see the decoded values on their own
            // instance.
            return (global::Message.Module.Tool.SetHonor)message;
        }

        /// <summary>
        /// Uses the same single-field layout as SetHonor: the exact-type check, MagicBeer as a
        /// varint int32 in field 1, then extension data.
        /// </summary>
        private static void Write(Message.Module.Tool.SetMagicBeer message, ProtoBuf.ProtoWriter writer)
        {
            // The Type objects are compared by reference. A null message would throw
            // NullReferenceException at GetType, so callers must pass a real instance.
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.SetMagicBeer)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.SetMagicBeer), ((object)message).GetType());
            // Always written, including zero, because field 1 has no default-skip check.
            int magicBeer = ((global::Message.Module.Tool.SetMagicBeer)message).MagicBeer;
            // MagicBeer 0 still produces the two bytes 0x08 0x00, since no default check guards
            // these two calls.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(magicBeer, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Mirrors SetHonor's Read: field 1 goes to MagicBeer, every other field is kept as
        /// extension data, and the result is non-null even for empty input.
        /// </summary>
        private static Message.Module.Tool.SetMagicBeer Read(Message.Module.Tool.SetMagicBeer message, ProtoBuf.ProtoReader reader)
        {
            int num;
            // No field is dropped silently. Each header is either decoded as field 1 or passed to
            // AppendExtensionData, which reads its payload so the stream stays aligned.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetMagicBeer obj = new global::Message.Module.Tool.SetMagicBeer();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // If field 1 appears twice, for example 4 and then 7, the property ends as
                        // 7, because each occurrence is assigned directly.
                        message.MagicBeer = reader.ReadInt32();
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetMagicBeer obj = new global::Message.Module.Tool.SetMagicBeer();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // The unknown field is stored with its header, which lets Write replay it
                        // unchanged after field 1.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            // This branch runs only when the stream held no fields at all and the caller passed
            // null.
            if (((object)message == null))
            {
                global::Message.Module.Tool.SetMagicBeer obj = new global::Message.Module.Tool.SetMagicBeer();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            // The cast is an identity conversion, because message already has this type.
            return (global::Message.Module.Tool.SetMagicBeer)message;
        }

        /// <summary>
        /// Encodes Rudder as field 1, which is always present, and RefreshTime as field 2, which
        /// may be absent. For example, Rudder 3 with RefreshTime 0 gives just 0x08 0x03 plus
        /// extension data.
        /// </summary>
        private static void Write(Message.Module.Tool.SetRudder message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.SetRudder)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.SetRudder), ((object)message).GetType());
            // Rudder is written unconditionally, so a receiver can tell Rudder 0 apart from a
            // message that never carried field 1.
            int rudder = ((global::Message.Module.Tool.SetRudder)message).Rudder;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(rudder, writer);
            // RefreshTime is omitted on the wire when it is zero; a reader then leaves the
            // property at its default, so zero and absent decode the same way.
            long refreshTime = ((global::Message.Module.Tool.SetRudder)message).RefreshTime;
            // default(long) is 0, so only exact zero is skipped. A negative RefreshTime is still
            // written, as a ten-byte varint.
            if (refreshTime != default(long))
            {
                // The tag for field 2 with the Variant wire type is (2 << 3) | 0 = 16, which is
                // the single byte 0x10.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(refreshTime, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Decodes fields 1 and 2 in whatever order they arrive and keeps every other field number
        /// as extension data. The result is never null.
        /// </summary>
        private static Message.Module.Tool.SetRudder Read(Message.Module.Tool.SetRudder message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetRudder obj = new global::Message.Module.Tool.SetRudder();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Rudder is read as an int32 varint, matching WriteInt32 in the Write
                        // method above.
                        message.Rudder = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetRudder obj = new global::Message.Module.Tool.SetRudder();
                            // Registration happens before the property is set, so the reader knows
                            // the object before any of its fields are filled.
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Field 2 is decoded as a variant int64; changing it to a smaller type
                        // would truncate values written by WriteInt64.
                        message.RefreshTime = reader.ReadInt64();
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetRudder obj = new global::Message.Module.Tool.SetRudder();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Fields 3 and higher, or any field number this switch does not list, end
                        // up here and are written back by Write after RefreshTime.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            // An empty stream with a null message yields Rudder 0 and RefreshTime 0, the same as a
            // message whose only field was Rudder 0.
            if (((object)message == null))
            {
                global::Message.Module.Tool.SetRudder obj = new global::Message.Module.Tool.SetRudder();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return (global::Message.Module.Tool.SetRudder)message;
        }

        /// <summary>
        /// Uses the same two-field layout as SetRudder: Ticket is an int32 in field 1, and
        /// RefreshTime is an int64 in field 2 that is left out at zero.
        /// </summary>
        private static void Write(Message.Module.Tool.SetTicket message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.SetTicket)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.SetTicket), ((object)message).GetType());
            // Ticket is always emitted, so a value of 0 costs the two bytes 0x08 0x00.
            int ticket = ((global::Message.Module.Tool.SetTicket)message).Ticket;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(ticket, writer);
            // Zero RefreshTime is skipped, just as for SetRudder; only nonzero values cost bytes
            // on the wire.
            long refreshTime = ((global::Message.Module.Tool.SetTicket)message).RefreshTime;
            // For example, RefreshTime 1 adds the bytes 0x10 0x01, while RefreshTime 0 adds
            // nothing.
            if (refreshTime != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt64(refreshTime, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Decodes into the given SetTicket, or a new one, and returns that instance. Read does not
        /// depend on the order in which fields 1 and 2 appear.
        /// </summary>
        private static Message.Module.Tool.SetTicket Read(Message.Module.Tool.SetTicket message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetTicket obj = new global::Message.Module.Tool.SetTicket();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Ticket is read as int32; negative values arrive as ten-byte varints but
                        // decode back correctly.
                        message.Ticket = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetTicket obj = new global::Message.Module.Tool.SetTicket();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // When field 2 is absent, RefreshTime keeps its prior or default value,
                        // which matches Write skipping a zero value.
                        message.RefreshTime = reader.ReadInt64();
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetTicket obj = new global::Message.Module.Tool.SetTicket();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Unknown fields are kept, so a SetTicket that passes through this model
                        // keeps fields it does not know about.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            // With an empty payload and a null message, the returned SetTicket has Ticket 0 and
            // RefreshTime 0.
            if (((object)message == null))
            {
                global::Message.Module.Tool.SetTicket obj = new global::Message.Module.Tool.SetTicket();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return (global::Message.Module.Tool.SetTicket)message;
        }

        /// <summary>
        /// Encodes UserLevel as a single always-present varint under field 1, followed by extension
        /// data.
        /// </summary>
        private static void Write(Message.Module.Tool.SetUserLevelToMax message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.SetUserLevelToMax)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.SetUserLevelToMax), ((object)message).GetType());
            // Field 1 is always emitted, so a receiver sees the requested level even when it is
            // zero.
            int userLevel = ((global::Message.Module.Tool.SetUserLevelToMax)message).UserLevel;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Negative levels are sign-extended by WriteInt32, so they take ten bytes, while
            // values from 0 to 127 take one.
            ProtoBuf.ProtoWriter.WriteInt32(userLevel, writer);
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Decodes field 1 into UserLevel and keeps other fields as extension data. The method
        /// creates a message when given null and never returns null.
        /// </summary>
        private static Message.Module.Tool.SetUserLevelToMax Read(Message.Module.Tool.SetUserLevelToMax message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetUserLevelToMax obj = new global::Message.Module.Tool.SetUserLevelToMax();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // The last field 1 in the stream decides UserLevel, because earlier values
                        // are simply overwritten.
                        message.UserLevel = reader.ReadInt32();
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.SetUserLevelToMax obj = new global::Message.Module.Tool.SetUserLevelToMax();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Extension data is the only place that fields other than 1 are kept, so
                        // Write can re-emit them after UserLevel.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            if (((object)message == null))
            {
                global::Message.Module.Tool.SetUserLevelToMax obj = new global::Message.Module.Tool.SetUserLevelToMax();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return (global::Message.Module.Tool.SetUserLevelToMax)message;
        }

        /// <summary>
        /// Encodes Id and Idx as int64 varints in fields 1 and 2, then an optional embedded
        /// Authentication.UserInfo in field 3, then extension data.
        /// </summary>
        private static void Write(Message.Module.Tool.UserInfo message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.UserInfo)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.UserInfo), ((object)message).GetType());
            // Id and Idx are always written, even when zero, so both fields are present in every
            // encoded message.
            long id = ((global::Message.Module.Tool.UserInfo)message).Id;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Id is a plain int64 varint rather than zigzag-encoded, so a negative Id takes ten
            // bytes.
            ProtoBuf.ProtoWriter.WriteInt64(id, writer);
            long idx = ((global::Message.Module.Tool.UserInfo)message).Idx;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(idx, writer);
            // The nested authentication UserInfo is optional; when null, field 3 is left out
            // entirely and the receiver keeps its default.
            global::Message.Module.Authentication.UserInfo info = ((global::Message.Module.Tool.UserInfo)message).Info;
            if (info != null)
            {
                // The tag for field 3 with the String wire type is (3 << 3) | 2 = 26, which is
                // 0x1A.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                // Field 3 uses the String wire type because an embedded message is
                // length-delimited; StartSubItem reserves the length prefix that EndSubItem fills
                // in.
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                // Overload resolution picks the Write for Authentication.UserInfo here, not this
                // method, because info is declared as that type.
                Write(info, writer);
                // EndSubItem needs the token from the matching StartSubItem. Calling the pair out
                // of order would corrupt the length prefix of this message and of any enclosing
                // one.
                ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Decodes Id, Idx and the nested Info in any order. Info is merged across repeated
        /// occurrences of field 3, and unknown fields are kept.
        /// </summary>
        private static Message.Module.Tool.UserInfo Read(Message.Module.Tool.UserInfo message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserInfo obj = new global::Message.Module.Tool.UserInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Id is read back with ReadInt64, matching the int64 varint written by
                        // Write.
                        message.Id = reader.ReadInt64();
                        break;
                    }
                    case 2:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserInfo obj = new global::Message.Module.Tool.UserInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Idx uses the same int64 varint encoding as Id and is overwritten if it
                        // repeats.
                        message.Idx = reader.ReadInt64();
                        break;
                    }
                    case 3:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserInfo obj = new global::Message.Module.Tool.UserInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // The nested Read receives the current Info, so a second field 3 in the
                        // stream merges into the object already decoded instead of replacing it,
                        // as protobuf requires for repeated occurrences of a message field.
                        global::Message.Module.Tool.UserInfo key = ((global::Message.Module.Tool.UserInfo)message);
                        global::Message.Module.Authentication.UserInfo value = ((global::Message.Module.Tool.UserInfo)message).Info;
                        // The token limits the nested Read to the length prefix of field 3. The
                        // inner loop therefore stops at the end of the embedded message and never
                        // consumes later fields of this UserInfo.
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        global::Message.Module.Authentication.UserInfo val = Read(value, reader);
                        // EndSubItem checks that the nested Read ended exactly at the sub-item
                        // boundary before decoding of the outer fields resumes.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        // Info is only replaced when the nested Read yields an object; a null
                        // result leaves the previous value untouched.
                        if (val != null)
                        {
                            // Assigning the result covers the case where Info started out null and
                            // the nested Read created a new object.
                            key.Info = val;
                        }
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserInfo obj = new global::Message.Module.Tool.UserInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Any field number other than 1, 2 or 3 is stored here and written back
                        // after Info.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            // An empty payload with a null message produces a UserInfo with Id 0, Idx 0 and a null
            // Info.
            if (((object)message == null))
            {
                global::Message.Module.Tool.UserInfo obj = new global::Message.Module.Tool.UserInfo();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return (global::Message.Module.Tool.UserInfo)message;
        }

        /// <summary>
        /// Encodes BeginDate as int64 field 1 and Idx as int32 field 2, then writes each element of
        /// Logs as its own embedded message under field 3.
        /// </summary>
        private static void Write(Message.Module.Tool.UserLogDate message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.UserLogDate)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.UserLogDate), ((object)message).GetType());
            // BeginDate and Idx are always written, so a page request with Idx zero is still sent
            // explicitly.
            long beginDate = ((global::Message.Module.Tool.UserLogDate)message).BeginDate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // BeginDate is a plain int64 varint, so any negative value takes ten bytes.
            ProtoBuf.ProtoWriter.WriteInt64(beginDate, writer);
            int idx = ((global::Message.Module.Tool.UserLogDate)message).Idx;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(idx, writer);
            System.Collections.Generic.List<global::Schema.Data.Log> logs = ((global::Message.Module.Tool.UserLogDate)message).Logs;
            // A null Logs list writes nothing for field 3; an empty list gives the same bytes, so
            // the receiver cannot tell the two apart.
            if (logs != null)
            {
                // This is List<T>'s struct enumerator. Changing Logs while the loop runs makes
                // MoveNext throw InvalidOperationException.
                System.Collections.Generic.List<global::Schema.Data.Log>.Enumerator enumerator = logs.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Schema.Data.Log log = enumerator.Current;
                    // Each log is written under its own field 3 header, one length-delimited entry
                    // per element rather than a packed block, and Read expects exactly that
                    // layout.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(log, writer);
                    // Entries are written in list order, and Read adds them back in that same
                    // order.
                    Write(log, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Decodes BeginDate, Idx and the run of field 3 log entries, and keeps other fields as
        /// extension data.
        /// </summary>
        private static Message.Module.Tool.UserLogDate Read(Message.Module.Tool.UserLogDate message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDate obj = new global::Message.Module.Tool.UserLogDate();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // BeginDate is read with ReadInt64, matching the int64 varint written by
                        // Write.
                        message.BeginDate = reader.ReadInt64();
                        break;
                    }
                    case 2:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDate obj = new global::Message.Module.Tool.UserLogDate();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Idx is an int32 here even though UserInfo uses an int64 Idx, so the two
                        // Idx fields are not interchangeable.
                        message.Idx = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDate obj = new global::Message.Module.Tool.UserLogDate();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        System.Collections.Generic.List<global::Schema.Data.Log> logs = ((global::Message.Module.Tool.UserLogDate)message).Logs;
                        // The list created here is filled but never assigned back to Logs, so when
                        // Logs starts out null the decoded entries do not reach the message.
                        if (logs == null)
                        {
                            logs = new System.Collections.Generic.List<global::Schema.Data.Log>();
                        }
                        // FieldNumber is captured before the loop, so TryReadFieldHeader continues
                        // only while the next header also carries field number 3.
                        int fieldNumber = reader.FieldNumber;
                        // Repeated field 3 arrives as one header per element; the first header was
                        // already consumed by ReadFieldHeader, so the loop reads an element before
                        // checking for the next matching header.
                        do
                        {
                            System.Collections.Generic.List<global::Schema.Data.Log> key = logs;
                            // Each log entry is length-prefixed; StartSubItem and EndSubItem bound
                            // the nested Read so it cannot consume bytes belonging to the next
                            // field.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Null is passed so the nested Read always builds a fresh Log rather
                            // than merging into an existing one.
                            global::Schema.Data.Log val = Read((global::Schema.Data.Log)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // Every decoded Log is appended, duplicates included. The list is
                            // never cleared, so entries already in a non-null Logs stay ahead of
                            // the new ones.
                            key.Add(val);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        // TryReadFieldHeader consumes the next header only when it matches.
                        // Otherwise it leaves that header for the outer ReadFieldHeader, and a
                        // field 3 that appears after another field starts this case again.
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDate obj = new global::Message.Module.Tool.UserLogDate();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Fields other than 1, 2 and 3 are kept as extension data and follow the
                        // log entries when the message is written.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            if (((object)message == null))
            {
                global::Message.Module.Tool.UserLogDate obj = new global::Message.Module.Tool.UserLogDate();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            // The returned instance is the one passed in when it was not null.
            return (global::Message.Module.Tool.UserLogDate)message;
        }

        /// <summary>
        /// Uses the same layout as UserLogDate, except that field 1 carries an int32 Strand where
        /// UserLogDate carries an int64 BeginDate.
        /// </summary>
        private static void Write(Message.Module.Tool.UserLogDateNext message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.UserLogDateNext)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.UserLogDateNext), ((object)message).GetType());
            // Strand and Idx are always written even when zero, unlike optional fields elsewhere
            // that are skipped at default.
            int strand = ((global::Message.Module.Tool.UserLogDateNext)message).Strand;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Strand values from 0 to 127 take one varint byte, and negative values take ten.
            ProtoBuf.ProtoWriter.WriteInt32(strand, writer);
            int idx = ((global::Message.Module.Tool.UserLogDateNext)message).Idx;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(idx, writer);
            // A null or empty Logs list emits no field 3 at all.
            System.Collections.Generic.List<global::Schema.Data.Log> logs = ((global::Message.Module.Tool.UserLogDateNext)message).Logs;
            if (logs != null)
            {
                System.Collections.Generic.List<global::Schema.Data.Log>.Enumerator enumerator = logs.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Schema.Data.Log log = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(log, writer);
                    // The Schema.Data.Log overload of Write runs inside the sub-item, so the
                    // length prefix covers exactly that entry's bytes.
                    Write(log, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Decodes Strand, Idx and the field 3 log run in any order. Unknown fields are kept, and
        /// the method never returns null.
        /// </summary>
        private static Message.Module.Tool.UserLogDateNext Read(Message.Module.Tool.UserLogDateNext message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDateNext obj = new global::Message.Module.Tool.UserLogDateNext();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Strand is read as an int32 varint, matching Write.
                        message.Strand = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDateNext obj = new global::Message.Module.Tool.UserLogDateNext();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        message.Idx = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDateNext obj = new global::Message.Module.Tool.UserLogDateNext();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // When Logs is already set, decoded entries are appended to the existing
                        // list rather than replacing it.
                        System.Collections.Generic.List<global::Schema.Data.Log> logs = ((global::Message.Module.Tool.UserLogDateNext)message).Logs;
                        if (logs == null)
                        {
                            logs = new System.Collections.Generic.List<global::Schema.Data.Log>();
                        }
                        // Capturing the number here lets TryReadFieldHeader group consecutive
                        // field 3 headers into one pass of the loop.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<global::Schema.Data.Log> key = logs;
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Schema.Data.Log val = Read((global::Schema.Data.Log)null, reader);
                            // Same per-element pattern as the other log pages: a fresh Log for
                            // each length-prefixed entry, added in wire order.
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // Entries are added in the order they appear on the wire. For example,
                            // three consecutive field 3 entries add three Logs in that order.
                            key.Add(val);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDateNext obj = new global::Message.Module.Tool.UserLogDateNext();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Unknown fields are kept, so Write can re-emit them after the log
                        // entries.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            if (((object)message == null))
            {
                global::Message.Module.Tool.UserLogDateNext obj = new global::Message.Module.Tool.UserLogDateNext();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return (global::Message.Module.Tool.UserLogDateNext)message;
        }

        /// <summary>
        /// Encodes the same three fields as UserLogDateNext, followed by extension data. Only the
        /// message type tells the two apart on the wire.
        /// </summary>
        private static void Write(Message.Module.Tool.UserLogDatePrev message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.Tool.UserLogDatePrev)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Tool.UserLogDatePrev), ((object)message).GetType());
            // Same layout as UserLogDateNext: Strand in field 1, Idx in field 2, and repeated logs
            // in field 3.
            int strand = ((global::Message.Module.Tool.UserLogDatePrev)message).Strand;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(strand, writer);
            int idx = ((global::Message.Module.Tool.UserLogDatePrev)message).Idx;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(idx, writer);
            // Logs is read once through the property, so the loop below walks that single list
            // instance.
            System.Collections.Generic.List<global::Schema.Data.Log> logs = ((global::Message.Module.Tool.UserLogDatePrev)message).Logs;
            if (logs != null)
            {
                System.Collections.Generic.List<global::Schema.Data.Log>.Enumerator enumerator = logs.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Schema.Data.Log log = enumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(log, writer);
                    // Each entry is written through the Log overload inside its own
                    // length-prefixed sub-item.
                    Write(log, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Decodes Strand, Idx and the repeated log entries, and keeps unknown fields. An empty
        /// payload returns a fresh UserLogDatePrev.
        /// </summary>
        private static Message.Module.Tool.UserLogDatePrev Read(Message.Module.Tool.UserLogDatePrev message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDatePrev obj = new global::Message.Module.Tool.UserLogDatePrev();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // If Strand appears more than once, the last occurrence wins.
                        message.Strand = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDatePrev obj = new global::Message.Module.Tool.UserLogDatePrev();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Idx is an int32 varint, as in UserLogDateNext.
                        message.Idx = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDatePrev obj = new global::Message.Module.Tool.UserLogDatePrev();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // An existing Logs list is extended in place, so a Prev message decoded
                        // into a reused instance accumulates entries.
                        System.Collections.Generic.List<global::Schema.Data.Log> logs = ((global::Message.Module.Tool.UserLogDatePrev)message).Logs;
                        if (logs == null)
                        {
                            logs = new System.Collections.Generic.List<global::Schema.Data.Log>();
                        }
                        // The field number here is always 3, because only case 3 reaches this
                        // line.
                        int fieldNumber = reader.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<global::Schema.Data.Log> key = logs;
                            // Same per-element pattern as the other log pages: a fresh Log for
                            // each length-prefixed entry, added in wire order.
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                            global::Schema.Data.Log val = Read((global::Schema.Data.Log)null, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            // Null results from the nested Read are added as well; no null check
                            // stands between Read and Add.
                            key.Add(val);
                        }
                        while (reader.TryReadFieldHeader(fieldNumber));
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.Tool.UserLogDatePrev obj = new global::Message.Module.Tool.UserLogDatePrev();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            if (((object)message == null))
            {
                global::Message.Module.Tool.UserLogDatePrev obj = new global::Message.Module.Tool.UserLogDatePrev();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return (global::Message.Module.Tool.UserLogDatePrev)message;
        }

        /// <summary>
        /// Encodes Region, an optional embedded Region, two optional int32s and an optional
        /// embedded WorldPvP, in field order 1 to 5. For example, Region 2 with everything else
        /// null or zero encodes as just 0x08 0x02 plus extension data.
        /// </summary>
        private static void Write(Message.Module.WorldMap.RegionInfo message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.WorldMap.RegionInfo)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.WorldMap.RegionInfo), ((object)message).GetType());
            // Region is always written; the later int fields are skipped when zero and the nested
            // messages when null.
            int region = ((global::Message.Module.WorldMap.RegionInfo)message).Region;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            // Region is written even when it is 0, unlike fields 3 and 4 below.
            ProtoBuf.ProtoWriter.WriteInt32(region, writer);
            global::Schema.Data.Region info = ((global::Message.Module.WorldMap.RegionInfo)message).Info;
            if (info != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken infoToken = ProtoBuf.ProtoWriter.StartSubItem(info, writer);
                // Overload resolution picks the Schema.Data.Region Write here, because info is
                // declared as that type.
                Write(info, writer);
                ProtoBuf.ProtoWriter.EndSubItem(infoToken, writer);
            }
            int extensionRegion = ((global::Message.Module.WorldMap.RegionInfo)message).ExtensionRegion;
            // ExtensionRegion and ExtensionCount are omitted at zero, so a reader sees zero for
            // both a true zero and a missing field.
            if (extensionRegion != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(extensionRegion, writer);
            }
            // The tag for field 4 with the Variant wire type is (4 << 3) | 0 = 32, which is 0x20.
            int extensionCount = ((global::Message.Module.WorldMap.RegionInfo)message).ExtensionCount;
            if (extensionCount != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(extensionCount, writer);
            }
            // WorldPvP is optional; a null value sends no field 5.
            global::Schema.Data.WorldPvP worldPvP = ((global::Message.Module.WorldMap.RegionInfo)message).WorldPvP;
            if (worldPvP != null)
            {
                // The tag for field 5 with the String wire type is (5 << 3) | 2 = 42, which is
                // 0x2A.
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
                ProtoBuf.SubItemToken worldPvPToken = ProtoBuf.ProtoWriter.StartSubItem(worldPvP, writer);
                Write(worldPvP, writer);
                // Each sub-item token must be closed before the next field header is written,
                // which keeps the length prefixes of Info and WorldPvP separate.
                ProtoBuf.ProtoWriter.EndSubItem(worldPvPToken, writer);
            }
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
        /// <summary>
        /// Decodes fields 1 to 5 in any order, merges repeated embedded messages into the existing
        /// instances, and keeps unknown fields as extension data.
        /// </summary>
        private static Message.Module.WorldMap.RegionInfo Read(Message.Module.WorldMap.RegionInfo message, ProtoBuf.ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.WorldMap.RegionInfo obj = new global::Message.Module.WorldMap.RegionInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Region is read as an int32 varint and overwritten if it repeats.
                        message.Region = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.WorldMap.RegionInfo obj = new global::Message.Module.WorldMap.RegionInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Merges into any existing Info so that repeated occurrences of field 2
                        // combine, matching protobuf merge semantics for embedded messages.
                        global::Message.Module.WorldMap.RegionInfo key = ((global::Message.Module.WorldMap.RegionInfo)message);
                        global::Schema.Data.Region value = ((global::Message.Module.WorldMap.RegionInfo)message).Info;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // When Info is null the nested Read creates the Region itself; otherwise
                        // it updates the existing instance in place.
                        global::Schema.Data.Region val = Read(value, reader);
                        // The token check makes sure the nested Read stopped exactly at the end of
                        // the Region bytes before outer decoding resumes.
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (val != null)
                        {
                            // Assigning the result covers the case where Info was null and the
                            // nested Read created a new Region.
                            key.Info = val;
                        }
                        break;
                    }
                    case 3:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.WorldMap.RegionInfo obj = new global::Message.Module.WorldMap.RegionInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // ExtensionRegion stays at its prior or default value when field 3 is
                        // absent, matching Write's zero skip.
                        message.ExtensionRegion = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.WorldMap.RegionInfo obj = new global::Message.Module.WorldMap.RegionInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // ExtensionCount follows the same rule as ExtensionRegion: when field 4 is
                        // absent, the value is left unchanged.
                        message.ExtensionCount = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.WorldMap.RegionInfo obj = new global::Message.Module.WorldMap.RegionInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // WorldPvP follows the same merge rule as Info: an existing value is
                        // passed in and extended, not discarded.
                        global::Message.Module.WorldMap.RegionInfo key = ((global::Message.Module.WorldMap.RegionInfo)message);
                        global::Schema.Data.WorldPvP value = ((global::Message.Module.WorldMap.RegionInfo)message).WorldPvP;
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                        // The Schema.Data.WorldPvP overload of Read decodes within the bounds of
                        // the field 5 sub-item.
                        global::Schema.Data.WorldPvP val = Read(value, reader);
                        ProtoBuf.ProtoReader.EndSubItem(token, reader);
                        if (val != null)
                        {
                            // A non-null result replaces the reference, or sets it when WorldPvP
                            // started out null.
                            key.WorldPvP = val;
                        }
                        break;
                    }
                    default:
                    {
                        if (((object)message == null))
                        {
                            global::Message.Module.WorldMap.RegionInfo obj = new global::Message.Module.WorldMap.RegionInfo();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            message = obj;
                        }
                        // Field numbers 6 and higher, or any number this switch does not list, are
                        // kept and written back after WorldPvP.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                        break;
                    }
                }
            }
            // An empty payload with a null message yields a RegionInfo with Region 0, null nested
            // messages and zero extension values.
            if (((object)message == null))
            {
                global::Message.Module.WorldMap.RegionInfo obj = new global::Message.Module.WorldMap.RegionInfo();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                message = obj;
            }
            return (global::Message.Module.WorldMap.RegionInfo)message;
        }

        /// <summary>
        /// Encodes the Info list as repeated embedded Regions in field 1, then ExtensionRegion and
        /// ExtensionCount as optional varints in fields 2 and 3, then extension data.
        /// </summary>
        private static void Write(Message.Module.WorldMap.RegionInfos message, ProtoBuf.ProtoWriter writer)
        {
            if (((object)((object)message).GetType() != (object)typeof(Message.Module.WorldMap.RegionInfos)))
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.WorldMap.RegionInfos), ((object)message).GetType());
            // Here Info is a list of regions written as repeated field 1, unlike RegionInfo, where
            // Info is a single Region under field 2.
            System.Collections.Generic.List<global::Schema.Data.Region> regions = ((global::Message.Module.WorldMap.RegionInfos)message).Info;
            if (regions != null)
            {
                // This is List<T>'s struct enumerator, so the list must not change while it is
                // written.
                System.Collections.Generic.List<global::Schema.Data.Region>.Enumerator enumerator = regions.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    global::Schema.Data.Region region = enumerator.Current;
                    // One length-delimited entry per region, in list order; a null or empty list
                    // writes no field 1 at all.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(region, writer);
                    // The Schema.Data.Region overload of Write runs inside the sub-item, so each
                    // region's bytes are length-prefixed on their own.
                    Write(region, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(token, writer);
                }
            }
            int extensionRegion = ((global::Message.Module.WorldMap.RegionInfos)message).ExtensionRegion;
            // The extension fields move to numbers 2 and 3 in this message, one lower than in
            // RegionInfo, so the two layouts cannot share decoding code.
            if (extensionRegion != default(int))
            {
                // The tag for field 2 with the Variant wire type is 0x10. For example,
                // ExtensionRegion 5 adds the bytes 0x10 0x05.
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(extensionRegion, writer);
            }
            int extensionCount = ((global::Message.Module.WorldMap.RegionInfos)message).ExtensionCount;
            if (extensionCount != default(int))
            {
                // For example, ExtensionCount 1 adds the bytes 0x18 0x01, while a count of 0 adds
                // nothing.
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
                ProtoBuf.ProtoWriter.WriteInt32(extensionCount, writer);
            }
            // Extension data always goes last, after every known field, whether or not any of the
            // optional fields were written.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
        }
    }
}
