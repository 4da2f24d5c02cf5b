/*
 * Reads and writes several game messages in protocol buffer form for the Serializer type model,
 * with one static Write and one Read for each message or enum type, chosen by overload on the
 * instance's static type. Each Write checks the exact runtime type, emits each present field as a
 * header plus a value, and wraps nested messages between StartSubItem and EndSubItem. It then
 * appends any unknown fields stored on the instance. Each Read loops over field headers until the
 * reader reports zero, creates the instance the first time it needs one, and keeps unrecognised
 * fields as extension data so a later Write emits them again. Enum values travel as fixed int32
 * numbers, mapped by switch in both directions, and a value outside the listed members is passed
 * to the writer or reader to raise an enum error.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using Schema.Data;
using Schema.Enums;

namespace Client.Unity
{
    /// <summary>
    ///  Game protobuf protocal model
    /// </summary>
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Maps one wire number to a member of the friend-removal error code: 0 gives None and 1
        /// gives TargetNotFound. Any other number goes to the reader's enum error.
        /// </summary>
        private static global::Message.Module.Social.RemoveFirend.ErrorCode Read(global::Message.Module.Social.RemoveFirend.ErrorCode instance, global::ProtoBuf.ProtoReader source)
        {
            // The caller has already consumed the field header, so only the varint value is read
            // here. A header that declared another wire type would make this read fail inside the
            // reader.
            int value = source.ReadInt32();
            switch (value)
            {
                // The default branch comes first in the text but matches only numbers that no case
                // lists. The instance argument is returned only if control leaves the switch after
                // this branch.
                default: source.ThrowEnumException(typeof(global::Message.Module.Social.RemoveFirend.ErrorCode), value);
                    break;
                case 0: return global::Message.Module.Social.RemoveFirend.ErrorCode.None;
                case 1: return global::Message.Module.Social.RemoveFirend.ErrorCode.TargetNotFound;
            }

            return instance;
        }

        /// <summary>
        /// Writes the achievement action as field 1, the action type, followed by one field 2 entry
        /// for each value. For example, Type AddOnlineTime with Values [7, 300] gives the bytes 08
        /// 04 10 07 10 AC 02, where 300 becomes the two-byte varint AC 02.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.AchievementAction instance, global::ProtoBuf.ProtoWriter dest)
        {
            // Only the exact class is accepted. A subclass could carry fields that this method
            // would not emit, so the model raises an unexpected-subtype error instead of writing a
            // partial message.
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.AchievementAction))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.AchievementAction), instance.GetType());

            {
                global::Schema.Enums.AchievementAction.Type __val = instance.Type;
                // The type field is written unconditionally, even for Register, whose wire number
                // is 0. Field 1 is therefore present in every message this method writes.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                // Each enum member is mapped to a literal wire number here, so the bytes on the
                // wire do not depend on the numeric values declared in the enum itself.
                switch (__val)
                {
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, __val); break;
                    case global::Schema.Enums.AchievementAction.Type.Register: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                    case global::Schema.Enums.AchievementAction.Type.BeginAddBoon: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                    case global::Schema.Enums.AchievementAction.Type.CompleteAddBoon: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                    case global::Schema.Enums.AchievementAction.Type.GetAddBoonState: global::ProtoBuf.ProtoWriter.WriteInt32((int)3, dest); break;
                    case global::Schema.Enums.AchievementAction.Type.AddOnlineTime: global::ProtoBuf.ProtoWriter.WriteInt32((int)4, dest); break;
                    case global::Schema.Enums.AchievementAction.Type.FightInBattleTeam: global::ProtoBuf.ProtoWriter.WriteInt32((int)5, dest); break;
                }
            }
            // A null list and an empty list both produce no field 2 at all, so the two cases
            // cannot be told apart once the message has been encoded.
            if (instance.Values != null)
            {
                System.Collections.Generic.List<int> __list = instance.Values;
                foreach (int item in __list)
                {
                    // Every element gets its own header with wire type Variant (the unpacked
                    // form). A list of n values therefore costs n header bytes in addition to the
                    // values.
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                    // WriteInt32 writes a negative number as a sign-extended ten-byte varint, so
                    // -1 takes ten bytes while 0 to 127 take one.
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }

            // Fields that an earlier Read could not recognise are written back after the known
            // fields, so a message passes through this client without losing data.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Rebuilds an achievement action from the current message or sub-item. Field 1 sets Type,
        /// field 2 adds values, and any other field number is kept as extension data.
        /// </summary>
        private static global::Message.Module.Synchronize.AchievementAction Read(global::Message.Module.Synchronize.AchievementAction instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            // ReadFieldHeader returns 0 at the end of the enclosing message or sub-item, which is
            // the only way this loop ends normally. A field number repeated later in the stream is
            // simply handled again.
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            // The instance is created on the first field that needs one, so a
                            // caller that passes an existing object has fields merged into it
                            // rather than replaced.
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.AchievementAction created = new global::Message.Module.Synchronize.AchievementAction();
                                // The new object is registered with the reader before any field is
                                // stored on it, so the reader knows about it while the remaining
                                // fields are read.
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            global::Message.Module.Synchronize.AchievementAction target = instance;
                            // If field 1 appears more than once, the last value read decides Type.
                            int value = source.ReadInt32();
                            switch (value)
                            {
                                // A number outside 0 to 5 is handed to the reader's enum error
                                // instead of being stored as an undeclared member.
                                default: source.ThrowEnumException(typeof(global::Schema.Enums.AchievementAction.Type), value); break;
                                case 0: target.Type = global::Schema.Enums.AchievementAction.Type.Register; break;
                                case 1: target.Type = global::Schema.Enums.AchievementAction.Type.BeginAddBoon; break;
                                case 2: target.Type = global::Schema.Enums.AchievementAction.Type.CompleteAddBoon; break;
                                case 3: target.Type = global::Schema.Enums.AchievementAction.Type.GetAddBoonState; break;
                                case 4: target.Type = global::Schema.Enums.AchievementAction.Type.AddOnlineTime; break;
                                case 5: target.Type = global::Schema.Enums.AchievementAction.Type.FightInBattleTeam; break;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.AchievementAction created = new global::Message.Module.Synchronize.AchievementAction();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            // The values read in this block are appended to list. Anything Values
                            // already held stays in front of the new values.
                            var list = instance.Values ?? new List<int>();
                            // Both encodings of a repeated int field are accepted. The unpacked
                            // form repeats a varint header per value; the packed form sends one
                            // length-delimited block, for example 12 03 07 AC 02, which yields 7
                            // and 300.
                            if (source.WireType != global::ProtoBuf.WireType.String)
                            {
                                int fieldNumber = source.FieldNumber;
                                // The do-while reads the value for the header already consumed.
                                // TryReadFieldHeader then takes the next header only if it has the
                                // same field number, so a run of field 2 entries is read in one
                                // pass and any other header is left for the outer loop.
                                do
                                {
                                    list.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }
                            else
                            {
                                // For the packed form, StartSubItem limits reading to the declared
                                // length. HasSubValue stays true until those bytes are used up,
                                // and EndSubItem checks that the block ended exactly at that
                                // length.
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    list.Add(source.ReadInt32());
                                }

                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            }

                            break;
                        }

                    default:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.AchievementAction created = new global::Message.Module.Synchronize.AchievementAction();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            // An unknown field number is stored on the instance rather than
                            // skipped, which is what lets Write emit it again later.
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }

            // An empty message has no fields and so never reaches the creation code inside the
            // loop; this block makes sure a non-null object is still returned in that case.
            if (instance == null)
            {
                global::Message.Module.Synchronize.AchievementAction created = new global::Message.Module.Synchronize.AchievementAction();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }

            return instance;
        }

        /// <summary>
        /// Writes each boon in Boons as a separate length-delimited sub-message under field 1. A
        /// null list writes no field 1 at all.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.AddBoon instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.AddBoon))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.AddBoon), instance.GetType());

            if (instance.Boons != null)
            {
                List<global::Schema.Data.Boon> data = instance.Boons;
                foreach (global::Schema.Data.Boon item in data)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    // StartSubItem opens a length-prefixed section and EndSubItem closes it with
                    // the final length, so the nested boon can be any size without being measured
                    // first.
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // The static type of item is Schema.Data.Boon, so this call resolves to that
                    // type's own Write overload rather than recursing into this method.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads an AddBoon message. Each field 1 entry is a complete nested Boon message, and the
        /// entries are appended to __list in the order they appear on the wire.
        /// </summary>
        private static global::Message.Module.Synchronize.AddBoon Read(global::Message.Module.Synchronize.AddBoon instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.AddBoon created = new global::Message.Module.Synchronize.AddBoon();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            // Any boons already in Boons stay in front of the ones read here.
                            var __list = instance.Boons ?? new List<global::Schema.Data.Boon>();
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                // Each entry gets its own sub-item token, so reading one boon can
                                // never consume bytes that belong to the next entry or to the
                                // outer message.
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Casting null to Schema.Data.Boon selects that type's Read
                                // overload and asks it to build a fresh boon rather than fill an
                                // existing one.
                                global::Schema.Data.Boon item = Read((global::Schema.Data.Boon)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                __list.Add(item);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            break;
                        }

                    default:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.AddBoon created = new global::Message.Module.Synchronize.AddBoon();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }

            if (instance == null)
            {
                global::Message.Module.Synchronize.AddBoon created = new global::Message.Module.Synchronize.AddBoon();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }

            return instance;
        }

        /// <summary>
        /// Writes the synchronise Ads message, whose Infos list holds Schema.Data.Ads items. The
        /// two types share a short name, so the overload is selected by the full namespace of each
        /// argument.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.Ads instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.Ads))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.Ads), instance.GetType());

            if (instance.Infos != null)
            {
                List<global::Schema.Data.Ads> data = instance.Infos;
                foreach (global::Schema.Data.Ads item in data)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    // The static type of item is Schema.Data.Ads, so the data type's Write is
                    // called here and not this message-level Write.
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);

        }

        /// <summary>
        /// Reads the Ads message. Each field 1 entry is decoded as one Schema.Data.Ads sub-message
        /// and added in wire order; other field numbers go to extension data.
        /// </summary>
        private static global::Message.Module.Synchronize.Ads Read(global::Message.Module.Synchronize.Ads instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.Ads created = new global::Message.Module.Synchronize.Ads();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            var __list = instance.Infos ?? new List<global::Schema.Data.Ads>();
                            int _fieldNumber = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // A null of the data type picks the Schema.Data.Ads Read overload,
                                // which creates and returns a new item for each entry.
                                global::Schema.Data.Ads item = Read((global::Schema.Data.Ads)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                __list.Add(item);
                            } while (source.TryReadFieldHeader(_fieldNumber));
                            break;
                        }

                    default:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.Ads created = new global::Message.Module.Synchronize.Ads();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }

            if (instance == null)
            {
                global::Message.Module.Synchronize.Ads created = new global::Message.Module.Synchronize.Ads();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }

            return instance;
        }

        /// <summary>
        /// The Boon message is laid out exactly like AddBoon: a repeated field 1 holding
        /// Schema.Data.Boon sub-messages. The bytes written for one can therefore be read as the
        /// other.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.Boon instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.Boon))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.Boon), instance.GetType());

            if (instance.Boons != null)
            {
                List<global::Schema.Data.Boon> data = instance.Boons;
                foreach (global::Schema.Data.Boon item in data)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                    global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(item, dest);
                    Write(item, dest);
                    global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);

        }

        /// <summary>
        /// Reads the Boon message in the same way as AddBoon. Each nested entry is closed by its
        /// own EndSubItem before the next header is looked at.
        /// </summary>
        private static global::Message.Module.Synchronize.Boon Read(global::Message.Module.Synchronize.Boon instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.Boon created = new global::Message.Module.Synchronize.Boon();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            var __list = instance.Boons ?? new List<global::Schema.Data.Boon>();
                            int fieldNumber = source.FieldNumber;
                            do
                            {
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                // Every entry is read as a brand-new Schema.Data.Boon, so entries
                                // never share one object even when their contents are equal.
                                global::Schema.Data.Boon item = Read((global::Schema.Data.Boon)null, source);
                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                                __list.Add(item);
                            } while (source.TryReadFieldHeader(fieldNumber));
                            break;
                        }

                    default:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.Boon created = new global::Message.Module.Synchronize.Boon();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }

            if (instance == null)
            {
                global::Message.Module.Synchronize.Boon created = new global::Message.Module.Synchronize.Boon();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }

            return instance;
        }

        /// <summary>
        /// Writes the candidate Ids as unpacked int32 values, one field 1 header per id. For
        /// example, [3, 9] gives 08 03 08 09.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.BoostCandidate instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.BoostCandidate))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.BoostCandidate), instance.GetType());

            if (instance.Ids != null)
            {
                List<int> data = instance.Ids;
                foreach (int item in data)
                {
                    global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                    global::ProtoBuf.ProtoWriter.WriteInt32(item, dest);
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);

        }

        /// <summary>
        /// Reads candidate ids from field 1 and accepts both the unpacked form written above and
        /// the packed form. Other field numbers become extension data.
        /// </summary>
        private static global::Message.Module.Synchronize.BoostCandidate Read(global::Message.Module.Synchronize.BoostCandidate instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.BoostCandidate created = new global::Message.Module.Synchronize.BoostCandidate();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            var list = instance.Ids ?? new List<int>();
                            // WireType.String on a repeated int field means the packed encoding,
                            // so the else branch reads the values from one length-delimited block.
                            if (source.WireType != global::ProtoBuf.WireType.String)
                            {
                                int fieldNumber = source.FieldNumber;
                                do
                                {
                                    list.Add(source.ReadInt32());
                                } while (source.TryReadFieldHeader(fieldNumber));
                            }

                            else
                            {
                                // StartSubItem limits reading to the declared length of the packed
                                // block, so HasSubValue turns false exactly at its end.
                                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
                                while (global::ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
                                {
                                    list.Add(source.ReadInt32());
                                }

                                global::ProtoBuf.ProtoReader.EndSubItem(token, source);
                            }

                            break;
                        }

                    default:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.BoostCandidate created = new global::Message.Module.Synchronize.BoostCandidate();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }

            if (instance == null)
            {
                global::Message.Module.Synchronize.BoostCandidate created = new global::Message.Module.Synchronize.BoostCandidate();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }

            return instance;
        }

        /// <summary>
        /// Writes a character piece as three int32 fields: UID as 1, Id as 2 and Count as 3. All
        /// three are written even when zero; for example, UID 5, Id 2 and Count 0 give 08 05 10 02
        /// 18 00.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.CharacterPiece instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.CharacterPiece))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.CharacterPiece), instance.GetType());

            {
                int value = instance.UID;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                int value = instance.Id;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }
            {
                int value = instance.Count;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads the three int fields into the instance. A field that does not appear keeps
        /// whatever value the instance already held, or the default of a newly created object.
        /// </summary>
        private static global::Message.Module.Synchronize.CharacterPiece Read(global::Message.Module.Synchronize.CharacterPiece instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.CharacterPiece created = new global::Message.Module.Synchronize.CharacterPiece();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            // If the same field number appears twice, the later value overwrites
                            // the earlier one.
                            instance.UID = source.ReadInt32();
                            break;
                        }

                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.CharacterPiece created = new global::Message.Module.Synchronize.CharacterPiece();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            instance.Id = source.ReadInt32();
                            break;
                        }

                    case 3:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.CharacterPiece created = new global::Message.Module.Synchronize.CharacterPiece();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            instance.Count = source.ReadInt32();
                            break;
                        }

                    default:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.CharacterPiece created = new global::Message.Module.Synchronize.CharacterPiece();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }

            if (instance == null)
            {
                global::Message.Module.Synchronize.CharacterPiece created = new global::Message.Module.Synchronize.CharacterPiece();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }

            return instance;
        }

        /// <summary>
        /// Writes a chat message: field 1 is the channel type, field 2 is the text (only when it is
        /// non-null), and field 3 is the result code.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.Chat instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.Chat))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.Chat), instance.GetType());

            {
                // Global, One and Notify are mapped to the wire numbers 0, 1 and 2; any other
                // value goes to the writer's enum error before the value byte is written.
                global::Schema.Enums.Chat.Type value = instance.Type;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                switch (value)
                {
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
                    case global::Schema.Enums.Chat.Type.Global: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                    case global::Schema.Enums.Chat.Type.One: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                    case global::Schema.Enums.Chat.Type.Notify: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                }
            }
            // A null Message writes no field 2. An empty string still writes the header followed
            // by a zero length.
            if (instance.Message != null)
            {
                string text = instance.Message;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(text, dest);
            }

            {
                // The result is always written. InBlack is sent as 99, leaving a gap after 2, and
                // 99 still fits in a single varint byte (0x63) because it is below 128.
                global::Message.Module.Synchronize.Chat.ErrorCode value = instance.Result;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
                switch (value)
                {
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
                    case global::Message.Module.Synchronize.Chat.ErrorCode.None: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                    case global::Message.Module.Synchronize.Chat.ErrorCode.ChatFrequently: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                    case global::Message.Module.Synchronize.Chat.ErrorCode.NoFriend: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                    case global::Message.Module.Synchronize.Chat.ErrorCode.InBlack: global::ProtoBuf.ProtoWriter.WriteInt32((int)99, dest); break;
                }
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }

        /// <summary>
        /// Reads a chat message field by field. The type and result numbers are mapped back to enum
        /// members by the same tables that Write uses, so the two methods must stay in step.
        /// </summary>
        private static global::Message.Module.Synchronize.Chat Read(global::Message.Module.Synchronize.Chat instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.Chat created = new global::Message.Module.Synchronize.Chat();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            global::Message.Module.Synchronize.Chat target = instance;
                            int value = source.ReadInt32();
                            switch (value)
                            {
                                default: source.ThrowEnumException(typeof(global::Schema.Enums.Chat.Type), value); break;
                                case 0: target.Type = global::Schema.Enums.Chat.Type.Global; break;
                                case 1: target.Type = global::Schema.Enums.Chat.Type.One; break;
                                case 2: target.Type = global::Schema.Enums.Chat.Type.Notify; break;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.Chat created = new global::Message.Module.Synchronize.Chat();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            global::Message.Module.Synchronize.Chat target = instance;
                            // The text is assigned only when ReadString returns a non-null value,
                            // so Message keeps its earlier value otherwise.
                            string text = source.ReadString();
                            if (text != null)
                            {
                                target.Message = text;
                            }

                            break;
                        }

                    case 3:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.Chat created = new global::Message.Module.Synchronize.Chat();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            global::Message.Module.Synchronize.Chat target = instance;
                            int value = source.ReadInt32();
                            // Only 0, 1, 2 and 99 are accepted for the result; a number such as 3
                            // goes to the reader's enum error.
                            switch (value)
                            {
                                default: source.ThrowEnumException(typeof(global::Message.Module.Synchronize.Chat.ErrorCode), value); break;
                                case 0: target.Result = global::Message.Module.Synchronize.Chat.ErrorCode.None; break;
                                case 1: target.Result = global::Message.Module.Synchronize.Chat.ErrorCode.ChatFrequently; break;
                                case 2: target.Result = global::Message.Module.Synchronize.Chat.ErrorCode.NoFriend; break;
                                case 99: target.Result = global::Message.Module.Synchronize.Chat.ErrorCode.InBlack; break;
                            }

                            break;
                        }

                    default:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.Chat created = new global::Message.Module.Synchronize.Chat();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }

            if (instance == null)
            {
                global::Message.Module.Synchronize.Chat created = new global::Message.Module.Synchronize.Chat();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }

            return instance;
        }

        /// <summary>
        /// Writes a chat error code on its own, as field 1 of whatever message dest currently
        /// holds. It uses the same number table as the Result field in the Chat writer.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.Chat.ErrorCode instance, ProtoWriter dest)
        {
            {
                global::Message.Module.Synchronize.Chat.ErrorCode value = instance;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
                switch (value)
                {
                    default: global::ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
                    case global::Message.Module.Synchronize.Chat.ErrorCode.None: global::ProtoBuf.ProtoWriter.WriteInt32((int)0, dest); break;
                    case global::Message.Module.Synchronize.Chat.ErrorCode.ChatFrequently: global::ProtoBuf.ProtoWriter.WriteInt32((int)1, dest); break;
                    case global::Message.Module.Synchronize.Chat.ErrorCode.NoFriend: global::ProtoBuf.ProtoWriter.WriteInt32((int)2, dest); break;
                    case global::Message.Module.Synchronize.Chat.ErrorCode.InBlack: global::ProtoBuf.ProtoWriter.WriteInt32((int)99, dest); break;
                }
            }
        }

        /// <summary>
        /// Reads a chat error code from a value whose header has already been consumed, returning
        /// the matching member for 0, 1, 2 or 99.
        /// </summary>
        private static global::Message.Module.Synchronize.Chat.ErrorCode Read(global::Message.Module.Synchronize.Chat.ErrorCode instance, global::ProtoBuf.ProtoReader source)
        {
            int value = source.ReadInt32();
            switch (value)
            {
                default: source.ThrowEnumException(typeof(global::Message.Module.Synchronize.Chat.ErrorCode), value);
                    break;
                case 0: return global::Message.Module.Synchronize.Chat.ErrorCode.None;
                case 1: return global::Message.Module.Synchronize.Chat.ErrorCode.ChatFrequently;
                case 2: return global::Message.Module.Synchronize.Chat.ErrorCode.NoFriend;
                case 99: return global::Message.Module.Synchronize.Chat.ErrorCode.InBlack;
            }

            return instance;
        }

        /// <summary>
        /// Writes a connection count. Field 1 is the MACADDRESS text and is skipped when null;
        /// field 2 is Count and is always written, so a zero count still appears on the wire.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.ConnectionCount instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.ConnectionCount))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.ConnectionCount), instance.GetType());

            if (instance.MACADDRESS != null)
            {
                string text = instance.MACADDRESS;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.ProtoWriter.WriteString(text, dest);
            }

            {
                int value = instance.Count;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
                global::ProtoBuf.ProtoWriter.WriteInt32(value, dest);
            }

            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);

        }

        /// <summary>
        /// Reads the MACADDRESS text from field 1 and Count from field 2. Any other field is kept
        /// as extension data.
        /// </summary>
        private static global::Message.Module.Synchronize.ConnectionCount Read(global::Message.Module.Synchronize.ConnectionCount instance, global::ProtoBuf.ProtoReader source)
        {
            int field;
            while ((field = source.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.ConnectionCount created = new global::Message.Module.Synchronize.ConnectionCount();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            global::Message.Module.Synchronize.ConnectionCount target = instance;
                            // Only a non-null string is stored, so an existing MACADDRESS is not
                            // cleared by this read.
                            string text = source.ReadString();
                            if (text != null)
                            {
                                target.MACADDRESS = text;
                            }

                            break;
                        }

                    case 2:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.ConnectionCount created = new global::Message.Module.Synchronize.ConnectionCount();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            // If Count appears more than once, the last value wins.
                            instance.Count = source.ReadInt32();
                            break;
                        }

                    default:
                        {
                            if (instance == null)
                            {
                                global::Message.Module.Synchronize.ConnectionCount created = new global::Message.Module.Synchronize.ConnectionCount();
                                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                                instance = created;
                            }
                            source.AppendExtensionData(instance);
                            break;
                        }
                }
            }

            if (instance == null)
            {
                global::Message.Module.Synchronize.ConnectionCount created = new global::Message.Module.Synchronize.ConnectionCount();
                global::ProtoBuf.ProtoReader.NoteObject(created, source);
                instance = created;
            }

            return instance;
        }

        /// <summary>
        /// Writes the currency message, whose only known field is Value, nested as a
        /// length-delimited Schema.Data.Currency sub-message under field 1.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.Currency instance, global::ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Synchronize.Currency))
                global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.Currency), instance.GetType());

            // The cast to object makes this a plain reference check, so any equality operator
            // declared on Schema.Data.Currency is not used here. A null Value writes no field 1.
            if ((object)instance.Value != null)
            {
                global::Schema.Data.Currency value = instance.Value;
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoWriter.StartSubItem(value, dest);
                // The nested currency is written by the Schema.Data.Currency overload between the
                // sub-item tokens, which fill in its length prefix.
                Write(value, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }

            // Extension data is written last, after the nested currency, just as the other writers
            // in this class do.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
        }
    }
}
