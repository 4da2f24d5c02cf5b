/*
 * Reads and writes protobuf messages for ship mast and yard presets, ranking info, regions with
 * their per-entry info, and battle replays with timed actions, as overloads on this TypeModel.
 * Each Write checks for the exact type and emits fields in ascending field-number order through
 * ProtoWriter. Nested messages are written as length-prefixed sub-items by calling the matching
 * Write overload. Each Read loops over field headers from ProtoReader, creates its target only
 * when a field or the end of input requires it, and passes nested messages to the matching Read
 * overload between StartSubItem and EndSubItem. Unknown field numbers are stored as extension data
 * on read and appended again on write, so they survive a round trip.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Client.Unity
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Reads a ShipMast until ReadFieldHeader returns 0, which marks the end of the current
        /// sub-item or stream. A non-null a receives the incoming fields in place. A null a delays
        /// creation until the first field arrives. Fields 1 to 3 are scalars and field 4 carries
        /// ShipYard children.
        /// </summary>
        static Schema.Data.Preset.ShipMast Read(Schema.Data.Preset.ShipMast a, ProtoReader b)
        {
            // num holds the field number from the header just read, and a value of 0 ends the
            // loop.
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    // This lazy-creation block is repeated in every branch. NoteObject registers
                    // the new instance with the reader before any member is set, so the reader can
                    // track it as the object being built.
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipMast obj = new Schema.Data.Preset.ShipMast();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // If field 1 appears more than once, each later value overwrites the earlier
                    // one.
                    a.talbeID = b.ReadInt32();
                    continue;
                }
                if (num == 2)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipMast obj = new Schema.Data.Preset.ShipMast();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Fields 2 and 3 are read as 32-bit floats, the same Fixed32 encoding the
                    // ShipYard writer uses for its own posx and posy.
                    a.posx = b.ReadSingle();
                    continue;
                }
                if (num == 3)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipMast obj = new Schema.Data.Preset.ShipMast();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.posy = b.ReadSingle();
                    continue;
                }
                if (num == 4)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipMast obj = new Schema.Data.Preset.ShipMast();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Yards is read into a local, and a new list is made only when the member
                    // holds none.
                    System.Collections.Generic.List<Schema.Data.Preset.ShipYard> yards = a.Yards;
                    if (yards == null)
                    {
                        yards = new System.Collections.Generic.List<Schema.Data.Preset.ShipYard>();
                    }
                    // The current field number is captured so that TryReadFieldHeader consumes a
                    // following header only when it has this same number. Any other header is left
                    // for the outer while loop. Three back-to-back field-4 entries are read in one
                    // pass of this branch, while the sequence 4, 1, 4 enters the branch twice.
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Schema.Data.Preset.ShipYard> obj = yards;
                        // StartSubItem reads the child's length prefix and limits the reader to
                        // that span. The nested Read therefore sees ReadFieldHeader return 0 at
                        // the child's end, and EndSubItem then restores the outer limit.
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        // Passing null makes the ShipYard Read build a fresh object for each list
                        // element.
                        Schema.Data.Preset.ShipYard item = Read((Schema.Data.Preset.ShipYard)null, b);
                        ProtoReader.EndSubItem(token, b);
                        obj.Add(item);
                    } while (b.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                // Any field number other than 1 to 4 ends up here. AppendExtensionData keeps the
                // raw field on the object for a later Write, which is why the object must exist
                // first.
                if (a == null)
                {
                    Schema.Data.Preset.ShipMast obj = new Schema.Data.Preset.ShipMast();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                b.AppendExtensionData(a);
            }
            // When the input has no fields, as with an empty sub-item, the loop never runs and a
            // default ShipMast is created here. As a result, this method does not return null.
            if (a == null)
            {
                Schema.Data.Preset.ShipMast obj = new Schema.Data.Preset.ShipMast();
                ProtoReader.NoteObject(obj, b);
                a = obj;
            }
            return a;
        }

        /// <summary>
        /// Writes a ShipYard and skips scalar fields that hold their default value. A field is
        /// emitted only when non-zero, so a yard with ID 0 at (0,0) spends no bytes on fields 1 to
        /// 3. Reading it into a new object leaves those members at 0.
        /// </summary>
        static void Write(Schema.Data.Preset.ShipYard a, ProtoWriter b)
        {
            // Only the exact ShipYard type is accepted. A derived instance throws through
            // ThrowUnexpectedSubtype, because this writer records no subtype information.
            if (a.GetType() != typeof(Schema.Data.Preset.ShipYard))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Data.Preset.ShipYard), a.GetType());
            }
            // Field 1 comes from yardTableID, which is the member ShipYard Read fills from field
            // 1. As a varint, 300 is written as tag byte 08 followed by AC 02. A negative value is
            // sign-extended to ten bytes.
            int talbeID = a.yardTableID;
            if (talbeID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoWriter.WriteInt32(talbeID, b);
            }
            float posx = a.posx;
            // The != 0f test also skips negative zero, because -0f equals 0f. NaN is written,
            // because NaN compares unequal to everything. A written float costs its tag byte (15
            // for field 2) plus four bytes.
            if (posx != 0f)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, b);
                ProtoWriter.WriteSingle(posx, b);
            }
            float posy = a.posy;
            if (posy != 0f)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, b);
                ProtoWriter.WriteSingle(posy, b);
            }
            // Each element becomes its own length-delimited field-4 entry, the unpacked repeated
            // form that ShipYard Read consumes with its do/while loop. A null list and an empty
            // list both write nothing, so they cannot be told apart on the wire.
            System.Collections.Generic.List<Schema.Data.Preset.ShipChracter> characters = a.Characters;
            if (characters != null)
            {
                System.Collections.Generic.List<Schema.Data.Preset.ShipChracter>.Enumerator enumerator = characters.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Schema.Data.Preset.ShipChracter current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(4, WireType.String, b);
                    // StartSubItem sets up the length prefix and EndSubItem completes it once the
                    // child's byte count is known. Tokens must therefore be closed in the reverse
                    // order they were opened.
                    SubItemToken token = ProtoWriter.StartSubItem(current, b);
                    // The overload is chosen at compile time from the element's static type
                    // ShipChracter.
                    Write(current, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
            // MapObjs are written the same way, as repeated length-delimited entries under field
            // 5.
            System.Collections.Generic.List<Schema.Data.Preset.ShipMapObj> mapObjs = a.MapObjs;
            if (mapObjs != null)
            {
                System.Collections.Generic.List<Schema.Data.Preset.ShipMapObj>.Enumerator enumerator2 = mapObjs.GetEnumerator();
                while (enumerator2.MoveNext())
                {
                    Schema.Data.Preset.ShipMapObj current2 = enumerator2.Current;
                    ProtoWriter.WriteFieldHeader(5, WireType.String, b);
                    SubItemToken token2 = ProtoWriter.StartSubItem(current2, b);
                    Write(current2, b);
                    ProtoWriter.EndSubItem(token2, b);
                }
            }
            // ShipDecos follow as field 6, after all MapObjs, so each list's entries stay
            // contiguous on the wire.
            System.Collections.Generic.List<Schema.Data.Preset.ShipDeco> shipDecos = a.ShipDecos;
            if (shipDecos != null)
            {
                System.Collections.Generic.List<Schema.Data.Preset.ShipDeco>.Enumerator enumerator3 = shipDecos.GetEnumerator();
                while (enumerator3.MoveNext())
                {
                    Schema.Data.Preset.ShipDeco current3 = enumerator3.Current;
                    ProtoWriter.WriteFieldHeader(6, WireType.String, b);
                    SubItemToken token3 = ProtoWriter.StartSubItem(current3, b);
                    Write(current3, b);
                    ProtoWriter.EndSubItem(token3, b);
                }
            }
            // Fields this model does not know, captured by an earlier Read, are written after all
            // known fields.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Mirrors the ShipYard writer. Fields 1 to 3 fill yardTableID, posx and posy. Fields 4, 5
        /// and 6 each read a run of consecutive child messages. A scalar field absent from the
        /// input keeps the target's current value, which is how zeros skipped by the writer come
        /// back as 0 on a new object.
        /// </summary>
        static Schema.Data.Preset.ShipYard Read(Schema.Data.Preset.ShipYard a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipYard obj = new Schema.Data.Preset.ShipYard();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.yardTableID = b.ReadInt32();
                    continue;
                }
                if (num == 2)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipYard obj = new Schema.Data.Preset.ShipYard();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.posx = b.ReadSingle();
                    continue;
                }
                if (num == 3)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipYard obj = new Schema.Data.Preset.ShipYard();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.posy = b.ReadSingle();
                    continue;
                }
                if (num == 4)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipYard obj = new Schema.Data.Preset.ShipYard();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    System.Collections.Generic.List<Schema.Data.Preset.ShipChracter> characters = a.Characters;
                    if (characters == null)
                    {
                        characters = new System.Collections.Generic.List<Schema.Data.Preset.ShipChracter>();
                    }
                    // Only consecutive headers with this field number are consumed here. A header
                    // with a different number goes back to the outer while loop.
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Schema.Data.Preset.ShipChracter> obj = characters;
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        Schema.Data.Preset.ShipChracter item = Read((Schema.Data.Preset.ShipChracter)null, b);
                        ProtoReader.EndSubItem(token, b);
                        obj.Add(item);
                    } while (b.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (num == 5)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipYard obj = new Schema.Data.Preset.ShipYard();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // MapObjs under field 5 follow the same run-reading pattern as Characters.
                    System.Collections.Generic.List<Schema.Data.Preset.ShipMapObj> mapObjs = a.MapObjs;
                    if (mapObjs == null)
                    {
                        mapObjs = new System.Collections.Generic.List<Schema.Data.Preset.ShipMapObj>();
                    }
                    int fieldNumber2 = b.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Schema.Data.Preset.ShipMapObj> obj = mapObjs;
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        Schema.Data.Preset.ShipMapObj item = Read((Schema.Data.Preset.ShipMapObj)null, b);
                        ProtoReader.EndSubItem(token, b);
                        obj.Add(item);
                    } while (b.TryReadFieldHeader(fieldNumber2));
                    continue;
                }
                if (num == 6)
                {
                    if (a == null)
                    {
                        Schema.Data.Preset.ShipYard obj = new Schema.Data.Preset.ShipYard();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // ShipDecos under field 6 follow the same pattern again, with each element
                    // read into a fresh object.
                    System.Collections.Generic.List<Schema.Data.Preset.ShipDeco> shipDecos = a.ShipDecos;
                    if (shipDecos == null)
                    {
                        shipDecos = new System.Collections.Generic.List<Schema.Data.Preset.ShipDeco>();
                    }
                    int fieldNumber3 = b.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Schema.Data.Preset.ShipDeco> obj = shipDecos;
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        Schema.Data.Preset.ShipDeco item = Read((Schema.Data.Preset.ShipDeco)null, b);
                        ProtoReader.EndSubItem(token, b);
                        obj.Add(item);
                    } while (b.TryReadFieldHeader(fieldNumber3));
                    continue;
                }
                // Numbers other than 1 to 6 are stored as extension data, so the object is created
                // first if needed.
                if (a == null)
                {
                    Schema.Data.Preset.ShipYard obj = new Schema.Data.Preset.ShipYard();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                b.AppendExtensionData(a);
            }
            // An empty message still produces a default ShipYard rather than null.
            if (a == null)
            {
                Schema.Data.Preset.ShipYard obj = new Schema.Data.Preset.ShipYard();
                ProtoReader.NoteObject(obj, b);
                a = obj;
            }
            return a;
        }

        /// <summary>
        /// Writes all four RankInfo fields unconditionally, unlike the ShipYard writer, so zeros
        /// still cost bytes. For example, Rank 0 is written as 10 00.
        /// </summary>
        static void Write(Schema.Data.RankInfo a, ProtoWriter b)
        {
            if (a.GetType() != typeof(Schema.Data.RankInfo))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Data.RankInfo), a.GetType());
            }
            Schema.Enums.Ranking.Type type = a.Type;
            // The header is written before the enum value is checked, so an unmapped value throws
            // after the tag byte is already in the output.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            // Each enum member is mapped explicitly to wire values 0 to 3 rather than cast, so the
            // numbers on the wire depend only on this switch. Any value outside the four listed
            // members goes to ThrowEnumException.
            switch (type)
            {
                case Schema.Enums.Ranking.Type.Normal:
                    ProtoWriter.WriteInt32(0, b);
                    break;
                case Schema.Enums.Ranking.Type.Rating:
                    ProtoWriter.WriteInt32(1, b);
                    break;
                case Schema.Enums.Ranking.Type.Guild:
                    ProtoWriter.WriteInt32(2, b);
                    break;
                case Schema.Enums.Ranking.Type.World:
                    ProtoWriter.WriteInt32(3, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, type);
                    break;
            }
            int rank = a.Rank;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(rank, b);
            int rate = a.Rate;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(rate, b);
            // Total is 64-bit and written with WriteInt64, so a value such as 5000000000, which
            // exceeds int range, is kept whole.
            long total = a.Total;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt64(total, b);
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a RankInfo by the same lazy-creation loop. Field 1 is decoded through an explicit
        /// switch back into the ranking enum, and fields 2 to 4 are plain integers.
        /// </summary>
        static Schema.Data.RankInfo Read(Schema.Data.RankInfo a, ProtoReader b)
        {
            // type lives outside the loop and starts at the enum default. Each field-1 occurrence
            // sets it from the switch before it is stored.
            Schema.Enums.Ranking.Type type = default(Schema.Enums.Ranking.Type);
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        Schema.Data.RankInfo obj = new Schema.Data.RankInfo();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // rankInfo holds the target instance for the assignment after the switch.
                    Schema.Data.RankInfo rankInfo = a;
                    int value = b.ReadInt32();
                    // Wire values 0 to 3 map back to Normal, Rating, Guild and World, the inverse
                    // of the writer's switch. A value such as 7 goes to ThrowEnumException, which
                    // receives the enum type and the bad number.
                    switch (value)
                    {
                        case 0:
                            type = Schema.Enums.Ranking.Type.Normal;
                            break;
                        case 1:
                            type = Schema.Enums.Ranking.Type.Rating;
                            break;
                        case 2:
                            type = Schema.Enums.Ranking.Type.Guild;
                            break;
                        case 3:
                            type = Schema.Enums.Ranking.Type.World;
                            break;
                        default:
                            b.ThrowEnumException(typeof(Schema.Enums.Ranking.Type), value);
                            break;
                    }
                    rankInfo.Type = type;
                    continue;
                }
                if (num == 2)
                {
                    if (a == null)
                    {
                        Schema.Data.RankInfo obj = new Schema.Data.RankInfo();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.Rank = b.ReadInt32();
                    continue;
                }
                if (num == 3)
                {
                    if (a == null)
                    {
                        Schema.Data.RankInfo obj = new Schema.Data.RankInfo();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.Rate = b.ReadInt32();
                    continue;
                }
                if (num == 4)
                {
                    if (a == null)
                    {
                        Schema.Data.RankInfo obj = new Schema.Data.RankInfo();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Total is read with ReadInt64 to match the writer's WriteInt64.
                    a.Total = b.ReadInt64();
                    continue;
                }
                // Any other field number is kept as extension data on the object.
                if (a == null)
                {
                    Schema.Data.RankInfo obj = new Schema.Data.RankInfo();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                b.AppendExtensionData(a);
            }
            // If the message carries no fields, a default RankInfo is returned.
            if (a == null)
            {
                Schema.Data.RankInfo obj = new Schema.Data.RankInfo();
                ProtoReader.NoteObject(obj, b);
                a = obj;
            }
            return a;
        }

        /// <summary>
        /// RegionId, Pos and RefreshTime are always written, even when zero. The Infos list is
        /// written between them as field 2, so the wire order is 1, the repeated 2 entries, then 3
        /// and 4.
        /// </summary>
        static void Write(Schema.Data.Region a, ProtoWriter b)
        {
            if (a.GetType() != typeof(Schema.Data.Region))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Data.Region), a.GetType());
            }
            int regionId = a.RegionId;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(regionId, b);
            // Each Info becomes a separate length-delimited field-2 entry. A null list writes
            // none.
            System.Collections.Generic.List<Schema.Data.Region.Info> infos = a.Infos;
            if (infos != null)
            {
                System.Collections.Generic.List<Schema.Data.Region.Info>.Enumerator enumerator = infos.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Schema.Data.Region.Info current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                    SubItemToken token = ProtoWriter.StartSubItem(current, b);
                    // Resolves to the Region.Info overload, which writes Id and Clear inside this
                    // sub-item.
                    Write(current, b);
                    ProtoWriter.EndSubItem(token, b);
                }
            }
            int pos = a.Pos;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(pos, b);
            // RefreshTime is a 64-bit value written as a varint under field 4.
            long refreshTime = a.RefreshTime;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt64(refreshTime, b);
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a Region: field 1 RegionId, repeated field 2 Info children, field 3 Pos and field
        /// 4 RefreshTime, with unknown numbers kept as extension data.
        /// </summary>
        static Schema.Data.Region Read(Schema.Data.Region a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        Schema.Data.Region obj = new Schema.Data.Region();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.RegionId = b.ReadInt32();
                    continue;
                }
                if (num == 2)
                {
                    if (a == null)
                    {
                        Schema.Data.Region obj = new Schema.Data.Region();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    System.Collections.Generic.List<Schema.Data.Region.Info> infos = a.Infos;
                    if (infos == null)
                    {
                        infos = new System.Collections.Generic.List<Schema.Data.Region.Info>();
                    }
                    // Only consecutive field-2 headers are consumed in this loop, and each entry
                    // is decoded into a new Info.
                    int fieldNumber = b.FieldNumber;
                    do
                    {
                        System.Collections.Generic.List<Schema.Data.Region.Info> obj = infos;
                        SubItemToken token = ProtoReader.StartSubItem(b);
                        Schema.Data.Region.Info item = Read((Schema.Data.Region.Info)null, b);
                        ProtoReader.EndSubItem(token, b);
                        obj.Add(item);
                    } while (b.TryReadFieldHeader(fieldNumber));
                    continue;
                }
                if (num == 3)
                {
                    if (a == null)
                    {
                        Schema.Data.Region obj = new Schema.Data.Region();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.Pos = b.ReadInt32();
                    continue;
                }
                if (num == 4)
                {
                    if (a == null)
                    {
                        Schema.Data.Region obj = new Schema.Data.Region();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // RefreshTime is read as 64-bit to match the writer.
                    a.RefreshTime = b.ReadInt64();
                    continue;
                }
                if (a == null)
                {
                    Schema.Data.Region obj = new Schema.Data.Region();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                b.AppendExtensionData(a);
            }
            // An empty message returns a default Region.
            if (a == null)
            {
                Schema.Data.Region obj = new Schema.Data.Region();
                ProtoReader.NoteObject(obj, b);
                a = obj;
            }
            return a;
        }

        /// <summary>
        /// Writes a nested Info as field 1 Id and field 2 Clear, both always present. WriteBoolean
        /// emits 0 or 1 as a one-byte varint, so an Info with Id 5 and Clear true encodes as 08 05
        /// 10 01.
        /// </summary>
        static void Write(Schema.Data.Region.Info a, ProtoWriter b)
        {
            if (a.GetType() != typeof(Schema.Data.Region.Info))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Data.Region.Info), a.GetType());
            }
            int id = a.Id;
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            ProtoWriter.WriteInt32(id, b);
            bool clear = a.Clear;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteBoolean(clear, b);
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads an Info from within the sub-item limit set by the caller. Field 1 fills Id, field
        /// 2 fills Clear, and anything else is stored as extension data.
        /// </summary>
        static Schema.Data.Region.Info Read(Schema.Data.Region.Info a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        Schema.Data.Region.Info obj = new Schema.Data.Region.Info();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.Id = b.ReadInt32();
                    continue;
                }
                if (num == 2)
                {
                    if (a == null)
                    {
                        Schema.Data.Region.Info obj = new Schema.Data.Region.Info();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.Clear = b.ReadBoolean();
                    continue;
                }
                if (a == null)
                {
                    Schema.Data.Region.Info obj = new Schema.Data.Region.Info();
                    ProtoReader.NoteObject(obj, b);
                    a = obj;
                }
                b.AppendExtensionData(a);
            }
            // An Info sub-item with zero length still yields an object, so the caller's list never
            // receives null from this path.
            if (a == null)
            {
                Schema.Data.Region.Info obj = new Schema.Data.Region.Info();
                ProtoReader.NoteObject(obj, b);
                a = obj;
            }
            return a;
        }

        /// <summary>
        /// Writes a Replay. The two Preset members in fields 1 and 2 are optional sub-messages
        /// written only when non-null. Id, RandSeed, LvPlus and RankPlus are always written, and
        /// Actions follow as repeated field 7.
        /// </summary>
        static void Write(Schema.Data.Replay a, ProtoWriter b)
        {
            if (a.GetType() != typeof(Schema.Data.Replay))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Data.Replay), a.GetType());
            }
            Schema.Data.Preset attacker = a.Attacker;
            if (attacker != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, b);
                SubItemToken token = ProtoWriter.StartSubItem(attacker, b);
                // Calls the Preset overload, chosen from the static type, inside the field-1
                // sub-item.
                Write(attacker, b);
                ProtoWriter.EndSubItem(token, b);
            }
            Schema.Data.Preset defender = a.Defender;
            if (defender != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, b);
                SubItemToken token2 = ProtoWriter.StartSubItem(defender, b);
                Write(defender, b);
                ProtoWriter.EndSubItem(token2, b);
            }
            int id = a.Id;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(id, b);
            // RandSeed is written like any int32. A negative seed takes ten varint bytes, because
            // int32 varints are sign-extended to 64 bits.
            int randSeed = a.RandSeed;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(randSeed, b);
            int lvPlus = a.LvPlus;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(lvPlus, b);
            int rankPlus = a.RankPlus;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(rankPlus, b);
            // Each Action becomes its own length-delimited field-7 entry, in list order, so replay
            // steps keep their sequence on the wire.
            System.Collections.Generic.List<Schema.Data.Replay.Action> actions = a.Actions;
            if (actions != null)
            {
                System.Collections.Generic.List<Schema.Data.Replay.Action>.Enumerator enumerator = actions.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Schema.Data.Replay.Action current = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(7, WireType.String, b);
                    SubItemToken token3 = ProtoWriter.StartSubItem(current, b);
                    Write(current, b);
                    ProtoWriter.EndSubItem(token3, b);
                }
            }
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Uses an else-if chain instead of continue, but dispatch works the same way. There is one
        /// branch per field number from 1 to 7, and the final else stores unknown numbers as
        /// extension data.
        /// </summary>
        static Schema.Data.Replay Read(Schema.Data.Replay a, ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                if (num == 1)
                {
                    if (a == null)
                    {
                        Schema.Data.Replay obj = new Schema.Data.Replay();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // The preset already held in field 1's slot is handed to the Preset Read as
                    // its target. The returned instance is stored only when it is non-null.
                    Schema.Data.Replay replay = a;
                    Schema.Data.Preset preset = a.Attacker;
                    SubItemToken token = ProtoReader.StartSubItem(b);
                    Schema.Data.Preset preset2 = Read(preset, b);
                    ProtoReader.EndSubItem(token, b);
                    if (preset2 != null)
                    {
                        replay.Attacker = preset2;
                    }
                }
                else if (num == 2)
                {
                    if (a == null)
                    {
                        Schema.Data.Replay obj = new Schema.Data.Replay();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    // Field 2 follows the same pattern for the second preset slot: the current
                    // value is passed in and only a non-null result is stored.
                    Schema.Data.Replay replay2 = a;
                    Schema.Data.Preset preset3 = a.Defender;
                    SubItemToken token2 = ProtoReader.StartSubItem(b);
                    Schema.Data.Preset preset4 = Read(preset3, b);
                    ProtoReader.EndSubItem(token2, b);
                    if (preset4 != null)
                    {
                        replay2.Defender = preset4;
                    }
                }
                else if (num == 3)
                {
                    if (a == null)
                    {
                        Schema.Data.Replay obj = new Schema.Data.Replay();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.Id = b.ReadInt32();
                }
                else if (num == 4)
                {
                    if (a == null)
                    {
                        Schema.Data.Replay obj = new Schema.Data.Replay();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.RandSeed = b.ReadInt32();
                }
                else if (num == 5)
                {
                    if (a == null)
                    {
                        Schema.Data.Replay obj = new Schema.Data.Replay();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.LvPlus = b.ReadInt32();
                }
                else if (num == 6)
                {
                    if (a == null)
                    {
                        Schema.Data.Replay obj = new Schema.Data.Replay();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    a.RankPlus = b.ReadInt32();
                }
                else
                {
                    if (num == 7)
                    {
                        if (a == null)
                        {
                            Schema.Data.Replay obj = new Schema.Data.Replay();
                            ProtoReader.NoteObject(obj, b);
                            a = obj;
                        }
                        System.Collections.Generic.List<Schema.Data.Replay.Action> actions = a.Actions;
                        if (actions == null)
                        {
                            actions = new System.Collections.Generic.List<Schema.Data.Replay.Action>();
                        }
                        // Only consecutive field-7 headers are consumed here, and each one becomes
                        // a new Action appended in wire order.
                        int fieldNumber = b.FieldNumber;
                        do
                        {
                            System.Collections.Generic.List<Schema.Data.Replay.Action> obj = actions;
                            SubItemToken token3 = ProtoReader.StartSubItem(b);
                            Schema.Data.Replay.Action item = Read((Schema.Data.Replay.Action)null, b);
                            ProtoReader.EndSubItem(token3, b);
                            obj.Add(item);
                        } while (b.TryReadFieldHeader(fieldNumber));
                        continue;
                    }
                    // Field numbers above 7 or otherwise unknown are kept as extension data.
                    if (a == null)
                    {
                        Schema.Data.Replay obj = new Schema.Data.Replay();
                        ProtoReader.NoteObject(obj, b);
                        a = obj;
                    }
                    b.AppendExtensionData(a);
                }
            }
            // An empty message still returns a default Replay.
            if (a == null)
            {
                Schema.Data.Replay obj = new Schema.Data.Replay();
                ProtoReader.NoteObject(obj, b);
                a = obj;
            }
            return a;
        }

        /// <summary>
        /// Writes all seven Action fields unconditionally: Time as a four-byte float in field 1,
        /// then Type and Value0 to Value4 as varints in fields 2 to 7. An Action with Time 1.0 and
        /// all integers 0 takes 5 bytes for field 1 plus 2 bytes for each of the six others, 17
        /// bytes before the caller's length prefix.
        /// </summary>
        static void Write(Schema.Data.Replay.Action a, ProtoWriter b)
        {
            if (a.GetType() != typeof(Schema.Data.Replay.Action))
            {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Data.Replay.Action), a.GetType());
            }
            float time = a.Time;
            ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, b);
            ProtoWriter.WriteSingle(time, b);
            int type = a.Type;
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
            ProtoWriter.WriteInt32(type, b);
            int value = a.Value0;
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
            ProtoWriter.WriteInt32(value, b);
            int value2 = a.Value1;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
            ProtoWriter.WriteInt32(value2, b);
            int value3 = a.Value2;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
            ProtoWriter.WriteInt32(value3, b);
            int value4 = a.Value3;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
            ProtoWriter.WriteInt32(value4, b);
            int value5 = a.Value4;
            ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
            ProtoWriter.WriteInt32(value5, b);
            // Unknown fields kept from an earlier read of this Action are written after field 7.
            ProtoWriter.AppendExtensionData(a, b);
        }
    }
}
