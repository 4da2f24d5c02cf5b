/*
 * Reads and writes several Schema.Data message types, the replay Action and the Accessory.Type
 * enum as protobuf through protobuf-net's ProtoReader and ProtoWriter. Each Read loops over field
 * headers, creates its target on the first field if none was passed in, sets properties by field
 * number and keeps unknown fields as extension data. Each Write emits properties under the same
 * field numbers, then appends that extension data so unknown fields survive a round trip. Nested
 * messages, such as WorldPvP's Info entries and Info's Preset, are framed with
 * StartSubItem/EndSubItem and handed to the overload for their type, so every Read and Write pair
 * must agree on field numbers and wire types.
 */
using ProtoBuf;

using Schema.Data;
using Action = Schema.Data.Replay.Action;
using Schema.Enums;


namespace Client.Unity {
public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Fills an Action from the reader, merging into obj when one is passed. Field 1 is a float and
	/// fields 2 to 7 are Int32 values. If the same number repeats, the last value read wins.
	/// </summary>
	static Action Read(Action obj, ProtoReader reader) {
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Known cases end with continue. The default case's break leaves only the switch, so
		// the loop still goes on to the next header.
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
		case 1:
			// The instance is created lazily in every case, so one exists whichever field arrives
			// first. NoteObject registers it with the reader before any property is set.
			if(obj == null) {
				Action created = new Action();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			// This is the only field read as a 32-bit float. The writer must use a matching fixed
			// 32-bit encoding for field 1.
			obj.Time = reader.ReadSingle();
			continue;
		case 2:
			if(obj == null) {
				Action created = new Action();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Type = reader.ReadInt32();
			continue;
		case 3:
			if(obj == null) {
				Action created = new Action();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Value0 = reader.ReadInt32();
			continue;
		case 4:
			if(obj == null) {
				Action created = new Action();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Value1 = reader.ReadInt32();
			continue;
		case 5:
			if(obj == null) {
				Action created = new Action();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Value2 = reader.ReadInt32();
			continue;
		case 6:
			if(obj == null) {
				Action created = new Action();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Value3 = reader.ReadInt32();
			continue;
		case 7:
			if(obj == null) {
				Action created = new Action();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Value4 = reader.ReadInt32();
			continue;
		// Unrecognised field numbers are kept on obj as extension data rather than skipped. Write
		// methods re-emit them through AppendExtensionData.
		default:
			if(obj == null) {
				Action created = new Action();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
			break;
		}

		// This handles an empty message: the loop never ran, so a default instance is created here
		// and the caller never receives null.
		if(obj == null) {
			Action created = new Action();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes RetryBoost's five Int32 properties as varint fields 1 to 5, in that order, each
	/// written even when zero. For example, Id = 0 still emits header 1 followed by value 0.
	/// </summary>
	static void Write(RetryBoost obj, ProtoWriter writer) {
		// Only the exact type is accepted. A derived instance throws, because only the fields
		// declared here would be serialized.
		if(obj.GetType() != typeof(RetryBoost)) ThrowUnexpectedSubtype(typeof(RetryBoost), obj.GetType());
	

			{
				int value = obj.Id;
				
				
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.Card;
				
				
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.Level;
				
				
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.PER;
				
				
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.UID;
				
				
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

		// Extension data is appended after the known fields, so fields that Read did not recognise
		// are written back out.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Mirrors Write(RetryBoost): fields 1 to 5 map to Id, Card, Level, PER and UID. Fields missing
	/// from the stream leave the existing or default values unchanged.
	/// </summary>
	static RetryBoost Read(RetryBoost obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
		case 1:
			if(obj == null) {
				RetryBoost created = new RetryBoost();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Id = reader.ReadInt32();
			continue;
		case 2:
			if(obj == null) {
				RetryBoost created = new RetryBoost();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Card = reader.ReadInt32();
			continue;
		case 3:
			if(obj == null) {
				RetryBoost created = new RetryBoost();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Level = reader.ReadInt32();
			continue;
		case 4:
			if(obj == null) {
				RetryBoost created = new RetryBoost();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.PER = reader.ReadInt32();
			continue;
		case 5:
			if(obj == null) {
				RetryBoost created = new RetryBoost();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.UID = reader.ReadInt32();
			continue;
		default:
			if(obj == null) {
				RetryBoost created = new RetryBoost();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
			break;
		}

		if(obj == null) {
			RetryBoost created = new RetryBoost();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes SyncExp's three Int32 properties as varint fields 1 to 3, always including zeros.
	/// </summary>
	static void Write(SyncExp obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(SyncExp)) ThrowUnexpectedSubtype(typeof(SyncExp), obj.GetType());
	

			{
				int value = obj.CharacterUID;
				
				
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.CharacterExp;
				
				
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.TrainingExp;
				
				
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads SyncExp fields 1 to 3 back into CharacterUID, CharacterExp and TrainingExp. Unknown
	/// numbers go to extension data.
	/// </summary>
	static SyncExp Read(SyncExp obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
		case 1:
			if(obj == null) {
				SyncExp created = new SyncExp();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.CharacterUID = reader.ReadInt32();
			continue;
		case 2:
			if(obj == null) {
				SyncExp created = new SyncExp();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.CharacterExp = reader.ReadInt32();
			continue;
		case 3:
			if(obj == null) {
				SyncExp created = new SyncExp();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.TrainingExp = reader.ReadInt32();
			continue;
		default:
			if(obj == null) {
				SyncExp created = new SyncExp();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
			break;
		}

		if(obj == null) {
			SyncExp created = new SyncExp();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes TrainingSlot with three Int32 fields (1 to 3) followed by three Int64 time fields (4
	/// to 6). All six are written as varints.
	/// </summary>
	static void Write(TrainingSlot obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(TrainingSlot)) ThrowUnexpectedSubtype(typeof(TrainingSlot), obj.GetType());
	

			{
				int value = obj.SlotUID;
				
				
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.CharacterUID;
				
				
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.Metadata;
				
				
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				// The time values are 64-bit, so values beyond the Int32 range survive. Read must
				// use ReadInt64 for fields 4 to 6 to match.
				long value = obj.BeginTime;
				
				
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt64(value, writer);
			}

			{
				long value = obj.UpdateTime;
				
				
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt64(value, writer);
			}

			{
				long value = obj.ExpireTime;
				
				
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt64(value, writer);
			}

		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads TrainingSlot fields 1 to 3 with ReadInt32 and fields 4 to 6 with ReadInt64, matching
	/// the widths the writer uses.
	/// </summary>
	static TrainingSlot Read(TrainingSlot obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
		case 1:
			if(obj == null) {
				TrainingSlot created = new TrainingSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.SlotUID = reader.ReadInt32();
			continue;
		case 2:
			if(obj == null) {
				TrainingSlot created = new TrainingSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.CharacterUID = reader.ReadInt32();
			continue;
		case 3:
			if(obj == null) {
				TrainingSlot created = new TrainingSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Metadata = reader.ReadInt32();
			continue;
		case 4:
			if(obj == null) {
				TrainingSlot created = new TrainingSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.BeginTime = reader.ReadInt64();
			continue;
		case 5:
			if(obj == null) {
				TrainingSlot created = new TrainingSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.UpdateTime = reader.ReadInt64();
			continue;
		case 6:
			if(obj == null) {
				TrainingSlot created = new TrainingSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.ExpireTime = reader.ReadInt64();
			continue;
		default:
			if(obj == null) {
				TrainingSlot created = new TrainingSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
			break;
		}

		if(obj == null) {
			TrainingSlot created = new TrainingSlot();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes Trap's Id and Level as varint fields 1 and 2.
	/// </summary>
	static void Write(Trap obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Trap)) ThrowUnexpectedSubtype(typeof(Trap), obj.GetType());
	

			{
				int value = obj.Id;
				
				
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.Level;
				
				
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads Trap fields 1 and 2 into Id and Level. Any other number goes to extension data.
	/// </summary>
	static Trap Read(Trap obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
		case 1:
			if(obj == null) {
				Trap created = new Trap();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Id = reader.ReadInt32();
			continue;
		case 2:
			if(obj == null) {
				Trap created = new Trap();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Level = reader.ReadInt32();
			continue;
		default:
			if(obj == null) {
				Trap created = new Trap();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
			break;
		}

		if(obj == null) {
			Trap created = new Trap();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes TrapSlot's UID, Research and Level as Int32 fields 1 to 3, and Timeatamp as Int64
	/// field 4.
	/// </summary>
	static void Write(TrapSlot obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(TrapSlot)) ThrowUnexpectedSubtype(typeof(TrapSlot), obj.GetType());
	

			{
				int value = obj.UID;
				
				
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.Research;
				
				
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.Level;
				
				
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				long value = obj.Timeatamp;
				
				
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt64(value, writer);
			}

		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads TrapSlot. Field 4 is read as Int64 to match the writer's WriteInt64.
	/// </summary>
	static TrapSlot Read(TrapSlot obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
		case 1:
			if(obj == null) {
				TrapSlot created = new TrapSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.UID = reader.ReadInt32();
			continue;
		case 2:
			if(obj == null) {
				TrapSlot created = new TrapSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Research = reader.ReadInt32();
			continue;
		case 3:
			if(obj == null) {
				TrapSlot created = new TrapSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Level = reader.ReadInt32();
			continue;
		case 4:
			if(obj == null) {
				TrapSlot created = new TrapSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Timeatamp = reader.ReadInt64();
			continue;
		default:
			if(obj == null) {
				TrapSlot created = new TrapSlot();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
			break;
		}

		if(obj == null) {
			TrapSlot created = new TrapSlot();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Each Info entry is written as its own length-delimited field 1, so a list of three produces
	/// three field-1 records. A null or empty list writes no field 1 at all.
	/// </summary>
	static void Write(WorldPvP obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(WorldPvP)) ThrowUnexpectedSubtype(typeof(WorldPvP), obj.GetType());
	

		{
			System.Collections.Generic.List<WorldPvP.Info> infos = obj.Infos;
			
			
			if(infos != null) foreach(WorldPvP.Info info in infos) {
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem opens a length-prefixed frame for the nested message. EndSubItem
				// closes it after Write(Info) has emitted the entry's fields.
				SubItemToken token = ProtoWriter.StartSubItem(info, writer);
				Write(info, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads WorldPvP. Field 1 holds repeated Info entries, and every other field goes to extension
	/// data.
	/// </summary>
	static WorldPvP Read(WorldPvP obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
		case 1:
			if(obj == null) {
				WorldPvP created = new WorldPvP();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			{
				// An existing Infos list is reused, so decoded entries are added after any entries
				// already present. A new list is created only when the property is null.
				System.Collections.Generic.List<WorldPvP.Info> infos = obj.Infos;
				if(infos == null) {
					infos = new System.Collections.Generic.List<WorldPvP.Info>();
				}
				int fieldNumber = reader.FieldNumber;
				// The outer loop has already consumed the first field-1 header. TryReadFieldHeader
				// consumes the next header only if it is also field 1, so consecutive entries are
				// read here. A different header is left for the outer loop.
				do {
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing null makes each entry decode into a fresh Info instead of merging
					// into an earlier one.
					WorldPvP.Info item = Read((WorldPvP.Info)null, reader);
					ProtoReader.EndSubItem(token, reader);
					infos.Add(item);
				} while(reader.TryReadFieldHeader(fieldNumber));
			}
			continue;
		default:
			if(obj == null) {
				WorldPvP created = new WorldPvP();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
			break;
		}

		if(obj == null) {
			WorldPvP created = new WorldPvP();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes WorldPvP.Info. Idx, Clear, UID and Level are always written. Name, Preset and Wanted
	/// are written only when they have a value.
	/// </summary>
	static void Write(WorldPvP.Info obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(WorldPvP.Info)) ThrowUnexpectedSubtype(typeof(WorldPvP.Info), obj.GetType());
	

			{
				int value = obj.Idx;
				
				
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

		{
			string name = obj.Name;
			
			
			// A null Name is omitted entirely. When reading, an absent field 2 leaves Name as it
			// was.
			if(name != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(name, writer);
			}
		}
			{
				int value = obj.Clear;
				
				
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

			{
				int value = obj.UID;
				
				
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

		{
			Preset preset = obj.Preset;
			
			
			// Preset is written as a nested length-delimited message under field 5, and only when
			// it is non-null.
			if(preset != null) {
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(preset, writer);
				Write(preset, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
			{
				int value = obj.Level;
				
				
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(value, writer);
			}

		{
			long value = obj.Wanted;
			
			// Unlike the other numeric fields, Wanted is skipped when it is 0. A reader of that
			// output keeps whatever Wanted value its target already had.
			if(value != default(long)) {
				ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
				ProtoWriter.WriteInt64(value, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads WorldPvP.Info by field number. Field 2 is a string, field 5 is a nested Preset and
	/// field 7 is Int64.
	/// </summary>
	static WorldPvP.Info Read(WorldPvP.Info obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) switch(field) {
		case 1:
			if(obj == null) {
				WorldPvP.Info created = new WorldPvP.Info();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Idx = reader.ReadInt32();
			continue;
		case 2:
			if(obj == null) {
				WorldPvP.Info created = new WorldPvP.Info();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			{
				WorldPvP.Info target = obj;
				string name = reader.ReadString();
				// Name is assigned only when ReadString returns non-null, so an existing Name is
				// never replaced by null.
				if(name != null) target.Name = name;
			}
			continue;
		case 3:
			if(obj == null) {
				WorldPvP.Info created = new WorldPvP.Info();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Clear = reader.ReadInt32();
			continue;
		case 4:
			if(obj == null) {
				WorldPvP.Info created = new WorldPvP.Info();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.UID = reader.ReadInt32();
			continue;
		case 5:
			if(obj == null) {
				WorldPvP.Info created = new WorldPvP.Info();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			{
				WorldPvP.Info target = obj;
				// The current Preset is passed in so that decoded fields merge into it. If field 5
				// appears twice, the second occurrence merges into the object built by the first.
				Preset existing = obj.Preset;
				SubItemToken token = ProtoReader.StartSubItem(reader);
				Preset preset = Read(existing, reader);
				ProtoReader.EndSubItem(token, reader);
				// The returned Preset is stored only when non-null, so an existing Preset is not
				// cleared.
				if(preset != null) target.Preset = preset;
			}
			continue;
		case 6:
			if(obj == null) {
				WorldPvP.Info created = new WorldPvP.Info();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Level = reader.ReadInt32();
			continue;
		case 7:
			if(obj == null) {
				WorldPvP.Info created = new WorldPvP.Info();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			obj.Wanted = reader.ReadInt64();
			continue;
		default:
			if(obj == null) {
				WorldPvP.Info created = new WorldPvP.Info();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
			break;
		}

		if(obj == null) {
			WorldPvP.Info created = new WorldPvP.Info();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Accessory has no fields of its own here, so writing it emits only its stored extension data.
	/// </summary>
	static void Write(Accessory obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Accessory)) ThrowUnexpectedSubtype(typeof(Accessory), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// With no known fields, every header read is routed into extension data. An empty message
	/// yields a new default Accessory.
	/// </summary>
	static Accessory Read(Accessory obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(obj == null) {
				Accessory created = new Accessory();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if(obj == null) {
			Accessory created = new Accessory();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}

	/// <summary>
	/// Writes the enum as field 1 with its wire number: Accessory is 1, Sticker is 2 and Icon is 3.
	/// For example, Sticker emits header 1 followed by 2. Any other value throws through
	/// ThrowEnumException after the header has been written.
	/// </summary>
	static void Write(Accessory.Type value, ProtoWriter writer) {
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch(value) {
		case Accessory.Type.Accessory:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case Accessory.Type.Sticker:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case Accessory.Type.Icon:
			ProtoWriter.WriteInt32(3, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Maps the raw Int32 back to a member, so raw 3 gives Icon. A raw value other than 1, 2 or 3
	/// goes to ThrowEnumException.
	/// </summary>
	static Accessory.Type Read(Accessory.Type value, ProtoReader reader) {
		Accessory.Type result = default(Accessory.Type);
		int raw = reader.ReadInt32();
    	switch(raw) {
		case 1:
			result = Accessory.Type.Accessory;
			break;
		case 2:
			result = Accessory.Type.Sticker;
			break;
		case 3:
			result = Accessory.Type.Icon;
			break;
		default:
			reader.ThrowEnumException(typeof(Accessory.Type), raw);
			break;
		}
		return result;
	}


	/// <summary>
	/// Like Accessory, Achievement has no declared fields here, and only its extension data is
	/// written.
	/// </summary>
	static void Write(Achievement obj, ProtoWriter writer) {
		if(obj.GetType() != typeof(Achievement)) ThrowUnexpectedSubtype(typeof(Achievement), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Every field of an Achievement message is stored as extension data. The method always returns
	/// an instance, creating one when the stream is empty.
	/// </summary>
	static Achievement Read(Achievement obj, ProtoReader reader) {
		int field;
		while((field = reader.ReadFieldHeader()) > 0) {
			if(obj == null) {
				Achievement created = new Achievement();
				ProtoReader.NoteObject(created, reader);
				obj = created;
			}
			reader.AppendExtensionData(obj);
		}
		if(obj == null) {
			Achievement created = new Achievement();
			ProtoReader.NoteObject(created, reader);
			obj = created;
		}
		return obj;
	}
}

}
