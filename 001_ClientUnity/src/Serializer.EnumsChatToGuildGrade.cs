/*
 * Converts schema enum wrapper types and their nested Type enums to and from protobuf wire format,
 * as static helpers in a serializer derived from TypeModel. Each wrapper's Write rejects derived
 * instances and emits only the extension data the object holds. Each wrapper's Read gathers every
 * incoming field into that extension store, creating the instance lazily and registering it with
 * the reader. Each nested Type enum's Write emits field 1 as a varint, and only for a listed
 * member; its Read takes just the varint value, maps it back through a switch, and throws on
 * anything unlisted. Adding an enum member therefore needs matching edits in both the Write chain
 * and the Read switch.
 */
namespace Client.Unity
{
	using ProtoBuf;
	using ProtoBuf.Meta;
	using System;

	public sealed partial class Serializer : TypeModel
	{
		/// <summary>
		/// Reads a Chat message whose fields all go to extension data. A non-default value passed
		/// in is appended to rather than replaced, which gives protobuf merge behaviour.
		/// </summary>
		private static global::Schema.Enums.Chat Read(global::Schema.Enums.Chat value, global::ProtoBuf.ProtoReader source)
		{
			// Only used to drive the loop condition; no field is decoded into a member, so the
			// number is never compared.
			int fieldNumber;
			// ReadFieldHeader returns zero at the end of the message, which ends the loop.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				// Creates the instance on the first field and passes it to NoteObject before any
				// data is appended, so the reader knows of the object from the moment it exists.
				if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Chat(), source); }
				// Copies the current field into the object's extension store, whatever its number
				// or wire type. Repeated or duplicated fields are appended in the order they
				// arrive.
				source.AppendExtensionData(value);
			}
			// Covers an empty message. With no fields the loop never runs, yet the caller still
			// gets a new, registered instance instead of the default.
			if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Chat(), source); }
			// The result is never the default: it is either the instance passed in or the one
			// created and noted above.
			return value;
		}
		/// <summary>
		/// Writes a Chat.Type as field 1. For example, Guild becomes tag byte 0x08 (field number 1
		/// shifted left three bits, wire type 0), followed by Guild's integer value as a varint.
		/// </summary>
		private static void Write(global::Schema.Enums.Chat.Type value, global::ProtoBuf.ProtoWriter dest)
		{
			// The field number and the Variant wire type are fixed here. The matching Read
			// consumes only the value, so the header on the read side is handled by its caller.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Each branch writes the member's own integer. A value cast from an integer that
			// matches no listed member falls through to ThrowEnumException, and no value is
			// written.
			if (value == global::Schema.Enums.Chat.Type.All) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Chat.Type.All, dest); }
			else if (value == global::Schema.Enums.Chat.Type.Guild) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Chat.Type.Guild, dest); }
			else if (value == global::Schema.Enums.Chat.Type.World) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Chat.Type.World, dest); }
			else { ProtoWriter.ThrowEnumException(dest, value); }
		}
		/// <summary>
		/// Decodes a Chat.Type from the varint at the reader's position. The field header must
		/// already have been read. The incoming value is replaced on every successful path.
		/// </summary>
		private static global::Schema.Enums.Chat.Type Read(global::Schema.Enums.Chat.Type value, global::ProtoBuf.ProtoReader source)
		{
			// Reads a signed 32-bit varint. The switch below works on this raw integer, not on an
			// enum value.
			int wireValue = source.ReadInt32();
			// Switch labels must be distinct constants, so two members sharing one integer would
			// not compile here.
			switch (wireValue)
			{
				// Each case assigns the member whose integer matched, so the result is always a
				// defined member and never an arbitrary cast.
				case (int)global::Schema.Enums.Chat.Type.All: value = global::Schema.Enums.Chat.Type.All; break;
				case (int)global::Schema.Enums.Chat.Type.Guild: value = global::Schema.Enums.Chat.Type.Guild; break;
				case (int)global::Schema.Enums.Chat.Type.World: value = global::Schema.Enums.Chat.Type.World; break;
				// Any integer outside the three listed members throws rather than producing an
				// undefined enum value. A stream carrying an extra member therefore fails the
				// read.
				default: source.ThrowEnumException(typeof(global::Schema.Enums.Chat.Type), wireValue); break;
			}
			return value;
		}
		/// <summary>
		/// Writes a Class wrapper by replaying only its stored extension fields. Bytes gathered by
		/// the Class reader are written back unchanged.
		/// </summary>
		private static void Write(global::Schema.Enums.Class value, global::ProtoBuf.ProtoWriter dest)
		{
			// Exact type check: GetType returns the runtime type, so a derived instance throws
			// here even though it could be assigned to Class.
			if ((object)value.GetType() != typeof(global::Schema.Enums.Class))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Class), value.GetType());
			}
            // Writes back each extension field the object holds. An instance built from an empty
            // message holds none, so it adds no bytes.
            ProtoWriter.AppendExtensionData(value, dest);
		}
		/// <summary>
		/// Uses the same collect-everything scheme as the Chat reader. For example, a Class message
		/// carrying fields 1 and 2 yields one Class whose extension store holds both fields.
		/// </summary>
		private static global::Schema.Enums.Class Read(global::Schema.Enums.Class value, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			// The loop stops when ReadFieldHeader returns zero at the message end.
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				// The instance is noted with the reader before its first field is appended, so the
				// object exists before data is attached.
				if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Class(), source); }
				source.AppendExtensionData(value);
			}
			// An empty Class message still produces a fresh, registered instance.
			if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Class(), source); }
			return value;
		}
		/// <summary>
		/// Accepts seven members, None through Monk, each written as its own integer. Any other
		/// value throws after the field header and before any value is written.
		/// </summary>
		private static void Write(global::Schema.Enums.Class.Type value, global::ProtoBuf.ProtoWriter dest)
		{
			// Fixed field 1 and wire type Variant, matching the layout the other Type writers in
			// this class use.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			if (value == global::Schema.Enums.Class.Type.None) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Class.Type.None, dest); }
			else if (value == global::Schema.Enums.Class.Type.Warrior) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Class.Type.Warrior, dest); }
			else if (value == global::Schema.Enums.Class.Type.Mage) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Class.Type.Mage, dest); }
			else if (value == global::Schema.Enums.Class.Type.Archer) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Class.Type.Archer, dest); }
			else if (value == global::Schema.Enums.Class.Type.Rogue) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Class.Type.Rogue, dest); }
			else if (value == global::Schema.Enums.Class.Type.Paladin) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Class.Type.Paladin, dest); }
			else if (value == global::Schema.Enums.Class.Type.Monk) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Class.Type.Monk, dest); }
			else { ProtoWriter.ThrowEnumException(dest, value); }
		}
		/// <summary>
		/// Reads the Class.Type value as an Int32. This method does not see the field number, so
		/// the caller decides which field the value came from.
		/// </summary>
		private static global::Schema.Enums.Class.Type Read(global::Schema.Enums.Class.Type value, global::ProtoBuf.ProtoReader source)
		{
			int wireValue = source.ReadInt32();
			switch (wireValue)
			{
				// None is matched like any other member; its integer gets no special treatment.
				case (int)global::Schema.Enums.Class.Type.None: value = global::Schema.Enums.Class.Type.None; break;
				case (int)global::Schema.Enums.Class.Type.Warrior: value = global::Schema.Enums.Class.Type.Warrior; break;
				case (int)global::Schema.Enums.Class.Type.Mage: value = global::Schema.Enums.Class.Type.Mage; break;
				case (int)global::Schema.Enums.Class.Type.Archer: value = global::Schema.Enums.Class.Type.Archer; break;
				case (int)global::Schema.Enums.Class.Type.Rogue: value = global::Schema.Enums.Class.Type.Rogue; break;
				case (int)global::Schema.Enums.Class.Type.Paladin: value = global::Schema.Enums.Class.Type.Paladin; break;
				case (int)global::Schema.Enums.Class.Type.Monk: value = global::Schema.Enums.Class.Type.Monk; break;
				// An integer outside the seven members throws instead of being cast to Class.Type.
				default: source.ThrowEnumException(typeof(global::Schema.Enums.Class.Type), wireValue); break;
			}
			return value;
		}
		/// <summary>
		/// Writes a Currency wrapper from its extension data only, after refusing any derived
		/// runtime type.
		/// </summary>
		private static void Write(global::Schema.Enums.Currency value, global::ProtoBuf.ProtoWriter dest)
		{
			// The cast to object makes this a plain reference comparison of Type objects.
			if ((object)value.GetType() != typeof(global::Schema.Enums.Currency))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Currency), value.GetType());
			}
            // Replays the stored fields, so bytes gathered by the Currency reader are written back
            // unchanged.
            ProtoWriter.AppendExtensionData(value, dest);
		}
		/// <summary>
		/// Reads a Currency message field by field into extension data, appending to a passed-in
		/// instance when one is supplied.
		/// </summary>
		private static global::Schema.Enums.Currency Read(global::Schema.Enums.Currency value, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				// Lazy creation: no allocation happens until the first field header is read, and
				// then exactly one instance is created.
				if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Currency(), source); }
				source.AppendExtensionData(value);
			}
			// A zero-field Currency message still returns a new, noted instance.
			if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Currency(), source); }
			return value;
		}
		/// <summary>
		/// Accepts seven currency members. For example, Gold is written as tag byte 0x08 followed
		/// by Gold's integer as a varint, which takes one byte for values 0 to 127 and more above
		/// that.
		/// </summary>
		private static void Write(global::Schema.Enums.Currency.Type value, global::ProtoBuf.ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Members are tested in order, so a value near the end of the chain is written only
			// after every earlier comparison fails.
			if (value == global::Schema.Enums.Currency.Type.Copper) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Currency.Type.Copper, dest); }
			else if (value == global::Schema.Enums.Currency.Type.Gold) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Currency.Type.Gold, dest); }
			else if (value == global::Schema.Enums.Currency.Type.Ms) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Currency.Type.Ms, dest); }
			else if (value == global::Schema.Enums.Currency.Type.Seeds) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Currency.Type.Seeds, dest); }
			else if (value == global::Schema.Enums.Currency.Type.ActionPoints) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Currency.Type.ActionPoints, dest); }
			else if (value == global::Schema.Enums.Currency.Type.TrainingPoints) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Currency.Type.TrainingPoints, dest); }
			else if (value == global::Schema.Enums.Currency.Type.RefundTickets) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Currency.Type.RefundTickets, dest); }
			else { ProtoWriter.ThrowEnumException(dest, value); }
		}
		/// <summary>
		/// Decodes a Currency.Type varint; the caller must already have consumed the field header.
		/// </summary>
		private static global::Schema.Enums.Currency.Type Read(global::Schema.Enums.Currency.Type value, global::ProtoBuf.ProtoReader source)
		{
			int wireValue = source.ReadInt32();
			switch (wireValue)
			{
				case (int)global::Schema.Enums.Currency.Type.Copper: value = global::Schema.Enums.Currency.Type.Copper; break;
				case (int)global::Schema.Enums.Currency.Type.Gold: value = global::Schema.Enums.Currency.Type.Gold; break;
				case (int)global::Schema.Enums.Currency.Type.Ms: value = global::Schema.Enums.Currency.Type.Ms; break;
				case (int)global::Schema.Enums.Currency.Type.Seeds: value = global::Schema.Enums.Currency.Type.Seeds; break;
				case (int)global::Schema.Enums.Currency.Type.ActionPoints: value = global::Schema.Enums.Currency.Type.ActionPoints; break;
				case (int)global::Schema.Enums.Currency.Type.TrainingPoints: value = global::Schema.Enums.Currency.Type.TrainingPoints; break;
				case (int)global::Schema.Enums.Currency.Type.RefundTickets: value = global::Schema.Enums.Currency.Type.RefundTickets; break;
				// An integer matching none of the seven currency members throws rather than
				// passing through.
				default: source.ThrowEnumException(typeof(global::Schema.Enums.Currency.Type), wireValue); break;
			}
			return value;
		}
		/// <summary>
		/// Writes a Device wrapper from its extension data alone, after checking its runtime type.
		/// </summary>
		private static void Write(global::Schema.Enums.Device value, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)value.GetType() != typeof(global::Schema.Enums.Device))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Device), value.GetType());
			}
            // Writes back each extension field the Device holds, in the order they were stored.
            ProtoWriter.AppendExtensionData(value, dest);
		}
		/// <summary>
		/// Gathers every Device field as extension data. Merging into a supplied instance keeps the
		/// fields it already held.
		/// </summary>
		private static global::Schema.Enums.Device Read(global::Schema.Enums.Device value, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				// Creating the instance and noting it happen together, before any field is
				// attached.
				if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Device(), source); }
				source.AppendExtensionData(value);
			}
			// Ensures that even an empty Device message produces a registered object.
			if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Device(), source); }
			return value;
		}
		/// <summary>
		/// UnknownDeviceType is an ordinary listed member here and is written like the rest. The
		/// fallback for unlisted values is the exception in the final else.
		/// </summary>
		private static void Write(global::Schema.Enums.Device.Type value, global::ProtoBuf.ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// Each branch writes exactly the integer of the member it tested, so the value written
			// matches the member one for one.
			if (value == global::Schema.Enums.Device.Type.ADeviceType) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Device.Type.ADeviceType, dest); }
			else if (value == global::Schema.Enums.Device.Type.BDeviceType) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Device.Type.BDeviceType, dest); }
			else if (value == global::Schema.Enums.Device.Type.CDeviceType) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Device.Type.CDeviceType, dest); }
			else if (value == global::Schema.Enums.Device.Type.DDeviceType) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Device.Type.DDeviceType, dest); }
			else if (value == global::Schema.Enums.Device.Type.UnknownDeviceType) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Device.Type.UnknownDeviceType, dest); }
			else { ProtoWriter.ThrowEnumException(dest, value); }
		}
		/// <summary>
		/// Decodes a Device.Type varint; only the five listed members are accepted.
		/// </summary>
		private static global::Schema.Enums.Device.Type Read(global::Schema.Enums.Device.Type value, global::ProtoBuf.ProtoReader source)
		{
			int wireValue = source.ReadInt32();
			switch (wireValue)
			{
				case (int)global::Schema.Enums.Device.Type.ADeviceType: value = global::Schema.Enums.Device.Type.ADeviceType; break;
				case (int)global::Schema.Enums.Device.Type.BDeviceType: value = global::Schema.Enums.Device.Type.BDeviceType; break;
				case (int)global::Schema.Enums.Device.Type.CDeviceType: value = global::Schema.Enums.Device.Type.CDeviceType; break;
				case (int)global::Schema.Enums.Device.Type.DDeviceType: value = global::Schema.Enums.Device.Type.DDeviceType; break;
				case (int)global::Schema.Enums.Device.Type.UnknownDeviceType: value = global::Schema.Enums.Device.Type.UnknownDeviceType; break;
				// An integer outside the five members throws; it is not mapped to
				// UnknownDeviceType.
				default: source.ThrowEnumException(typeof(global::Schema.Enums.Device.Type), wireValue); break;
			}
			return value;
		}
		/// <summary>
		/// Writes an ErrorCode wrapper from its extension data, after refusing any derived runtime
		/// type.
		/// </summary>
		private static void Write(global::Schema.Enums.ErrorCode value, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)value.GetType() != typeof(global::Schema.Enums.ErrorCode))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.ErrorCode), value.GetType());
			}
            // Only extension data is emitted; no declared field of ErrorCode is written by this
            // method.
            ProtoWriter.AppendExtensionData(value, dest);
		}
		/// <summary>
		/// Reads an ErrorCode message by storing every field as extension data on one instance.
		/// </summary>
		private static global::Schema.Enums.ErrorCode Read(global::Schema.Enums.ErrorCode value, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.ErrorCode(), source); }
				source.AppendExtensionData(value);
			}
			// An empty ErrorCode message still yields a fresh, noted instance.
			if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.ErrorCode(), source); }
			return value;
		}
		/// <summary>
		/// The longest chain in the file. The value is compared against each member in turn, and an
		/// unlisted code throws only after every comparison has failed.
		/// </summary>
		private static void Write(global::Schema.Enums.ErrorCode.Type value, global::ProtoBuf.ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// OK is tested first, so it exits after one comparison; later members cost one
			// comparison per earlier branch.
			if (value == global::Schema.Enums.ErrorCode.Type.OK) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.OK, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.ClientTooOld) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.ClientTooOld, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.AccountNameIllegal) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.AccountNameIllegal, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.AccountNameOccupied) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.AccountNameOccupied, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.PasswordLengthWrong) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.PasswordLengthWrong, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.PasswordIllegal) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.PasswordIllegal, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.WrongAccount) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.WrongAccount, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.WrongPassword) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.WrongPassword, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.CharactorNameIllegal) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.CharactorNameIllegal, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.CharactorNameOccupied) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.CharactorNameOccupied, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.CharactorIdOccupied) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.CharactorIdOccupied, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.CharacterLimited) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.CharacterLimited, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.PlayerIsBlocked) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.PlayerIsBlocked, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.LowGrade) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.LowGrade, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GuildNameIllegal) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GuildNameIllegal, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GuildNameOccupied) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GuildNameOccupied, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GuildAlreadyExists) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GuildAlreadyExists, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GuildIsFull) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GuildIsFull, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GuildIsDisbanding) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GuildIsDisbanding, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GuildNeedLeader) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GuildNeedLeader, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GuildCantEditSelf) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GuildCantEditSelf, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.IsReported) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.IsReported, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.IsInBlackList) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.IsInBlackList, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.IsAlreadyFriend) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.IsAlreadyFriend, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.FriendListIsFull) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.FriendListIsFull, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.BagIsFull) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.BagIsFull, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.ItemNotExists) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.ItemNotExists, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GoodsNotFound) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GoodsNotFound, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.GoldNotEnough) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.GoldNotEnough, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.ProtocolError) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.ProtocolError, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.CouldNotConnect) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.CouldNotConnect, dest); }
			else if (value == global::Schema.Enums.ErrorCode.Type.ServerMaintenance) { ProtoWriter.WriteInt32((int)global::Schema.Enums.ErrorCode.Type.ServerMaintenance, dest); }
			else { ProtoWriter.ThrowEnumException(dest, value); }
		}
		/// <summary>
		/// Decodes an ErrorCode.Type varint. Unlike Write's chain, the switch here is not tied to
		/// member order.
		/// </summary>
		private static global::Schema.Enums.ErrorCode.Type Read(global::Schema.Enums.ErrorCode.Type value, global::ProtoBuf.ProtoReader source)
		{
			int wireValue = source.ReadInt32();
			// Case labels come from the enum itself, so changing a member's integer changes the
			// wire value on both sides.
			switch (wireValue)
			{
				case (int)global::Schema.Enums.ErrorCode.Type.OK: value = global::Schema.Enums.ErrorCode.Type.OK; break;
				case (int)global::Schema.Enums.ErrorCode.Type.ClientTooOld: value = global::Schema.Enums.ErrorCode.Type.ClientTooOld; break;
				case (int)global::Schema.Enums.ErrorCode.Type.AccountNameIllegal: value = global::Schema.Enums.ErrorCode.Type.AccountNameIllegal; break;
				case (int)global::Schema.Enums.ErrorCode.Type.AccountNameOccupied: value = global::Schema.Enums.ErrorCode.Type.AccountNameOccupied; break;
				case (int)global::Schema.Enums.ErrorCode.Type.PasswordLengthWrong: value = global::Schema.Enums.ErrorCode.Type.PasswordLengthWrong; break;
				case (int)global::Schema.Enums.ErrorCode.Type.PasswordIllegal: value = global::Schema.Enums.ErrorCode.Type.PasswordIllegal; break;
				case (int)global::Schema.Enums.ErrorCode.Type.WrongAccount: value = global::Schema.Enums.ErrorCode.Type.WrongAccount; break;
				case (int)global::Schema.Enums.ErrorCode.Type.WrongPassword: value = global::Schema.Enums.ErrorCode.Type.WrongPassword; break;
				case (int)global::Schema.Enums.ErrorCode.Type.CharactorNameIllegal: value = global::Schema.Enums.ErrorCode.Type.CharactorNameIllegal; break;
				case (int)global::Schema.Enums.ErrorCode.Type.CharactorNameOccupied: value = global::Schema.Enums.ErrorCode.Type.CharactorNameOccupied; break;
				case (int)global::Schema.Enums.ErrorCode.Type.CharactorIdOccupied: value = global::Schema.Enums.ErrorCode.Type.CharactorIdOccupied; break;
				case (int)global::Schema.Enums.ErrorCode.Type.CharacterLimited: value = global::Schema.Enums.ErrorCode.Type.CharacterLimited; break;
				case (int)global::Schema.Enums.ErrorCode.Type.PlayerIsBlocked: value = global::Schema.Enums.ErrorCode.Type.PlayerIsBlocked; break;
				case (int)global::Schema.Enums.ErrorCode.Type.LowGrade: value = global::Schema.Enums.ErrorCode.Type.LowGrade; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GuildNameIllegal: value = global::Schema.Enums.ErrorCode.Type.GuildNameIllegal; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GuildNameOccupied: value = global::Schema.Enums.ErrorCode.Type.GuildNameOccupied; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GuildAlreadyExists: value = global::Schema.Enums.ErrorCode.Type.GuildAlreadyExists; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GuildIsFull: value = global::Schema.Enums.ErrorCode.Type.GuildIsFull; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GuildIsDisbanding: value = global::Schema.Enums.ErrorCode.Type.GuildIsDisbanding; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GuildNeedLeader: value = global::Schema.Enums.ErrorCode.Type.GuildNeedLeader; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GuildCantEditSelf: value = global::Schema.Enums.ErrorCode.Type.GuildCantEditSelf; break;
				case (int)global::Schema.Enums.ErrorCode.Type.IsReported: value = global::Schema.Enums.ErrorCode.Type.IsReported; break;
				case (int)global::Schema.Enums.ErrorCode.Type.IsInBlackList: value = global::Schema.Enums.ErrorCode.Type.IsInBlackList; break;
				case (int)global::Schema.Enums.ErrorCode.Type.IsAlreadyFriend: value = global::Schema.Enums.ErrorCode.Type.IsAlreadyFriend; break;
				case (int)global::Schema.Enums.ErrorCode.Type.FriendListIsFull: value = global::Schema.Enums.ErrorCode.Type.FriendListIsFull; break;
				case (int)global::Schema.Enums.ErrorCode.Type.BagIsFull: value = global::Schema.Enums.ErrorCode.Type.BagIsFull; break;
				case (int)global::Schema.Enums.ErrorCode.Type.ItemNotExists: value = global::Schema.Enums.ErrorCode.Type.ItemNotExists; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GoodsNotFound: value = global::Schema.Enums.ErrorCode.Type.GoodsNotFound; break;
				case (int)global::Schema.Enums.ErrorCode.Type.GoldNotEnough: value = global::Schema.Enums.ErrorCode.Type.GoldNotEnough; break;
				case (int)global::Schema.Enums.ErrorCode.Type.ProtocolError: value = global::Schema.Enums.ErrorCode.Type.ProtocolError; break;
				case (int)global::Schema.Enums.ErrorCode.Type.CouldNotConnect: value = global::Schema.Enums.ErrorCode.Type.CouldNotConnect; break;
				case (int)global::Schema.Enums.ErrorCode.Type.ServerMaintenance: value = global::Schema.Enums.ErrorCode.Type.ServerMaintenance; break;
				// An integer matching none of the listed codes throws, so a code this enum does
				// not list cannot be read.
				default: source.ThrowEnumException(typeof(global::Schema.Enums.ErrorCode.Type), wireValue); break;
			}
			return value;
		}
		/// <summary>
		/// Writes an Event wrapper from its stored extension fields after the exact type check.
		/// </summary>
		private static void Write(global::Schema.Enums.Event value, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)value.GetType() != typeof(global::Schema.Enums.Event))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Event), value.GetType());
			}
            // Replays the extension fields exactly as the Event reader stored them.
            ProtoWriter.AppendExtensionData(value, dest);
		}
		/// <summary>
		/// Reads an Event message field by field into extension data on a single instance.
		/// </summary>
		private static global::Schema.Enums.Event Read(global::Schema.Enums.Event value, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Event(), source); }
				source.AppendExtensionData(value);
			}
			// An Event message with no fields still returns a registered instance.
			if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Event(), source); }
			return value;
		}
		/// <summary>
		/// Accepts four Event.Type members, each written as field 1 with its own integer value.
		/// </summary>
		private static void Write(global::Schema.Enums.Event.Type value, global::ProtoBuf.ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// An unlisted value skips every branch and reaches ThrowEnumException in the final
			// else.
			if (value == global::Schema.Enums.Event.Type.Forward) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Event.Type.Forward, dest); }
			else if (value == global::Schema.Enums.Event.Type.Spawn) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Event.Type.Spawn, dest); }
			else if (value == global::Schema.Enums.Event.Type.Attack) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Event.Type.Attack, dest); }
			else if (value == global::Schema.Enums.Event.Type.Destroy) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Event.Type.Destroy, dest); }
			else { ProtoWriter.ThrowEnumException(dest, value); }
		}
		/// <summary>
		/// Decodes an Event.Type varint whose header was consumed by the caller.
		/// </summary>
		private static global::Schema.Enums.Event.Type Read(global::Schema.Enums.Event.Type value, global::ProtoBuf.ProtoReader source)
		{
			int wireValue = source.ReadInt32();
			switch (wireValue)
			{
				case (int)global::Schema.Enums.Event.Type.Forward: value = global::Schema.Enums.Event.Type.Forward; break;
				case (int)global::Schema.Enums.Event.Type.Spawn: value = global::Schema.Enums.Event.Type.Spawn; break;
				case (int)global::Schema.Enums.Event.Type.Attack: value = global::Schema.Enums.Event.Type.Attack; break;
				case (int)global::Schema.Enums.Event.Type.Destroy: value = global::Schema.Enums.Event.Type.Destroy; break;
				// Integers outside the four members throw instead of producing an undefined
				// Event.Type.
				default: source.ThrowEnumException(typeof(global::Schema.Enums.Event.Type), wireValue); break;
			}
			return value;
		}
		/// <summary>
		/// Writes a Grade wrapper from extension data only, refusing derived runtime types.
		/// </summary>
		private static void Write(global::Schema.Enums.Grade value, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)value.GetType() != typeof(global::Schema.Enums.Grade))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.Grade), value.GetType());
			}
            // Emits only what the Grade object stores as extension data.
            ProtoWriter.AppendExtensionData(value, dest);
		}
		/// <summary>
		/// Reads a Grade message into extension data, creating the instance on the first field.
		/// </summary>
		private static global::Schema.Enums.Grade Read(global::Schema.Enums.Grade value, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Grade(), source); }
				source.AppendExtensionData(value);
			}
			// Returns a fresh, noted Grade even for a message with no fields.
			if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.Grade(), source); }
			return value;
		}
		/// <summary>
		/// Accepts ten members, None through Divine. Order in the chain affects only how many
		/// comparisons run, not the bytes written.
		/// </summary>
		private static void Write(global::Schema.Enums.Grade.Type value, global::ProtoBuf.ProtoWriter dest)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			// The tested member's own integer is what reaches the stream, so the output matches
			// the enum declaration exactly.
			if (value == global::Schema.Enums.Grade.Type.None) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.None, dest); }
			else if (value == global::Schema.Enums.Grade.Type.Newbie) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.Newbie, dest); }
			else if (value == global::Schema.Enums.Grade.Type.Famous) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.Famous, dest); }
			else if (value == global::Schema.Enums.Grade.Type.Great) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.Great, dest); }
			else if (value == global::Schema.Enums.Grade.Type.Hero) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.Hero, dest); }
			else if (value == global::Schema.Enums.Grade.Type.Legend) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.Legend, dest); }
			else if (value == global::Schema.Enums.Grade.Type.Myth) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.Myth, dest); }
			else if (value == global::Schema.Enums.Grade.Type.God) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.God, dest); }
			else if (value == global::Schema.Enums.Grade.Type.Mog) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.Mog, dest); }
			else if (value == global::Schema.Enums.Grade.Type.Divine) { ProtoWriter.WriteInt32((int)global::Schema.Enums.Grade.Type.Divine, dest); }
			else { ProtoWriter.ThrowEnumException(dest, value); }
		}
		/// <summary>
		/// Decodes a Grade.Type varint into one of the ten listed members.
		/// </summary>
		private static global::Schema.Enums.Grade.Type Read(global::Schema.Enums.Grade.Type value, global::ProtoBuf.ProtoReader source)
		{
			int wireValue = source.ReadInt32();
			switch (wireValue)
			{
				case (int)global::Schema.Enums.Grade.Type.None: value = global::Schema.Enums.Grade.Type.None; break;
				case (int)global::Schema.Enums.Grade.Type.Newbie: value = global::Schema.Enums.Grade.Type.Newbie; break;
				case (int)global::Schema.Enums.Grade.Type.Famous: value = global::Schema.Enums.Grade.Type.Famous; break;
				case (int)global::Schema.Enums.Grade.Type.Great: value = global::Schema.Enums.Grade.Type.Great; break;
				case (int)global::Schema.Enums.Grade.Type.Hero: value = global::Schema.Enums.Grade.Type.Hero; break;
				case (int)global::Schema.Enums.Grade.Type.Legend: value = global::Schema.Enums.Grade.Type.Legend; break;
				case (int)global::Schema.Enums.Grade.Type.Myth: value = global::Schema.Enums.Grade.Type.Myth; break;
				case (int)global::Schema.Enums.Grade.Type.God: value = global::Schema.Enums.Grade.Type.God; break;
				case (int)global::Schema.Enums.Grade.Type.Mog: value = global::Schema.Enums.Grade.Type.Mog; break;
				case (int)global::Schema.Enums.Grade.Type.Divine: value = global::Schema.Enums.Grade.Type.Divine; break;
				// Any integer outside the ten members throws rather than returning an undefined
				// grade.
				default: source.ThrowEnumException(typeof(global::Schema.Enums.Grade.Type), wireValue); break;
			}
			return value;
		}
		/// <summary>
		/// Writes a GuildGrade wrapper by replaying its extension fields after the exact type
		/// check.
		/// </summary>
		private static void Write(global::Schema.Enums.GuildGrade value, global::ProtoBuf.ProtoWriter dest)
		{
			if ((object)value.GetType() != typeof(global::Schema.Enums.GuildGrade))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Enums.GuildGrade), value.GetType());
			}
            // Emits the stored fields exactly as the GuildGrade reader collected them.
            ProtoWriter.AppendExtensionData(value, dest);
		}
		/// <summary>
		/// Reads a GuildGrade message by appending each field, whatever its number, to the
		/// instance's extension store.
		/// </summary>
		private static global::Schema.Enums.GuildGrade Read(global::Schema.Enums.GuildGrade value, global::ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while ((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				// Notes the instance with the reader as soon as it is created, before its first
				// field is appended.
				if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.GuildGrade(), source); }
				source.AppendExtensionData(value);
			}
			// Creates and notes an instance when the message had no fields, so callers never
			// receive the default.
			if (value == default) { ProtoReader.NoteObject(value = new global::Schema.Enums.GuildGrade(), source); }
			return value;
		}
	}
}
