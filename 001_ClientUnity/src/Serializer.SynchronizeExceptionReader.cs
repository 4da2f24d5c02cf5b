/*
 * Reads an Exception message: fields 1 and 2 are the Handle and Id integers, field 3 is the
 * Message string, and other numbers are kept as extension data. The loop ends when ReadFieldHeader
 * returns zero. The instance is created on the first field or after the loop, so the caller always
 * gets a non-null object.
 */
using System;

namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static Message.Module.Synchronize.Exception Read(Message.Module.Synchronize.Exception a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.Exception();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Handle and Id are varints, and a later copy of the same field simply
                        // overwrites the earlier value.
                        a.Handle = b.ReadInt32();
                        continue;
                    case 2:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.Exception();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        a.Id = b.ReadInt32();
                        continue;
                    case 3:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.Exception();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj3 = a;
                        var obj2 = b.ReadString();
                        // Message is only assigned when a string was read, so a null result keeps
                        // the value already present.
                        if (obj2 != null)
                        {
                            obj3.Message = obj2;
                        }
                        continue;
                    default:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.Exception();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Unrecognised field numbers are stored on the instance rather than
                        // skipped, letting the writer emit them again.
                        b.AppendExtensionData(a);
                        continue;
                }
            }
            if (a == null)
            {
                a = new Message.Module.Synchronize.Exception();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
}
