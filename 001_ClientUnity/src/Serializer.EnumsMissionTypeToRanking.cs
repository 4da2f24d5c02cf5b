/*
 * Converts a family of schema enums, and the small message classes that hold them, to and from
 * protobuf-net's wire format for this partial TypeModel. There are two kinds of method pair. For
 * each nested Type enum, Write emits field 1 as a varint whose number is chosen by comparing
 * against each named member, and Read turns that number back into a member. For each wrapper
 * class, Write checks the exact runtime type and then replays whatever extension data the instance
 * carries, and Read stores every incoming field as extension data. Because numbers come from
 * explicit comparisons rather than casts, the wire values do not depend on how the C# enums are
 * numbered.
 */
namespace Client.Unity
{
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Maps each of the four mission kinds to a fixed wire number, 0 through 3, and sends it as
        /// field 1. The header is written first, so a value outside the four named members reaches
        /// ThrowEnumException only after the header is out. For example, Boss produces a field-1
        /// varint header followed by the varint 2.
        /// </summary>
        private static void Write(global::Schema.Enums.Mission.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            // Each branch compares against a named member instead of casting, so reordering or
            // renumbering the C# enum leaves the bytes unchanged.
            if ((((a == global::Schema.Enums.Mission.Type.Area)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.Mission.Type.Story)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else if ((((a == global::Schema.Enums.Mission.Type.Boss)))) global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            else if ((((a == global::Schema.Enums.Mission.Type.Settlement)))) global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Reads a single varint with ReadInt32 and does not read a field header, so the caller
        /// must already have consumed the header for the field. Only the number read from the
        /// stream decides the result.
        /// </summary>
        private static global::Schema.Enums.Mission.Type Read(global::Schema.Enums.Mission.Type a, global::ProtoBuf.ProtoReader b)
        {
            // Starts at default so that every path through the switch, including the throwing
            // branch, leaves a value to return.
            global::Schema.Enums.Mission.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.Mission.Type.Area; break;
                case 1: c = global::Schema.Enums.Mission.Type.Story; break;
                case 2: c = global::Schema.Enums.Mission.Type.Boss; break;
                case 3: c = global::Schema.Enums.Mission.Type.Settlement; break;
                // Any number other than 0 to 3, such as 4 or -1, is reported with the enum type
                // and the raw number instead of being turned into an undeclared enum value.
                default: b.ThrowEnumException(typeof(global::Schema.Enums.Mission.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// OS is serialized only as its preserved extension data. The runtime type must be exactly
        /// OS, so a derived instance raises ThrowUnexpectedSubtype before any byte is written.
        /// </summary>
        private static void Write(global::Schema.Enums.OS a, global::ProtoBuf.ProtoWriter b)
        {
            if ((((object)(((global::Schema.Enums.OS)(a))).GetType() != typeof(global::Schema.Enums.OS)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.OS), ((global::Schema.Enums.OS)(a)).GetType());
            // Writes back, unchanged, the fields that an earlier Read stored on this instance. If
            // nothing was stored, the message body is empty.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.OS)(a))), b);
        }
        /// <summary>
        /// Fills an OS from the reader, or merges into a if one was passed in. ReadFieldHeader
        /// returns 0 at the end of the message or group, which ends the loop. Every field number,
        /// known or not, is kept as extension data.
        /// </summary>
        private static global::Schema.Enums.OS Read(global::Schema.Enums.OS a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // The instance is created lazily on the first field. NoteObject registers it with
                // the reader before any data is attached, which reference tracking needs.
                if (((object)a == null)) { global::Schema.Enums.OS tmp = new global::Schema.Enums.OS(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
                // AppendExtensionData consumes the current field's value and keeps its raw bytes
                // on the instance, so this loop never has to interpret field numbers.
                b.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.OS)(a))));
            }
            // An empty message never enters the loop. This fallback makes sure a fresh OS is
            // returned instead of null when no instance was passed in.
            if (((object)a == null)) { global::Schema.Enums.OS tmp = new global::Schema.Enums.OS(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
            return (global::Schema.Enums.OS)a;
        }
        /// <summary>
        /// Numbers the four device kinds 0 to 3, then jumps to 999 for Other. As a varint, 999 is
        /// larger than 127, so it takes two bytes where the others take one. A value that matches
        /// none of the five members throws after field 1's header.
        /// </summary>
        private static void Write(global::Schema.Enums.OS.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if ((((a == global::Schema.Enums.OS.Type.Android)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.OS.Type.Iphone)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else if ((((a == global::Schema.Enums.OS.Type.Ipad)))) global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            else if ((((a == global::Schema.Enums.OS.Type.PC)))) global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            else if ((((a == global::Schema.Enums.OS.Type.Other)))) global::ProtoBuf.ProtoWriter.WriteInt32(999, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Mirrors the writer. Only 0, 1, 2, 3 and 999 are accepted, so a value in the gap, such as
        /// 4 or 998, goes to the default branch.
        /// </summary>
        private static global::Schema.Enums.OS.Type Read(global::Schema.Enums.OS.Type a, global::ProtoBuf.ProtoReader b)
        {
            global::Schema.Enums.OS.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.OS.Type.Android; break;
                case 1: c = global::Schema.Enums.OS.Type.Iphone; break;
                case 2: c = global::Schema.Enums.OS.Type.Ipad; break;
                case 3: c = global::Schema.Enums.OS.Type.PC; break;
                // The jump in numbering lets more device kinds take 4 and above later without
                // clashing with Other.
                case 999: c = global::Schema.Enums.OS.Type.Other; break;
                default: b.ThrowEnumException(typeof(global::Schema.Enums.OS.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// Same exact-type check and extension-data write as for OS, here for Permission. A
        /// subclass instance is rejected before output starts.
        /// </summary>
        private static void Write(global::Schema.Enums.Permission a, global::ProtoBuf.ProtoWriter b)
        {
            if ((((object)(((global::Schema.Enums.Permission)(a))).GetType() != typeof(global::Schema.Enums.Permission)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Permission), ((global::Schema.Enums.Permission)(a)).GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Permission)(a))), b);
        }
        /// <summary>
        /// Collects every field of a Permission message into extension data until ReadFieldHeader
        /// reports 0. Passing an existing instance merges the fields into it.
        /// </summary>
        private static global::Schema.Enums.Permission Read(global::Schema.Enums.Permission a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Creates and registers the target only when a field actually arrives, so an
                // instance passed by the caller is reused.
                if (((object)a == null)) { global::Schema.Enums.Permission tmp = new global::Schema.Enums.Permission(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
                b.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Permission)(a))));
            }
            // Covers a message with no fields at all, which would otherwise leave a null.
            if (((object)a == null)) { global::Schema.Enums.Permission tmp = new global::Schema.Enums.Permission(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
            return (global::Schema.Enums.Permission)a;
        }
        /// <summary>
        /// The smallest mapping in this set has two members: Admin is sent as 0 and GameMaster as
        /// 1. Any other value throws after field 1's header has been written.
        /// </summary>
        private static void Write(global::Schema.Enums.Permission.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if ((((a == global::Schema.Enums.Permission.Type.Admin)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.Permission.Type.GameMaster)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Accepts only 0 or 1. For example, reading 2 goes to ThrowEnumException with
        /// Permission.Type and the number 2.
        /// </summary>
        private static global::Schema.Enums.Permission.Type Read(global::Schema.Enums.Permission.Type a, global::ProtoBuf.ProtoReader b)
        {
            global::Schema.Enums.Permission.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.Permission.Type.Admin; break;
                case 1: c = global::Schema.Enums.Permission.Type.GameMaster; break;
                default: b.ThrowEnumException(typeof(global::Schema.Enums.Permission.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// Platform wrappers carry no typed fields here, only extension data, after the same
        /// exact-type check used for the other wrappers.
        /// </summary>
        private static void Write(global::Schema.Enums.Platform a, global::ProtoBuf.ProtoWriter b)
        {
            if ((((object)(((global::Schema.Enums.Platform)(a))).GetType() != typeof(global::Schema.Enums.Platform)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Platform), ((global::Schema.Enums.Platform)(a)).GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Platform)(a))), b);
        }
        /// <summary>
        /// Reads a Platform message field by field, keeping each field as extension data, and stops
        /// when the header value is 0.
        /// </summary>
        private static global::Schema.Enums.Platform Read(global::Schema.Enums.Platform a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Lazy creation and NoteObject happen inside the loop, so an instance passed in is
                // filled rather than replaced.
                if (((object)a == null)) { global::Schema.Enums.Platform tmp = new global::Schema.Enums.Platform(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
                b.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Platform)(a))));
            }
            // A zero-field Platform message still yields a new, registered instance.
            if (((object)a == null)) { global::Schema.Enums.Platform tmp = new global::Schema.Enums.Platform(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
            return (global::Schema.Enums.Platform)a;
        }
        /// <summary>
        /// Thirteen members: BlackMarket through Setting take 0 to 11 in order and Other takes 999.
        /// GameMaster here is a separate enum from Permission.Type.GameMaster, so both being sent
        /// as 1 only matters within their own fields.
        /// </summary>
        private static void Write(global::Schema.Enums.Platform.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if ((((a == global::Schema.Enums.Platform.Type.BlackMarket)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.Platform.Type.GameMaster)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else if ((((a == global::Schema.Enums.Platform.Type.Italk)))) global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            else if ((((a == global::Schema.Enums.Platform.Type.Homepage)))) global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            else if ((((a == global::Schema.Enums.Platform.Type.FreeGacha)))) global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
            else if ((((a == global::Schema.Enums.Platform.Type.NationBuilding)))) global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
            else if ((((a == global::Schema.Enums.Platform.Type.PlayMap)))) global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
            else if ((((a == global::Schema.Enums.Platform.Type.SOS)))) global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
            else if ((((a == global::Schema.Enums.Platform.Type.Main)))) global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
            else if ((((a == global::Schema.Enums.Platform.Type.Menu)))) global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
            else if ((((a == global::Schema.Enums.Platform.Type.Rank)))) global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
            else if ((((a == global::Schema.Enums.Platform.Type.Setting)))) global::ProtoBuf.ProtoWriter.WriteInt32(11, b);
            else if ((((a == global::Schema.Enums.Platform.Type.Other)))) global::ProtoBuf.ProtoWriter.WriteInt32(999, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Reverses the Platform.Type table. For example, 10 becomes Rank and 999 becomes Other,
        /// while 12 has no case and throws.
        /// </summary>
        private static global::Schema.Enums.Platform.Type Read(global::Schema.Enums.Platform.Type a, global::ProtoBuf.ProtoReader b)
        {
            global::Schema.Enums.Platform.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.Platform.Type.BlackMarket; break;
                case 1: c = global::Schema.Enums.Platform.Type.GameMaster; break;
                case 2: c = global::Schema.Enums.Platform.Type.Italk; break;
                case 3: c = global::Schema.Enums.Platform.Type.Homepage; break;
                case 4: c = global::Schema.Enums.Platform.Type.FreeGacha; break;
                case 5: c = global::Schema.Enums.Platform.Type.NationBuilding; break;
                case 6: c = global::Schema.Enums.Platform.Type.PlayMap; break;
                case 7: c = global::Schema.Enums.Platform.Type.SOS; break;
                case 8: c = global::Schema.Enums.Platform.Type.Main; break;
                case 9: c = global::Schema.Enums.Platform.Type.Menu; break;
                case 10: c = global::Schema.Enums.Platform.Type.Rank; break;
                case 11: c = global::Schema.Enums.Platform.Type.Setting; break;
                // The only value accepted outside the 0 to 11 run.
                case 999: c = global::Schema.Enums.Platform.Type.Other; break;
                default: b.ThrowEnumException(typeof(global::Schema.Enums.Platform.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// PlayMap is checked for its exact runtime type and then written out purely from its
        /// stored extension fields.
        /// </summary>
        private static void Write(global::Schema.Enums.PlayMap a, global::ProtoBuf.ProtoWriter b)
        {
            if ((((object)(((global::Schema.Enums.PlayMap)(a))).GetType() != typeof(global::Schema.Enums.PlayMap)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.PlayMap), ((global::Schema.Enums.PlayMap)(a)).GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.PlayMap)(a))), b);
        }
        /// <summary>
        /// Keeps every incoming field of a PlayMap message as extension data, creating the instance
        /// only when it is needed.
        /// </summary>
        private static global::Schema.Enums.PlayMap Read(global::Schema.Enums.PlayMap a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // NoteObject registers the new instance with the reader before the first field is
                // attached to it.
                if (((object)a == null)) { global::Schema.Enums.PlayMap tmp = new global::Schema.Enums.PlayMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
                b.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.PlayMap)(a))));
            }
            // Returns a new PlayMap for an empty message when the caller passed none.
            if (((object)a == null)) { global::Schema.Enums.PlayMap tmp = new global::Schema.Enums.PlayMap(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
            return (global::Schema.Enums.PlayMap)a;
        }
        /// <summary>
        /// Twelve members: Item through BlackMarketExchange take 0 to 10 and Other takes 999.
        /// Adding a member means adding a branch here and a matching case in Read, or that member
        /// will throw when written.
        /// </summary>
        private static void Write(global::Schema.Enums.PlayMap.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if ((((a == global::Schema.Enums.PlayMap.Type.Item)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.Gacha)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.ComicGacha)))) global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.Quest)))) global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.GuildRaid)))) global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.NorAreaEvent)))) global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.HardAreaEvent)))) global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.BossEvent)))) global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.Exchange)))) global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.GlobalExchange)))) global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.BlackMarketExchange)))) global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
            else if ((((a == global::Schema.Enums.PlayMap.Type.Other)))) global::ProtoBuf.ProtoWriter.WriteInt32(999, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Turns a varint back into a PlayMap.Type using the same table as Write. For example, 7
        /// gives BossEvent, and 11 is rejected because the table skips from 10 to 999.
        /// </summary>
        private static global::Schema.Enums.PlayMap.Type Read(global::Schema.Enums.PlayMap.Type a, global::ProtoBuf.ProtoReader b)
        {
            global::Schema.Enums.PlayMap.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.PlayMap.Type.Item; break;
                case 1: c = global::Schema.Enums.PlayMap.Type.Gacha; break;
                case 2: c = global::Schema.Enums.PlayMap.Type.ComicGacha; break;
                case 3: c = global::Schema.Enums.PlayMap.Type.Quest; break;
                case 4: c = global::Schema.Enums.PlayMap.Type.GuildRaid; break;
                case 5: c = global::Schema.Enums.PlayMap.Type.NorAreaEvent; break;
                case 6: c = global::Schema.Enums.PlayMap.Type.HardAreaEvent; break;
                case 7: c = global::Schema.Enums.PlayMap.Type.BossEvent; break;
                case 8: c = global::Schema.Enums.PlayMap.Type.Exchange; break;
                case 9: c = global::Schema.Enums.PlayMap.Type.GlobalExchange; break;
                case 10: c = global::Schema.Enums.PlayMap.Type.BlackMarketExchange; break;
                case 999: c = global::Schema.Enums.PlayMap.Type.Other; break;
                // Numbers 11 to 998, and all negative numbers, end up here.
                default: b.ThrowEnumException(typeof(global::Schema.Enums.PlayMap.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// Plunder follows the same wrapper scheme: it must not be a subclass, and its output is
        /// only what its extension data holds.
        /// </summary>
        private static void Write(global::Schema.Enums.Plunder a, global::ProtoBuf.ProtoWriter b)
        {
            if ((((object)(((global::Schema.Enums.Plunder)(a))).GetType() != typeof(global::Schema.Enums.Plunder)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Plunder), ((global::Schema.Enums.Plunder)(a)).GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Plunder)(a))), b);
        }
        /// <summary>
        /// Reads a Plunder message by storing each field as extension data until the reader signals
        /// the end with 0.
        /// </summary>
        private static global::Schema.Enums.Plunder Read(global::Schema.Enums.Plunder a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Creates the target on the first field if the caller passed null, and registers
                // it with the reader.
                if (((object)a == null)) { global::Schema.Enums.Plunder tmp = new global::Schema.Enums.Plunder(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
                b.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Plunder)(a))));
            }
            // A Plunder message with no fields still produces an instance.
            if (((object)a == null)) { global::Schema.Enums.Plunder tmp = new global::Schema.Enums.Plunder(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
            return (global::Schema.Enums.Plunder)a;
        }
        /// <summary>
        /// Five members sent as 0 to 4 with no catch-all, unlike the enums that end in Other at
        /// 999. Team, for example, is sent as 4.
        /// </summary>
        private static void Write(global::Schema.Enums.Plunder.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if ((((a == global::Schema.Enums.Plunder.Type.Main)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.Plunder.Type.ImpRank)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else if ((((a == global::Schema.Enums.Plunder.Type.EmpRank)))) global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            else if ((((a == global::Schema.Enums.Plunder.Type.Bookmark)))) global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            else if ((((a == global::Schema.Enums.Plunder.Type.Team)))) global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Any number outside 0 to 4, including 999, throws here, because Plunder.Type has no Other
        /// entry.
        /// </summary>
        private static global::Schema.Enums.Plunder.Type Read(global::Schema.Enums.Plunder.Type a, global::ProtoBuf.ProtoReader b)
        {
            global::Schema.Enums.Plunder.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.Plunder.Type.Main; break;
                case 1: c = global::Schema.Enums.Plunder.Type.ImpRank; break;
                case 2: c = global::Schema.Enums.Plunder.Type.EmpRank; break;
                case 3: c = global::Schema.Enums.Plunder.Type.Bookmark; break;
                case 4: c = global::Schema.Enums.Plunder.Type.Team; break;
                default: b.ThrowEnumException(typeof(global::Schema.Enums.Plunder.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// Product uses the exact-type check and is written out only from its stored extension
        /// data.
        /// </summary>
        private static void Write(global::Schema.Enums.Product a, global::ProtoBuf.ProtoWriter b)
        {
            if ((((object)(((global::Schema.Enums.Product)(a))).GetType() != typeof(global::Schema.Enums.Product)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Product), ((global::Schema.Enums.Product)(a)).GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Product)(a))), b);
        }
        /// <summary>
        /// Collects every field of a Product message into extension data. A null a is replaced by a
        /// new instance once a field, or the end of the message, is reached.
        /// </summary>
        private static global::Schema.Enums.Product Read(global::Schema.Enums.Product a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Registration through NoteObject comes before AppendExtensionData so that the
                // reader knows about the object before data is attached.
                if (((object)a == null)) { global::Schema.Enums.Product tmp = new global::Schema.Enums.Product(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
                b.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Product)(a))));
            }
            // The fallback for an empty Product message.
            if (((object)a == null)) { global::Schema.Enums.Product tmp = new global::Schema.Enums.Product(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
            return (global::Schema.Enums.Product)a;
        }
        /// <summary>
        /// Five members sent as 0 to 4. For example, Exp goes out as field 1 with the value 3.
        /// There is no Other slot, so unknown members throw.
        /// </summary>
        private static void Write(global::Schema.Enums.Product.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if ((((a == global::Schema.Enums.Product.Type.Gem)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.Product.Type.Coin)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else if ((((a == global::Schema.Enums.Product.Type.Col)))) global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            else if ((((a == global::Schema.Enums.Product.Type.Exp)))) global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            else if ((((a == global::Schema.Enums.Product.Type.Stamina)))) global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Maps 0 to 4 back to Gem, Coin, Col, Exp and Stamina. Anything else is rejected with the
        /// raw number.
        /// </summary>
        private static global::Schema.Enums.Product.Type Read(global::Schema.Enums.Product.Type a, global::ProtoBuf.ProtoReader b)
        {
            global::Schema.Enums.Product.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.Product.Type.Gem; break;
                case 1: c = global::Schema.Enums.Product.Type.Coin; break;
                case 2: c = global::Schema.Enums.Product.Type.Col; break;
                case 3: c = global::Schema.Enums.Product.Type.Exp; break;
                case 4: c = global::Schema.Enums.Product.Type.Stamina; break;
                default: b.ThrowEnumException(typeof(global::Schema.Enums.Product.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// PvP uses the same wrapper scheme: only the exact type is accepted, and only its
        /// extension data is written.
        /// </summary>
        private static void Write(global::Schema.Enums.PvP a, global::ProtoBuf.ProtoWriter b)
        {
            if ((((object)(((global::Schema.Enums.PvP)(a))).GetType() != typeof(global::Schema.Enums.PvP)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.PvP), ((global::Schema.Enums.PvP)(a)).GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.PvP)(a))), b);
        }
        /// <summary>
        /// Reads PvP fields into extension data until the reader returns 0, reusing a if it is not
        /// null.
        /// </summary>
        private static global::Schema.Enums.PvP Read(global::Schema.Enums.PvP a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Lazy creation keeps a caller-supplied PvP instance instead of replacing it.
                if (((object)a == null)) { global::Schema.Enums.PvP tmp = new global::Schema.Enums.PvP(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
                b.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.PvP)(a))));
            }
            // A PvP message with no fields still returns a registered instance.
            if (((object)a == null)) { global::Schema.Enums.PvP tmp = new global::Schema.Enums.PvP(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
            return (global::Schema.Enums.PvP)a;
        }
        /// <summary>
        /// Four members sent as 0 to 3. For example, ImperialDifence becomes 2 and EmperorDifence
        /// becomes 3. The member names are used exactly as they are declared on the enum.
        /// </summary>
        private static void Write(global::Schema.Enums.PvP.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if ((((a == global::Schema.Enums.PvP.Type.Imperial)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.PvP.Type.Emperor)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else if ((((a == global::Schema.Enums.PvP.Type.ImperialDifence)))) global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            else if ((((a == global::Schema.Enums.PvP.Type.EmperorDifence)))) global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Accepts exactly 0 to 3. A stream holding 4 for this field throws rather than being
        /// mapped to a nearby member.
        /// </summary>
        private static global::Schema.Enums.PvP.Type Read(global::Schema.Enums.PvP.Type a, global::ProtoBuf.ProtoReader b)
        {
            global::Schema.Enums.PvP.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.PvP.Type.Imperial; break;
                case 1: c = global::Schema.Enums.PvP.Type.Emperor; break;
                case 2: c = global::Schema.Enums.PvP.Type.ImperialDifence; break;
                case 3: c = global::Schema.Enums.PvP.Type.EmperorDifence; break;
                default: b.ThrowEnumException(typeof(global::Schema.Enums.PvP.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// Quality is rejected if the instance is a derived type, and otherwise serialized from
        /// extension data alone.
        /// </summary>
        private static void Write(global::Schema.Enums.Quality a, global::ProtoBuf.ProtoWriter b)
        {
            if ((((object)(((global::Schema.Enums.Quality)(a))).GetType() != typeof(global::Schema.Enums.Quality)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Quality), ((global::Schema.Enums.Quality)(a)).GetType());
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Quality)(a))), b);
        }
        /// <summary>
        /// Reads a Quality message by storing every field it finds as extension data until the
        /// header value is 0.
        /// </summary>
        private static global::Schema.Enums.Quality Read(global::Schema.Enums.Quality a, global::ProtoBuf.ProtoReader b)
        {
            int num;
            while ((num = b.ReadFieldHeader()) > 0)
            {
                // Builds and registers the target the first time a field arrives, if none was
                // passed in.
                if (((object)a == null)) { global::Schema.Enums.Quality tmp = new global::Schema.Enums.Quality(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
                b.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Quality)(a))));
            }
            // Covers an empty Quality message.
            if (((object)a == null)) { global::Schema.Enums.Quality tmp = new global::Schema.Enums.Quality(); global::ProtoBuf.ProtoReader.NoteObject(tmp, b); a = tmp; }
            return (global::Schema.Enums.Quality)a;
        }
        /// <summary>
        /// Nine members sent as 0 to 8. The wire number is one less than the word in the member
        /// name: One is sent as 0 and Five as 4, then Ex, Exs, C and S follow as 5 to 8.
        /// </summary>
        private static void Write(global::Schema.Enums.Quality.Type a, global::ProtoBuf.ProtoWriter b)
        {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            if ((((a == global::Schema.Enums.Quality.Type.One)))) global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
            else if ((((a == global::Schema.Enums.Quality.Type.Two)))) global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
            else if ((((a == global::Schema.Enums.Quality.Type.Three)))) global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
            else if ((((a == global::Schema.Enums.Quality.Type.Four)))) global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
            else if ((((a == global::Schema.Enums.Quality.Type.Five)))) global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
            else if ((((a == global::Schema.Enums.Quality.Type.Ex)))) global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
            else if ((((a == global::Schema.Enums.Quality.Type.Exs)))) global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
            else if ((((a == global::Schema.Enums.Quality.Type.C)))) global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
            else if ((((a == global::Schema.Enums.Quality.Type.S)))) global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
            else global::ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)a);
        }
        /// <summary>
        /// Undoes the shift in Write: reading 0 gives One and 4 gives Five. Only 0 to 8 are valid.
        /// </summary>
        private static global::Schema.Enums.Quality.Type Read(global::Schema.Enums.Quality.Type a, global::ProtoBuf.ProtoReader b)
        {
            global::Schema.Enums.Quality.Type c = default;
            int d = b.ReadInt32();
            switch (d)
            {
                case 0: c = global::Schema.Enums.Quality.Type.One; break;
                case 1: c = global::Schema.Enums.Quality.Type.Two; break;
                case 2: c = global::Schema.Enums.Quality.Type.Three; break;
                case 3: c = global::Schema.Enums.Quality.Type.Four; break;
                case 4: c = global::Schema.Enums.Quality.Type.Five; break;
                case 5: c = global::Schema.Enums.Quality.Type.Ex; break;
                case 6: c = global::Schema.Enums.Quality.Type.Exs; break;
                case 7: c = global::Schema.Enums.Quality.Type.C; break;
                case 8: c = global::Schema.Enums.Quality.Type.S; break;
                default: b.ThrowEnumException(typeof(global::Schema.Enums.Quality.Type), d); break;
            }
            return c;
        }
        /// <summary>
        /// Ranking is written the same way as the other wrappers, purely from its extension data.
        /// </summary>
        private static void Write(global::Schema.Enums.Ranking a, global::ProtoBuf.ProtoWriter b)
        {
            // An instance whose runtime type is a subclass of Ranking raises
            // ThrowUnexpectedSubtype before any output.
            if ((((object)(((global::Schema.Enums.Ranking)(a))).GetType() != typeof(global::Schema.Enums.Ranking)))) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Ranking), ((global::Schema.Enums.Ranking)(a)).GetType());
            // Sends the stored fields back unchanged, so a Ranking produced by reading comes out
            // with the same fields it went in with.
            global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)(((global::Schema.Enums.Ranking)(a))), b);
        }
    }
}
