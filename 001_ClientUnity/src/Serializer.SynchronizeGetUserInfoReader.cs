/*
 * Reads a GetUserInfo message: the integers Idx, Level and GuildNo, the strings Name and
 * GuildName, and the 64-bit LastConnect. It also reads a repeated RankInfo list in field 4, a
 * nested Captain message in field 8 and a GuildGrade enum in field 9. Each case creates the
 * instance on demand and records it with NoteObject, and unknown field numbers are kept as
 * extension data. The loop stops when ReadFieldHeader returns zero, and the instance is created
 * after the loop if no field arrived, so the return value is never null.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static Message.Module.Synchronize.GetUserInfo Read(Message.Module.Synchronize.GetUserInfo a, ProtoBuf.ProtoReader b)
        {
            // Holds the decoded grade between the field 9 switch and the assignment to GuildGrade;
            // it starts at the enum's default.
            Schema.Enums.GuildGrade.Type obj3 = default(Schema.Enums.GuildGrade.Type);
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Idx, Level and GuildNo are read as varint Int32 values, and a repeated
                        // field overwrites the earlier value.
                        a.Idx = b.ReadInt32();
                        continue;
                    case 2:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj2 = a;
                        var obj1 = b.ReadString();
                        // Name is only set when a string came back, so a null result leaves the
                        // current Name in place.
                        if (obj1 != null)
                        {
                            obj2.Name = obj1;
                        }
                        continue;
                    case 3:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        a.Level = b.ReadInt32();
                        continue;
                    case 4:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj5 = a.Ranks;
                        if (obj5 == null)
                        {
                            obj5 = new System.Collections.Generic.List<Schema.Data.RankInfo>();
                        }
                        // The current field number lets TryReadFieldHeader pull consecutive field
                        // 4 entries in one pass. Each RankInfo is read from null, so every entry
                        // becomes a new object rather than merging into an existing one.
                        var num1 = b.FieldNumber;
                        do
                        {
                            var obj4 = obj5;
                            // Each rank is a length-prefixed sub-message. StartSubItem and
                            // EndSubItem must be paired with the same token so the reader returns
                            // to the outer message.
                            var num2 = ProtoBuf.ProtoReader.StartSubItem(b);
                            var obj6 = Read((Schema.Data.RankInfo) null, b);
                            ProtoBuf.ProtoReader.EndSubItem(num2, b);
                            obj4.Add(obj6);
                        }
                        while (b.TryReadFieldHeader(num1));
                        continue;
                    case 5:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        a.GuildNo = b.ReadInt32();
                        continue;
                    case 6:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj8 = a;
                        var obj7 = b.ReadString();
                        if (obj7 != null)
                        {
                            obj8.GuildName = obj7;
                        }
                        continue;
                    case 7:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // LastConnect is a 64-bit varint, matching WriteInt64 on the writing side.
                        a.LastConnect = b.ReadInt64();
                        continue;
                    case 8:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj10 = a;
                        // Unlike the ranks, Captain is read with its current value, so repeated
                        // field 8 data merges into one object.
                        var obj9 = a.Captain;
                        var num3 = ProtoBuf.ProtoReader.StartSubItem(b);
                        var obj11 = Read(obj9, b);
                        ProtoBuf.ProtoReader.EndSubItem(num3, b);
                        if (obj11 != null)
                        {
                            obj10.Captain = obj11;
                        }
                        continue;
                    case 9:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj13 = a;
                        var num4 = b.ReadInt32();
                        // Wire values 0 to 5 map in order to Shipowner, Vice, Chief, Captain,
                        // Productor and Normal, so a value of 3 yields Captain. This table must
                        // match the writer's switch, or a round trip changes the grade.
                        switch (num4)
                        {
                            case 0:
                                obj3 = Schema.Enums.GuildGrade.Type.Shipowner;
                                break;
                            case 1:
                                obj3 = Schema.Enums.GuildGrade.Type.Vice;
                                break;
                            case 2:
                                obj3 = Schema.Enums.GuildGrade.Type.Chief;
                                break;
                            case 3:
                                obj3 = Schema.Enums.GuildGrade.Type.Captain;
                                break;
                            case 4:
                                obj3 = Schema.Enums.GuildGrade.Type.Productor;
                                break;
                            case 5:
                                obj3 = Schema.Enums.GuildGrade.Type.Normal;
                                break;
                            default:
                                // Any value outside 0 to 5, such as 6, goes to ThrowEnumException
                                // rather than being stored as an unnamed enum value.
                                b.ThrowEnumException(typeof(Schema.Enums.GuildGrade.Type), num4);
                                break;
                        }
                        obj13.GuildGrade = obj3;
                        continue;
                    default:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GetUserInfo();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Unknown field numbers are attached to the instance so the writer can
                        // emit them again through AppendExtensionData.
                        b.AppendExtensionData(a);
                        continue;
                }
            }
            if (a == null)
            {
                a = new Message.Module.Synchronize.GetUserInfo();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
}
