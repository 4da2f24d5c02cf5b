/*
 * Reads and writes a set of tool-module messages in protobuf wire format, as overloads on a
 * TypeModel subclass, mostly one Read/Write pair per message type. Each message Read loops over
 * field headers until ReadFieldHeader returns 0. It creates the target object lazily, the first
 * time a field or the end of input is reached, so a null input still yields an object, and it
 * keeps unrecognised fields as extension data. Each message Write first rejects subclasses, emits
 * its known fields in ascending field-number order, and finishes by replaying the stored extension
 * data, so unknown fields survive a read-then-write round trip. Nested Mail and Log values go
 * through their own overloads, bracketed by StartSubItem/EndSubItem.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Client.Unity
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Merges an AddMailPurchase from the current message into instance, or into a new object
        /// if instance is null. Fields 1 and 2 are strings, 3 is a nested Mail, 4 a result code and
        /// 5 a varint int. A field number repeated on the wire overwrites the earlier value,
        /// because each case just assigns.
        /// </summary>
        private static Message.Module.Tool.AddMailPurchase Read(Message.Module.Tool.AddMailPurchase instance, ProtoReader source)
        {
            // Declared once, outside the loop; it reaches Result only after a successful match
            // below, because ThrowEnumException throws for any other number.
            Schema.Enums.ErrorCode.Type value = default(Schema.Enums.ErrorCode.Type);
            int num;
            // ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
            // loop; any positive value is the field number of the next value.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        // The object is created only when the first field arrives. NoteObject
                        // registers it with the reader before its fields are read, which
                        // protobuf-net's reference tracking relies on.
                        if (instance == null)
                        {
                            global::Message.Module.Tool.AddMailPurchase __object;
                            ProtoReader.NoteObject(__object = new global::Message.Module.Tool.AddMailPurchase(), source);
                            instance = __object;
                        }
                        global::Message.Module.Tool.AddMailPurchase __obj = instance;
                        string __x = source.ReadString();
                        // A null string leaves the existing Id untouched rather than clearing it;
                        // OrderId below follows the same rule.
                        if (__x != null)
                            __obj.Id = __x;
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.AddMailPurchase __object2;
                            ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.AddMailPurchase(), source);
                            instance = __object2;
                        }
                        global::Message.Module.Tool.AddMailPurchase __obj2 = instance;
                        string __x2 = source.ReadString();
                        if (__x2 != null)
                            __obj2.OrderId = __x2;
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.AddMailPurchase __object3;
                            ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.AddMailPurchase(), source);
                            instance = __object3;
                        }
                        global::Message.Module.Tool.AddMailPurchase __obj3 = instance;
                        
                        // The current Mail is handed to the nested Read, so an existing Mail is
                        // merged into rather than replaced.
                        Schema.Data.Mail __value = instance.Mail;
                        // Field 3 is length-delimited. StartSubItem limits the reader to the
                        // sub-message's bytes, and EndSubItem must follow the nested Read with the
                        // same token to restore the outer limit.
                        SubItemToken __token = ProtoReader.StartSubItem(source);
                        Schema.Data.Mail __x3 = Read(__value, source);
                        ProtoReader.EndSubItem(__token, source);
                        // Only a non-null result is stored, so Mail keeps its prior value if the
                        // nested read yields null.
                        if (__x3 != null)
                            __obj3.Mail = __x3;
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.AddMailPurchase __object4;
                            ProtoReader.NoteObject(__object4 = new global::Message.Module.Tool.AddMailPurchase(), source);
                            instance = __object4;
                        }
                        global::Message.Module.Tool.AddMailPurchase __obj4 = instance;
                        int errorCode = source.ReadInt32();
                        // Only the listed numbers are accepted. For example, 1005 is cast straight
                        // to the enum, while 7 hits default and throws, so Result is never
                        // assigned a value outside this list.
                        switch (errorCode)
                        {
                            case 0:
                            case 1:
                            case 100:
                            case 101:
                            case 102:
                            case 103:
                            case 104:
                            case 105:
                            case 200:
                            case 201:
                            case 202:
                            case 203:
                            case 204:
                            case 205:
                            case 1000:
                            case 1001:
                            case 1002:
                            case 1003:
                            case 1004:
                            case 1005:
                            case 1006:
                            case 2000:
                            case 2001:
                            case 2002:
                            case 2003:
                            case 3000:
                            case 3001:
                            case 4000:
                            case 5000:
                            case 6000:
                            case 6001:
                            case 99999999:
                                value = (global::Schema.Enums.ErrorCode.Type)errorCode;
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::Schema.Enums.ErrorCode.Type), errorCode);
                                break;
                        }
                        // Result is set on every field-4 occurrence, so a later one overrides an
                        // earlier one.
                        __obj4.Result = value;
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.AddMailPurchase __object5;
                            ProtoReader.NoteObject(__object5 = new global::Message.Module.Tool.AddMailPurchase(), source);
                            instance = __object5;
                        }
                        // Field 5 is a plain varint, stored without further checks.
                        instance.Metadata = source.ReadInt32();
                        continue;
                }
                // Any field number not handled above falls through to here. AppendExtensionData
                // reads the value and keeps it on the instance so a Write can emit it again.
                if (instance == null)
                {
                    global::Message.Module.Tool.AddMailPurchase __object6;
                    ProtoReader.NoteObject(__object6 = new global::Message.Module.Tool.AddMailPurchase(), source);
                    instance = __object6;
                }
                source.AppendExtensionData(instance);
            }
            // An empty message never enters the loop, so the object is created here instead; a
            // caller passing null always gets a non-null result.
            if (instance == null)
            {
                global::Message.Module.Tool.AddMailPurchase __object7;
                ProtoReader.NoteObject(__object7 = new global::Message.Module.Tool.AddMailPurchase(), source);
                instance = __object7;
            }
            return instance;
        }

        /// <summary>
        /// Writes a CreateCharacter. Fields 1 to 4 are always emitted, even when zero, while field
        /// 5 is skipped when UID is 0. Each Variant header is the field number shifted left three
        /// bits; for example, field 4 gives the byte 32.
        /// </summary>
        private static void Write(Message.Module.Tool.CreateCharacter instance, ProtoWriter dest)
        {
            // Only the exact type is accepted. A derived instance makes ThrowUnexpectedSubtype
            // throw before anything is written, since this writer knows only the base type's
            // fields.
            if (instance.GetType() != typeof(global::Message.Module.Tool.CreateCharacter))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.CreateCharacter), instance.GetType());
            }
            int id = instance.Id;
            // Every value in this message is an int, so each header uses the Variant wire type.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(id, dest);
            int weapon = instance.Weapon;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
            ProtoWriter.WriteInt32(weapon, dest);
            int exp = instance.Exp;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
            ProtoWriter.WriteInt32(exp, dest);
            // The enum is mapped to its wire number explicitly rather than cast: Success writes 0
            // and Failed writes 1.
            global::Message.Module.Tool.CreateCharacter.ErrorCode result = instance.Result;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
            switch (result)
            {
                case global::Message.Module.Tool.CreateCharacter.ErrorCode.Success:
                    ProtoWriter.WriteInt32(0, dest);
                    break;
                case global::Message.Module.Tool.CreateCharacter.ErrorCode.Failed:
                    ProtoWriter.WriteInt32(1, dest);
                    break;
                // Any other enum value throws, after the header for field 4 has already been
                // written to dest.
                default:
                    ProtoWriter.ThrowEnumException(dest, result);
                    break;
            }
            int num = instance.UID;
            // Zero is treated as absent, so it costs no bytes; on reading, a missing field 5
            // leaves UID unchanged.
            if (num != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
                ProtoWriter.WriteInt32(num, dest);
            }
            // Extension fields captured by Read are replayed last, after all the known fields.
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Fills a CreateCharacter field by field. Id, Weapon, Exp and UID are plain varint ints,
        /// and field 4 is mapped back from 0 or 1 to the ErrorCode members.
        /// </summary>
        private static global::Message.Module.Tool.CreateCharacter Read(Message.Module.Tool.CreateCharacter instance, ProtoReader source)
        {
            // Holds the decoded result; an unknown wire number throws in the default case before
            // it is assigned.
            global::Message.Module.Tool.CreateCharacter.ErrorCode result = default(global::Message.Module.Tool.CreateCharacter.ErrorCode);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.CreateCharacter __object;
                            ProtoReader.NoteObject(__object = new global::Message.Module.Tool.CreateCharacter(), source);
                            instance = __object;
                        }
                        instance.Id = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.CreateCharacter __object2;
                            ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.CreateCharacter(), source);
                            instance = __object2;
                        }
                        instance.Weapon = source.ReadInt32();
                        continue;
                    case 3:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.CreateCharacter __object3;
                            ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.CreateCharacter(), source);
                            instance = __object3;
                        }
                        instance.Exp = source.ReadInt32();
                        continue;
                    case 4:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.CreateCharacter __object6;
                            ProtoReader.NoteObject(__object6 = new global::Message.Module.Tool.CreateCharacter(), source);
                            instance = __object6;
                        }
                        global::Message.Module.Tool.CreateCharacter __obj = instance;
                        int errorCode = source.ReadInt32();
                        // Mirrors the Write mapping: 0 becomes Success and 1 becomes Failed. A
                        // wire value of 2, for example, throws.
                        switch (errorCode)
                        {
                            case 0:
                                result = global::Message.Module.Tool.CreateCharacter.ErrorCode.Success;
                                break;
                            case 1:
                                result = global::Message.Module.Tool.CreateCharacter.ErrorCode.Failed;
                                break;
                            default:
                                source.ThrowEnumException(typeof(global::Message.Module.Tool.CreateCharacter.ErrorCode), errorCode);
                                break;
                        }
                        __obj.Result = result;
                        continue;
                    case 5:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.CreateCharacter __object7;
                            ProtoReader.NoteObject(__object7 = new global::Message.Module.Tool.CreateCharacter(), source);
                            instance = __object7;
                        }
                        // If field 5 is absent this case never runs, which matches Write omitting
                        // UID when it is 0.
                        instance.UID = source.ReadInt32();
                        continue;
                }
                if (instance == null)
                {
                    global::Message.Module.Tool.CreateCharacter __object8;
                    ProtoReader.NoteObject(__object8 = new global::Message.Module.Tool.CreateCharacter(), source);
                    instance = __object8;
                }
                // Unknown fields, such as one numbered 6, are kept as extension data on the
                // instance.
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::Message.Module.Tool.CreateCharacter __object9;
                ProtoReader.NoteObject(__object9 = new global::Message.Module.Tool.CreateCharacter(), source);
                instance = __object9;
            }
            return instance;
        }

        /// <summary>
        /// Writes the enum on its own, wrapped as field 1, for when ErrorCode is the value being
        /// serialized rather than a member. Success and Failed become 0 and 1, and any other value
        /// throws.
        /// </summary>
        private static void Write(Message.Module.Tool.CreateCharacter.ErrorCode instance, ProtoWriter dest)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            switch (instance)
            {
                case global::Message.Module.Tool.CreateCharacter.ErrorCode.Success:
                    ProtoWriter.WriteInt32(0, dest);
                    return;
                case global::Message.Module.Tool.CreateCharacter.ErrorCode.Failed:
                    ProtoWriter.WriteInt32(1, dest);
                    return;
                default:
                    ProtoWriter.ThrowEnumException(dest, instance);
                    return;
            }
        }
        /// <summary>
        /// Reads the wrapped enum value. The instance argument is ignored because an enum has
        /// nothing to merge into. Numbers other than 0 and 1 throw, and the trailing default return
        /// only gives that path a return value.
        /// </summary>
        private static global::Message.Module.Tool.CreateCharacter.ErrorCode Read(Message.Module.Tool.CreateCharacter.ErrorCode instance, ProtoReader source)
        {
            int value = source.ReadInt32();
            switch (value)
            {
                case 0:
                    return global::Message.Module.Tool.CreateCharacter.ErrorCode.Success;
                case 1:
                    return global::Message.Module.Tool.CreateCharacter.ErrorCode.Failed;
            }
            source.ThrowEnumException(typeof(global::Message.Module.Tool.CreateCharacter.ErrorCode), value);
            return default(global::Message.Module.Tool.CreateCharacter.ErrorCode);
        }
        /// <summary>
        /// Writes DeleteAccount's single field, Idx, as field 1 every time, even when it is 0.
        /// </summary>
        private static void Write(Message.Module.Tool.DeleteAccount instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Tool.DeleteAccount))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.DeleteAccount), instance.GetType());
            }
            int idx = instance.Idx;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(idx, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads DeleteAccount with an if/else instead of a switch because only field 1 is known;
        /// everything else goes to extension data. If field 1 appears more than once, the last
        /// value wins.
        /// </summary>
        private static global::Message.Module.Tool.DeleteAccount Read(Message.Module.Tool.DeleteAccount instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (instance == null)
                    {
                        global::Message.Module.Tool.DeleteAccount __object;
                        ProtoReader.NoteObject(__object = new global::Message.Module.Tool.DeleteAccount(), source);
                        instance = __object;
                    }
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        global::Message.Module.Tool.DeleteAccount __object2;
                        ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.DeleteAccount(), source);
                        instance = __object2;
                    }
                    instance.Idx = source.ReadInt32();
                }
            }
            if (instance == null)
            {
                global::Message.Module.Tool.DeleteAccount __object3;
                ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.DeleteAccount(), source);
                instance = __object3;
            }
            return instance;
        }
        /// <summary>
        /// Writes BeginDate as a 64-bit varint in field 1, then each Log as its own
        /// length-delimited field-2 entry, with header byte 18 before each one. A null or empty
        /// Logs list writes no field 2 at all, so a reader cannot tell the two apart.
        /// </summary>
        private static void Write(Message.Module.Tool.ServerLogDate instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Tool.ServerLogDate))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.ServerLogDate), instance.GetType());
            }
            long beginDate = instance.BeginDate;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt64(beginDate, dest);
            List<Schema.Data.Log> logs = instance.Logs;
            if (logs != null)
            {
                foreach (Schema.Data.Log current in logs)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    // StartSubItem reserves room for the length prefix and EndSubItem fills it in
                    // once the Log's bytes are known, so the pair must stay balanced around the
                    // nested Write.
                    SubItemToken __token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(__token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads BeginDate from field 1 and gathers the field-2 entries as Log sub-messages.
        /// </summary>
        private static global::Message.Module.Tool.ServerLogDate Read(Message.Module.Tool.ServerLogDate instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.ServerLogDate __object;
                            ProtoReader.NoteObject(__object = new global::Message.Module.Tool.ServerLogDate(), source);
                            instance = __object;
                        }
                        // BeginDate is a 64-bit varint, read with ReadInt64 to match WriteInt64 in
                        // the writer.
                        instance.BeginDate = source.ReadInt64();
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.ServerLogDate __object2;
                            ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.ServerLogDate(), source);
                            instance = __object2;
                        }
                        List<Schema.Data.Log> logs = instance.Logs;
                        // When a Logs list already exists, the entries are appended to it, so
                        // reading into a populated instance adds logs rather than replacing them.
                        List<Schema.Data.Log> __x = (logs != null) ? logs : new List<Schema.Data.Log>();
                        // Remembers the current field number so the loop below keeps consuming
                        // consecutive entries with that same number.
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken __token = ProtoReader.StartSubItem(source);
                            // Each element is read fresh from default, not merged into an existing
                            // Log.
                            Schema.Data.Log log = Read(default(Schema.Data.Log), source);
                            ProtoReader.EndSubItem(__token, source);
                            __x.Add(log);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                }
                if (instance == null)
                {
                    global::Message.Module.Tool.ServerLogDate __object3;
                    ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.ServerLogDate(), source);
                    instance = __object3;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::Message.Module.Tool.ServerLogDate __object4;
                ProtoReader.NoteObject(__object4 = new global::Message.Module.Tool.ServerLogDate(), source);
                instance = __object4;
            }
            return instance;
        }
        /// <summary>
        /// Same layout as ServerLogDate, except that field 1 is the 32-bit Strand. Logs are again
        /// written as one field-2 sub-message per element, with nothing written for a null list.
        /// </summary>
        private static void Write(Message.Module.Tool.ServerLogDateNext instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Tool.ServerLogDateNext))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.ServerLogDateNext), instance.GetType());
            }
            int strand = instance.Strand;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(strand, dest);
            List<Schema.Data.Log> logs = instance.Logs;
            if (logs != null)
            {
                foreach (Schema.Data.Log current in logs)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken __token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(__token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Follows the ServerLogDate reader, except that field 1 is Strand, read as a 32-bit
        /// varint. Field-2 Logs are appended to the existing list when one is present.
        /// </summary>
        private static global::Message.Module.Tool.ServerLogDateNext Read(Message.Module.Tool.ServerLogDateNext instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.ServerLogDateNext __object;
                            ProtoReader.NoteObject(__object = new global::Message.Module.Tool.ServerLogDateNext(), source);
                            instance = __object;
                        }
                        instance.Strand = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.ServerLogDateNext __object2;
                            ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.ServerLogDateNext(), source);
                            instance = __object2;
                        }
                        List<Schema.Data.Log> logs = instance.Logs;
                        List<Schema.Data.Log> __x = (logs != null) ? logs : new List<Schema.Data.Log>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken __token = ProtoReader.StartSubItem(source);
                            Schema.Data.Log log = Read(default(Schema.Data.Log), source);
                            ProtoReader.EndSubItem(__token, source);
                            __x.Add(log);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                }
                if (instance == null)
                {
                    global::Message.Module.Tool.ServerLogDateNext __object3;
                    ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.ServerLogDateNext(), source);
                    instance = __object3;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::Message.Module.Tool.ServerLogDateNext __object4;
                ProtoReader.NoteObject(__object4 = new global::Message.Module.Tool.ServerLogDateNext(), source);
                instance = __object4;
            }
            return instance;
        }
        /// <summary>
        /// Identical wire layout to ServerLogDateNext: Strand in field 1 and each Log as a field-2
        /// sub-message. Only the .NET type differs, and the subtype check below enforces it.
        /// </summary>
        private static void Write(Message.Module.Tool.ServerLogDatePrev instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Tool.ServerLogDatePrev))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.ServerLogDatePrev), instance.GetType());
            }
            int strand = instance.Strand;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(strand, dest);
            List<Schema.Data.Log> logs = instance.Logs;
            if (logs != null)
            {
                foreach (Schema.Data.Log current in logs)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    SubItemToken __token = ProtoWriter.StartSubItem(current, dest);
                    Write(current, dest);
                    ProtoWriter.EndSubItem(__token, dest);
                }
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Same reading steps as the ServerLogDateNext reader, producing a ServerLogDatePrev;
        /// consecutive field-2 entries are drained in one pass.
        /// </summary>
        private static global::Message.Module.Tool.ServerLogDatePrev Read(Message.Module.Tool.ServerLogDatePrev instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.ServerLogDatePrev __object;
                            ProtoReader.NoteObject(__object = new global::Message.Module.Tool.ServerLogDatePrev(), source);
                            instance = __object;
                        }
                        instance.Strand = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.ServerLogDatePrev __object2;
                            ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.ServerLogDatePrev(), source);
                            instance = __object2;
                        }
                        List<Schema.Data.Log> logs = instance.Logs;
                        List<Schema.Data.Log> __x = (logs != null) ? logs : new List<Schema.Data.Log>();
                        int fieldNumber = source.FieldNumber;
                        do
                        {
                            SubItemToken __token = ProtoReader.StartSubItem(source);
                            Schema.Data.Log log = Read(default(Schema.Data.Log), source);
                            ProtoReader.EndSubItem(__token, source);
                            __x.Add(log);
                        }
                        while (source.TryReadFieldHeader(fieldNumber));
                        continue;
                }
                if (instance == null)
                {
                    global::Message.Module.Tool.ServerLogDatePrev __object3;
                    ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.ServerLogDatePrev(), source);
                    instance = __object3;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::Message.Module.Tool.ServerLogDatePrev __object4;
                ProtoReader.NoteObject(__object4 = new global::Message.Module.Tool.ServerLogDatePrev(), source);
                instance = __object4;
            }
            return instance;
        }
        /// <summary>
        /// BlackRudder is always written as field 1, while RefreshTime is written as field 2 only
        /// when it is non-zero.
        /// </summary>
        private static void Write(Message.Module.Tool.SetBlackRudder instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Tool.SetBlackRudder))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.SetBlackRudder), instance.GetType());
            }
            int blackRudder = instance.BlackRudder;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(blackRudder, dest);
            long refreshTime = instance.RefreshTime;
            // A RefreshTime of 0 writes nothing here; 5 writes the header byte 16 followed by the
            // byte 5.
            if (refreshTime != 0L)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoWriter.WriteInt64(refreshTime, dest);
            }
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Reads BlackRudder and RefreshTime. A missing field 2 leaves RefreshTime as it was on the
        /// instance passed in.
        /// </summary>
        private static global::Message.Module.Tool.SetBlackRudder Read(Message.Module.Tool.SetBlackRudder instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.SetBlackRudder __object;
                            ProtoReader.NoteObject(__object = new global::Message.Module.Tool.SetBlackRudder(), source);
                            instance = __object;
                        }
                        instance.BlackRudder = source.ReadInt32();
                        continue;
                    case 2:
                        if (instance == null)
                        {
                            global::Message.Module.Tool.SetBlackRudder __object2;
                            ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.SetBlackRudder(), source);
                            instance = __object2;
                        }
                        // RefreshTime is a 64-bit varint, matching WriteInt64 in the writer.
                        instance.RefreshTime = source.ReadInt64();
                        continue;
                }
                if (instance == null)
                {
                    global::Message.Module.Tool.SetBlackRudder __object3;
                    ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.SetBlackRudder(), source);
                    instance = __object3;
                }
                source.AppendExtensionData(instance);
            }
            if (instance == null)
            {
                global::Message.Module.Tool.SetBlackRudder __object4;
                ProtoReader.NoteObject(__object4 = new global::Message.Module.Tool.SetBlackRudder(), source);
                instance = __object4;
            }
            return instance;
        }
        /// <summary>
        /// Writes Cash as field 1 every time, including 0. A negative value such as -1 takes ten
        /// bytes, because int32 varints are sign-extended to 64 bits.
        /// </summary>
        private static void Write(Message.Module.Tool.SetCash instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Tool.SetCash))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.SetCash), instance.GetType());
            }
            int cash = instance.Cash;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(cash, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Single-field reader like DeleteAccount's: field 1 sets Cash, any other field is kept as
        /// extension data, and an empty message still returns a new object.
        /// </summary>
        private static global::Message.Module.Tool.SetCash Read(Message.Module.Tool.SetCash instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (instance == null)
                    {
                        global::Message.Module.Tool.SetCash __object;
                        ProtoReader.NoteObject(__object = new global::Message.Module.Tool.SetCash(), source);
                        instance = __object;
                    }
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        global::Message.Module.Tool.SetCash __object2;
                        ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.SetCash(), source);
                        instance = __object2;
                    }
                    instance.Cash = source.ReadInt32();
                }
            }
            if (instance == null)
            {
                global::Message.Module.Tool.SetCash __object3;
                ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.SetCash(), source);
                instance = __object3;
            }
            return instance;
        }
        /// <summary>
        /// Writes Gold as field 1. For example, Gold 300 becomes the header byte 8 followed by the
        /// varint bytes AC 02, since 300 splits into 7-bit groups 44 and 2.
        /// </summary>
        private static void Write(Message.Module.Tool.SetGold instance, ProtoWriter dest)
        {
            if (instance.GetType() != typeof(global::Message.Module.Tool.SetGold))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.SetGold), instance.GetType());
            }
            int gold = instance.Gold;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
            ProtoWriter.WriteInt32(gold, dest);
            ProtoWriter.AppendExtensionData(instance, dest);
        }
        /// <summary>
        /// Same single-field pattern as the SetCash reader: the last field-1 value wins, and other
        /// fields go to extension data.
        /// </summary>
        private static global::Message.Module.Tool.SetGold Read(Message.Module.Tool.SetGold instance, ProtoReader source)
        {
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                if (num != 1)
                {
                    if (instance == null)
                    {
                        global::Message.Module.Tool.SetGold __object;
                        ProtoReader.NoteObject(__object = new global::Message.Module.Tool.SetGold(), source);
                        instance = __object;
                    }
                    source.AppendExtensionData(instance);
                }
                else
                {
                    if (instance == null)
                    {
                        global::Message.Module.Tool.SetGold __object2;
                        ProtoReader.NoteObject(__object2 = new global::Message.Module.Tool.SetGold(), source);
                        instance = __object2;
                    }
                    // Gold is read as a 32-bit varint, matching WriteInt32 in the writer.
                    instance.Gold = source.ReadInt32();
                }
            }
            if (instance == null)
            {
                global::Message.Module.Tool.SetGold __object3;
                ProtoReader.NoteObject(__object3 = new global::Message.Module.Tool.SetGold(), source);
                instance = __object3;
            }
            return instance;
        }
    }
}
