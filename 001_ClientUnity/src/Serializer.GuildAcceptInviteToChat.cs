/*
 * Converts five guild message types, and three of their nested ErrorCode enums, to and from the
 * protocol-buffer wire format through protobuf-net's ProtoWriter and ProtoReader. Each message
 * Write method rejects subclasses and emits fields in ascending field-number order. Enums go
 * through explicit value-to-number tables, and the method ends by replaying any extension data the
 * object carries. Each message Read method loops over field headers until the reader reports 0,
 * creating and registering the target object on whichever header comes first, so an empty payload
 * still yields a default instance. Unrecognised field numbers are kept on the object as extension
 * data, so a read followed by a write keeps them. The standalone enum Write/Read pairs repeat the
 * tables used inside the message methods, so a change to an enum's wire number has to be made in
 * both places.
 */
namespace Client.Unity
{
    using ProtoBuf;
    using ProtoBuf.Meta;
    using System;
    using System.Runtime.CompilerServices;

    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Serializes an AcceptInvite as field 1 GuildNo, field 2 Result and an optional field 3
        /// GuildName. GuildNo and Result are written even when they are 0 or Success, so both
        /// fields appear in every AcceptInvite this writer produces. The value must be non-null
        /// because GetType is called on it before anything else.
        /// </summary>
        private static void Write(Message.Module.Guild.AcceptInvite value, ProtoWriter writer)
        {
            // Only the exact AcceptInvite type is accepted; a derived instance is rejected before
            // any bytes are written.
            if (!object.ReferenceEquals(value.GetType(), typeof(Message.Module.Guild.AcceptInvite)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Guild.AcceptInvite), value.GetType());
            }
            // GuildNo is a varint. A value of 0 costs one byte, while a negative number is
            // sign-extended to 64 bits and costs ten bytes on the wire.
            int guildNo = value.GuildNo;
            // The header names field 1 as a varint and must come directly before its value, or the
            // reader would pair the value with the wrong field.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(guildNo, writer);
            // The number sent for each result comes from the table below, not from the enum's CLR
            // value, so reordering the enum members in code does not change what is sent. For
            // example, JoinLevelCondition is always sent as 4.
            Message.Module.Guild.AcceptInvite.ErrorCode result = value.Result;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (result)
            {
                case Message.Module.Guild.AcceptInvite.ErrorCode.Success:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case Message.Module.Guild.AcceptInvite.ErrorCode.AlreadyDone:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case Message.Module.Guild.AcceptInvite.ErrorCode.AlreadyExist:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case Message.Module.Guild.AcceptInvite.ErrorCode.DontHaveGold:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                case Message.Module.Guild.AcceptInvite.ErrorCode.JoinLevelCondition:
                    ProtoWriter.WriteInt32(4, writer);
                    break;

                // An ErrorCode outside the five listed cases, such as an arbitrary integer cast to
                // the enum, makes the writer throw instead of sending an unknown number. By then
                // the field 2 header has already been written.
                default:
                    ProtoWriter.ThrowEnumException(writer, result);
                    break;
            }
            // A null GuildName leaves field 3 out entirely, while an empty string is still written
            // as a zero-length field.
            string guildName = value.GuildName;
            if (guildName != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(guildName, writer);
            }
            // Writes back any unknown fields captured when this object was read, placing them
            // after the known fields.
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Fills value, or a new instance when value is null, from the reader until the
        /// end-of-message header 0 arrives, then returns it. Fields may arrive in any order and
        /// more than once, and a repeated field overwrites the earlier value. A field that never
        /// arrives keeps whatever the instance already held, so passing in an existing object
        /// merges the payload into it.
        /// </summary>
        private static Message.Module.Guild.AcceptInvite Read(Message.Module.Guild.AcceptInvite value, ProtoReader reader)
        {
            // Holds the decoded enum between the lookup and the assignment. The switch below
            // either overwrites it or throws, so its starting value is never stored from a
            // successful field 2.
            Message.Module.Guild.AcceptInvite.ErrorCode result = Message.Module.Guild.AcceptInvite.ErrorCode.Success;
            while (true)
            {
                // ReadFieldHeader returns 0 at the end of the message, and that is the only way
                // out of this loop.
                int field = reader.ReadFieldHeader();
                switch (field)
                {
                    // An empty message still produces an object, so this method does not return
                    // null. NoteObject registers the new instance with the reader before the
                    // method returns it.
                    case 0:
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptInvite instance = new Message.Module.Guild.AcceptInvite();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        return value;

                    case 1:
                        // Every branch repeats this lazy creation because whichever field arrives
                        // first needs an object to write into.
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptInvite instance = new Message.Module.Guild.AcceptInvite();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // A repeated field 1 overwrites GuildNo, so the last one in the stream
                        // wins.
                        value.GuildNo = reader.ReadInt32();
                        break;

                    case 2:
                    {
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptInvite instance = new Message.Module.Guild.AcceptInvite();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        Message.Module.Guild.AcceptInvite target = value;
                        // Raw wire numbers 0 to 4 map to the five results; for example, 3 becomes
                        // DontHaveGold. Any other number throws instead of being stored.
                        int rawValue = reader.ReadInt32();
                        switch (rawValue)
                        {
                            case 0:
                                result = Message.Module.Guild.AcceptInvite.ErrorCode.Success;
                                break;

                            case 1:
                                result = Message.Module.Guild.AcceptInvite.ErrorCode.AlreadyDone;
                                break;

                            case 2:
                                result = Message.Module.Guild.AcceptInvite.ErrorCode.AlreadyExist;
                                break;

                            case 3:
                                result = Message.Module.Guild.AcceptInvite.ErrorCode.DontHaveGold;
                                break;

                            case 4:
                                result = Message.Module.Guild.AcceptInvite.ErrorCode.JoinLevelCondition;
                                break;

                            default:
                                // ThrowEnumException raises an error for any number outside 0 to
                                // 4, so in that case the break after it is not reached.
                                reader.ThrowEnumException(typeof(Message.Module.Guild.AcceptInvite.ErrorCode), rawValue);
                                break;
                        }
                        // The property is set only after the lookup, so a rejected number leaves
                        // Result unchanged when the exception is raised.
                        target.Result = result;
                        break;
                    }
                    case 3:
                    {
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptInvite instance = new Message.Module.Guild.AcceptInvite();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        Message.Module.Guild.AcceptInvite target = value;
                        // If the reader returns null, GuildName keeps its previous value instead
                        // of being cleared.
                        string str = reader.ReadString();
                        if (str != null)
                        {
                            target.GuildName = str;
                        }
                        break;
                    }
                    // Unknown field numbers are stored on the object as extension data instead of
                    // being dropped, so a later Write sends them again.
                    default:
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptInvite instance = new Message.Module.Guild.AcceptInvite();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        reader.AppendExtensionData(value);
                        break;
                }
            }
        }
        /// <summary>
        /// Writes a bare AcceptInvite.ErrorCode under field 1, using the same number table as the
        /// message writer, for when the enum is serialized on its own. The two tables must stay in
        /// step, or a value would be encoded differently depending on which path sends it.
        /// </summary>
        private static void Write(Message.Module.Guild.AcceptInvite.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case Message.Module.Guild.AcceptInvite.ErrorCode.Success:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case Message.Module.Guild.AcceptInvite.ErrorCode.AlreadyDone:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case Message.Module.Guild.AcceptInvite.ErrorCode.AlreadyExist:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case Message.Module.Guild.AcceptInvite.ErrorCode.DontHaveGold:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                case Message.Module.Guild.AcceptInvite.ErrorCode.JoinLevelCondition:
                    ProtoWriter.WriteInt32(4, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        /// <summary>
        /// Reads a bare ErrorCode varint with no loop and no field header. The incoming value is
        /// ignored and only the number read decides the result: for example, 2 yields AlreadyExist
        /// and 7 throws.
        /// </summary>
        private static Message.Module.Guild.AcceptInvite.ErrorCode Read(Message.Module.Guild.AcceptInvite.ErrorCode value, ProtoReader reader)
        {
            Message.Module.Guild.AcceptInvite.ErrorCode result = Message.Module.Guild.AcceptInvite.ErrorCode.Success;
            int rawValue = reader.ReadInt32();
            switch (rawValue)
            {
                case 0:
                    result = Message.Module.Guild.AcceptInvite.ErrorCode.Success;
                    break;

                case 1:
                    result = Message.Module.Guild.AcceptInvite.ErrorCode.AlreadyDone;
                    break;

                case 2:
                    result = Message.Module.Guild.AcceptInvite.ErrorCode.AlreadyExist;
                    break;

                case 3:
                    result = Message.Module.Guild.AcceptInvite.ErrorCode.DontHaveGold;
                    break;

                case 4:
                    result = Message.Module.Guild.AcceptInvite.ErrorCode.JoinLevelCondition;
                    break;

                default:
                    reader.ThrowEnumException(typeof(Message.Module.Guild.AcceptInvite.ErrorCode), rawValue);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Serializes an AcceptJoin as field 1 Target and field 2 Result, both always written. Its
        /// ErrorCode table has four entries, 0 to 3, one fewer than AcceptInvite's, so a number
        /// that is valid in one message is not always valid in the other.
        /// </summary>
        private static void Write(Message.Module.Guild.AcceptJoin value, ProtoWriter writer)
        {
            // As with the other writers, only the exact AcceptJoin type passes; subclasses are
            // rejected before output starts.
            if (!object.ReferenceEquals(value.GetType(), typeof(Message.Module.Guild.AcceptJoin)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Guild.AcceptJoin), value.GetType());
            }
            // Target is written even when it is 0, so field 1 is present in every AcceptJoin this
            // writer produces.
            int target = value.Target;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(target, writer);
            Message.Module.Guild.AcceptJoin.ErrorCode result = value.Result;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (result)
            {
                case Message.Module.Guild.AcceptJoin.ErrorCode.Success:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case Message.Module.Guild.AcceptJoin.ErrorCode.AlreadyDone:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case Message.Module.Guild.AcceptJoin.ErrorCode.AlreadyExist:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case Message.Module.Guild.AcceptJoin.ErrorCode.DontHaveGold:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                // Any value other than Success, AlreadyDone, AlreadyExist or DontHaveGold throws,
                // after the field 2 header has been written.
                default:
                    ProtoWriter.ThrowEnumException(writer, result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Uses the same header loop as the AcceptInvite reader, but only fields 1 and 2 are known
        /// here. Field 3 and above are kept as extension data.
        /// </summary>
        private static Message.Module.Guild.AcceptJoin Read(Message.Module.Guild.AcceptJoin value, ProtoReader reader)
        {
            Message.Module.Guild.AcceptJoin.ErrorCode result = Message.Module.Guild.AcceptJoin.ErrorCode.Success;
            while (true)
            {
                int field = reader.ReadFieldHeader();
                switch (field)
                {
                    case 0:
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptJoin instance = new Message.Module.Guild.AcceptJoin();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        return value;

                    case 1:
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptJoin instance = new Message.Module.Guild.AcceptJoin();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // Target takes the full int32 from field 1, and a repeated field
                        // overwrites it.
                        value.Target = reader.ReadInt32();
                        break;

                    case 2:
                    {
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptJoin instance = new Message.Module.Guild.AcceptJoin();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        Message.Module.Guild.AcceptJoin target = value;
                        int rawValue = reader.ReadInt32();
                        // Wire numbers 0 to 3 are accepted. The number 4, which AcceptInvite uses
                        // for JoinLevelCondition, throws here.
                        switch (rawValue)
                        {
                            case 0:
                                result = Message.Module.Guild.AcceptJoin.ErrorCode.Success;
                                break;

                            case 1:
                                result = Message.Module.Guild.AcceptJoin.ErrorCode.AlreadyDone;
                                break;

                            case 2:
                                result = Message.Module.Guild.AcceptJoin.ErrorCode.AlreadyExist;
                                break;

                            case 3:
                                result = Message.Module.Guild.AcceptJoin.ErrorCode.DontHaveGold;
                                break;

                            default:
                                reader.ThrowEnumException(typeof(Message.Module.Guild.AcceptJoin.ErrorCode), rawValue);
                                break;
                        }
                        // Assigned after the table lookup, so a rejected number never reaches the
                        // object.
                        target.Result = result;
                        break;
                    }
                    default:
                        if (value == null)
                        {
                            Message.Module.Guild.AcceptJoin instance = new Message.Module.Guild.AcceptJoin();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        reader.AppendExtensionData(value);
                        break;
                }
            }
        }
        /// <summary>
        /// Standalone writer for AcceptJoin.ErrorCode. It always uses field number 1 and shares the
        /// four-entry table with the message writer above.
        /// </summary>
        private static void Write(Message.Module.Guild.AcceptJoin.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case Message.Module.Guild.AcceptJoin.ErrorCode.Success:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case Message.Module.Guild.AcceptJoin.ErrorCode.AlreadyDone:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case Message.Module.Guild.AcceptJoin.ErrorCode.AlreadyExist:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case Message.Module.Guild.AcceptJoin.ErrorCode.DontHaveGold:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        /// <summary>
        /// Reads a bare AcceptJoin.ErrorCode; for instance, raw 1 gives AlreadyDone and raw 4
        /// throws. The value parameter is not consulted.
        /// </summary>
        private static Message.Module.Guild.AcceptJoin.ErrorCode Read(Message.Module.Guild.AcceptJoin.ErrorCode value, ProtoReader reader)
        {
            Message.Module.Guild.AcceptJoin.ErrorCode result = Message.Module.Guild.AcceptJoin.ErrorCode.Success;
            int rawValue = reader.ReadInt32();
            switch (rawValue)
            {
                case 0:
                    result = Message.Module.Guild.AcceptJoin.ErrorCode.Success;
                    break;

                case 1:
                    result = Message.Module.Guild.AcceptJoin.ErrorCode.AlreadyDone;
                    break;

                case 2:
                    result = Message.Module.Guild.AcceptJoin.ErrorCode.AlreadyExist;
                    break;

                case 3:
                    result = Message.Module.Guild.AcceptJoin.ErrorCode.DontHaveGold;
                    break;

                default:
                    reader.ThrowEnumException(typeof(Message.Module.Guild.AcceptJoin.ErrorCode), rawValue);
                    break;
            }
            return result;
        }
        /// <summary>
        /// Serializes a CancelJoinGuild as a single, always-written field 1 GuildNo, followed by
        /// any extension data the object kept.
        /// </summary>
        private static void Write(Message.Module.Guild.CancelJoinGuild value, ProtoWriter writer)
        {
            if (!object.ReferenceEquals(value.GetType(), typeof(Message.Module.Guild.CancelJoinGuild)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Guild.CancelJoinGuild), value.GetType());
            }
            // A GuildNo of 0 is still written, so even a default CancelJoinGuild produces a
            // two-byte field.
            int guildNo = value.GuildNo;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(guildNo, writer);
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads a CancelJoinGuild in which only field 1 is recognised. A payload with no fields
        /// returns a fresh instance whose GuildNo is its default.
        /// </summary>
        private static Message.Module.Guild.CancelJoinGuild Read(Message.Module.Guild.CancelJoinGuild value, ProtoReader reader)
        {
            while (true)
            {
                int field = reader.ReadFieldHeader();
                switch (field)
                {
                    case 0:
                        if (value == null)
                        {
                            Message.Module.Guild.CancelJoinGuild instance = new Message.Module.Guild.CancelJoinGuild();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        return value;

                    case 1:
                        if (value == null)
                        {
                            Message.Module.Guild.CancelJoinGuild instance = new Message.Module.Guild.CancelJoinGuild();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // A repeated field 1 replaces the earlier GuildNo, so the last occurrence
                        // wins.
                        value.GuildNo = reader.ReadInt32();
                        break;

                    // Any other field number, whatever its wire type, is kept as extension data on
                    // the object.
                    default:
                        if (value == null)
                        {
                            Message.Module.Guild.CancelJoinGuild instance = new Message.Module.Guild.CancelJoinGuild();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        reader.AppendExtensionData(value);
                        break;
                }
            }
        }
        /// <summary>
        /// Serializes a ChangeGuildSetting as field 1 JoinLevel, field 2 IsPublic and an optional
        /// field 3 Notice. JoinLevel and IsPublic are written even when they are 0 or false.
        /// </summary>
        private static void Write(Message.Module.Guild.ChangeGuildSetting value, ProtoWriter writer)
        {
            if (!object.ReferenceEquals(value.GetType(), typeof(Message.Module.Guild.ChangeGuildSetting)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Guild.ChangeGuildSetting), value.GetType());
            }
            // JoinLevel goes out even as 0, so field 1 is present in every ChangeGuildSetting this
            // writer produces.
            int joinLevel = value.JoinLevel;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(joinLevel, writer);
            // IsPublic travels as a varint boolean under field 2.
            bool isPublic = value.IsPublic;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(isPublic, writer);
            // Notice is left out only when it is null; an empty notice is written as a zero-length
            // string.
            string notice = value.Notice;
            if (notice != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                ProtoWriter.WriteString(notice, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads a ChangeGuildSetting by field number, merging into value when one is passed in.
        /// Fields that are absent keep their current values.
        /// </summary>
        private static Message.Module.Guild.ChangeGuildSetting Read(Message.Module.Guild.ChangeGuildSetting value, ProtoReader reader)
        {
            while (true)
            {
                int field = reader.ReadFieldHeader();
                switch (field)
                {
                    case 0:
                        if (value == null)
                        {
                            Message.Module.Guild.ChangeGuildSetting instance = new Message.Module.Guild.ChangeGuildSetting();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        return value;

                    case 1:
                        if (value == null)
                        {
                            Message.Module.Guild.ChangeGuildSetting instance = new Message.Module.Guild.ChangeGuildSetting();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // JoinLevel is read as a signed 32-bit varint, matching WriteInt32 in the
                        // writer.
                        value.JoinLevel = reader.ReadInt32();
                        break;

                    case 2:
                        if (value == null)
                        {
                            Message.Module.Guild.ChangeGuildSetting instance = new Message.Module.Guild.ChangeGuildSetting();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // IsPublic is decoded with ReadBoolean, the counterpart of WriteBoolean
                        // above.
                        value.IsPublic = reader.ReadBoolean();
                        break;

                    case 3:
                    {
                        if (value == null)
                        {
                            Message.Module.Guild.ChangeGuildSetting instance = new Message.Module.Guild.ChangeGuildSetting();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        Message.Module.Guild.ChangeGuildSetting target = value;
                        // If the reader returns null, Notice is left as it was.
                        string str = reader.ReadString();
                        if (str != null)
                        {
                            target.Notice = str;
                        }
                        break;
                    }
                    default:
                        if (value == null)
                        {
                            Message.Module.Guild.ChangeGuildSetting instance = new Message.Module.Guild.ChangeGuildSetting();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        reader.AppendExtensionData(value);
                        break;
                }
            }
        }
        /// <summary>
        /// Serializes a Chat. Grade (field 1) and Result (field 3) are always written, and Message
        /// (field 2) is written whenever it is non-null. GuildNo, ChatNo, Nick and Timestamp
        /// (fields 4 to 7) are skipped at their default values, so a fresh instance read from the
        /// output keeps its own defaults for them.
        /// </summary>
        private static void Write(Message.Module.Guild.Chat value, ProtoWriter writer)
        {
            if (!object.ReferenceEquals(value.GetType(), typeof(Message.Module.Guild.Chat)))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Guild.Chat), value.GetType());
            }
            // Grade uses a shared schema enum whose members map to 0 through 5, from Etc to
            // Master. A value outside those six throws.
            Schema.Enums.GuildGrade.Type grade = value.Grade;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (grade)
            {
                case Schema.Enums.GuildGrade.Type.Etc:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case Schema.Enums.GuildGrade.Type.Jr:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case Schema.Enums.GuildGrade.Type.Normal:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case Schema.Enums.GuildGrade.Type.Senior:
                    ProtoWriter.WriteInt32(3, writer);
                    break;

                case Schema.Enums.GuildGrade.Type.Staff:
                    ProtoWriter.WriteInt32(4, writer);
                    break;

                case Schema.Enums.GuildGrade.Type.Master:
                    ProtoWriter.WriteInt32(5, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, grade);
                    break;
            }
            // Message is written even when it is an empty string; only null leaves out field 2.
            string message = value.Message;
            if (message != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(message, writer);
            }
            // UnknownError is sent as 0x63, which is 99, leaving a gap after IsMuted at 2. The
            // reader maps 99 back, and any number from 3 to 98 throws there.
            Message.Module.Guild.Chat.ErrorCode result = value.Result;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (result)
            {
                case Message.Module.Guild.Chat.ErrorCode.Success:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case Message.Module.Guild.Chat.ErrorCode.NotFoundGuild:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case Message.Module.Guild.Chat.ErrorCode.IsMuted:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case Message.Module.Guild.Chat.ErrorCode.UnknownError:
                    ProtoWriter.WriteInt32(0x63, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, result);
                    break;
            }
            // A GuildNo or ChatNo of 0 is treated as absent and produces no bytes.
            int guildNo = value.GuildNo;
            if (guildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(guildNo, writer);
            }
            // ChatNo and Timestamp are 64-bit values and use WriteInt64 instead of WriteInt32.
            long chatNo = value.ChatNo;
            if (chatNo != 0L)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt64(chatNo, writer);
            }
            // Nick is skipped when it is null or empty, whereas Message is skipped only when null,
            // so a reader of this output cannot tell an empty nick from an absent one.
            string nick = value.Nick;
            if ((nick != null) && (nick != ""))
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(nick, writer);
            }
            // A Timestamp of 0 is left out, like the other numeric defaults.
            long timestamp = value.Timestamp;
            if (timestamp != 0L)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt64(timestamp, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        /// <summary>
        /// Reads a Chat by field number. Fields 1 Grade and 3 Result go through lookup tables, 2
        /// Message and 6 Nick are strings, 4 GuildNo is 32-bit, and 5 ChatNo and 7 Timestamp are
        /// 64-bit. Fields absent from the payload, such as the defaults the writer skips, leave the
        /// instance's values untouched.
        /// </summary>
        private static Message.Module.Guild.Chat Read(Message.Module.Guild.Chat value, ProtoReader reader)
        {
            // grade and result persist across loop iterations. Each is overwritten by its lookup
            // table, or the table throws, before it is assigned.
            Schema.Enums.GuildGrade.Type grade = Schema.Enums.GuildGrade.Type.Etc;
            Message.Module.Guild.Chat.ErrorCode result = Message.Module.Guild.Chat.ErrorCode.Success;
            while (true)
            {
                // rawValue is shared by the Grade and Result branches, and each branch assigns it
                // before use.
                int rawValue;
                int field = reader.ReadFieldHeader();
                switch (field)
                {
                    case 0:
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        return value;

                    case 1:
                    {
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        Message.Module.Guild.Chat target = value;
                        // Raw 0 to 5 select Etc, Jr, Normal, Senior, Staff and Master; for
                        // example, 4 becomes Staff.
                        rawValue = reader.ReadInt32();
                        switch (rawValue)
                        {
                            case 0:
                                grade = Schema.Enums.GuildGrade.Type.Etc;
                                break;

                            case 1:
                                grade = Schema.Enums.GuildGrade.Type.Jr;
                                break;

                            case 2:
                                grade = Schema.Enums.GuildGrade.Type.Normal;
                                break;

                            case 3:
                                grade = Schema.Enums.GuildGrade.Type.Senior;
                                break;

                            case 4:
                                grade = Schema.Enums.GuildGrade.Type.Staff;
                                break;

                            case 5:
                                grade = Schema.Enums.GuildGrade.Type.Master;
                                break;

                            default:
                                reader.ThrowEnumException(typeof(Schema.Enums.GuildGrade.Type), rawValue);
                                break;
                        }
                        // Grade is assigned only after a successful lookup, so an unknown number
                        // leaves the previous grade in place when the exception is raised.
                        target.Grade = grade;
                        break;
                    }
                    case 2:
                    {
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        Message.Module.Guild.Chat target = value;
                        // If the reader returns null, Message is left unchanged; an empty string
                        // is stored as is.
                        string str = reader.ReadString();
                        if (str != null)
                        {
                            target.Message = str;
                        }
                        break;
                    }
                    case 3:
                    {
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        Message.Module.Guild.Chat target = value;
                        // The accepted numbers are 0, 1, 2 and 99 (0x63). Because of the gap, a
                        // code of 3 throws even though it follows IsMuted.
                        rawValue = reader.ReadInt32();
                        switch (rawValue)
                        {
                            case 0:
                                result = Message.Module.Guild.Chat.ErrorCode.Success;
                                break;

                            case 1:
                                result = Message.Module.Guild.Chat.ErrorCode.NotFoundGuild;
                                break;

                            case 2:
                                result = Message.Module.Guild.Chat.ErrorCode.IsMuted;
                                break;

                            case 0x63:
                                result = Message.Module.Guild.Chat.ErrorCode.UnknownError;
                                break;

                            default:
                                reader.ThrowEnumException(typeof(Message.Module.Guild.Chat.ErrorCode), rawValue);
                                break;
                        }
                        // Result is set only after the lookup succeeds.
                        target.Result = result;
                        break;
                    }
                    case 4:
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // GuildNo is read as a 32-bit varint, matching the writer's WriteInt32.
                        value.GuildNo = reader.ReadInt32();
                        break;

                    case 5:
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // ChatNo is read as a signed 64-bit varint, matching WriteInt64 in the
                        // writer.
                        value.ChatNo = reader.ReadInt64();
                        break;

                    case 6:
                    {
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        Message.Module.Guild.Chat target = value;
                        // A null read leaves Nick unchanged. An empty string, which this writer
                        // does not produce, would be stored as is.
                        string str2 = reader.ReadString();
                        if (str2 != null)
                        {
                            target.Nick = str2;
                        }
                        break;
                    }
                    case 7:
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        // Timestamp is read as a signed 64-bit varint, matching the writer.
                        value.Timestamp = reader.ReadInt64();
                        break;

                    // Unknown fields go into extension data, so a later Write re-emits them.
                    default:
                        if (value == null)
                        {
                            Message.Module.Guild.Chat instance = new Message.Module.Guild.Chat();
                            ProtoReader.NoteObject(instance, reader);
                            value = instance;
                        }
                        reader.AppendExtensionData(value);
                        break;
                }
            }
        }
        /// <summary>
        /// Standalone writer for Chat.ErrorCode under field 1, with UnknownError sent as 99 just as
        /// in the Chat writer. The two tables must change together.
        /// </summary>
        private static void Write(Message.Module.Guild.Chat.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case Message.Module.Guild.Chat.ErrorCode.Success:
                    ProtoWriter.WriteInt32(0, writer);
                    break;

                case Message.Module.Guild.Chat.ErrorCode.NotFoundGuild:
                    ProtoWriter.WriteInt32(1, writer);
                    break;

                case Message.Module.Guild.Chat.ErrorCode.IsMuted:
                    ProtoWriter.WriteInt32(2, writer);
                    break;

                case Message.Module.Guild.Chat.ErrorCode.UnknownError:
                    ProtoWriter.WriteInt32(0x63, writer);
                    break;

                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        /// <summary>
        /// Reads a bare Chat.ErrorCode varint. Only 0, 1, 2 and 99 are accepted, so raw 99 returns
        /// UnknownError and raw 50 throws. The value argument is ignored.
        /// </summary>
        private static Message.Module.Guild.Chat.ErrorCode Read(Message.Module.Guild.Chat.ErrorCode value, ProtoReader reader)
        {
            Message.Module.Guild.Chat.ErrorCode result = Message.Module.Guild.Chat.ErrorCode.Success;
            int rawValue = reader.ReadInt32();
            switch (rawValue)
            {
                case 0:
                    result = Message.Module.Guild.Chat.ErrorCode.Success;
                    break;

                case 1:
                    result = Message.Module.Guild.Chat.ErrorCode.NotFoundGuild;
                    break;

                case 2:
                    result = Message.Module.Guild.Chat.ErrorCode.IsMuted;
                    break;

                case 0x63:
                    result = Message.Module.Guild.Chat.ErrorCode.UnknownError;
                    break;

                default:
                    reader.ThrowEnumException(typeof(Message.Module.Guild.Chat.ErrorCode), rawValue);
                    break;
            }
            return result;
        }
    }
}
