/*
 * Serializes and deserializes colosseum messages (clear results, guild and personal rankings,
 * personal info, presets and searches) to and from the protobuf wire format through protobuf-net's
 * ProtoWriter and ProtoReader, as members of a partial TypeModel. Each Write emits known fields in
 * ascending field-number order and finishes with any retained extension data. Each Read loops over
 * field headers until ReadFieldHeader returns 0, creating its target lazily, so a null argument
 * yields a new object and a non-null one is merged into. Nested messages are bracketed by
 * StartSubItem and EndSubItem and handed to the Read or Write overload matching their type. Enum
 * values go through explicit switch tables that map each named value to a fixed integer and throw
 * on anything else.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace Client.Unity
{
	public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
	{
		/// <summary>
		/// Reads a Clear message, merging into obj when it is non-null; with null, the first field
		/// seen (or the end of input) creates the object and registers it with the reader through
		/// NoteObject. The loop stops when ReadFieldHeader returns 0, which marks the end of the
		/// current message or sub-item.
		/// </summary>
		private static global::Message.Module.Colosseum.Clear Read(global::Message.Module.Colosseum.Clear obj, global::ProtoBuf.ProtoReader reader)
		{
			// Holds the decoded code across the switch; it reaches obj.Result only inside case 1,
			// so a message without field 1 leaves Result untouched.
			global::Message.Module.Colosseum.Clear.ErrorCode loc_result = default(global::Message.Module.Colosseum.Clear.ErrorCode);
			int loc_token;
			while((loc_token = reader.ReadFieldHeader()) > 0)
			switch(loc_token)
			{
			// Unknown field numbers are kept as extension data on obj instead of being dropped, so
			// a later Write can emit them again.
			default:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Clear(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Clear(), reader);
				int value1 = reader.ReadInt32();
				// Maps the wire integer by an explicit table rather than a cast: 0 gives SUCCESS,
				// 1 gives FAIL, and any other number, such as 7, throws through
				// ThrowEnumException.
				switch(value1)
				{
				case 0:
					loc_result = global::Message.Module.Colosseum.Clear.ErrorCode.SUCCESS;
					break;
				case 1:
					loc_result = global::Message.Module.Colosseum.Clear.ErrorCode.FAIL;
					break;
				default:
					reader.ThrowEnumException(typeof(global::Message.Module.Colosseum.Clear.ErrorCode), value1);
					break;
				}
				obj.Result = loc_result;
				break;
			case 2:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Clear(), reader);
				obj.Win = reader.ReadBoolean();
				break;
			case 3:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Clear(), reader);
				// The current Currency is passed in as the merge target for the nested message.
				var callback = obj.Currency;
				// StartSubItem reads the length prefix and confines the nested Read to those
				// bytes; EndSubItem must follow to restore the outer message's limits.
				var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				var res = Read(callback, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				// Keeps the existing Currency when the nested read hands back null.
				if(!ReferenceEquals(res, null)) obj.Currency = res;
				break;
			case 4:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Clear(), reader);
				obj.Rank = reader.ReadInt32();
				break;
			case 5:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Clear(), reader);
				obj.Rate = reader.ReadInt32();
				break;
			case 6:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Clear(), reader);
				obj.Total = reader.ReadInt64();
				break;
			}

			// An empty message never enters any case, so the object is created here to guarantee a
			// non-null return.
			if(obj == null)
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Clear(), reader);
			return obj;
		}
		/// <summary>
		/// Emits a Clear error code as field 1 with varint wire type, writing the fixed integer for
		/// each named value: FAIL goes out as the field 1 header followed by the varint 1. Values
		/// outside the table throw instead of writing.
		/// </summary>
		private static void Write(global::Message.Module.Colosseum.Clear.ErrorCode obj, global::ProtoBuf.ProtoWriter writer)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant, writer);
			switch(obj)
			{
			case global::Message.Module.Colosseum.Clear.ErrorCode.SUCCESS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
				break;
			case global::Message.Module.Colosseum.Clear.ErrorCode.FAIL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
				break;
			}
		}
		/// <summary>
		/// Reads only the varint body of a Clear error code, so the caller must already have
		/// consumed the field header. 0 and 1 map to SUCCESS and FAIL; any other number throws.
		/// </summary>
		private static global::Message.Module.Colosseum.Clear.ErrorCode Read(global::Message.Module.Colosseum.Clear.ErrorCode obj, global::ProtoBuf.ProtoReader reader)
		{
			global::Message.Module.Colosseum.Clear.ErrorCode res = default(global::Message.Module.Colosseum.Clear.ErrorCode);
			int value = reader.ReadInt32();
			switch(value)
			{
			case 0:
				res = global::Message.Module.Colosseum.Clear.ErrorCode.SUCCESS;
				break;
			case 1:
				res = global::Message.Module.Colosseum.Clear.ErrorCode.FAIL;
				break;
			default:
				reader.ThrowEnumException(typeof(global::Message.Module.Colosseum.Clear.ErrorCode), value);
				break;
			}
			return res;
		}

		/// <summary>
		/// Writes a GuildRanking. The exact-type check rejects subclasses, since only this type's
		/// fields would be written. Each Infos entry becomes its own length-delimited field 1, so a
		/// null or empty list writes nothing for field 1.
		/// </summary>
		private static void Write(global::Message.Module.Colosseum.GuildRanking obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(!ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Colosseum.GuildRanking)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Colosseum.GuildRanking), obj.GetType());
			var callback = obj.Infos;
			if(callback != null)
			foreach(var item in callback)
			{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
			// StartSubItem and EndSubItem bracket each element so its length prefix is written
			// around the nested bytes.
			var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
			}
			// Fields 2, 3, 4 and 6 are written even when zero, so their headers always appear on
			// the wire; PersnalInfo, by contrast, skips zero values.
			var value1 = obj.MyGuildRank;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
			var value2 = obj.MyGuildRate;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
			var value3 = obj.MyGuildTotal;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(value3, writer);
			string value4 = obj.MyGuildMasterName;
			// Only a null name is skipped; an empty string is still written as a zero-length field
			// 5.
			if(value4 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value4, writer);
			}
			var value5 = obj.MyGuildLevel;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(6,global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value5, writer);
			// Extension data retained from an earlier read is appended after the known fields.
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads a GuildRanking with the same lazy creation, merging and extension-data handling as
		/// the Clear reader.
		/// </summary>
		private static global::Message.Module.Colosseum.GuildRanking Read(global::Message.Module.Colosseum.GuildRanking obj, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			switch(num)
			{
			default:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.GuildRanking(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.GuildRanking(), reader);
				// list0 is obj.Infos when that is non-null, otherwise a new list.
				var list0 = obj.Infos ?? new List<global::Schema.Data.GuildRankingItem>();
				// Consecutive elements of field 1 are read in one pass: TryReadFieldHeader
				// consumes the next header only when it carries this same field number, so a
				// different field ends the do/while and is left for the outer loop. Each element
				// is read with null as its target.
				var __pbn__ListField0 = reader.FieldNumber;
				do
				{
					var token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					var return1 = Read((global::Schema.Data.GuildRankingItem)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
					list0.Add(return1);
				} while (reader.TryReadFieldHeader(__pbn__ListField0));
				break;
			case 2:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.GuildRanking(), reader);
				obj.MyGuildRank = reader.ReadInt32();
				break;
			case 3:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.GuildRanking(), reader);
				obj.MyGuildRate = reader.ReadInt32();
				break;
			case 4:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.GuildRanking(), reader);
				obj.MyGuildTotal = reader.ReadInt64();
				break;
			case 5:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.GuildRanking(), reader);
				string value5 = reader.ReadString();
				// A null string leaves MyGuildMasterName as it was.
				if(value5 != null) obj.MyGuildMasterName = value5;
				break;
			case 6:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.GuildRanking(), reader);
				obj.MyGuildLevel = reader.ReadInt32();
				break;
			}

			if(obj == null)
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.GuildRanking(), reader);
			return obj;
		}

		/// <summary>
		/// Writes PersnalInfo with zero suppression: each numeric field is emitted only when it
		/// differs from 0. For example, Rank 0 and Rate 5 write no field 1 and a field 2 holding
		/// the varint 5, and a reader then leaves Rank at whatever the object already held.
		/// </summary>
		private static void Write(global::Message.Module.Colosseum.PersnalInfo obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(!ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Colosseum.PersnalInfo)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Colosseum.PersnalInfo), obj.GetType());
			var value0 = obj.Rank;
			if(value0 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value0, writer);
			}
			var value1 = obj.Rate;
			if(value1 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
			}
			var value2 = obj.Total;
			if(value2 != default(long))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(value2, writer);
			}
			var value3 = obj.BeginSeason;
			if(value3 != default(long))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(value3, writer);
			}
			var value4 = obj.EndSeason;
			if(value4 != default(long))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt64(value4, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads PersnalInfo fields 1 to 5 into the matching properties; absent fields, including
		/// ones the writer skipped for being zero, keep their current values.
		/// </summary>
		private static global::Message.Module.Colosseum.PersnalInfo Read(global::Message.Module.Colosseum.PersnalInfo obj, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			switch(num)
			{
			default:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalInfo(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalInfo(), reader);
				obj.Rank = reader.ReadInt32();
				break;
			case 2:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalInfo(), reader);
				obj.Rate = reader.ReadInt32();
				break;
			case 3:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalInfo(), reader);
				obj.Total = reader.ReadInt64();
				break;
			case 4:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalInfo(), reader);
				obj.BeginSeason = reader.ReadInt64();
				break;
			case 5:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalInfo(), reader);
				obj.EndSeason = reader.ReadInt64();
				break;
			}

			if(obj == null)
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalInfo(), reader);
			return obj;
		}

		/// <summary>
		/// Writes PersnalRanking the same way as GuildRanking: one length-delimited field 1 per
		/// Infos entry, then MyRank, MyRate and MyTotal, always written, zero included.
		/// </summary>
		private static void Write(global::Message.Module.Colosseum.PersnalRanking obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(!ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Colosseum.PersnalRanking)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Colosseum.PersnalRanking), obj.GetType());
			var callback = obj.Infos;
			if(callback != null)
			foreach(var item in callback)
			{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
			var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
			}
			var value1 = obj.MyRank;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value1, writer);
			var value2 = obj.MyRate;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt32(value2, writer);
			var value3 = obj.MyTotal;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(value3, writer);
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads PersnalRanking; its field 1 handling matches the GuildRanking reader, with
		/// PersanlRankingItem as the element type.
		/// </summary>
		private static global::Message.Module.Colosseum.PersnalRanking Read(global::Message.Module.Colosseum.PersnalRanking obj, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			switch(num)
			{
			default:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalRanking(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalRanking(), reader);
				var list0 = obj.Infos ?? new List<global::Schema.Data.PersanlRankingItem>();
				var __pbn__ListField0 = reader.FieldNumber;
				do
				{
					var token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					var return1 = Read((global::Schema.Data.PersanlRankingItem)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
					list0.Add(return1);
				} while (reader.TryReadFieldHeader(__pbn__ListField0));
				break;
			case 2:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalRanking(), reader);
				obj.MyRank = reader.ReadInt32();
				break;
			case 3:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalRanking(), reader);
				obj.MyRate = reader.ReadInt32();
				break;
			case 4:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalRanking(), reader);
				obj.MyTotal = reader.ReadInt64();
				break;
			}

			if(obj == null)
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.PersnalRanking(), reader);
			return obj;
		}

		/// <summary>
		/// Writes each character id as its own field 1 varint, the unpacked repeated form; a null
		/// list writes no field 1.
		/// </summary>
		private static void Write(global::Message.Module.Colosseum.Preset obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(!ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Colosseum.Preset)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Colosseum.Preset), obj.GetType());
			var callback = obj.Characters;
			if(callback != null)
			foreach(var item in callback)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(item, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		private static global::Message.Module.Colosseum.Preset Read(global::Message.Module.Colosseum.Preset obj, global::ProtoBuf.ProtoReader reader)
		{
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			switch(num)
			{
			default:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Preset(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Preset(), reader);
				var list0 = obj.Characters ?? new List<int>();
				// Accepts both repeated encodings: separate field 1 varints, or one
				// length-delimited packed block. A packed block holding the varints 3, 8 and 12
				// yields three Add calls inside the HasSubValue loop, which stops at the end of
				// the block.
				if(reader.WireType != global::ProtoBuf.WireType.String)
				{
					var __pbn__ListField0 = reader.FieldNumber;
					do
					{
					list0.Add(reader.ReadInt32());
					} while (reader.TryReadFieldHeader(__pbn__ListField0));
				} else
				{
					var token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					while(global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, reader))
					{
					list0.Add(reader.ReadInt32());
					}
					global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
				}
				break;
			}

			if(obj == null)
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Preset(), reader);
			return obj;
		}

		/// <summary>
		/// Writes Search: characters as nested messages in field 1, then the result code in field
		/// 2, which is always written, SUCCESS included.
		/// </summary>
		private static void Write(global::Message.Module.Colosseum.Search obj, global::ProtoBuf.ProtoWriter writer)
		{
			if(!ReferenceEquals(obj.GetType(), typeof(global::Message.Module.Colosseum.Search)))
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Colosseum.Search), obj.GetType());
			var callback = obj.Characters;
			if(callback != null)
			foreach(var item in callback)
			{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.String, writer);
			var token0 = global::ProtoBuf.ProtoWriter.StartSubItem(item, writer);
			Write(item, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token0, writer);
			}
			var value1 = obj.Result;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2,global::ProtoBuf.WireType.Variant, writer);
			switch(value1)
			{
			case global::Message.Module.Colosseum.Search.ErrorCode.SUCCESS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
				break;
			case global::Message.Module.Colosseum.Search.ErrorCode.FAIL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
				break;
			case global::Message.Module.Colosseum.Search.ErrorCode.OWN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, value1);
				break;
			}
			var value2 = obj.Name;
			// Both null and empty names are skipped here, while GuildRanking skips only a null
			// master name.
			if(value2 != null && value2 != "")
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(3,global::ProtoBuf.WireType.String, writer);
				global::ProtoBuf.ProtoWriter.WriteString(value2, writer);
			}
			var value3 = obj.Score;
			if(value3 != default(int))
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(4,global::ProtoBuf.WireType.Variant, writer);
				global::ProtoBuf.ProtoWriter.WriteInt32(value3, writer);
			}
			// Currency is nested as a length-delimited field 5 only when it is present.
			var value4 = obj.Currency;
			if(value4 != null)
			{
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(5,global::ProtoBuf.WireType.String, writer);
				var token4 = global::ProtoBuf.ProtoWriter.StartSubItem(value4, writer);
				Write(value4, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token4, writer);
			}
			global::ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
		}
		/// <summary>
		/// Reads Search fields back, mapping field 2 through the same 0, 1, 2 table the writer
		/// uses; an unlisted number throws before obj.Result is assigned.
		/// </summary>
		private static global::Message.Module.Colosseum.Search Read(global::Message.Module.Colosseum.Search obj, global::ProtoBuf.ProtoReader reader)
		{
			global::Message.Module.Colosseum.Search.ErrorCode loc_result = default(global::Message.Module.Colosseum.Search.ErrorCode);
			int num;
			while((num = reader.ReadFieldHeader()) > 0)
			switch(num)
			{
			default:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Search(), reader);
				reader.AppendExtensionData(obj);
				break;
			case 1:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Search(), reader);
				var list0 = obj.Characters ?? new List<global::Schema.Data.Character>();
				// Reads a run of field 1 Character messages, each with null as its target, until
				// the next header carries a different field number.
				var __pbn__ListField0 = reader.FieldNumber;
				do
				{
					var token1 = global::ProtoBuf.ProtoReader.StartSubItem(reader);
					var return1 = Read((global::Schema.Data.Character)null, reader);
					global::ProtoBuf.ProtoReader.EndSubItem(token1, reader);
					list0.Add(return1);
				} while (reader.TryReadFieldHeader(__pbn__ListField0));
				break;
			case 2:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Search(), reader);
				int value2 = reader.ReadInt32();
				switch(value2)
				{
				case 0:
					loc_result = global::Message.Module.Colosseum.Search.ErrorCode.SUCCESS;
					break;
				case 1:
					loc_result = global::Message.Module.Colosseum.Search.ErrorCode.FAIL;
					break;
				case 2:
					loc_result = global::Message.Module.Colosseum.Search.ErrorCode.OWN;
					break;
				default:
					reader.ThrowEnumException(typeof(global::Message.Module.Colosseum.Search.ErrorCode), value2);
					break;
				}
				obj.Result = loc_result;
				break;
			case 3:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Search(), reader);
				string value3 = reader.ReadString();
				// Name changes only when a non-null string comes back.
				if(value3 != null) obj.Name = value3;
				break;
			case 4:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Search(), reader);
				obj.Score = reader.ReadInt32();
				break;
			case 5:
				if(obj == null)
				global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Search(), reader);
				// Merges field 5 into the existing Currency and keeps it when the nested read
				// returns null.
				var callback = obj.Currency;
				var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
				var res = Read(callback, reader);
				global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
				if(!ReferenceEquals(res, null)) obj.Currency = res;
				break;
			}
			if(obj == null)
			global::ProtoBuf.ProtoReader.NoteObject(obj = new global::Message.Module.Colosseum.Search(), reader);
			return obj;
		}

		/// <summary>
		/// Emits a Search error code as its own field 1 (SUCCESS 0, FAIL 1, OWN 2); the Search
		/// writer puts Result in field 2, not field 1.
		/// </summary>
		private static void Write(global::Message.Module.Colosseum.Search.ErrorCode obj, global::ProtoBuf.ProtoWriter writer)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1,global::ProtoBuf.WireType.Variant, writer);
			switch(obj)
			{
			case global::Message.Module.Colosseum.Search.ErrorCode.SUCCESS:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)0, writer);
				break;
			case global::Message.Module.Colosseum.Search.ErrorCode.FAIL:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)1, writer);
				break;
			case global::Message.Module.Colosseum.Search.ErrorCode.OWN:
				global::ProtoBuf.ProtoWriter.WriteInt32((int)2, writer);
				break;
			default:
				global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
				break;
			}
		}
		/// <summary>
		/// Decodes the varint body of a Search error code by the same table; the header must
		/// already be consumed, and any value other than 0, 1 or 2 throws.
		/// </summary>
		private static global::Message.Module.Colosseum.Search.ErrorCode Read(global::Message.Module.Colosseum.Search.ErrorCode obj, global::ProtoBuf.ProtoReader reader)
		{
			global::Message.Module.Colosseum.Search.ErrorCode res = default(global::Message.Module.Colosseum.Search.ErrorCode);
			int value = reader.ReadInt32();
			switch(value)
			{
			case 0:
				res = global::Message.Module.Colosseum.Search.ErrorCode.SUCCESS;
				break;
			case 1:
				res = global::Message.Module.Colosseum.Search.ErrorCode.FAIL;
				break;
			case 2:
				res = global::Message.Module.Colosseum.Search.ErrorCode.OWN;
				break;
			default:
				reader.ThrowEnumException(typeof(global::Message.Module.Colosseum.Search.ErrorCode), value);
				break;
			}
			return res;
		}
	}
}
