/*
 * Reads one guild chat entry: the 64-bit No, a GuildGrade in field 2, the Nick and Message strings
 * and a 64-bit Timestamp, with unknown fields kept as extension data. The instance is created on
 * the first field or after the loop, so even an empty entry returns an object. The GuildChat
 * reader calls this once per repeated field 1 item, passing null each time.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static Message.Module.Synchronize.GuildChat.Data Read(Message.Module.Synchronize.GuildChat.Data a, ProtoBuf.ProtoReader b)
        {
            // Holds the decoded grade between the field 2 switch and the assignment to Grade; it
            // starts at the enum's default.
            Schema.Enums.GuildGrade.Type obj2 = default(Schema.Enums.GuildGrade.Type);
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GuildChat.Data();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // No is a 64-bit varint, matching WriteInt64 in the writer.
                        a.No = b.ReadInt64();
                        continue;
                    case 2:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GuildChat.Data();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj1 = a;
                        var num1 = b.ReadInt32();
                        // This is the same table as GetUserInfo's field 9: wire values 0 to 5
                        // become Shipowner, Vice, Chief, Captain, Productor and Normal, so a wire
                        // value of 1 gives Vice.
                        switch (num1)
                        {
                            case 0:
                                obj2 = Schema.Enums.GuildGrade.Type.Shipowner;
                                break;
                            case 1:
                                obj2 = Schema.Enums.GuildGrade.Type.Vice;
                                break;
                            case 2:
                                obj2 = Schema.Enums.GuildGrade.Type.Chief;
                                break;
                            case 3:
                                obj2 = Schema.Enums.GuildGrade.Type.Captain;
                                break;
                            case 4:
                                obj2 = Schema.Enums.GuildGrade.Type.Productor;
                                break;
                            case 5:
                                obj2 = Schema.Enums.GuildGrade.Type.Normal;
                                break;
                            default:
                                // Any other number, for example 7, goes to ThrowEnumException
                                // instead of reaching Grade.
                                b.ThrowEnumException(typeof(Schema.Enums.GuildGrade.Type), num1);
                                break;
                        }
                        obj1.Grade = obj2;
                        continue;
                    case 3:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GuildChat.Data();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj4 = a;
                        var obj3 = b.ReadString();
                        // Nick is only set when a string came back. Because the writer leaves out
                        // an empty Nick, such an entry never reaches this case, and Nick keeps the
                        // value the new instance starts with.
                        if (obj3 != null)
                        {
                            obj4.Nick = obj3;
                        }
                        continue;
                    case 4:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GuildChat.Data();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj6 = a;
                        var obj5 = b.ReadString();
                        if (obj5 != null)
                        {
                            obj6.Message = obj5;
                        }
                        continue;
                    case 5:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GuildChat.Data();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Timestamp is read as Int64. The writer omits zero, so a missing field 5
                        // leaves Timestamp at whatever the new instance holds.
                        a.Timestamp = b.ReadInt64();
                        continue;
                    default:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GuildChat.Data();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Unknown numbers are stored on the entry so the writer can append them
                        // again.
                        b.AppendExtensionData(a);
                        continue;
                }
            }
            if (a == null)
            {
                a = new Message.Module.Synchronize.GuildChat.Data();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
}
