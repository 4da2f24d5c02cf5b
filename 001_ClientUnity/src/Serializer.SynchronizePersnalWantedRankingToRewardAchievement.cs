/*
 * Converts synchronize messages to and from protobuf wire format through static Write and Read
 * overloads on the partial Serializer model, one pair per type, selected by the argument's static
 * type. Each Write rejects subtypes, emits fields in ascending number as header plus value, frames
 * nested messages between StartSubItem and EndSubItem around the element type's own Write, and
 * appends preserved unknown fields last. Each Read loops over headers until the current message or
 * sub-item ends, creates its target lazily, dispatches on field number and keeps unrecognized
 * fields as extension data. ErrorCode values are checked against their two declared members in
 * both directions.
 */
namespace Client.Unity
{
public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
{

    /// <summary>
    /// Serializes a PersnalWantedRanking into dest in field order 1 to 4: each entry of Infos as a
    /// length-delimited sub-message under field 1, then MyRank, MyRate and MyTotal as varints. The
    /// three scalars are written even when zero, so a zero value still costs a header byte and one
    /// value byte. No outer header or length for this message is written here; the caller must
    /// already have positioned dest where the body belongs.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.PersnalWantedRanking obj, global::ProtoBuf.ProtoWriter dest)
    {

        // Only the exact type is accepted. A derived instance could carry members this writer does
        // not know, so ThrowUnexpectedSubtype rejects it instead of writing it partially. The
        // comparison is by reference on the Type objects, so it matches only when the runtime type
        // is this very class.
        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.PersnalWantedRanking)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.PersnalWantedRanking),obj.GetType());
        }


        // A null list and an empty list both produce no field-1 bytes at all, so after a round
        // trip a reader cannot tell them apart.
        global::System.Collections.Generic.List<Schema.Data.PersanlRankingItem> persanlRankingItem = obj.Infos;

        if (persanlRankingItem != null)
        {
            foreach (global::Schema.Data.PersanlRankingItem persanlRankingItemObj in persanlRankingItem)
            {
                // Repeated messages are not packed: every element gets its own header, with wire
                // type String marking a length-delimited payload. For field 1 the header byte is
                // (1 << 3) | 2 = 0x0A.
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                // The token from StartSubItem is handed back to EndSubItem after the nested Write
                // so the writer can complete the element's length prefix; the header,
                // StartSubItem, Write and EndSubItem calls have to stay paired and in this order.
                ProtoBuf.SubItemToken token_persanlRankingItem
                    = ProtoBuf.ProtoWriter.StartSubItem(persanlRankingItemObj, dest);
                // Resolves by static type to the PersanlRankingItem overload, which writes only
                // the element's body; the header and length framing come from the surrounding
                // lines.
                Write(persanlRankingItemObj, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_persanlRankingItem, dest);
            }
        }

        global::System.Int32 myRank = obj.MyRank;
        // Worked example: MyRank = 300 becomes header 0x10, from (2 << 3) | 0, followed by the
        // varint bytes 0xAC 0x02. A negative rank is still accepted, but int32 varints are
        // sign-extended, so it takes ten bytes.
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(myRank, dest);

        global::System.Int32 myRate = obj.MyRate;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(myRate, dest);

        global::System.Int64 myTotal = obj.MyTotal;
        // MyTotal is a 64-bit value, so it goes through WriteInt64; the header byte is (4 << 3) |
        // 0 = 0x20.
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(myTotal, dest);

        // Unknown fields captured by an earlier Read of this object are written back here, so data
        // this type does not model passes through a read-write cycle. Placing them after the known
        // fields keeps the known ones in ascending order ahead of the preserved ones.
        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Deserializes fields into obj, or into a new instance when obj is null, and returns it.
    /// Passing an existing object merges into it: scalars present in the stream overwrite its
    /// values, and absent ones keep them. The method stops at the end of the current message or
    /// sub-item, so the caller's StartSubItem decides how many bytes belong to it.
    /// </summary>
    static global::Message.Module.Synchronize.PersnalWantedRanking Read(global::Message.Module.Synchronize.PersnalWantedRanking obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        // ReadFieldHeader returns 0 once the message or the enclosing sub-item is exhausted, which
        // ends the loop; any positive value is a field number whose wire type the reader has
        // recorded for the following read call.
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Numbers other than 1 to 4 are not part of this type. Their values are stored as
            // extension data on obj instead of being dropped, which is why obj has to exist first.
            if (fieldNumber != 1 && fieldNumber != 2 && fieldNumber != 3 && fieldNumber != 4)
            {
                // The instance is created lazily on the first field, and NoteObject registers it
                // with the reader right after construction, before any of its fields are read. The
                // same guard repeats in every branch because any field may arrive first.
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PersnalWantedRanking();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                // AppendExtensionData consumes this field's payload according to the wire type
                // from its header and attaches it to obj, so the loop stays aligned on the next
                // header.
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PersnalWantedRanking();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                global::System.Collections.Generic.List<Schema.Data.PersanlRankingItem> persanlRankingItem = obj.Infos;
                if (persanlRankingItem == null)
                    persanlRankingItem = new global::System.Collections.Generic.List<Schema.Data.PersanlRankingItem>();

                // Remembers the current field number so the loop below can keep consuming
                // consecutive occurrences of that same field.
                global::System.Int32 field = source.FieldNumber;
                // Each pass reads one length-delimited element: StartSubItem limits the reader to
                // that element's bytes, the nested Read builds a fresh item from null, and
                // EndSubItem returns to the outer message. TryReadFieldHeader consumes the next
                // header only if it has the same number, so a run of three field-1 entries is read
                // in one visit to this branch; a different field number is left for the outer
                // loop, which can come back here later.
                do
                {
                    ProtoBuf.SubItemToken token_persanlRankingItem = ProtoBuf.ProtoReader.StartSubItem(source);
                    Schema.Data.PersanlRankingItem  persanlRankingItemObj = Read((Schema.Data.PersanlRankingItem)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_persanlRankingItem, source);
                    persanlRankingItem.Add(persanlRankingItemObj);
                }
                while (source.TryReadFieldHeader(field));
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PersnalWantedRanking();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.MyRank = source.ReadInt32();
            }
            else if (fieldNumber == 3)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PersnalWantedRanking();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.MyRate = source.ReadInt32();
            }
            else if (fieldNumber == 4)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PersnalWantedRanking();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.MyTotal = source.ReadInt64();
            }
        }
        // An empty body still yields a registered instance with its constructed values, so this
        // method never returns null to its caller.
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.PersnalWantedRanking();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Ping has a single field: Now, a 64-bit varint under field 1. It is written even when zero,
    /// so every serialized Ping body is at least two bytes before any extension data.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.Ping obj, global::ProtoBuf.ProtoWriter dest)
    {

        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.Ping)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.Ping),obj.GetType());
        }


        global::System.Int64 now = obj.Now;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(now, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Follows the same lazy-create and merge pattern as the other readers; a second field-1
    /// occurrence overwrites Now, so the last value in the stream wins.
    /// </summary>
    static global::Message.Module.Synchronize.Ping Read(global::Message.Module.Synchronize.Ping obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Anything other than field 1 is kept as extension data.
            if (fieldNumber != 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.Ping();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.Ping();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.Now = source.ReadInt64();
            }
        }
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.Ping();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Writes Score as an int32 varint under field 1; with Score = 5 the body is the two bytes 0x08
    /// 0x05, plus any preserved unknown fields.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.PlanetArcadeScore obj, global::ProtoBuf.ProtoWriter dest)
    {

        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.PlanetArcadeScore)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.PlanetArcadeScore),obj.GetType());
        }


        global::System.Int32 score = obj.Score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(score, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads PlanetArcadeScore; an empty body returns an instance whose Score is left as
    /// constructed, since no field assigns it.
    /// </summary>
    static global::Message.Module.Synchronize.PlanetArcadeScore Read(global::Message.Module.Synchronize.PlanetArcadeScore obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PlanetArcadeScore();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PlanetArcadeScore();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.Score = source.ReadInt32();
            }
        }
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.PlanetArcadeScore();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Writes two repeated message fields with the same Info element type: Infos under field 1 and
    /// Wanted under field 2. Field 1 is emitted completely before field 2, so on the wire all Infos
    /// entries precede all Wanted entries.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.PurchaseCount obj, global::ProtoBuf.ProtoWriter dest)
    {

        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.PurchaseCount)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.PurchaseCount),obj.GetType());
        }


        global::System.Collections.Generic.List<Message.Module.Synchronize.PurchaseCount.Info> info = obj.Infos;

        if (info != null)
        {
            foreach (global::Message.Module.Synchronize.PurchaseCount.Info infoObj in info)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_info
                    = ProtoBuf.ProtoWriter.StartSubItem(infoObj, dest);
                Write(infoObj, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_info, dest);
            }
        }

        // Same framing as field 1; the header for field 2 with wire type String is (2 << 3) | 2 =
        // 0x12.
        global::System.Collections.Generic.List<Message.Module.Synchronize.PurchaseCount.Info> wanted = obj.Wanted;

        if (wanted != null)
        {
            foreach (global::Message.Module.Synchronize.PurchaseCount.Info wantedObj in wanted)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_wanted
                    = ProtoBuf.ProtoWriter.StartSubItem(wantedObj, dest);
                Write(wantedObj, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_wanted, dest);
            }
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads PurchaseCount. Fields 1 and 2 each use the same repeated-element loop, so only an
    /// element's field number decides which branch reads it.
    /// </summary>
    static global::Message.Module.Synchronize.PurchaseCount Read(global::Message.Module.Synchronize.PurchaseCount obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1 && fieldNumber != 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PurchaseCount();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PurchaseCount();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                global::System.Collections.Generic.List<Message.Module.Synchronize.PurchaseCount.Info> info = obj.Infos;
                if (info == null)
                    info = new global::System.Collections.Generic.List<Message.Module.Synchronize.PurchaseCount.Info>();

                // Captured before the loop because TryReadFieldHeader compares against it to
                // continue only on further field-1 entries.
                global::System.Int32 field = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token_info = ProtoBuf.ProtoReader.StartSubItem(source);
                    Message.Module.Synchronize.PurchaseCount.Info  infoObj = Read((Message.Module.Synchronize.PurchaseCount.Info)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_info, source);
                    info.Add(infoObj);
                }
                while (source.TryReadFieldHeader(field));
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PurchaseCount();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                global::System.Collections.Generic.List<Message.Module.Synchronize.PurchaseCount.Info> wanted = obj.Wanted;
                if (wanted == null)
                    wanted = new global::System.Collections.Generic.List<Message.Module.Synchronize.PurchaseCount.Info>();

                // Here the loop continues only while the next header is field 2; the first header
                // with another number is left for the outer loop.
                global::System.Int32 field = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token_wanted = ProtoBuf.ProtoReader.StartSubItem(source);
                    Message.Module.Synchronize.PurchaseCount.Info  wantedObj = Read((Message.Module.Synchronize.PurchaseCount.Info)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_wanted, source);
                    wanted.Add(wantedObj);
                }
                while (source.TryReadFieldHeader(field));
            }
        }
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.PurchaseCount();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Writes one Info body: Id under field 1 and Count under field 2, both int32 varints. With Id
    /// = 7 and Count = 2 the body is 0x08 0x07 0x10 0x02, four bytes that the PurchaseCount writer
    /// wraps in a length prefix.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.PurchaseCount.Info obj, global::ProtoBuf.ProtoWriter dest)
    {

        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.PurchaseCount.Info)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.PurchaseCount.Info),obj.GetType());
        }


        global::System.Int32 id = obj.Id;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(id, dest);

        global::System.Int32 count = obj.Count;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(count, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// The PurchaseCount reader calls this with obj set to null, so each element gets a new Info.
    /// It depends on the caller's StartSubItem to make ReadFieldHeader stop at the end of the
    /// element.
    /// </summary>
    static global::Message.Module.Synchronize.PurchaseCount.Info Read(global::Message.Module.Synchronize.PurchaseCount.Info obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1 && fieldNumber != 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PurchaseCount.Info();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PurchaseCount.Info();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.Id = source.ReadInt32();
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.PurchaseCount.Info();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.Count = source.ReadInt32();
            }
        }
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.PurchaseCount.Info();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Writes BlackRudder as an int32 under field 1 and RefreshBlackRudderTime as an int64 under
    /// field 2; both are always written, zero included.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.RefreshBlackRudder obj, global::ProtoBuf.ProtoWriter dest)
    {

        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.RefreshBlackRudder)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.RefreshBlackRudder),obj.GetType());
        }


        global::System.Int32 blackRudder = obj.BlackRudder;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(blackRudder, dest);

        global::System.Int64 refreshBlackRudderTime = obj.RefreshBlackRudderTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(refreshBlackRudderTime, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads RefreshBlackRudder; field 2 is read with ReadInt64 to match the 64-bit writer, and
    /// unknown numbers go to extension data.
    /// </summary>
    static global::Message.Module.Synchronize.RefreshBlackRudder Read(global::Message.Module.Synchronize.RefreshBlackRudder obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1 && fieldNumber != 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshBlackRudder();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshBlackRudder();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.BlackRudder = source.ReadInt32();
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshBlackRudder();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.RefreshBlackRudderTime = source.ReadInt64();
            }
        }
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.RefreshBlackRudder();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Same layout as the black variant: Rudder as int32 under field 1 and RefreshKeyTime as int64
    /// under field 2.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.RefreshRudder obj, global::ProtoBuf.ProtoWriter dest)
    {

        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.RefreshRudder)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.RefreshRudder),obj.GetType());
        }


        global::System.Int32 rudder = obj.Rudder;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(rudder, dest);

        global::System.Int64 refreshKeyTime = obj.RefreshKeyTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(refreshKeyTime, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Mirror of the writer above; a stream carrying only field 2 yields an instance whose Rudder
    /// is left as constructed.
    /// </summary>
    static global::Message.Module.Synchronize.RefreshRudder Read(global::Message.Module.Synchronize.RefreshRudder obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1 && fieldNumber != 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshRudder();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshRudder();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.Rudder = source.ReadInt32();
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshRudder();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.RefreshKeyTime = source.ReadInt64();
            }
        }
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.RefreshRudder();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Writes Ticket as an int32 under field 1, then RefreshTicketTime as an int64 under field 2,
    /// followed by preserved unknown fields.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.RefreshTicket obj, global::ProtoBuf.ProtoWriter dest)
    {

        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.RefreshTicket)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.RefreshTicket),obj.GetType());
        }


        global::System.Int32 ticket = obj.Ticket;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(ticket, dest);

        global::System.Int64 refreshTicketTime = obj.RefreshTicketTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(refreshTicketTime, dest);

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads RefreshTicket with the shared pattern; fields may appear in any order, and a repeated
    /// scalar keeps its last value.
    /// </summary>
    static global::Message.Module.Synchronize.RefreshTicket Read(global::Message.Module.Synchronize.RefreshTicket obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            if (fieldNumber != 1 && fieldNumber != 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshTicket();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshTicket();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.Ticket = source.ReadInt32();
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RefreshTicket();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.RefreshTicketTime = source.ReadInt64();
            }
        }
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.RefreshTicket();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Writes RewardAchievement in field order 1 to 6. Unlike the other writers, two fields here
    /// are conditional: InventoryFull is written only when true and Currency only when not null.
    /// Type, Result and RewardId are always written, and Rewards writes one sub-message per
    /// element.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.RewardAchievement obj, global::ProtoBuf.ProtoWriter dest)
    {

        if (!object.ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Synchronize.RewardAchievement)))
        {
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(
                typeof(global::Message.Module.Synchronize.RewardAchievement),obj.GetType());
        }


        // Type is a plain int32 rather than an enum, so any value, negatives included, is written
        // without a check.
        global::System.Int32 type = obj.Type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(type, dest);

        // The header for Result is written before the value is checked, so when the value is
        // rejected the header has already been emitted into dest.
        global::Message.Module.Synchronize.RewardAchievement.ErrorCode result = obj.Result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        // Only the two declared members are accepted, each written as its numeric value. Any other
        // value, such as one produced by casting an arbitrary int, reaches the default branch and
        // raises an enum exception.
        switch (result)
        {
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
                break;
            case global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_SUCCESS:
                ProtoBuf.ProtoWriter.WriteInt32((int)global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_SUCCESS, dest);
                break;
            case global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_ETC:
                ProtoBuf.ProtoWriter.WriteInt32((int)global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_ETC, dest);
                break;
        }

        global::System.Int32 rewardId = obj.RewardId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(rewardId, dest);

        // Each Character element goes out under field 4 with its own header and length prefix, and
        // the Character overload writes the body.
        global::System.Collections.Generic.List<Schema.Data.Character> rewards = obj.Rewards;

        if (rewards != null)
        {
            foreach (global::Schema.Data.Character rewardsObj in rewards)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_rewards
                    = ProtoBuf.ProtoWriter.StartSubItem(rewardsObj, dest);
                Write(rewardsObj, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_rewards, dest);
            }
        }

        // A false flag is omitted entirely, so on reading, InventoryFull keeps whatever value the
        // target instance already had.
        global::System.Boolean inventoryFull = obj.InventoryFull;

        if (inventoryFull)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(inventoryFull, dest);
        }

        // Currency is a single nested message under field 6, framed like the list elements; a null
        // Currency writes nothing.
        global::Schema.Data.Currency currency = obj.Currency;

        if (currency != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token_currency
                = ProtoBuf.ProtoWriter.StartSubItem(currency, dest);
            Write(currency, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token_currency, dest);
        }

        global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
    }

    /// <summary>
    /// Reads RewardAchievement. Field 2 is checked against the declared ErrorCode members, field 4
    /// collects Character elements, and field 6 hands the target's current Currency to the nested
    /// reader.
    /// </summary>
    static global::Message.Module.Synchronize.RewardAchievement Read(global::Message.Module.Synchronize.RewardAchievement obj, global::ProtoBuf.ProtoReader source)
    {
        global::System.Int32 fieldNumber;
        while ((fieldNumber = source.ReadFieldHeader()) > 0)
        {
            // Six field numbers are known; any other number is kept as extension data.
            if (fieldNumber != 1 && fieldNumber != 2 && fieldNumber != 3 && fieldNumber != 4 && fieldNumber != 5 && fieldNumber != 6)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RewardAchievement();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }
                source.AppendExtensionData(obj);
            }
            else if (fieldNumber == 1)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RewardAchievement();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.Type = source.ReadInt32();
            }
            else if (fieldNumber == 2)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RewardAchievement();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                global::Message.Module.Synchronize.RewardAchievement objCast = (global::Message.Module.Synchronize.RewardAchievement)obj;
                // The wire value is read as an int and mapped back through a switch instead of a
                // plain cast, so only the numbers of ERROR_SUCCESS and ERROR_ETC are accepted. Any
                // other number goes to ThrowEnumException before Result is assigned.
                global::System.Int32 value = source.ReadInt32();
                switch (value)
                {
                    default:
                        source.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardAchievement.ErrorCode), value);
                        break;
                    case (int)global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_SUCCESS:
                        objCast.Result = global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_SUCCESS;
                        break;
                    case (int)global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_ETC:
                        objCast.Result = global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_ETC;
                        break;
                }
            }
            else if (fieldNumber == 3)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RewardAchievement();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                obj.RewardId = source.ReadInt32();
            }
            else if (fieldNumber == 4)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RewardAchievement();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                global::System.Collections.Generic.List<Schema.Data.Character> rewards = obj.Rewards;
                if (rewards == null)
                    rewards = new global::System.Collections.Generic.List<Schema.Data.Character>();

                // Continues while the next header is also field 4; each Character element is read
                // into a new instance because null is passed to the nested Read.
                global::System.Int32 field = source.FieldNumber;
                do
                {
                    ProtoBuf.SubItemToken token_rewards = ProtoBuf.ProtoReader.StartSubItem(source);
                    Schema.Data.Character  rewardsObj = Read((Schema.Data.Character)null, source);
                    ProtoBuf.ProtoReader.EndSubItem(token_rewards, source);
                    rewards.Add(rewardsObj);
                }
                while (source.TryReadFieldHeader(field));
            }
            else if (fieldNumber == 5)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RewardAchievement();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                // ReadBoolean turns the varint into a bool; because the writer omits false, this
                // branch runs for a true flag when the data comes from the writer above.
                obj.InventoryFull = source.ReadBoolean();
            }
            else if (fieldNumber == 6)
            {
                if (obj == null)
                {
                    obj = new global::Message.Module.Synchronize.RewardAchievement();
                    ProtoBuf.ProtoReader.NoteObject(obj, source);
                }

                // Hands the existing Currency, which may be null, to the nested Read as its
                // target; the sub-item token confines that Read to field 6's bytes.
                global::Message.Module.Synchronize.RewardAchievement objCast = (global::Message.Module.Synchronize.RewardAchievement)obj;
                global::Schema.Data.Currency current = objCast.Currency;
                ProtoBuf.SubItemToken token_currency = ProtoBuf.ProtoReader.StartSubItem(source);
                global::Schema.Data.Currency result = Read(current, source);
                ProtoBuf.ProtoReader.EndSubItem(token_currency, source);
                // Currency is assigned only for a non-null result, so a null result leaves
                // whatever Currency the target already had.
                if (result != null)
                    objCast.Currency = result;
            }
        }
        if (obj == null)
        {
            obj = new global::Message.Module.Synchronize.RewardAchievement();
            ProtoBuf.ProtoReader.NoteObject(obj, source);
        }

        return obj;
    }




    /// <summary>
    /// Writes a standalone ErrorCode value under field 1. The header is emitted first, then the
    /// same two-member switch either writes the number or rejects the value.
    /// </summary>
    static void Write(global::Message.Module.Synchronize.RewardAchievement.ErrorCode obj, global::ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (obj)
        {
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, obj);
                break;
            case global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_SUCCESS:
                ProtoBuf.ProtoWriter.WriteInt32((int)global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_SUCCESS, dest);
                break;
            case global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_ETC:
                ProtoBuf.ProtoWriter.WriteInt32((int)global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_ETC, dest);
                break;
        }
    }

    /// <summary>
    /// Reads one int32 and maps it to an ErrorCode. The obj argument is not consulted, so the
    /// result depends only on the stream. Unlike the message readers, this method reads no field
    /// header, so the caller must already have consumed it.
    /// </summary>
    static global::Message.Module.Synchronize.RewardAchievement.ErrorCode Read(global::Message.Module.Synchronize.RewardAchievement.ErrorCode obj, global::ProtoBuf.ProtoReader source)
    {
        global::Message.Module.Synchronize.RewardAchievement.ErrorCode val;
        global::System.Int32 value = source.ReadInt32();
        switch (value)
        {
            default:
                source.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardAchievement.ErrorCode), value);
                // As far as the compiler knows, ThrowEnumException is an ordinary method call.
                // This return lets the default branch leave without assigning val, which otherwise
                // would not be definitely assigned at the final return.
                return default(global::Message.Module.Synchronize.RewardAchievement.ErrorCode);
            case (int)global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_SUCCESS:
                val = global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_SUCCESS;
                break;
            case (int)global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_ETC:
                val = global::Message.Module.Synchronize.RewardAchievement.ErrorCode.ERROR_ETC;
                break;
        }
        return val;
    }
}
}
