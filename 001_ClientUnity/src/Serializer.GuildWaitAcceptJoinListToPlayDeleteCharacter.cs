/*
 * Encodes and decodes the guild pending-join list and the coin-mode start, coin-mode clear and
 * delete-character messages with protobuf-net's ProtoReader and ProtoWriter. Each message Write
 * checks the exact runtime type, emits fields in ascending field number with a header before every
 * value, wraps nested messages in StartSubItem/EndSubItem, and appends stored extension data last.
 * Each message Read loops over field headers, creates and registers its target object only when a
 * field or the end of input arrives, dispatches by field number, and hands unknown numbers to
 * extension data. Enum members are mapped to explicit wire integers, and any unlisted value
 * throws.
 */
using ProtoBuf.Meta;
using T = ProtoBuf.Meta.TypeModel;
using W = ProtoBuf.WireType;

namespace Client.Unity {
	public sealed partial class Serializer : TypeModel {

		/// <summary>
		/// Decodes a WaitAcceptJoinList from the current reader position. The caller may pass an
		/// existing instance to read into, or null to have one created. Field 1 holds the repeated
		/// Info entries. Every other field number is kept as extension data so it is not lost.
		/// </summary>
		static Message.Module.Guild.WaitAcceptJoinList Read(Message.Module.Guild.WaitAcceptJoinList a, ProtoBuf.ProtoReader b) {
			int field;
			// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the
			// loop. A positive value is the field number of the next value to read.
			while ((field = b.ReadFieldHeader()) > 0) {
				if (field == 1) {
					// The target is created lazily, so a caller-supplied instance is filled in
					// place. NoteObject registers a new instance with the reader as soon as it
					// exists, before any field is stored on it.
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList c;
						ProtoBuf.ProtoReader.NoteObject(c = new global::Message.Module.Guild.WaitAcceptJoinList(), b);
						a = c;
					}
					var d = a.Infos ?? new global::System.Collections.Generic.List<global::Message.Module.Guild.WaitAcceptJoinList.Info>();
					// The field number is captured once so the loop below can test whether the
					// next header repeats the same field.
					int key = b.FieldNumber;
					// Repeated message fields arrive as one length-prefixed entry per element. The
					// do/while reads the entry whose header was already consumed, then keeps going
					// while TryReadFieldHeader(key) finds another header with the same number. For
					// three consecutive field-1 entries it runs three times, and a following
					// field-2 header is left for the outer loop.
					do {
						var typed_list = d;
						var token = ProtoBuf.ProtoReader.StartSubItem(b);
						// Passing default(Info), which is null, makes the Info reader build a
						// fresh object for each element instead of merging into a previous one.
						// StartSubItem and EndSubItem bound the read to that element's length
						// prefix.
						var typed_item = Read(default(global::Message.Module.Guild.WaitAcceptJoinList.Info), b);
						ProtoBuf.ProtoReader.EndSubItem(token, b);
						typed_list.Add(typed_item);
					} while (b.TryReadFieldHeader(key));
				}
				else {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList c;
						ProtoBuf.ProtoReader.NoteObject(c = new global::Message.Module.Guild.WaitAcceptJoinList(), b);
						a = c;
					}
					// Unknown field numbers are stored on the object instead of being skipped, so
					// they can be re-emitted by AppendExtensionData when the object is written.
					b.AppendExtensionData(a);
				}
			}
			// Reached when the input had no fields at all, for example a zero-length sub-item. An
			// empty instance is still created and registered, so this method does not return null.
			if (a == null) {
				global::Message.Module.Guild.WaitAcceptJoinList c;
				ProtoBuf.ProtoReader.NoteObject(c = new global::Message.Module.Guild.WaitAcceptJoinList(), b);
				a = c;
			}
			return a;
		}
		/// <summary>
		/// Encodes one Info entry. The enclosing list writer supplies the field header and sub-item
		/// bracketing around it.
		/// </summary>
		static void Write(global::Message.Module.Guild.WaitAcceptJoinList.Info a, ProtoBuf.ProtoWriter b) {
			// Only the exact Info type is accepted. A subclass instance throws instead of being
			// written with only the base fields.
			if (((object)a).GetType() != typeof(global::Message.Module.Guild.WaitAcceptJoinList.Info)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.WaitAcceptJoinList.Info), ((object)a).GetType());
			}
			// Integer fields Idx, Level, InviterIdx and ColosseumScore are written as varints even
			// when they are zero, so a zero value still appears on the wire.
			int num = a.Idx;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt32(num, b);
			string str = a.Name;
			// Strings are the only fields here that can be absent. A null Name or InviterName is
			// skipped entirely rather than written as an empty string.
			if (str != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, W.String, b);
				 ProtoBuf.ProtoWriter.WriteString(str, b);
			}
			int num2 = a.Level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt32(num2, b);
			int num3 = a.InviterIdx;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt32(num3, b);
			string str2 = a.InviterName;
			if (str2 != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, W.String, b);
				 ProtoBuf.ProtoWriter.WriteString(str2, b);
			}
			int num4 = a.ColosseumScore;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt32(num4, b);
			// Online is the one 64-bit field and uses WriteInt64. It is read back with ReadInt64
			// for field 7, and the two must stay paired.
			long num5 = a.Online;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt64(num5, b);
			// Unknown fields collected when this object was read are written back after the known
			// fields.
			ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Decodes one Info. Each known field number assigns exactly one property, so a repeated
		/// number simply overwrites the earlier value; for example, two field-3 values 5 then 8
		/// leave Level at 8.
		/// </summary>
		static global::Message.Module.Guild.WaitAcceptJoinList.Info Read(global::Message.Module.Guild.WaitAcceptJoinList.Info a, ProtoBuf.ProtoReader b) {
			int num;
			while ((num = b.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
						a = b2;
					}
					a.Idx = b.ReadInt32();
				}
				else if (num == 2) {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
						a = b2;
					}
					global::Message.Module.Guild.WaitAcceptJoinList.Info info = a;
					string name = b.ReadString();
					// A null string from the reader leaves the existing Name untouched instead of
					// clearing it. The same guard is used for InviterName on field 5.
					if (name != null) {
						info.Name = name;
					}
				}
				else if (num == 3) {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
						a = b2;
					}
					a.Level = b.ReadInt32();
				}
				else if (num == 4) {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
						a = b2;
					}
					a.InviterIdx = b.ReadInt32();
				}
				else if (num == 5) {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
						a = b2;
					}
					global::Message.Module.Guild.WaitAcceptJoinList.Info info2 = a;
					string inviterName = b.ReadString();
					if (inviterName != null) {
						info2.InviterName = inviterName;
					}
				}
				else if (num == 6) {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
						a = b2;
					}
					a.ColosseumScore = b.ReadInt32();
				}
				else if (num == 7) {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
						a = b2;
					}
					a.Online = b.ReadInt64();
				}
				else {
					if (a == null) {
						global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
						a = b2;
					}
					// Field numbers outside 1 to 7 are kept as extension data rather than raising
					// an error.
					b.AppendExtensionData(a);
				}
			}
			// An Info with no fields still comes back as a new, registered instance, never null.
			if (a == null) {
				global::Message.Module.Guild.WaitAcceptJoinList.Info b2;
				ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Guild.WaitAcceptJoinList.Info(), b);
				a = b2;
			}
			return a;
		}
		/// <summary>
		/// Encodes a CoinModeClear. Field 2 is an enum mapped by hand, fields 3, 5 and 8 are nested
		/// messages, and field 4 is written only when non-zero.
		/// </summary>
		static void Write(global::Message.Module.Play.CoinModeClear a, ProtoBuf.ProtoWriter b) {
			if (((object)a).GetType() != typeof(global::Message.Module.Play.CoinModeClear)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.CoinModeClear), ((object)a).GetType());
			}
			int num = a.Id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt32(num, b);
			global::Message.Module.Play.CoinModeClear.ErrorCode result = a.Result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, W.Variant, b);
			// Enum members are translated to fixed wire numbers rather than cast. For example,
			// KNOWN_ERROR is sent as 99 and PIVOT_INVALID as 1; the Read switch below must use the
			// same table.
			switch (result) {
			case global::Message.Module.Play.CoinModeClear.ErrorCode.SUCCESS:
				 ProtoBuf.ProtoWriter.WriteInt32(0, b);
				break;
			case global::Message.Module.Play.CoinModeClear.ErrorCode.PIVOT_INVALID:
				 ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			case global::Message.Module.Play.CoinModeClear.ErrorCode.KNOWN_ERROR:
				 ProtoBuf.ProtoWriter.WriteInt32(99, b);
				break;
			// A Result value outside the three listed members cannot be encoded and throws through
			// ThrowEnumException.
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, result);
				break;
			}
			global::Schema.Data.Currency currency = a.Currency;
			ProtoBuf.SubItemToken token;
			// W.String is protobuf's length-delimited wire type, which carries nested messages as
			// well as text. A null Currency writes nothing for field 3.
			if (currency != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, W.String, b);
				var token2 = ProtoBuf.ProtoWriter.StartSubItem(currency, b);
				Write(currency, b);
				ProtoBuf.ProtoWriter.EndSubItem(token2, b);
			}
			int num2 = a.Score;
			// Score is the only integer here that is omitted when zero. A Score of 0 is not sent,
			// so on read field 4 never appears and Score is left as the object already had it.
			if (num2 != 0) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, W.Variant, b);
				 ProtoBuf.ProtoWriter.WriteInt32(num2, b);
			}
			global::System.Collections.Generic.List<global::Schema.Data.Character> rewards = a.Rewards;
			if (rewards != null) {
				var typed_list = rewards;
				// Each Rewards element gets its own field-5 header and its own sub-item, matching
				// the per-element do/while in the Read method. A null list writes nothing, and an
				// empty list also writes nothing.
				foreach (var item in typed_list) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(5, W.String, b);
					token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
					Write(item, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			// InventoryFull and Stars are written unconditionally, so false and 0 still occupy
			// fields 6 and 7.
			bool inventoryFull = a.InventoryFull;
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteBoolean(inventoryFull, b);
			int num3 = a.Stars;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt32(num3, b);
			global::System.Collections.Generic.List<global::Schema.Data.SyncExp> list = a.SyncExps;
			if (list != null) {
				var typed_list = list;
				foreach (var item in typed_list) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(8, W.String, b);
					token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
					Write(item, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			// Extension data collected when this object was read goes after field 8, ahead of the
			// end of the message.
			ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Decodes a CoinModeClear, creating the instance lazily on the first field or at the end.
		/// Nested Currency, Character and SyncExp values are read by their own Read overloads
		/// inside sub-item bounds.
		/// </summary>
		static global::Message.Module.Play.CoinModeClear Read(global::Message.Module.Play.CoinModeClear a, ProtoBuf.ProtoReader b) {
			int num;
			while ((num = b.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					a.Id = b.ReadInt32();
				}
				else if (num == 2) {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					global::Message.Module.Play.CoinModeClear coinModeClear = a;
					int value = b.ReadInt32();
					// Reverses the Write mapping. Wire 0, 1 and 99 become SUCCESS, PIVOT_INVALID
					// and KNOWN_ERROR.
					switch (value) {
					case 0:
						coinModeClear.Result = global::Message.Module.Play.CoinModeClear.ErrorCode.SUCCESS;
						break;
					case 1:
						coinModeClear.Result = global::Message.Module.Play.CoinModeClear.ErrorCode.PIVOT_INVALID;
						break;
					case 99:
						coinModeClear.Result = global::Message.Module.Play.CoinModeClear.ErrorCode.KNOWN_ERROR;
						break;
					// Any other number, for example 2, throws through ThrowEnumException rather
					// than storing an unnamed enum value.
					default:
						b.ThrowEnumException(typeof(global::Message.Module.Play.CoinModeClear.ErrorCode), value);
						break;
					}
				}
				else if (num == 3) {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					global::Message.Module.Play.CoinModeClear coinModeClear2 = a;
					global::Schema.Data.Currency currency = a.Currency;
					var token = ProtoBuf.ProtoReader.StartSubItem(b);
					// The current Currency is passed in as the target for the nested read. The
					// property is assigned only when the result is non-null, so a null result
					// keeps the old value.
					var currency2 = Read(currency, b);
					ProtoBuf.ProtoReader.EndSubItem(token, b);
					if (currency2 != null) {
						coinModeClear2.Currency = currency2;
					}
				}
				else if (num == 4) {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					a.Score = b.ReadInt32();
				}
				else if (num == 5) {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					var typed_list = a.Rewards ?? new global::System.Collections.Generic.List<global::Schema.Data.Character>();
					int key = b.FieldNumber;
					// Each Rewards element is read as a fresh Character from default(Character).
					// The loop continues while the next header is also field 5, as in the Infos
					// loop above.
					do {
						var typed_list2 = typed_list;
						var token2 = ProtoBuf.ProtoReader.StartSubItem(b);
						var typed_item = Read(default(global::Schema.Data.Character), b);
						ProtoBuf.ProtoReader.EndSubItem(token2, b);
						typed_list2.Add(typed_item);
					} while (b.TryReadFieldHeader(key));
				} else if (num == 6) {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					a.InventoryFull = b.ReadBoolean();
				}
				else if (num == 7) {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					a.Stars = b.ReadInt32();
				}
				else if (num == 8) {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					var typed_list = a.SyncExps ?? new global::System.Collections.Generic.List<global::Schema.Data.SyncExp>();
					int key = b.FieldNumber;
					do {
						var typed_list2 = typed_list;
						var token2 = ProtoBuf.ProtoReader.StartSubItem(b);
						// SyncExps entries on field 8 are read the same way, one fresh SyncExp per
						// length-prefixed entry.
						var typed_item = Read(default(global::Schema.Data.SyncExp), b);
						ProtoBuf.ProtoReader.EndSubItem(token2, b);
						typed_list2.Add(typed_item);
					} while (b.TryReadFieldHeader(key));
				} else {
					if (a == null) {
						global::Message.Module.Play.CoinModeClear b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
						a = b2;
					}
					// Numbers other than 1 to 8 go to extension data, so they survive a read and a
					// later write.
					b.AppendExtensionData(a);
				}
			}
			if (a == null) {
				global::Message.Module.Play.CoinModeClear b2;
				ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeClear(), b);
				a = b2;
			}
			return a;
		}
		/// <summary>
		/// Writes a CoinModeClear.ErrorCode on its own as field 1, using the same wire table as the
		/// Result field: 0, 1 and 99.
		/// </summary>
		static void Write(global::Message.Module.Play.CoinModeClear.ErrorCode a, ProtoBuf.ProtoWriter b) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, W.Variant, b);
			switch (a) {
			case global::Message.Module.Play.CoinModeClear.ErrorCode.SUCCESS:
				 ProtoBuf.ProtoWriter.WriteInt32(0, b);
				break;
			case global::Message.Module.Play.CoinModeClear.ErrorCode.PIVOT_INVALID:
				 ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			case global::Message.Module.Play.CoinModeClear.ErrorCode.KNOWN_ERROR:
				 ProtoBuf.ProtoWriter.WriteInt32(99, b);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
				break;
			}
		}
		/// <summary>
		/// Reads a bare ErrorCode value without a field header. The parameter a is not consulted,
		/// and the result is set purely from the wire integer.
		/// </summary>
		static global::Message.Module.Play.CoinModeClear.ErrorCode Read(global::Message.Module.Play.CoinModeClear.ErrorCode a, ProtoBuf.ProtoReader b) {
			global::Message.Module.Play.CoinModeClear.ErrorCode result = default(global::Message.Module.Play.CoinModeClear.ErrorCode);
			// For example, wire 99 yields KNOWN_ERROR, while an unlisted value such as 5 reaches
			// the default branch and throws.
			int value = b.ReadInt32();
			switch (value) {
			case 0:
				result = global::Message.Module.Play.CoinModeClear.ErrorCode.SUCCESS;
				break;
			case 1:
				result = global::Message.Module.Play.CoinModeClear.ErrorCode.PIVOT_INVALID;
				break;
			case 99:
				result = global::Message.Module.Play.CoinModeClear.ErrorCode.KNOWN_ERROR;
				break;
			default:
				b.ThrowEnumException(typeof(global::Message.Module.Play.CoinModeClear.ErrorCode), value);
				break;
			}
			return result;
		}
		/// <summary>
		/// Encodes a CoinModeStart. The layout differs from CoinModeClear: SyncExps is field 3 and
		/// Currency is field 4.
		/// </summary>
		static void Write(Message.Module.Play.CoinModeStart a, ProtoBuf.ProtoWriter b) {
			if (((object)a).GetType() != typeof(global::Message.Module.Play.CoinModeStart)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.CoinModeStart), ((object)a).GetType());
			}
			int num = a.Id;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt32(num, b);
			global::Message.Module.Play.CoinModeStart.ErrorCode result = a.Result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, W.Variant, b);
			// The wire table runs from 0 to 3 for SUCCESS, STAGE_LOCK, COST_NOT_ENOUGH and
			// COIN_LOCK, with KNOWN_ERROR at 99. Reordering the enum members does not change the
			// wire values.
			switch (result) {
			case global::Message.Module.Play.CoinModeStart.ErrorCode.SUCCESS:
				 ProtoBuf.ProtoWriter.WriteInt32(0, b);
				break;
			case global::Message.Module.Play.CoinModeStart.ErrorCode.STAGE_LOCK:
				 ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			case global::Message.Module.Play.CoinModeStart.ErrorCode.COST_NOT_ENOUGH:
				 ProtoBuf.ProtoWriter.WriteInt32(2, b);
				break;
			case global::Message.Module.Play.CoinModeStart.ErrorCode.COIN_LOCK:
				 ProtoBuf.ProtoWriter.WriteInt32(3, b);
				break;
			case global::Message.Module.Play.CoinModeStart.ErrorCode.KNOWN_ERROR:
				 ProtoBuf.ProtoWriter.WriteInt32(99, b);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, result);
				break;
			}
			// Each SyncExp is written as its own field-3 sub-item. A null list writes nothing, and
			// an empty list also writes nothing.
			global::System.Collections.Generic.List<global::Schema.Data.SyncExp> list = a.SyncExps;
			ProtoBuf.SubItemToken token;
			if (list != null) {
				var typed_list = list;
				foreach (var item in typed_list) {
					ProtoBuf.ProtoWriter.WriteFieldHeader(3, W.String, b);
					token = ProtoBuf.ProtoWriter.StartSubItem(item, b);
					Write(item, b);
					ProtoBuf.ProtoWriter.EndSubItem(token, b);
				}
			}
			// The Currency sub-item is skipped when null. A reader that never sees field 4 keeps
			// whatever Currency the target already had.
			global::Schema.Data.Currency currency = a.Currency;
			if (currency != null) {
				ProtoBuf.ProtoWriter.WriteFieldHeader(4, W.String, b);
				token = ProtoBuf.ProtoWriter.StartSubItem(currency, b);
				Write(currency, b);
				ProtoBuf.ProtoWriter.EndSubItem(token, b);
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Decodes a CoinModeStart with the same lazy-creation pattern. Field 2 goes through the
		/// five-entry enum table, and fields 3 and 4 are nested messages.
		/// </summary>
		static global::Message.Module.Play.CoinModeStart Read(global::Message.Module.Play.CoinModeStart a, ProtoBuf.ProtoReader b) {
			int num;
			while ((num = b.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if (a == null) {
						global::Message.Module.Play.CoinModeStart b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeStart(), b);
						a = b2;
					}
					a.Id = b.ReadInt32();
				}
				else if (num == 2) {
					if (a == null) {
						global::Message.Module.Play.CoinModeStart b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeStart(), b);
						a = b2;
					}
					global::Message.Module.Play.CoinModeStart coinModeStart = a;
					int value = b.ReadInt32();
					// Wire 2 maps to COST_NOT_ENOUGH and 3 to COIN_LOCK. A value such as 4, which
					// is not in the table, throws in the default branch.
					switch (value) {
					case 0:
						coinModeStart.Result = global::Message.Module.Play.CoinModeStart.ErrorCode.SUCCESS;
						break;
					case 1:
						coinModeStart.Result = global::Message.Module.Play.CoinModeStart.ErrorCode.STAGE_LOCK;
						break;
					case 2:
						coinModeStart.Result = global::Message.Module.Play.CoinModeStart.ErrorCode.COST_NOT_ENOUGH;
						break;
					case 3:
						coinModeStart.Result = global::Message.Module.Play.CoinModeStart.ErrorCode.COIN_LOCK;
						break;
					case 99:
						coinModeStart.Result = global::Message.Module.Play.CoinModeStart.ErrorCode.KNOWN_ERROR;
						break;
					default:
						b.ThrowEnumException(typeof(global::Message.Module.Play.CoinModeStart.ErrorCode), value);
						break;
					}
				} else if (num == 3) {
					if (a == null) {
						global::Message.Module.Play.CoinModeStart b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeStart(), b);
						a = b2;
					}
					var typed_list = a.SyncExps ?? new global::System.Collections.Generic.List<global::Schema.Data.SyncExp>();
					int key = b.FieldNumber;
					do {
						var typed_list2 = typed_list;
						var token2 = ProtoBuf.ProtoReader.StartSubItem(b);
						var typed_item = Read(default(global::Schema.Data.SyncExp), b);
						ProtoBuf.ProtoReader.EndSubItem(token2, b);
						typed_list2.Add(typed_item);
					} while (b.TryReadFieldHeader(key));
				} else if (num == 4) {
					if (a == null) {
						global::Message.Module.Play.CoinModeStart b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeStart(), b);
						a = b2;
					}
					global::Message.Module.Play.CoinModeStart coinModeStart = a;
					global::Schema.Data.Currency currency = a.Currency;
					// The nested Currency read is bounded by the sub-item token and reads into the
					// existing Currency. The result replaces the property only when non-null.
					var token = ProtoBuf.ProtoReader.StartSubItem(b);
					var currency2 = Read(currency, b);
					ProtoBuf.ProtoReader.EndSubItem(token, b);
					if (currency2 != null) {
						coinModeStart.Currency = currency2;
					}
				} else {
					if (a == null) {
						global::Message.Module.Play.CoinModeStart b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeStart(), b);
						a = b2;
					}
					b.AppendExtensionData(a);
				}
			}
			if (a == null) {
				global::Message.Module.Play.CoinModeStart b2;
				ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.CoinModeStart(), b);
				a = b2;
			}
			return a;
		}
		/// <summary>
		/// Writes a CoinModeStart.ErrorCode on its own under field 1, with the same five-entry
		/// table as the Result field.
		/// </summary>
		static void Write(global::Message.Module.Play.CoinModeStart.ErrorCode a, ProtoBuf.ProtoWriter b) {
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, W.Variant, b);
			switch (a) {
			case global::Message.Module.Play.CoinModeStart.ErrorCode.SUCCESS:
				 ProtoBuf.ProtoWriter.WriteInt32(0, b);
				break;
			case global::Message.Module.Play.CoinModeStart.ErrorCode.STAGE_LOCK:
				 ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			case global::Message.Module.Play.CoinModeStart.ErrorCode.COST_NOT_ENOUGH:
				 ProtoBuf.ProtoWriter.WriteInt32(2, b);
				break;
			case global::Message.Module.Play.CoinModeStart.ErrorCode.COIN_LOCK:
				 ProtoBuf.ProtoWriter.WriteInt32(3, b);
				break;
			case global::Message.Module.Play.CoinModeStart.ErrorCode.KNOWN_ERROR:
				 ProtoBuf.ProtoWriter.WriteInt32(99, b);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
				break;
			}
		}
		/// <summary>
		/// Reads a bare CoinModeStart.ErrorCode from one int32 with no header. The incoming a is
		/// ignored.
		/// </summary>
		static global::Message.Module.Play.CoinModeStart.ErrorCode Read(global::Message.Module.Play.CoinModeStart.ErrorCode a, ProtoBuf.ProtoReader b) {
			global::Message.Module.Play.CoinModeStart.ErrorCode result = default(global::Message.Module.Play.CoinModeStart.ErrorCode);
			int value = b.ReadInt32();
			switch (value) {
			case 0:
				result = global::Message.Module.Play.CoinModeStart.ErrorCode.SUCCESS;
				break;
			case 1:
				result = global::Message.Module.Play.CoinModeStart.ErrorCode.STAGE_LOCK;
				break;
			case 2:
				result = global::Message.Module.Play.CoinModeStart.ErrorCode.COST_NOT_ENOUGH;
				break;
			case 3:
				result = global::Message.Module.Play.CoinModeStart.ErrorCode.COIN_LOCK;
				break;
			case 99:
				result = global::Message.Module.Play.CoinModeStart.ErrorCode.KNOWN_ERROR;
				break;
			default:
				b.ThrowEnumException(typeof(global::Message.Module.Play.CoinModeStart.ErrorCode), value);
				break;
			}
			return result;
		}
		/// <summary>
		/// Encodes a DeleteCharacter. UID and Result are always written, followed by any extension
		/// data.
		/// </summary>
		static void Write(global::Message.Module.Play.DeleteCharacter a, ProtoBuf.ProtoWriter b) {
			if (((object)a).GetType() != typeof(global::Message.Module.Play.DeleteCharacter)) {
				global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.DeleteCharacter), ((object)a).GetType());
			}
			int uid = a.UID;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, W.Variant, b);
			 ProtoBuf.ProtoWriter.WriteInt32(uid, b);
			global::Message.Module.Play.DeleteCharacter.ErrorCode result = a.Result;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, W.Variant, b);
			// This enum uses its own table: KNOWN_ERROR is wire 1 here, not 99 as in the coin-mode
			// messages. Copying one table into another would change what the other side decodes.
			switch (result) {
			case global::Message.Module.Play.DeleteCharacter.ErrorCode.SUCCESS:
				 ProtoBuf.ProtoWriter.WriteInt32(0, b);
				break;
			case global::Message.Module.Play.DeleteCharacter.ErrorCode.KNOWN_ERROR:
				 ProtoBuf.ProtoWriter.WriteInt32(1, b);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(b, result);
				break;
			}
			ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
		}
		/// <summary>
		/// Decodes a DeleteCharacter. Field 1 sets UID and field 2 sets Result, and other numbers
		/// are kept as extension data.
		/// </summary>
		static global::Message.Module.Play.DeleteCharacter Read(global::Message.Module.Play.DeleteCharacter a, ProtoBuf.ProtoReader b) {
			int num;
			while ((num = b.ReadFieldHeader()) > 0) {
				if (num == 1) {
					if (a == null) {
						global::Message.Module.Play.DeleteCharacter b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.DeleteCharacter(), b);
						a = b2;
					}
					a.UID = b.ReadInt32();
				} else if (num == 2) {
					if (a == null) {
						global::Message.Module.Play.DeleteCharacter b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.DeleteCharacter(), b);
						a = b2;
					}
					global::Message.Module.Play.DeleteCharacter deleteCharacter = a;
					int value = b.ReadInt32();
					// Wire 0 is SUCCESS and 1 is KNOWN_ERROR. For example, a 99 taken from the
					// coin-mode tables throws here.
					switch (value) {
					case 0:
						deleteCharacter.Result = global::Message.Module.Play.DeleteCharacter.ErrorCode.SUCCESS;
						break;
					case 1:
						deleteCharacter.Result = global::Message.Module.Play.DeleteCharacter.ErrorCode.KNOWN_ERROR;
						break;
					default:
						b.ThrowEnumException(typeof(global::Message.Module.Play.DeleteCharacter.ErrorCode), value);
						break;
					}
				} else {
					if (a == null) {
						global::Message.Module.Play.DeleteCharacter b2;
						ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.DeleteCharacter(), b);
						a = b2;
					}
					b.AppendExtensionData(a);
				}
			}
			// An input with no fields still yields a new, registered DeleteCharacter rather than
			// null.
			if (a == null) {
				global::Message.Module.Play.DeleteCharacter b2;
				ProtoBuf.ProtoReader.NoteObject(b2 = new global::Message.Module.Play.DeleteCharacter(), b);
				a = b2;
			}
			return a;
		}
	}
}
