/*
 * Converts five schema message types and their nested enums to and from the protobuf wire format
 * through protobuf-net's ProtoReader and ProtoWriter, with one static Read or Write overload per
 * type. The message classes declare no fields of their own. Reading therefore stores every
 * incoming field in the object's extension data, and writing replays that data, so fields pass
 * through a read and write intact. Each enum writer emits one varint under field number 1, and
 * each enum reader accepts only the listed members, sending any other number to the library's enum
 * exception. GetKeyImpl maps a CLR type to its key in the knownTypes table, or to -1 when the type
 * is absent.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Client.Unity {
    public sealed partial class Serializer : TypeModel {
        /// <summary>
        /// Merges the current message into a, or into a new Ranking when a is null. Because the
        /// instance is created both on the first field header and after the loop, the method never
        /// returns null. For example, a message with fields 3 and 5 creates the object at header 3,
        /// stores both fields as extension data, and stops when the header read returns 0.
        /// </summary>
        private static Schema.Enums.Ranking Read(Schema.Enums.Ranking a, ProtoReader b) {
            int field;
            // ReadFieldHeader returns zero or less once this message's fields are exhausted, which
            // is the only way the loop ends.
            while((field = b.ReadFieldHeader()) > 0) {
                if(a == null) {
                    var ranking = new Schema.Enums.Ranking();
                    // The new object is registered with the reader before any data is stored in
                    // it, so the reader treats it as the object now being built.
                    ProtoReader.NoteObject(ranking, b);
                    a = ranking;
                }

                // Ranking has no declared fields here, so every field number ends up in extension
                // data. This call also consumes the field's payload, which the next
                // ReadFieldHeader call needs to land on a header.
                b.AppendExtensionData(a);
            }

            // Reached with a still null only when the message held no fields, e.g. a zero-length
            // payload. An empty Ranking is then returned rather than null.
            if(a == null) {
                var ranking = new Schema.Enums.Ranking();
                ProtoReader.NoteObject(ranking, b);
                a = ranking;
            }

            return a;
        }

        /// <summary>
        /// Writes the enum as field 1 with varint wire type. The header is emitted before the
        /// switch checks the value.
        /// </summary>
        private static void Write(Schema.Enums.Ranking.Type a, ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            // Only South, East, West and North are written. Any other integer cast to Ranking.Type
            // falls to default and raises the library's enum exception for writer b.
            switch(a) {
                case Schema.Enums.Ranking.Type.South:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Ranking.Type.South, b);
                    break;
                case Schema.Enums.Ranking.Type.East:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Ranking.Type.East, b);
                    break;
                case Schema.Enums.Ranking.Type.West:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Ranking.Type.West, b);
                    break;
                case Schema.Enums.Ranking.Type.North:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Ranking.Type.North, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }

        /// <summary>
        /// Decodes the int32 payload of an enum field whose header the caller has already consumed,
        /// and maps it back to a Ranking.Type member.
        /// </summary>
        private static Schema.Enums.Ranking.Type Read(Schema.Enums.Ranking.Type a, ProtoReader b) {
            // Starts from the enum's default. Every accepted number overwrites it before the
            // method returns.
            Schema.Enums.Ranking.Type value = default(Schema.Enums.Ranking.Type);
            int num = b.ReadInt32();
            // Each case compares against the member's own integer value, so the mapping follows
            // the enum definition. A number matching none of the four members reaches default, and
            // ThrowEnumException reports the enum type together with the raw number.
            switch(num) {
                case (int) Schema.Enums.Ranking.Type.South:
                    value = Schema.Enums.Ranking.Type.South;
                    break;
                case (int) Schema.Enums.Ranking.Type.East:
                    value = Schema.Enums.Ranking.Type.East;
                    break;
                case (int) Schema.Enums.Ranking.Type.West:
                    value = Schema.Enums.Ranking.Type.West;
                    break;
                case (int) Schema.Enums.Ranking.Type.North:
                    value = Schema.Enums.Ranking.Type.North;
                    break;
                default:
                    b.ThrowEnumException(typeof(Schema.Enums.Ranking.Type), num);
                    break;
            }
            return value;
        }

        /// <summary>
        /// The exact-type check makes an instance of a class derived from RegionEnemy raise an
        /// error instead of being written as its base type. A null a fails at GetType, so callers
        /// must pass an instance.
        /// </summary>
        private static void Write(Schema.Enums.RegionEnemy a, ProtoWriter b) {
            if(a.GetType() != typeof(Schema.Enums.RegionEnemy)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.RegionEnemy), a.GetType());
            }

            // With no declared fields, the stored extension data is the object's entire wire
            // content. An object built by Read round-trips to the same fields.
            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Works like the Ranking reader: the instance is created lazily, every field goes to
        /// extension data, and an empty message still produces a new RegionEnemy.
        /// </summary>
        private static Schema.Enums.RegionEnemy Read(Schema.Enums.RegionEnemy a, ProtoReader b) {
            int field;
            while((field = b.ReadFieldHeader()) > 0) {
                if(a == null) {
                    var regionEnemy = new Schema.Enums.RegionEnemy();
                    ProtoReader.NoteObject(regionEnemy, b);
                    a = regionEnemy;
                }

                // The field number is not inspected, so fields 1 and 99 are handled alike and both
                // are kept.
                b.AppendExtensionData(a);
            }

            if(a == null) {
                var regionEnemy = new Schema.Enums.RegionEnemy();
                ProtoReader.NoteObject(regionEnemy, b);
                a = regionEnemy;
            }

            return a;
        }

        /// <summary>
        /// Stores RegionEnemy.Type under field 1 as a varint, accepting E1 through E4 only.
        /// </summary>
        private static void Write(Schema.Enums.RegionEnemy.Type a, ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch(a) {
                case Schema.Enums.RegionEnemy.Type.E1:
                    ProtoWriter.WriteInt32((int) Schema.Enums.RegionEnemy.Type.E1, b);
                    break;
                case Schema.Enums.RegionEnemy.Type.E2:
                    ProtoWriter.WriteInt32((int) Schema.Enums.RegionEnemy.Type.E2, b);
                    break;
                case Schema.Enums.RegionEnemy.Type.E3:
                    ProtoWriter.WriteInt32((int) Schema.Enums.RegionEnemy.Type.E3, b);
                    break;
                case Schema.Enums.RegionEnemy.Type.E4:
                    ProtoWriter.WriteInt32((int) Schema.Enums.RegionEnemy.Type.E4, b);
                    break;
                default:
                    // Values outside the four members stop here, after the field header has
                    // already been sent to b.
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }

        /// <summary>
        /// Inverse of the writer above. An incoming number maps to E1, E2, E3 or E4, and anything
        /// else throws rather than being kept as an unnamed value.
        /// </summary>
        private static Schema.Enums.RegionEnemy.Type Read(Schema.Enums.RegionEnemy.Type a, ProtoReader b) {
            Schema.Enums.RegionEnemy.Type value = default(Schema.Enums.RegionEnemy.Type);
            int num = b.ReadInt32();
            switch(num) {
                case (int) Schema.Enums.RegionEnemy.Type.E1:
                    value = Schema.Enums.RegionEnemy.Type.E1;
                    break;
                case (int) Schema.Enums.RegionEnemy.Type.E2:
                    value = Schema.Enums.RegionEnemy.Type.E2;
                    break;
                case (int) Schema.Enums.RegionEnemy.Type.E3:
                    value = Schema.Enums.RegionEnemy.Type.E3;
                    break;
                case (int) Schema.Enums.RegionEnemy.Type.E4:
                    value = Schema.Enums.RegionEnemy.Type.E4;
                    break;
                default:
                    b.ThrowEnumException(typeof(Schema.Enums.RegionEnemy.Type), num);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Writes a RewardDaily by replaying its extension data, after rejecting any subclass
        /// instance through the exact runtime type comparison.
        /// </summary>
        private static void Write(Schema.Enums.RewardDaily a, ProtoWriter b) {
            if(a.GetType() != typeof(Schema.Enums.RewardDaily)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.RewardDaily), a.GetType());
            }

            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a RewardDaily with the same lazy-creation pattern. A supplied non-null a has new
        /// fields appended to its existing extension data instead of being replaced.
        /// </summary>
        private static Schema.Enums.RewardDaily Read(Schema.Enums.RewardDaily a, ProtoReader b) {
            int field;
            while((field = b.ReadFieldHeader()) > 0) {
                if(a == null) {
                    var rewardDaily = new Schema.Enums.RewardDaily();
                    ProtoReader.NoteObject(rewardDaily, b);
                    a = rewardDaily;
                }

                b.AppendExtensionData(a);
            }

            // Covers the empty-message case, so callers can rely on a non-null RewardDaily.
            if(a == null) {
                var rewardDaily = new Schema.Enums.RewardDaily();
                ProtoReader.NoteObject(rewardDaily, b);
                a = rewardDaily;
            }

            return a;
        }

        /// <summary>
        /// RewardDaily.Type has three accepted members, Tier1 to Tier3, each written as its integer
        /// value under field 1.
        /// </summary>
        private static void Write(Schema.Enums.RewardDaily.Type a, ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch(a) {
                case Schema.Enums.RewardDaily.Type.Tier1:
                    ProtoWriter.WriteInt32((int) Schema.Enums.RewardDaily.Type.Tier1, b);
                    break;
                case Schema.Enums.RewardDaily.Type.Tier2:
                    ProtoWriter.WriteInt32((int) Schema.Enums.RewardDaily.Type.Tier2, b);
                    break;
                case Schema.Enums.RewardDaily.Type.Tier3:
                    ProtoWriter.WriteInt32((int) Schema.Enums.RewardDaily.Type.Tier3, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }

        /// <summary>
        /// Maps an int32 back to Tier1, Tier2 or Tier3. For example, a number that equals none of
        /// the three tiers' values takes the default branch and throws.
        /// </summary>
        private static Schema.Enums.RewardDaily.Type Read(Schema.Enums.RewardDaily.Type a, ProtoReader b) {
            Schema.Enums.RewardDaily.Type value = default(Schema.Enums.RewardDaily.Type);
            int num = b.ReadInt32();
            switch(num) {
                case (int) Schema.Enums.RewardDaily.Type.Tier1:
                    value = Schema.Enums.RewardDaily.Type.Tier1;
                    break;
                case (int) Schema.Enums.RewardDaily.Type.Tier2:
                    value = Schema.Enums.RewardDaily.Type.Tier2;
                    break;
                case (int) Schema.Enums.RewardDaily.Type.Tier3:
                    value = Schema.Enums.RewardDaily.Type.Tier3;
                    break;
                default:
                    b.ThrowEnumException(typeof(Schema.Enums.RewardDaily.Type), num);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Serializes a Shop purely from extension data. The type check runs first, so nothing is
        /// written for a derived instance.
        /// </summary>
        private static void Write(Schema.Enums.Shop a, ProtoWriter b) {
            if(a.GetType() != typeof(Schema.Enums.Shop)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.Shop), a.GetType());
            }

            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Deserializes a Shop, collecting every field into extension data. The Shop object itself
        /// carries no typed values from this path.
        /// </summary>
        private static Schema.Enums.Shop Read(Schema.Enums.Shop a, ProtoReader b) {
            int field;
            while((field = b.ReadFieldHeader()) > 0) {
                if(a == null) {
                    var shop = new Schema.Enums.Shop();
                    ProtoReader.NoteObject(shop, b);
                    a = shop;
                }

                b.AppendExtensionData(a);
            }

            // Ensures an empty Shop message yields a fresh instance registered with the reader.
            if(a == null) {
                var shop = new Schema.Enums.Shop();
                ProtoReader.NoteObject(shop, b);
                a = shop;
            }

            return a;
        }

        /// <summary>
        /// Shop.LimitType is encoded as field 1, varint, and only Value00 to Value03 are allowed.
        /// </summary>
        private static void Write(Schema.Enums.Shop.LimitType a, ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch(a) {
                case Schema.Enums.Shop.LimitType.Value00:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.LimitType.Value00, b);
                    break;
                case Schema.Enums.Shop.LimitType.Value01:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.LimitType.Value01, b);
                    break;
                case Schema.Enums.Shop.LimitType.Value02:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.LimitType.Value02, b);
                    break;
                case Schema.Enums.Shop.LimitType.Value03:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.LimitType.Value03, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }

        /// <summary>
        /// Turns the raw number back into one of the four LimitType members. Both reader and writer
        /// check the same member list, so what one accepts the other can produce.
        /// </summary>
        private static Schema.Enums.Shop.LimitType Read(Schema.Enums.Shop.LimitType a, ProtoReader b) {
            Schema.Enums.Shop.LimitType value = default(Schema.Enums.Shop.LimitType);
            int num = b.ReadInt32();
            switch(num) {
                case (int) Schema.Enums.Shop.LimitType.Value00:
                    value = Schema.Enums.Shop.LimitType.Value00;
                    break;
                case (int) Schema.Enums.Shop.LimitType.Value01:
                    value = Schema.Enums.Shop.LimitType.Value01;
                    break;
                case (int) Schema.Enums.Shop.LimitType.Value02:
                    value = Schema.Enums.Shop.LimitType.Value02;
                    break;
                case (int) Schema.Enums.Shop.LimitType.Value03:
                    value = Schema.Enums.Shop.LimitType.Value03;
                    break;
                default:
                    b.ThrowEnumException(typeof(Schema.Enums.Shop.LimitType), num);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Shop.Type has ten accepted members, from Catalyst to Google. The writer emits the header
        /// and then the member's integer value.
        /// </summary>
        private static void Write(Schema.Enums.Shop.Type a, ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch(a) {
                case Schema.Enums.Shop.Type.Catalyst:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Catalyst, b);
                    break;
                case Schema.Enums.Shop.Type.Gold:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Gold, b);
                    break;
                case Schema.Enums.Shop.Type.Cube:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Cube, b);
                    break;
                case Schema.Enums.Shop.Type.Weapon:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Weapon, b);
                    break;
                case Schema.Enums.Shop.Type.RewardWeapon:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.RewardWeapon, b);
                    break;
                case Schema.Enums.Shop.Type.Currency:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Currency, b);
                    break;
                case Schema.Enums.Shop.Type.Random:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Random, b);
                    break;
                case Schema.Enums.Shop.Type.Purchase:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Purchase, b);
                    break;
                case Schema.Enums.Shop.Type.Offer:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Offer, b);
                    break;
                case Schema.Enums.Shop.Type.Google:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Shop.Type.Google, b);
                    break;
                // An undefined Shop.Type value, such as one produced by casting an arbitrary
                // integer, is rejected here.
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }

        /// <summary>
        /// Maps each of the ten Shop.Type numbers back to its member. Adding a member to the enum
        /// needs a matching case here and in the writer, or that value throws on both sides.
        /// </summary>
        private static Schema.Enums.Shop.Type Read(Schema.Enums.Shop.Type a, ProtoReader b) {
            Schema.Enums.Shop.Type value = default(Schema.Enums.Shop.Type);
            int num = b.ReadInt32();
            switch(num) {
                case (int) Schema.Enums.Shop.Type.Catalyst:
                    value = Schema.Enums.Shop.Type.Catalyst;
                    break;
                case (int) Schema.Enums.Shop.Type.Gold:
                    value = Schema.Enums.Shop.Type.Gold;
                    break;
                case (int) Schema.Enums.Shop.Type.Cube:
                    value = Schema.Enums.Shop.Type.Cube;
                    break;
                case (int) Schema.Enums.Shop.Type.Weapon:
                    value = Schema.Enums.Shop.Type.Weapon;
                    break;
                case (int) Schema.Enums.Shop.Type.RewardWeapon:
                    value = Schema.Enums.Shop.Type.RewardWeapon;
                    break;
                case (int) Schema.Enums.Shop.Type.Currency:
                    value = Schema.Enums.Shop.Type.Currency;
                    break;
                case (int) Schema.Enums.Shop.Type.Random:
                    value = Schema.Enums.Shop.Type.Random;
                    break;
                case (int) Schema.Enums.Shop.Type.Purchase:
                    value = Schema.Enums.Shop.Type.Purchase;
                    break;
                case (int) Schema.Enums.Shop.Type.Offer:
                    value = Schema.Enums.Shop.Type.Offer;
                    break;
                case (int) Schema.Enums.Shop.Type.Google:
                    value = Schema.Enums.Shop.Type.Google;
                    break;
                default:
                    b.ThrowEnumException(typeof(Schema.Enums.Shop.Type), num);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Writes a Stance from its extension data after the exact-type check. The method is the
        /// counterpart of the Stance reader below.
        /// </summary>
        private static void Write(Schema.Enums.Stance a, ProtoWriter b) {
            if(a.GetType() != typeof(Schema.Enums.Stance)) {
                TypeModel.ThrowUnexpectedSubtype(typeof(Schema.Enums.Stance), a.GetType());
            }

            ProtoWriter.AppendExtensionData(a, b);
        }

        /// <summary>
        /// Reads a Stance with lazy creation and extension-data storage. A non-null a is filled in
        /// place and returned as the same reference.
        /// </summary>
        private static Schema.Enums.Stance Read(Schema.Enums.Stance a, ProtoReader b) {
            int field;
            while((field = b.ReadFieldHeader()) > 0) {
                if(a == null) {
                    var stance = new Schema.Enums.Stance();
                    ProtoReader.NoteObject(stance, b);
                    a = stance;
                }

                b.AppendExtensionData(a);
            }

            if(a == null) {
                var stance = new Schema.Enums.Stance();
                ProtoReader.NoteObject(stance, b);
                a = stance;
            }

            return a;
        }

        /// <summary>
        /// Stance.Type accepts seven members, Stand through Jump, each written under field 1 as a
        /// varint.
        /// </summary>
        private static void Write(Schema.Enums.Stance.Type a, ProtoWriter b) {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
            switch(a) {
                case Schema.Enums.Stance.Type.Stand:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Stance.Type.Stand, b);
                    break;
                case Schema.Enums.Stance.Type.Sit:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Stance.Type.Sit, b);
                    break;
                case Schema.Enums.Stance.Type.Lay:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Stance.Type.Lay, b);
                    break;
                case Schema.Enums.Stance.Type.Kneel:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Stance.Type.Kneel, b);
                    break;
                case Schema.Enums.Stance.Type.Crawl:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Stance.Type.Crawl, b);
                    break;
                case Schema.Enums.Stance.Type.Sprawl:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Stance.Type.Sprawl, b);
                    break;
                case Schema.Enums.Stance.Type.Jump:
                    ProtoWriter.WriteInt32((int) Schema.Enums.Stance.Type.Jump, b);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }

        /// <summary>
        /// Decodes a Stance.Type. An unknown number throws via ThrowEnumException instead of
        /// yielding a value outside the seven members.
        /// </summary>
        private static Schema.Enums.Stance.Type Read(Schema.Enums.Stance.Type a, ProtoReader b) {
            Schema.Enums.Stance.Type value = default(Schema.Enums.Stance.Type);
            int num = b.ReadInt32();
            switch(num) {
                case (int) Schema.Enums.Stance.Type.Stand:
                    value = Schema.Enums.Stance.Type.Stand;
                    break;
                case (int) Schema.Enums.Stance.Type.Sit:
                    value = Schema.Enums.Stance.Type.Sit;
                    break;
                case (int) Schema.Enums.Stance.Type.Lay:
                    value = Schema.Enums.Stance.Type.Lay;
                    break;
                case (int) Schema.Enums.Stance.Type.Kneel:
                    value = Schema.Enums.Stance.Type.Kneel;
                    break;
                case (int) Schema.Enums.Stance.Type.Crawl:
                    value = Schema.Enums.Stance.Type.Crawl;
                    break;
                case (int) Schema.Enums.Stance.Type.Sprawl:
                    value = Schema.Enums.Stance.Type.Sprawl;
                    break;
                case (int) Schema.Enums.Stance.Type.Jump:
                    value = Schema.Enums.Stance.Type.Jump;
                    break;
                default:
                    b.ThrowEnumException(typeof(Schema.Enums.Stance.Type), num);
                    break;
            }
            return value;
        }

        /// <summary>
        /// Returns the key registered for type, which TypeModel uses to identify the type's
        /// serializer.
        /// </summary>
        protected override int GetKeyImpl(Type type) {
            int num;

            // The lookup matches the exact Type object, so a derived or unregistered type is not
            // found.
            if(knownTypes.TryGetValue(type, out num)) {
                return num;
            }

            // -1 signals that this model does not handle the type.
            return -1;
        }
    }
}
