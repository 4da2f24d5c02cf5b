/*
 * Reads an ErrorLog message field by field until ReadFieldHeader returns zero at the end of the
 * message or sub-item. Fields 1 to 3 are the Type integer and the Text and Stack strings, field 4
 * is a nested Platform message, and unknown numbers are kept as extension data. The instance is
 * created on the first field, or after the loop when the message was empty, and each new instance
 * is recorded with the reader through NoteObject before any field is set.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static Message.Module.Synchronize.ErrorLog Read(Message.Module.Synchronize.ErrorLog a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.ErrorLog();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Type is read as a varint, matching the Variant wire type the writer uses
                        // for field 1.
                        a.Type = b.ReadInt32();
                        continue;
                    case 2:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.ErrorLog();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj3 = a;
                        var obj2 = b.ReadString();
                        // A null string is skipped, so an existing Text is left unchanged.
                        if (obj2 != null)
                        {
                            obj3.Text = obj2;
                        }
                        continue;
                    case 3:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.ErrorLog();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj5 = a;
                        var obj4 = b.ReadString();
                        if (obj4 != null)
                        {
                            obj5.Stack = obj4;
                        }
                        continue;
                    case 4:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.ErrorLog();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj7 = a;
                        var obj6 = a.Platform;
                        // Platform is read with its current value, so a repeated field 4 merges
                        // into the same object. The token from StartSubItem must be passed back to
                        // EndSubItem.
                        var num1 = ProtoBuf.ProtoReader.StartSubItem(b);
                        var obj8 = Read(obj6, b);
                        ProtoBuf.ProtoReader.EndSubItem(num1, b);
                        if (obj8 != null)
                        {
                            obj7.Platform = obj8;
                        }
                        continue;
                    default:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.ErrorLog();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Unknown fields are copied onto the instance so that Write can emit them
                        // again through AppendExtensionData.
                        b.AppendExtensionData(a);
                        continue;
                }
            }
            if (a == null)
            {
                a = new Message.Module.Synchronize.ErrorLog();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
}
