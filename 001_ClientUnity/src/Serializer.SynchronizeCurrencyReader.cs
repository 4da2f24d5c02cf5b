/*
 * Reads a Currency message from a protobuf-net reader into the instance passed in, creating one on
 * the first field if none was passed. Field 1 holds a nested message for Value, and every other
 * field number is stored as extension data. An empty message still returns a new, non-null
 * instance.
 */
namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static Message.Module.Synchronize.Currency Read(Message.Module.Synchronize.Currency a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.Currency();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj2 = a;
                        var obj1 = a.Value;
                        // Passing the current Value lets the nested read merge into it. The token
                        // returned here must be handed to EndSubItem to close the length-prefixed
                        // block.
                        var num1 = ProtoBuf.ProtoReader.StartSubItem(b);
                        var obj3 = Read(obj1, b);
                        ProtoBuf.ProtoReader.EndSubItem(num1, b);
                        if (obj3 != null)
                        {
                            obj2.Value = obj3;
                        }
                        continue;
                    default:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.Currency();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        b.AppendExtensionData(a);
                        continue;
                }
            }
            if (a == null)
            {
                a = new Message.Module.Synchronize.Currency();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
}
