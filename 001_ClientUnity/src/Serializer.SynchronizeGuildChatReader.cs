/*
 * Reads a GuildChat message whose field 1 is a repeated list of chat entries, each decoded by the
 * GuildChat.Data reader; other field numbers are kept as extension data. The instance is created
 * on the first field or after the loop, so an empty message still returns an object.
 */
namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static Message.Module.Synchronize.GuildChat Read(Message.Module.Synchronize.GuildChat a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GuildChat();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj2 = a.Chats;
                        if (obj2 == null)
                        {
                            obj2 = new System.Collections.Generic.List<Message.Module.Synchronize.GuildChat.Data>();
                        }
                        // Saving the field number lets TryReadFieldHeader consume a run of
                        // consecutive field 1 headers. Each entry is read as a fresh Data object
                        // from null inside its own StartSubItem and EndSubItem pair.
                        var num2 = b.FieldNumber;
                        do
                        {
                            var obj1 = obj2;
                            var num1 = ProtoBuf.ProtoReader.StartSubItem(b);
                            var obj3 = Read((Message.Module.Synchronize.GuildChat.Data) null, b);
                            ProtoBuf.ProtoReader.EndSubItem(num1, b);
                            obj1.Add(obj3);
                        }
                        while (b.TryReadFieldHeader(num2));
                        continue;
                    default:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GuildChat();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        // Field numbers other than 1 are attached to the message instead of being
                        // dropped.
                        b.AppendExtensionData(a);
                        continue;
                }
            }
            if (a == null)
            {
                a = new Message.Module.Synchronize.GuildChat();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
}
