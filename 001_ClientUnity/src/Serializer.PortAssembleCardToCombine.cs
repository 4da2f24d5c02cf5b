/*
 * Converts three Port module messages (Awake, CancelTrainingPirate and Combine) and their nested
 * ErrorCode enums to and from protobuf wire format, and also reads the AssembleCard ErrorCode.
 * Each Write method rejects subclasses, writes every field as a header followed by its value,
 * nests Currency and Character objects as length-delimited sub-items through overloads elsewhere
 * in this partial class, and finishes by appending retained extension data. Each Read method loops
 * over field headers in whatever order they arrive, creates the target object on first need, and
 * stores unknown fields as extension data so a later Write can emit them again. The enum number
 * tables in each Write must match the tables in the Read for the same type, or values will not
 * survive a round trip.
 */
#pragma warning disable 1591, 0612, 3021
using ProtoBuf;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads one varint and maps it to an AssembleCard error code, with no field header of its
        /// own, so the caller must already be positioned at the value. No member uses wire number
        /// 1, so an incoming 1 falls to the default branch just like any other unlisted number, for
        /// example 10 or -1.
        /// </summary>
        private static global::Message.Module.Port.AssembleCard.ErrorCode Read(global::Message.Module.Port.AssembleCard.ErrorCode obj, global::ProtoBuf.ProtoReader reader)
        {
            int value = reader.ReadInt32();
            switch (value)
            {
                // Wire numbers are listed one by one, not cast, so the gap at 1 and the jump to 99
                // are intentional: 7 maps to NotEnoughMaterial and 99 maps to UnknownError.
                case 0: return global::Message.Module.Port.AssembleCard.ErrorCode.Ok;
                case 2: return global::Message.Module.Port.AssembleCard.ErrorCode.Banned;
                case 3: return global::Message.Module.Port.AssembleCard.ErrorCode.SlotNotFound;
                case 4: return global::Message.Module.Port.AssembleCard.ErrorCode.AlreadyAssembled;
                case 5: return global::Message.Module.Port.AssembleCard.ErrorCode.CurNotExist;
                case 6: return global::Message.Module.Port.AssembleCard.ErrorCode.CurInsufficient;
                case 7: return global::Message.Module.Port.AssembleCard.ErrorCode.NotEnoughMaterial;
                case 8: return global::Message.Module.Port.AssembleCard.ErrorCode.CardCountNotEnough;
                case 9: return global::Message.Module.Port.AssembleCard.ErrorCode.WeMatchCombineError;
                case 99: return global::Message.Module.Port.AssembleCard.ErrorCode.UnknownError;
                default:
                    // Any number missing from the table above is reported through the reader as an
                    // enum error.
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.AssembleCard.ErrorCode), value);
                    return default;
            }
        }
        /// <summary>
        /// Writes an Awake message as fields 1 to 4 (UID, Result, CurAwake, PreAwake, all varints)
        /// and field 5 (Currency, a nested message). It then appends any extension data kept from
        /// an earlier read.
        /// </summary>
        private static void Write(global::Message.Module.Port.Awake obj, global::ProtoBuf.ProtoWriter writer)
        {
            // Only the exact Awake type is accepted, because a subclass would lose its extra
            // members if written through this layout. A null obj fails at the GetType call.
            if(((object)obj).GetType() != typeof(global::Message.Module.Port.Awake)) ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.Awake), obj.GetType());
            int num;
            num = obj.UID;
            // Each scalar is written as a field header followed by its value. Field numbers here
            // must match the case labels in the Awake Read below.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            global::Message.Module.Port.Awake.ErrorCode val;
            val = obj.Result;
            // The header for field 2 goes out before the switch, so an unmapped Result is rejected
            // only after the header is already in the stream.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
            // This table must mirror the Awake Read table: AwakeEnd goes out as 4 and UnknownError
            // as 99, and no member is written as 1.
            switch(val)
            {
                case global::Message.Module.Port.Awake.ErrorCode.Ok:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.Banned:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.SlotNotFound:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.AwakeEnd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.StampNotMatch:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.CanTNotEnough:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.AlreadyAwake:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.UnknownError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(99, writer);
                    break;
                default:
                    // Reached only by a Result value outside the listed members, such as a number
                    // cast to the enum.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }

            // The num local is reused for each int field. CurAwake becomes field 3 and PreAwake
            // becomes field 4.
            num = obj.CurAwake;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            num = obj.PreAwake;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            // Currency is optional on the wire. When it is null, field 5 is left out entirely, and
            // the reader then keeps whatever Currency the target object already had.
            if((global::Schema.Data.Currency)obj.Currency is var collItem && collItem != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                // StartSubItem and EndSubItem bracket the nested message so the writer can frame
                // it as a length-delimited value. The token from this call must be handed back to
                // the matching EndSubItem.
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(collItem, writer);
                // Overload resolution sends this call to the Currency writer in this partial
                // class, not back to the Awake writer.
                Write(collItem, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            // Emits the unknown fields that the Awake Read stored through AppendExtensionData, so
            // fields this code does not model still survive a read-then-write round trip.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads fields until ReadFieldHeader returns 0, which ends the message or the current
        /// sub-item. obj may be null, in which case a new Awake is made, or an existing instance to
        /// merge into. When a scalar field repeats, the last value wins.
        /// </summary>
        private static global::Message.Module.Port.Awake Read(global::Message.Module.Port.Awake obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    default:
                        // The object is created lazily inside every branch, so obj exists and is
                        // registered with the reader through NoteObject before any field is stored
                        // on it.
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Awake(), reader);
                        // Field numbers this method does not know are kept on the object as
                        // extension data instead of being thrown away.
                        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                        break;
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Awake(), reader);
                        obj.UID = reader.ReadInt32();
                        break;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Awake(), reader);
                        global::Message.Module.Port.Awake.ErrorCode Result;
                        int value = reader.ReadInt32();
                        // Uses the same number table as the Awake Write. For example, a wire value
                        // of 5 becomes StampNotMatch, and an unlisted number such as 1 goes to the
                        // default branch.
                        switch(value)
                        {
                            case 0:
                                Result = global::Message.Module.Port.Awake.ErrorCode.Ok;
                                break;
                            case 2:
                                Result = global::Message.Module.Port.Awake.ErrorCode.Banned;
                                break;
                            case 3:
                                Result = global::Message.Module.Port.Awake.ErrorCode.SlotNotFound;
                                break;
                            case 4:
                                Result = global::Message.Module.Port.Awake.ErrorCode.AwakeEnd;
                                break;
                            case 5:
                                Result = global::Message.Module.Port.Awake.ErrorCode.StampNotMatch;
                                break;
                            case 6:
                                Result = global::Message.Module.Port.Awake.ErrorCode.CanTNotEnough;
                                break;
                            case 7:
                                Result = global::Message.Module.Port.Awake.ErrorCode.AlreadyAwake;
                                break;
                            case 99:
                                Result = global::Message.Module.Port.Awake.ErrorCode.UnknownError;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.Awake.ErrorCode), value);
                                // The return type here is the message, so default means a null
                                // Awake, not a default ErrorCode.
                                return default;
                        }

                        obj.Result = Result;
                        break;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Awake(), reader);
                        obj.CurAwake = reader.ReadInt32();
                        break;
                    case 4:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Awake(), reader);
                        obj.PreAwake = reader.ReadInt32();
                        break;
                    case 5:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Awake(), reader);
                        // The current Currency is passed in so the nested Read can merge into it
                        // instead of always starting from a blank object.
                        global::Schema.Data.Currency ScopedValue = obj.Currency;
                        var token = ProtoReader.StartSubItem(reader);
                        global::Schema.Data.Currency Currency = Read(ScopedValue, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // The field is replaced only when the nested Read returns an object, so a
                        // null result leaves the existing Currency as it was.
                        if((object)Currency != null) obj.Currency = Currency;
                        break;
                }
            }

            // An empty payload with no field headers still produces a fresh Awake with default
            // values, not null.
            if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Awake(), reader);
            return obj;
        }
        /// <summary>
        /// Writes an Awake error code on its own as field 1 varint, using the same number table as
        /// the Result field inside Awake.
        /// </summary>
        private static void Write(global::Message.Module.Port.Awake.ErrorCode obj, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch(obj)
            {
                case global::Message.Module.Port.Awake.ErrorCode.Ok:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.Banned:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.SlotNotFound:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.AwakeEnd:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.StampNotMatch:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.CanTNotEnough:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.AlreadyAwake:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case global::Message.Module.Port.Awake.ErrorCode.UnknownError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(99, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }

        }
        /// <summary>
        /// Reads a bare Awake error code varint, without reading a field header first. The table
        /// must stay in step with both Awake writers above.
        /// </summary>
        private static global::Message.Module.Port.Awake.ErrorCode Read(global::Message.Module.Port.Awake.ErrorCode obj, global::ProtoBuf.ProtoReader reader)
        {
            int value = reader.ReadInt32();
            switch (value)
            {
                case 0: return global::Message.Module.Port.Awake.ErrorCode.Ok;
                case 2: return global::Message.Module.Port.Awake.ErrorCode.Banned;
                case 3: return global::Message.Module.Port.Awake.ErrorCode.SlotNotFound;
                case 4: return global::Message.Module.Port.Awake.ErrorCode.AwakeEnd;
                case 5: return global::Message.Module.Port.Awake.ErrorCode.StampNotMatch;
                case 6: return global::Message.Module.Port.Awake.ErrorCode.CanTNotEnough;
                case 7: return global::Message.Module.Port.Awake.ErrorCode.AlreadyAwake;
                case 99: return global::Message.Module.Port.Awake.ErrorCode.UnknownError;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.Awake.ErrorCode), value);
                    return default;
            }
        }
        /// <summary>
        /// Writes a CancelTrainingPirate message: field 1 is SlotUID, field 2 is Character as a
        /// nested message, field 3 is Result. Extension data follows last.
        /// </summary>
        private static void Write(global::Message.Module.Port.CancelTrainingPirate obj, global::ProtoBuf.ProtoWriter writer)
        {
            // The exact-type check works as in the Awake writer, rejecting subclasses before any
            // bytes are written.
            if(((object)obj).GetType() != typeof(global::Message.Module.Port.CancelTrainingPirate)) ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.CancelTrainingPirate), obj.GetType());
            int num;
            num = obj.SlotUID;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            // Character is optional. When it is null, field 2 is skipped and no empty sub-message
            // is written.
            if((global::Schema.Data.Character)obj.Character is var collItem && collItem != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(collItem, writer);
                Write(collItem, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            global::Message.Module.Port.CancelTrainingPirate.ErrorCode val;
            val = obj.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // Unlike the other enums in this file, these codes run 0, 1, 2 with no gap, and Fail
            // uses wire number 1.
            switch(val)
            {
                case global::Message.Module.Port.CancelTrainingPirate.ErrorCode.Ok:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Message.Module.Port.CancelTrainingPirate.ErrorCode.Fail:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::Message.Module.Port.CancelTrainingPirate.ErrorCode.CombineEmpty:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads fields in any order into a new or existing CancelTrainingPirate, storing unknown
        /// field numbers as extension data.
        /// </summary>
        private static global::Message.Module.Port.CancelTrainingPirate Read(global::Message.Module.Port.CancelTrainingPirate obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.CancelTrainingPirate(), reader);
                        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                        break;
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.CancelTrainingPirate(), reader);
                        obj.SlotUID = reader.ReadInt32();
                        break;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.CancelTrainingPirate(), reader);
                        // Merges into the existing Character when there is one, the same pattern
                        // as Currency in the Awake Read.
                        global::Schema.Data.Character ScopedValue = obj.Character;
                        var token = ProtoReader.StartSubItem(reader);
                        global::Schema.Data.Character Character = Read(ScopedValue, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // A null result from the nested Read keeps the previous Character.
                        if((object)Character != null) obj.Character = Character;
                        break;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.CancelTrainingPirate(), reader);
                        global::Message.Module.Port.CancelTrainingPirate.ErrorCode Result;
                        int value = reader.ReadInt32();
                        // The number table must match the CancelTrainingPirate writers. For
                        // example, 2 maps to CombineEmpty, and 3 or anything higher is rejected.
                        switch(value)
                        {
                            case 0:
                                Result = global::Message.Module.Port.CancelTrainingPirate.ErrorCode.Ok;
                                break;
                            case 1:
                                Result = global::Message.Module.Port.CancelTrainingPirate.ErrorCode.Fail;
                                break;
                            case 2:
                                Result = global::Message.Module.Port.CancelTrainingPirate.ErrorCode.CombineEmpty;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.CancelTrainingPirate.ErrorCode), value);
                                return default;
                        }

                        obj.Result = Result;
                        break;
                }
            }

            // Guarantees a non-null result even when the message carried no fields.
            if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.CancelTrainingPirate(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a CancelTrainingPirate error code on its own as field 1, with the same 0 to 2
        /// table.
        /// </summary>
        private static void Write(global::Message.Module.Port.CancelTrainingPirate.ErrorCode obj, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch(obj)
            {
                case global::Message.Module.Port.CancelTrainingPirate.ErrorCode.Ok:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Message.Module.Port.CancelTrainingPirate.ErrorCode.Fail:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::Message.Module.Port.CancelTrainingPirate.ErrorCode.CombineEmpty:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }

        }
        /// <summary>
        /// Reads a bare CancelTrainingPirate error code varint. The caller must have consumed the
        /// field header already.
        /// </summary>
        private static global::Message.Module.Port.CancelTrainingPirate.ErrorCode Read(global::Message.Module.Port.CancelTrainingPirate.ErrorCode obj, global::ProtoBuf.ProtoReader reader)
        {
            int value = reader.ReadInt32();
            switch (value)
            {
                case 0: return global::Message.Module.Port.CancelTrainingPirate.ErrorCode.Ok;
                case 1: return global::Message.Module.Port.CancelTrainingPirate.ErrorCode.Fail;
                case 2: return global::Message.Module.Port.CancelTrainingPirate.ErrorCode.CombineEmpty;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.CancelTrainingPirate.ErrorCode), value);
                    return default;
            }
        }
        /// <summary>
        /// Writes a Combine message: field 1 is Rank, field 2 is Materials (a repeated varint),
        /// field 3 is Result, fields 4 and 5 are Currency and Character as optional nested
        /// messages. Extension data comes last.
        /// </summary>
        private static void Write(global::Message.Module.Port.Combine obj, global::ProtoBuf.ProtoWriter writer)
        {
            if(((object)obj).GetType() != typeof(global::Message.Module.Port.Combine)) ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.Combine), obj.GetType());
            int num;
            num = obj.Rank;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, writer);
            // Materials is written unpacked, with one header per element. A list of [10, 20]
            // becomes two separate field-2 entries, while a null or empty list writes nothing.
            if(obj.Materials is var items && items != null)
            {
                foreach(var Materials in items)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                    global::ProtoBuf.ProtoWriter.WriteInt32(Materials, writer);
                }

            }

            global::Message.Module.Port.Combine.ErrorCode val;
            val = obj.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
            // The table must mirror the Combine Read: 0 for Ok, 2 to 9 for the specific errors,
            // and 99 for UnknownError, with nothing written as 1.
            switch(val)
            {
                case global::Message.Module.Port.Combine.ErrorCode.Ok:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.NotBoth:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.UpgradePprKeyNotEnough:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.MaterialsNotEnough:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.WeRankNotValid:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.CombineIngredientError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.NotEnoughCurrency:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.AlreadyCombined:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.MaterialsError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.UnknownError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(99, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, val);
                    break;
            }

            // Uses a plain null check instead of a pattern, but behaves the same: field 4 is
            // written only when Currency is present.
            global::Schema.Data.Currency collItem;
            collItem = obj.Currency;
            if(collItem != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
                global::ProtoBuf.SubItemToken token = ProtoWriter.StartSubItem(collItem, writer);
                Write(collItem, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
            }

            global::Schema.Data.Character collItem5;
            collItem5 = obj.Character;
            if(collItem5 != null)
            {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
                // Each nested item keeps its own token, and the tokens must be closed in the order
                // they were opened.
                global::ProtoBuf.SubItemToken token13 = ProtoWriter.StartSubItem(collItem5, writer);
                Write(collItem5, writer);
                global::ProtoBuf.ProtoWriter.EndSubItem(token13, writer);
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)obj, writer);
        }
        /// <summary>
        /// Reads a Combine message. Scalars and nested objects are handled as in the Awake Read,
        /// but Materials values are appended, so entries split across several occurrences of field
        /// 2 are collected together.
        /// </summary>
        private static global::Message.Module.Port.Combine Read(global::Message.Module.Port.Combine obj, global::ProtoBuf.ProtoReader reader)
        {
            int fieldNumber;
            while((fieldNumber = reader.ReadFieldHeader()) > 0)
            {
                switch(fieldNumber)
                {
                    default:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Combine(), reader);
                        reader.AppendExtensionData((ProtoBuf.IExtensible)obj);
                        break;
                    case 1:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Combine(), reader);
                        obj.Rank = reader.ReadInt32();
                        break;
                    case 2:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Combine(), reader);
                        // The list already on obj is used when present, so merging adds to its
                        // existing items instead of replacing them.
                        var Materials = obj.Materials;
                        if(Materials == null) Materials = new System.Collections.Generic.List<int>();
                        // Both protobuf encodings of a repeated int are accepted. A non-string
                        // wire type means unpacked values, each with its own header. A String wire
                        // type means one packed, length-delimited block.
                        if(reader.WireType != WireType.String)
                        {
                            // TryReadFieldHeader consumes the next header only when it carries
                            // this same field number. So for a stream of 2:5, 2:7, 3:0, this loop
                            // adds 5 and 7 and stops before field 3.
                            int nextField = reader.FieldNumber;
                            do
                            {
                                Materials.Add(reader.ReadInt32());
                            }
                            while(reader.TryReadFieldHeader(nextField));
                        }
                        else
                        {
                            // In packed form, the sub-item marks the end of the block, and
                            // HasSubValue stays true while bytes remain inside it. A block holding
                            // 5 and 7 therefore adds both values.
                            var token = ProtoReader.StartSubItem(reader);
                            while(ProtoReader.HasSubValue(WireType.Variant, reader))
                            {
                                Materials.Add(reader.ReadInt32());
                            }

                            ProtoReader.EndSubItem(token, reader);
                        }

                        break;
                    case 3:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Combine(), reader);
                        global::Message.Module.Port.Combine.ErrorCode Result;
                        // Maps the wire number to a Combine code. For example, 8 becomes
                        // AlreadyCombined, and any number not in the Write table goes to the
                        // default branch.
                        int value = reader.ReadInt32();
                        switch(value)
                        {
                            case 0:
                                Result = global::Message.Module.Port.Combine.ErrorCode.Ok;
                                break;
                            case 2:
                                Result = global::Message.Module.Port.Combine.ErrorCode.NotBoth;
                                break;
                            case 3:
                                Result = global::Message.Module.Port.Combine.ErrorCode.UpgradePprKeyNotEnough;
                                break;
                            case 4:
                                Result = global::Message.Module.Port.Combine.ErrorCode.MaterialsNotEnough;
                                break;
                            case 5:
                                Result = global::Message.Module.Port.Combine.ErrorCode.WeRankNotValid;
                                break;
                            case 6:
                                Result = global::Message.Module.Port.Combine.ErrorCode.CombineIngredientError;
                                break;
                            case 7:
                                Result = global::Message.Module.Port.Combine.ErrorCode.NotEnoughCurrency;
                                break;
                            case 8:
                                Result = global::Message.Module.Port.Combine.ErrorCode.AlreadyCombined;
                                break;
                            case 9:
                                Result = global::Message.Module.Port.Combine.ErrorCode.MaterialsError;
                                break;
                            case 99:
                                Result = global::Message.Module.Port.Combine.ErrorCode.UnknownError;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.Combine.ErrorCode), value);
                                return default;
                        }

                        obj.Result = Result;
                        break;
                    case 4:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Combine(), reader);
                        // Currency and Character are merged into the existing nested objects, each
                        // with its own token.
                        global::Schema.Data.Currency ScopedValue = obj.Currency;
                        var token34 = ProtoReader.StartSubItem(reader);
                        global::Schema.Data.Currency Currency = Read(ScopedValue, reader);
                        ProtoReader.EndSubItem(token34, reader);
                        if((object)Currency != null) obj.Currency = Currency;
                        break;
                    case 5:
                        if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Combine(), reader);
                        global::Schema.Data.Character ScopedValue2 = obj.Character;
                        var token39 = ProtoReader.StartSubItem(reader);
                        global::Schema.Data.Character Character = Read(ScopedValue2, reader);
                        ProtoReader.EndSubItem(token39, reader);
                        if((object)Character != null) obj.Character = Character;
                        break;
                }
            }

            // When no fields arrived, a new Combine with default values is returned.
            if(obj == null) ProtoReader.NoteObject(obj = new global::Message.Module.Port.Combine(), reader);
            return obj;
        }
        /// <summary>
        /// Writes a Combine error code on its own as field 1 varint. Its table must stay identical
        /// to the Result table in the Combine Write and Read.
        /// </summary>
        private static void Write(global::Message.Module.Port.Combine.ErrorCode obj, global::ProtoBuf.ProtoWriter writer)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch(obj)
            {
                case global::Message.Module.Port.Combine.ErrorCode.Ok:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.NotBoth:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.UpgradePprKeyNotEnough:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.MaterialsNotEnough:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.WeRankNotValid:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.CombineIngredientError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.NotEnoughCurrency:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.AlreadyCombined:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.MaterialsError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, writer);
                    break;
                case global::Message.Module.Port.Combine.ErrorCode.UnknownError:
                    global::ProtoBuf.ProtoWriter.WriteInt32(99, writer);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                    break;
            }

        }
    }

}

#pragma warning restore 1591, 0612, 3021
