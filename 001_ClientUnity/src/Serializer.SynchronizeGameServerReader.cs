/*
 * Reads a GameServer message whose field 1 is a repeated string for IPs, and stores any other
 * field number as extension data. The instance is created on the first field or after the loop, so
 * an empty message still yields an object.
 */
namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static Message.Module.Synchronize.GameServer Read(Message.Module.Synchronize.GameServer a, ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GameServer();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        var obj2 = a.IPs;
                        if (obj2 == null)
                        {
                            obj2 = new System.Collections.Generic.List<string>();
                        }
                        // The field number is kept so TryReadFieldHeader can consume consecutive
                        // headers with the same number. For three field 1 entries in a row, the
                        // do-while reads all three strings before the outer loop resumes.
                        var num2 = b.FieldNumber;
                        do
                        {
                            obj2.Add(b.ReadString());
                        }
                        while (b.TryReadFieldHeader(num2));
                        continue;
                    default:
                        if (a == null)
                        {
                            a = new Message.Module.Synchronize.GameServer();
                            ProtoBuf.ProtoReader.NoteObject(a, b);
                        }
                        b.AppendExtensionData(a);
                        continue;
                }
            }
            if (a == null)
            {
                a = new Message.Module.Synchronize.GameServer();
                ProtoBuf.ProtoReader.NoteObject(a, b);
            }
            return a;
        }
    }
}
