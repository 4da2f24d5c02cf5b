/*
 * Converts several game enums and their wrapper classes to and from protobuf wire data for this
 * partial TypeModel, using protobuf-net's ProtoWriter and ProtoReader. Each nested Type enum gets
 * a Write that emits field 1 as a varint taken from a fixed table of wire numbers, and a Read that
 * turns such a number back into the member and sends any number outside its table to
 * ThrowEnumException. The wrapper classes are written by refusing subclasses and replaying their
 * stored extension data. They are read by collecting every incoming field into that extension
 * data, creating the instance on demand. The numbers in each Write table must stay identical to
 * those in the paired Read.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Client.Unity
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Maps each member to its wire number through the branch chain below, not by casting the
        /// enum, so the number sent is whatever this table says regardless of the member's
        /// underlying value.
        /// </summary>
        private static void Write(Schema.Enums.Achievement.Type value, ProtoWriter writer)
        {
            // The field header is written before the member is matched, so a value outside the
            // table reaches ThrowEnumException after the header is already in the writer's output.
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Example: FighterTakedown matches the sixteenth branch and writes 15, and Read maps
            // 15 back to FighterTakedown; a new member needs a fresh number here and the same
            // number in Read, because stored data already uses the existing ones.
            if (value == Schema.Enums.Achievement.Type.AreasCompletedEasy) ProtoWriter.WriteInt32(0, writer);
            else if (value == Schema.Enums.Achievement.Type.AreasCompletedExpert) ProtoWriter.WriteInt32(1, writer);
            else if (value == Schema.Enums.Achievement.Type.AreasCompletedHard) ProtoWriter.WriteInt32(2, writer);
            else if (value == Schema.Enums.Achievement.Type.AreasCompletedImpossible) ProtoWriter.WriteInt32(3, writer);
            else if (value == Schema.Enums.Achievement.Type.AreasCompletedMedium) ProtoWriter.WriteInt32(4, writer);
            else if (value == Schema.Enums.Achievement.Type.AreaUnique1Caught) ProtoWriter.WriteInt32(5, writer);
            else if (value == Schema.Enums.Achievement.Type.AreaUnique1Completed) ProtoWriter.WriteInt32(6, writer);
            else if (value == Schema.Enums.Achievement.Type.AreaUnique2Caught) ProtoWriter.WriteInt32(7, writer);
            else if (value == Schema.Enums.Achievement.Type.AreaUnique2Completed) ProtoWriter.WriteInt32(8, writer);
            else if (value == Schema.Enums.Achievement.Type.AreaUnique3Caught) ProtoWriter.WriteInt32(9, writer);
            else if (value == Schema.Enums.Achievement.Type.AreaUnique3Completed) ProtoWriter.WriteInt32(10, writer);
            else if (value == Schema.Enums.Achievement.Type.AreaUnique4Caught) ProtoWriter.WriteInt32(11, writer);
            else if (value == Schema.Enums.Achievement.Type.AreaUnique4Completed) ProtoWriter.WriteInt32(12, writer);
            else if (value == Schema.Enums.Achievement.Type.BoonsSpent) ProtoWriter.WriteInt32(13, writer);
            else if (value == Schema.Enums.Achievement.Type.DungeonTrueSeenCount) ProtoWriter.WriteInt32(14, writer);
            else if (value == Schema.Enums.Achievement.Type.FighterTakedown) ProtoWriter.WriteInt32(15, writer);
            else if (value == Schema.Enums.Achievement.Type.FighterWipeout) ProtoWriter.WriteInt32(16, writer);
            else if (value == Schema.Enums.Achievement.Type.HardcoreAreasCompletedEasy) ProtoWriter.WriteInt32(17, writer);
            else if (value == Schema.Enums.Achievement.Type.HardcoreAreasCompletedExpert) ProtoWriter.WriteInt32(18, writer);
            else if (value == Schema.Enums.Achievement.Type.HardcoreAreasCompletedHard) ProtoWriter.WriteInt32(19, writer);
            else ProtoWriter.ThrowEnumException(writer, (object)value);
        }

        /// <summary>
        /// Reads only the varint payload for a field whose header the caller has already consumed,
        /// mirroring the single field that Write emits.
        /// </summary>
        private static Schema.Enums.Achievement.Type Read(Schema.Enums.Achievement.Type value, ProtoReader reader)
        {
            // The default is returned only when one of the branches below assigns a member; an
            // unmatched number goes to ThrowEnumException instead.
            Schema.Enums.Achievement.Type result = default(Schema.Enums.Achievement.Type);
            // The payload is read as a signed 32-bit integer, so a value such as 20 or -1 falls
            // through every branch to the final else.
            int num = reader.ReadInt32();
            if (num == 0) result = Schema.Enums.Achievement.Type.AreasCompletedEasy;
            else if (num == 1) result = Schema.Enums.Achievement.Type.AreasCompletedExpert;
            else if (num == 2) result = Schema.Enums.Achievement.Type.AreasCompletedHard;
            else if (num == 3) result = Schema.Enums.Achievement.Type.AreasCompletedImpossible;
            else if (num == 4) result = Schema.Enums.Achievement.Type.AreasCompletedMedium;
            else if (num == 5) result = Schema.Enums.Achievement.Type.AreaUnique1Caught;
            else if (num == 6) result = Schema.Enums.Achievement.Type.AreaUnique1Completed;
            else if (num == 7) result = Schema.Enums.Achievement.Type.AreaUnique2Caught;
            else if (num == 8) result = Schema.Enums.Achievement.Type.AreaUnique2Completed;
            else if (num == 9) result = Schema.Enums.Achievement.Type.AreaUnique3Caught;
            else if (num == 10) result = Schema.Enums.Achievement.Type.AreaUnique3Completed;
            else if (num == 11) result = Schema.Enums.Achievement.Type.AreaUnique4Caught;
            else if (num == 12) result = Schema.Enums.Achievement.Type.AreaUnique4Completed;
            else if (num == 13) result = Schema.Enums.Achievement.Type.BoonsSpent;
            else if (num == 14) result = Schema.Enums.Achievement.Type.DungeonTrueSeenCount;
            else if (num == 15) result = Schema.Enums.Achievement.Type.FighterTakedown;
            else if (num == 16) result = Schema.Enums.Achievement.Type.FighterWipeout;
            else if (num == 17) result = Schema.Enums.Achievement.Type.HardcoreAreasCompletedEasy;
            else if (num == 18) result = Schema.Enums.Achievement.Type.HardcoreAreasCompletedExpert;
            else if (num == 19) result = Schema.Enums.Achievement.Type.HardcoreAreasCompletedHard;
            else reader.ThrowEnumException(typeof(Schema.Enums.Achievement.Type), num);
            return result;
        }
        /// <summary>
        /// Writes an AchievementAction by replaying whatever fields were captured in its extension
        /// data; no other field is written here.
        /// </summary>
        private static void Write(Schema.Enums.AchievementAction value, ProtoWriter writer)
        {
            // Only the exact type is accepted, and a subclass instance goes to
            // ThrowUnexpectedSubtype; a null value would fail at GetType, so callers must pass an
            // instance.
            if ((object)value.GetType() != typeof(Schema.Enums.AchievementAction)) TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.AchievementAction), ((object)value).GetType());
            // The cast requires the class to implement IExtensible; the fields kept by Read are
            // written back out from that store.
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Merges incoming fields into value when one is passed in, or builds a new instance
        /// otherwise; every field, whatever its number, ends up in extension data because no field
        /// is decoded here.
        /// </summary>
        private static Schema.Enums.AchievementAction Read(Schema.Enums.AchievementAction value, ProtoReader reader)
        {
            int num;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop; each
            // positive result is the field number just read.
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                // The instance is created on the first field, so a caller-supplied object is
                // reused and only a null input leads to allocation.
                if ((object)value == null)
                {
                    Schema.Enums.AchievementAction created = new Schema.Enums.AchievementAction();
                    // The new object is registered with the reader right after construction and
                    // before any data is appended, in the same order as the fallback after the
                    // loop.
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Stores the current field in the instance's extension data, consuming it so the
                // next ReadFieldHeader call starts at the following field.
                reader.AppendExtensionData((IExtensible)value);
            }
            // An empty message skips the loop entirely; this fallback still yields a registered
            // instance, so the method never returns null.
            if ((object)value == null)
            {
                Schema.Enums.AchievementAction created = new Schema.Enums.AchievementAction();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Writes field 1 as a varint. Example: Replace goes out as 4 and Subtract as 5, while NoOp
        /// is an ordinary table entry, 3, with no special handling.
        /// </summary>
        private static void Write(Schema.Enums.AchievementAction.Type value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // The branches run in alphabetical order of member name with numbers counting up from
            // 0; inserting a name alphabetically must not renumber the members that follow it.
            if (value == Schema.Enums.AchievementAction.Type.Add) ProtoWriter.WriteInt32(0, writer);
            else if (value == Schema.Enums.AchievementAction.Type.Divide) ProtoWriter.WriteInt32(1, writer);
            else if (value == Schema.Enums.AchievementAction.Type.Multiply) ProtoWriter.WriteInt32(2, writer);
            else if (value == Schema.Enums.AchievementAction.Type.NoOp) ProtoWriter.WriteInt32(3, writer);
            else if (value == Schema.Enums.AchievementAction.Type.Replace) ProtoWriter.WriteInt32(4, writer);
            else if (value == Schema.Enums.AchievementAction.Type.Subtract) ProtoWriter.WriteInt32(5, writer);
            else ProtoWriter.ThrowEnumException(writer, (object)value);
        }

        /// <summary>
        /// Reads the payload of an already consumed header and decodes it with the same table that
        /// Write uses.
        /// </summary>
        private static Schema.Enums.AchievementAction.Type Read(Schema.Enums.AchievementAction.Type value, ProtoReader reader)
        {
            Schema.Enums.AchievementAction.Type result = default(Schema.Enums.AchievementAction.Type);
            int num = reader.ReadInt32();
            // Example: a stored 2 decodes to Multiply, while 6 or -1 has no branch and reaches
            // ThrowEnumException.
            if (num == 0) result = Schema.Enums.AchievementAction.Type.Add;
            else if (num == 1) result = Schema.Enums.AchievementAction.Type.Divide;
            else if (num == 2) result = Schema.Enums.AchievementAction.Type.Multiply;
            else if (num == 3) result = Schema.Enums.AchievementAction.Type.NoOp;
            else if (num == 4) result = Schema.Enums.AchievementAction.Type.Replace;
            else if (num == 5) result = Schema.Enums.AchievementAction.Type.Subtract;
            else reader.ThrowEnumException(typeof(Schema.Enums.AchievementAction.Type), num);
            return result;
        }
        /// <summary>
        /// Ads is written only as its captured extension data, after the exact-type check; a null
        /// value fails at GetType.
        /// </summary>
        private static void Write(Schema.Enums.Ads value, ProtoWriter writer)
        {
            if ((object)value.GetType() != typeof(Schema.Enums.Ads)) TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.Ads), ((object)value).GetType());
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Collects all of an Ads message's fields into extension data, reusing a passed-in
        /// instance or creating one on the first field or at the end.
        /// </summary>
        private static Schema.Enums.Ads Read(Schema.Enums.Ads value, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    Schema.Enums.Ads created = new Schema.Enums.Ads();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                // Each field is kept raw, so one whose number is unknown here survives a read and
                // write round trip through the extension store.
                reader.AppendExtensionData((IExtensible)value);
            }
            if ((object)value == null)
            {
                Schema.Enums.Ads created = new Schema.Enums.Ads();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Emits field 1 followed by one of four wire numbers, 0 to 3. Example: BoxesWood writes 2.
        /// </summary>
        private static void Write(Schema.Enums.Ads.Type value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (value == Schema.Enums.Ads.Type.AshleyChangeCostume) ProtoWriter.WriteInt32(0, writer);
            else if (value == Schema.Enums.Ads.Type.BoxesChest) ProtoWriter.WriteInt32(1, writer);
            else if (value == Schema.Enums.Ads.Type.BoxesWood) ProtoWriter.WriteInt32(2, writer);
            else if (value == Schema.Enums.Ads.Type.SpellBook) ProtoWriter.WriteInt32(3, writer);
            else ProtoWriter.ThrowEnumException(writer, (object)value);
        }

        /// <summary>
        /// Accepts only 0 to 3; any other payload goes to ThrowEnumException.
        /// </summary>
        private static Schema.Enums.Ads.Type Read(Schema.Enums.Ads.Type value, ProtoReader reader)
        {
            Schema.Enums.Ads.Type result = default(Schema.Enums.Ads.Type);
            int num = reader.ReadInt32();
            if (num == 0) result = Schema.Enums.Ads.Type.AshleyChangeCostume;
            else if (num == 1) result = Schema.Enums.Ads.Type.BoxesChest;
            else if (num == 2) result = Schema.Enums.Ads.Type.BoxesWood;
            else if (num == 3) result = Schema.Enums.Ads.Type.SpellBook;
            else reader.ThrowEnumException(typeof(Schema.Enums.Ads.Type), num);
            return result;
        }
        /// <summary>
        /// Boon is written only as its extension data, and only when the object is exactly a Boon.
        /// </summary>
        private static void Write(Schema.Enums.Boon value, ProtoWriter writer)
        {
            if ((object)value.GetType() != typeof(Schema.Enums.Boon)) TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.Boon), ((object)value).GetType());
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Same lazy-creation loop as the other wrapper readers: fields go into extension data, and
        /// an empty message still returns a new Boon.
        /// </summary>
        private static Schema.Enums.Boon Read(Schema.Enums.Boon value, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    Schema.Enums.Boon created = new Schema.Enums.Boon();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData((IExtensible)value);
            }
            if ((object)value == null)
            {
                Schema.Enums.Boon created = new Schema.Enums.Boon();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Wire numbers here are grouped in blocks rather than counted from 0: 0–1, 100–103,
        /// 200–202, 300, 400 and 500. Example: EnergyGiftBoxRefreshSpeed writes 300, not its
        /// position in the list.
        /// </summary>
        private static void Write(Schema.Enums.Boon.Type value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // Each block keeps its own numbers, so adding a member to one group must not change
            // the numbers already used by the next group.
            if (value == Schema.Enums.Boon.Type.AdvancedCarriage) ProtoWriter.WriteInt32(0, writer);
            else if (value == Schema.Enums.Boon.Type.AdvancedGoldBack) ProtoWriter.WriteInt32(1, writer);
            else if (value == Schema.Enums.Boon.Type.AdvancedLongLoad) ProtoWriter.WriteInt32(100, writer);
            else if (value == Schema.Enums.Boon.Type.AdvancedTrustEase) ProtoWriter.WriteInt32(101, writer);
            else if (value == Schema.Enums.Boon.Type.AdvancedTrustPotion) ProtoWriter.WriteInt32(102, writer);
            else if (value == Schema.Enums.Boon.Type.AdvancedTrustRefresh) ProtoWriter.WriteInt32(103, writer);
            else if (value == Schema.Enums.Boon.Type.EnergyClock) ProtoWriter.WriteInt32(200, writer);
            else if (value == Schema.Enums.Boon.Type.EnergyGiftBoxCapacity) ProtoWriter.WriteInt32(201, writer);
            else if (value == Schema.Enums.Boon.Type.EnergyGiftBoxCost) ProtoWriter.WriteInt32(202, writer);
            else if (value == Schema.Enums.Boon.Type.EnergyGiftBoxRefreshSpeed) ProtoWriter.WriteInt32(300, writer);
            else if (value == Schema.Enums.Boon.Type.LootAshleysPouch) ProtoWriter.WriteInt32(400, writer);
            else if (value == Schema.Enums.Boon.Type.LootComplicitBonus) ProtoWriter.WriteInt32(500, writer);
            else ProtoWriter.ThrowEnumException(writer, (object)value);
        }

        /// <summary>
        /// Decodes only the exact numbers listed; values inside the blocks' span but not in the
        /// table are rejected.
        /// </summary>
        private static Schema.Enums.Boon.Type Read(Schema.Enums.Boon.Type value, ProtoReader reader)
        {
            Schema.Enums.Boon.Type result = default(Schema.Enums.Boon.Type);
            // Example: 201 decodes to EnergyGiftBoxCapacity, while 2, 104 or 203 fall through
            // every branch to ThrowEnumException.
            int num = reader.ReadInt32();
            if (num == 0) result = Schema.Enums.Boon.Type.AdvancedCarriage;
            else if (num == 1) result = Schema.Enums.Boon.Type.AdvancedGoldBack;
            else if (num == 100) result = Schema.Enums.Boon.Type.AdvancedLongLoad;
            else if (num == 101) result = Schema.Enums.Boon.Type.AdvancedTrustEase;
            else if (num == 102) result = Schema.Enums.Boon.Type.AdvancedTrustPotion;
            else if (num == 103) result = Schema.Enums.Boon.Type.AdvancedTrustRefresh;
            else if (num == 200) result = Schema.Enums.Boon.Type.EnergyClock;
            else if (num == 201) result = Schema.Enums.Boon.Type.EnergyGiftBoxCapacity;
            else if (num == 202) result = Schema.Enums.Boon.Type.EnergyGiftBoxCost;
            else if (num == 300) result = Schema.Enums.Boon.Type.EnergyGiftBoxRefreshSpeed;
            else if (num == 400) result = Schema.Enums.Boon.Type.LootAshleysPouch;
            else if (num == 500) result = Schema.Enums.Boon.Type.LootComplicitBonus;
            else reader.ThrowEnumException(typeof(Schema.Enums.Boon.Type), num);
            return result;
        }
        /// <summary>
        /// Boost is written only as its extension data, after confirming the object is not a
        /// subclass.
        /// </summary>
        private static void Write(Schema.Enums.Boost value, ProtoWriter writer)
        {
            if ((object)value.GetType() != typeof(Schema.Enums.Boost)) TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.Boost), ((object)value).GetType());
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Builds or reuses a Boost, storing every incoming field as extension data until
        /// ReadFieldHeader reports the end.
        /// </summary>
        private static Schema.Enums.Boost Read(Schema.Enums.Boost value, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    Schema.Enums.Boost created = new Schema.Enums.Boost();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData((IExtensible)value);
            }
            if ((object)value == null)
            {
                Schema.Enums.Boost created = new Schema.Enums.Boost();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// None is an ordinary entry with wire number 2, not 0; a zero on the wire therefore stands
        /// for Clock.
        /// </summary>
        private static void Write(Schema.Enums.Boost.Type value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (value == Schema.Enums.Boost.Type.Clock) ProtoWriter.WriteInt32(0, writer);
            else if (value == Schema.Enums.Boost.Type.Low) ProtoWriter.WriteInt32(1, writer);
            else if (value == Schema.Enums.Boost.Type.None) ProtoWriter.WriteInt32(2, writer);
            else if (value == Schema.Enums.Boost.Type.Select) ProtoWriter.WriteInt32(3, writer);
            else if (value == Schema.Enums.Boost.Type.Ultimate) ProtoWriter.WriteInt32(4, writer);
            else ProtoWriter.ThrowEnumException(writer, (object)value);
        }

        /// <summary>
        /// Reads the payload of an already consumed header and maps 0 to 4 back to members.
        /// </summary>
        private static Schema.Enums.Boost.Type Read(Schema.Enums.Boost.Type value, ProtoReader reader)
        {
            Schema.Enums.Boost.Type result = default(Schema.Enums.Boost.Type);
            int num = reader.ReadInt32();
            // Example: 2 decodes to None and 4 to Ultimate, while 5 goes to ThrowEnumException.
            if (num == 0) result = Schema.Enums.Boost.Type.Clock;
            else if (num == 1) result = Schema.Enums.Boost.Type.Low;
            else if (num == 2) result = Schema.Enums.Boost.Type.None;
            else if (num == 3) result = Schema.Enums.Boost.Type.Select;
            else if (num == 4) result = Schema.Enums.Boost.Type.Ultimate;
            else reader.ThrowEnumException(typeof(Schema.Enums.Boost.Type), num);
            return result;
        }
        /// <summary>
        /// Box is written only as its extension data, with the exact-type check first.
        /// </summary>
        private static void Write(Schema.Enums.Box value, ProtoWriter writer)
        {
            if ((object)value.GetType() != typeof(Schema.Enums.Box)) TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.Box), ((object)value).GetType());
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Stores every Box field raw; an empty message yields a new Box rather than null.
        /// </summary>
        private static Schema.Enums.Box Read(Schema.Enums.Box value, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    Schema.Enums.Box created = new Schema.Enums.Box();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData((IExtensible)value);
            }
            if ((object)value == null)
            {
                Schema.Enums.Box created = new Schema.Enums.Box();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Three wire numbers: Chest 0, Standard 1 and Wood 2, in alphabetical order of name.
        /// </summary>
        private static void Write(Schema.Enums.Box.Type value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            if (value == Schema.Enums.Box.Type.Chest) ProtoWriter.WriteInt32(0, writer);
            else if (value == Schema.Enums.Box.Type.Standard) ProtoWriter.WriteInt32(1, writer);
            else if (value == Schema.Enums.Box.Type.Wood) ProtoWriter.WriteInt32(2, writer);
            else ProtoWriter.ThrowEnumException(writer, (object)value);
        }

        /// <summary>
        /// Only 0, 1 and 2 are accepted, mirroring Write; anything else reaches ThrowEnumException.
        /// </summary>
        private static Schema.Enums.Box.Type Read(Schema.Enums.Box.Type value, ProtoReader reader)
        {
            Schema.Enums.Box.Type result = default(Schema.Enums.Box.Type);
            int num = reader.ReadInt32();
            if (num == 0) result = Schema.Enums.Box.Type.Chest;
            else if (num == 1) result = Schema.Enums.Box.Type.Standard;
            else if (num == 2) result = Schema.Enums.Box.Type.Wood;
            else reader.ThrowEnumException(typeof(Schema.Enums.Box.Type), num);
            return result;
        }
        /// <summary>
        /// CharType is written only as its extension data, and only when the object is exactly a
        /// CharType.
        /// </summary>
        private static void Write(Schema.Enums.CharType value, ProtoWriter writer)
        {
            if ((object)value.GetType() != typeof(Schema.Enums.CharType)) TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.CharType), ((object)value).GetType());
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }

        /// <summary>
        /// Collects CharType fields into extension data, creating the instance on first use or
        /// after an empty message.
        /// </summary>
        private static Schema.Enums.CharType Read(Schema.Enums.CharType value, ProtoReader reader)
        {
            int num;
            while ((num = reader.ReadFieldHeader()) > 0)
            {
                if ((object)value == null)
                {
                    Schema.Enums.CharType created = new Schema.Enums.CharType();
                    ProtoReader.NoteObject(created, reader);
                    value = created;
                }
                reader.AppendExtensionData((IExtensible)value);
            }
            if ((object)value == null)
            {
                Schema.Enums.CharType created = new Schema.Enums.CharType();
                ProtoReader.NoteObject(created, reader);
                value = created;
            }
            return value;
        }
        /// <summary>
        /// Members Beggar through StrayStealth are numbered 0–18 alphabetically, then None takes 19
        /// and Max takes 99. Example: Max writes 99, so numbers 20 to 98 are free on the wire.
        /// </summary>
        private static void Write(Schema.Enums.CharType.Type value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            // A new member placed before None must get an unused number, since None's 19 is
            // already in stored data and cannot move.
            if (value == Schema.Enums.CharType.Type.Beggar) ProtoWriter.WriteInt32(0, writer);
            else if (value == Schema.Enums.CharType.Type.BlyndFighter) ProtoWriter.WriteInt32(1, writer);
            else if (value == Schema.Enums.CharType.Type.BlyndHero) ProtoWriter.WriteInt32(2, writer);
            else if (value == Schema.Enums.CharType.Type.BlyndStealth) ProtoWriter.WriteInt32(3, writer);
            else if (value == Schema.Enums.CharType.Type.Dog) ProtoWriter.WriteInt32(4, writer);
            else if (value == Schema.Enums.CharType.Type.GhostBlue) ProtoWriter.WriteInt32(5, writer);
            else if (value == Schema.Enums.CharType.Type.GhostMid) ProtoWriter.WriteInt32(6, writer);
            else if (value == Schema.Enums.CharType.Type.GhostRed) ProtoWriter.WriteInt32(7, writer);
            else if (value == Schema.Enums.CharType.Type.Gill) ProtoWriter.WriteInt32(8, writer);
            else if (value == Schema.Enums.CharType.Type.GreenAffection) ProtoWriter.WriteInt32(9, writer);
            else if (value == Schema.Enums.CharType.Type.GreenHex) ProtoWriter.WriteInt32(10, writer);
            else if (value == Schema.Enums.CharType.Type.GreenPotion) ProtoWriter.WriteInt32(11, writer);
            else if (value == Schema.Enums.CharType.Type.GreenWealth) ProtoWriter.WriteInt32(12, writer);
            else if (value == Schema.Enums.CharType.Type.New) ProtoWriter.WriteInt32(13, writer);
            else if (value == Schema.Enums.CharType.Type.Pest) ProtoWriter.WriteInt32(14, writer);
            else if (value == Schema.Enums.CharType.Type.Sonja) ProtoWriter.WriteInt32(15, writer);
            else if (value == Schema.Enums.CharType.Type.StrayFighter) ProtoWriter.WriteInt32(16, writer);
            else if (value == Schema.Enums.CharType.Type.StrayHero) ProtoWriter.WriteInt32(17, writer);
            else if (value == Schema.Enums.CharType.Type.StrayStealth) ProtoWriter.WriteInt32(18, writer);
            else if (value == Schema.Enums.CharType.Type.None) ProtoWriter.WriteInt32(19, writer);
            else if (value == Schema.Enums.CharType.Type.Max) ProtoWriter.WriteInt32(99, writer);
            else ProtoWriter.ThrowEnumException(writer, (object)value);
        }

        /// <summary>
        /// Decodes with the same table as Write, including the jump from 19 to 99.
        /// </summary>
        private static Schema.Enums.CharType.Type Read(Schema.Enums.CharType.Type value, ProtoReader reader)
        {
            Schema.Enums.CharType.Type result = default(Schema.Enums.CharType.Type);
            int num = reader.ReadInt32();
            // Example: 19 decodes to None and 99 to Max, while 20 through 98 match nothing and
            // reach ThrowEnumException.
            if (num == 0) result = Schema.Enums.CharType.Type.Beggar;
            else if (num == 1) result = Schema.Enums.CharType.Type.BlyndFighter;
            else if (num == 2) result = Schema.Enums.CharType.Type.BlyndHero;
            else if (num == 3) result = Schema.Enums.CharType.Type.BlyndStealth;
            else if (num == 4) result = Schema.Enums.CharType.Type.Dog;
            else if (num == 5) result = Schema.Enums.CharType.Type.GhostBlue;
            else if (num == 6) result = Schema.Enums.CharType.Type.GhostMid;
            else if (num == 7) result = Schema.Enums.CharType.Type.GhostRed;
            else if (num == 8) result = Schema.Enums.CharType.Type.Gill;
            else if (num == 9) result = Schema.Enums.CharType.Type.GreenAffection;
            else if (num == 10) result = Schema.Enums.CharType.Type.GreenHex;
            else if (num == 11) result = Schema.Enums.CharType.Type.GreenPotion;
            else if (num == 12) result = Schema.Enums.CharType.Type.GreenWealth;
            else if (num == 13) result = Schema.Enums.CharType.Type.New;
            else if (num == 14) result = Schema.Enums.CharType.Type.Pest;
            else if (num == 15) result = Schema.Enums.CharType.Type.Sonja;
            else if (num == 16) result = Schema.Enums.CharType.Type.StrayFighter;
            else if (num == 17) result = Schema.Enums.CharType.Type.StrayHero;
            else if (num == 18) result = Schema.Enums.CharType.Type.StrayStealth;
            else if (num == 19) result = Schema.Enums.CharType.Type.None;
            else if (num == 99) result = Schema.Enums.CharType.Type.Max;
            else reader.ThrowEnumException(typeof(Schema.Enums.CharType.Type), num);
            return result;
        }
        /// <summary>
        /// Chat follows the wrapper pattern: the exact type only, then its captured extension data
        /// written back.
        /// </summary>
        private static void Write(Schema.Enums.Chat value, ProtoWriter writer)
        {
            // A Chat subclass goes to ThrowUnexpectedSubtype, and a null value fails at GetType
            // before anything is written.
            if ((object)value.GetType() != typeof(Schema.Enums.Chat)) TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.Chat), ((object)value).GetType());
            ProtoWriter.AppendExtensionData((IExtensible)value, writer);
        }
    }
}
