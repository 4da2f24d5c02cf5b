/*
 * Turns shop purchase, retry-boost and revive messages into protobuf wire data and back, as part
 * of a serializer model built on protobuf-net. Each Read method loops over field headers until the
 * reader reports the end of the current message. It creates its target object only when it first
 * needs one, fills properties by field number, and sends nested types to their own overloads
 * inside StartSubItem/EndSubItem pairs. Each Write method first rejects subtypes, then writes
 * fields in ascending number order, skipping null references. Enum values are mapped to fixed wire
 * integers case by case in both directions, and unknown fields are kept as extension data.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace Client.Unity {
public sealed partial class Serializer : TypeModel {
/// <summary>
/// Fills i0 if the caller passes one, otherwise creates a new PurchaseItem, so the result is never
/// null. Each case creates the instance on first use, so an empty message still yields a fresh
/// object.
/// </summary>
private static global::Message.Module.Shop.PurchaseItem Read(global::Message.Module.Shop.PurchaseItem i0, ProtoReader i1) {
// These enum results are held in locals and copied onto the message in the matching case. A field
// missing from the input leaves the property untouched.
Schema.Enums.Market.Type a1 = default;
Schema.Enums.ErrorCode.Type b1 = default;
int idx;
// ReadFieldHeader returns 0 at the end of the current sub-message or stream, which ends the loop.
// Fields may arrive in any order.
while ((idx = i1.ReadFieldHeader()) > 0) { switch(idx) {
case 1: {
// NoteObject registers the new instance with the reader before it is filled, for protobuf-net's
// object-reference tracking.
if (i0 == null) { global::Message.Module.Shop.PurchaseItem o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem(), i1); i0 = o; }
global::Message.Module.Shop.PurchaseItem h = i0;
int value = i1.ReadInt32();
switch (value) {
case 0: { a1 = Schema.Enums.Market.Type.Google; break; }
case 1: { a1 = Schema.Enums.Market.Type.Apple; break; }
case 2: { a1 = Schema.Enums.Market.Type.Samsung; break; }
case 3: { a1 = Schema.Enums.Market.Type.OneStore; break; }
case 4: { a1 = Schema.Enums.Market.Type.OneAmazon; break; }
case 5: { a1 = Schema.Enums.Market.Type.Huawei; break; }
case 999: { a1 = Schema.Enums.Market.Type.Test; break; }
// A wire value with no case, for example 6, throws instead of storing an undefined enum value.
// Wire 999 becomes Test.
default: { i1.ThrowEnumException(typeof(Schema.Enums.Market.Type), value); break; }
}
h.Market = a1;
break; }
case 2: {
if (i0 == null) { global::Message.Module.Shop.PurchaseItem o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem(), i1); i0 = o; }
System.Collections.Generic.List<global::Message.Module.Shop.PurchaseItem.Info> j = i0.Infos;
if (j == null) j = new System.Collections.Generic.List<global::Message.Module.Shop.PurchaseItem.Info>();
int dataFieldNumber = i1.FieldNumber;
// Repeated Info entries each carry their own field-2 header. TryReadFieldHeader consumes the next
// header only if it is also field 2, so consecutive entries go into one pass and any other field
// goes back to the outer loop.
do { System.Collections.Generic.List<global::Message.Module.Shop.PurchaseItem.Info> k = j;
SubItemToken token = ProtoReader.StartSubItem(i1);
// A null is passed, so each entry is a new Info built by the Info overload below, bounded by the
// sub-item token.
global::Message.Module.Shop.PurchaseItem.Info l = Read((global::Message.Module.Shop.PurchaseItem.Info)null, i1);
ProtoReader.EndSubItem(token, i1);
k.Add(l); }
while (i1.TryReadFieldHeader(dataFieldNumber));
break; }
case 3: {
if (i0 == null) { global::Message.Module.Shop.PurchaseItem o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem(), i1); i0 = o; }
// Rewards follows the same repeated-entry pattern as field 2, with each Character read into a new
// instance.
System.Collections.Generic.List<global::Schema.Data.Character> m = i0.Rewards;
if (m == null) m = new System.Collections.Generic.List<global::Schema.Data.Character>();
int dataFieldNumber = i1.FieldNumber;
do { System.Collections.Generic.List<global::Schema.Data.Character> n = m;
SubItemToken token = ProtoReader.StartSubItem(i1);
global::Schema.Data.Character reward = Read((global::Schema.Data.Character)null, i1);
ProtoReader.EndSubItem(token, i1);
n.Add(reward); }
while (i1.TryReadFieldHeader(dataFieldNumber));
break; }
case 4: {
if (i0 == null) { global::Message.Module.Shop.PurchaseItem o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem(), i1); i0 = o; }
global::Message.Module.Shop.PurchaseItem p = i0;
int value = i1.ReadInt32();
switch (value) {
case 0: { b1 = Schema.Enums.ErrorCode.Type.None; break; }
case 1: { b1 = Schema.Enums.ErrorCode.Type.Unknown; break; }
case 100: { b1 = Schema.Enums.ErrorCode.Type.ValidationUndefined; break; }
case 101: { b1 = Schema.Enums.ErrorCode.Type.ValidationUnknown; break; }
case 102: { b1 = Schema.Enums.ErrorCode.Type.ValidationFailed; break; }
case 103: { b1 = Schema.Enums.ErrorCode.Type.ValidationDuplicated; break; }
case 104: { b1 = Schema.Enums.ErrorCode.Type.ValidationExpired; break; }
case 105: { b1 = Schema.Enums.ErrorCode.Type.ValidationReplayed; break; }
case 200: { b1 = Schema.Enums.ErrorCode.Type.StoreUndefined; break; }
case 201: { b1 = Schema.Enums.ErrorCode.Type.StoreUnknown; break; }
case 202: { b1 = Schema.Enums.ErrorCode.Type.StoreUnavailable; break; }
case 203: { b1 = Schema.Enums.ErrorCode.Type.StoreNetwork; break; }
case 204: { b1 = Schema.Enums.ErrorCode.Type.StoreRateLimited; break; }
case 205: { b1 = Schema.Enums.ErrorCode.Type.StoreAlreadyOwned; break; }
case 1000: { b1 = Schema.Enums.ErrorCode.Type.UnknownProduct; break; }
case 1001: { b1 = Schema.Enums.ErrorCode.Type.UnknownCurrency; break; }
case 1002: { b1 = Schema.Enums.ErrorCode.Type.UnknownBuy; break; }
case 1003: { b1 = Schema.Enums.ErrorCode.Type.UnknownSale; break; }
case 1004: { b1 = Schema.Enums.ErrorCode.Type.UnknownTimeSale; break; }
case 1005: { b1 = Schema.Enums.ErrorCode.Type.UnknownStamina; break; }
case 1006: { b1 = Schema.Enums.ErrorCode.Type.UnknownBoost; break; }
case 2000: { b1 = Schema.Enums.ErrorCode.Type.AlreadySold; break; }
case 2001: { b1 = Schema.Enums.ErrorCode.Type.AlreadyEvent; break; }
case 2002: { b1 = Schema.Enums.ErrorCode.Type.AlreadyBought; break; }
case 2003: { b1 = Schema.Enums.ErrorCode.Type.AlreadyFull; break; }
case 3000: { b1 = Schema.Enums.ErrorCode.Type.LackCost; break; }
case 3001: { b1 = Schema.Enums.ErrorCode.Type.LackCapacity; break; }
case 4000: { b1 = Schema.Enums.ErrorCode.Type.NotOpen; break; }
case 5000: { b1 = Schema.Enums.ErrorCode.Type.OutofStock; break; }
case 6000: { b1 = Schema.Enums.ErrorCode.Type.Misconduct; break; }
case 6001: { b1 = Schema.Enums.ErrorCode.Type.Doping; break; }
// Result codes are spread over separate numeric ranges; for example wire 2002 maps to
// AlreadyBought and 99999999 to ValidationMax. Any unlisted value, such as 2, throws.
case 99999999: { b1 = Schema.Enums.ErrorCode.Type.ValidationMax; break; }
default: { i1.ThrowEnumException(typeof(Schema.Enums.ErrorCode.Type), value); break; }
}
p.Result = b1;
break; }
case 5: {
if (i0 == null) { global::Message.Module.Shop.PurchaseItem o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem(), i1); i0 = o; }
global::Message.Module.Shop.PurchaseItem q = i0;
global::Schema.Data.Currency r = i0.Currency;
SubItemToken token = ProtoReader.StartSubItem(i1);
// The existing Currency, if any, is passed in so the nested reader merges into it rather than
// replacing it.
global::Schema.Data.Currency s = Read(r, i1);
ProtoReader.EndSubItem(token, i1);
// The property is reassigned only for a non-null result, which also covers Currency being null
// before the read.
if (s != null)  q.Currency = s;
break; }
// Unrecognized field numbers are stored on the object as extension data, so writing it out again
// keeps them.
default: { if (i0 == null) { global::Message.Module.Shop.PurchaseItem o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem(), i1); i0 = o; }
i1.AppendExtensionData(i0);
break; }
} }
// Reached when the message had no fields at all and no instance was passed in.
if (i0 == null) { global::Message.Module.Shop.PurchaseItem o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem(), i1); i0 = o; }
return i0;
}
/// <summary>
/// Rejects any derived type via ThrowUnexpectedSubtype, because only the exact Info layout is
/// written. A subclass raises an exception instead of losing its extra members.
/// </summary>
private static void Write(global::Message.Module.Shop.PurchaseItem.Info i0, ProtoWriter i1) {
if (((object)i0).GetType() != typeof(global::Message.Module.Shop.PurchaseItem.Info)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.PurchaseItem.Info), ((object)i0).GetType());
string x0 = i0.Key;
// Only null is skipped; an empty string is non-null and is still written as field 1 with length
// zero.
if (x0 != null) {
ProtoWriter.WriteFieldHeader(1, WireType.String, i1);
ProtoWriter.WriteString(x0, i1);
}
string x1 = i0.Value;
if (x1 != null) {
ProtoWriter.WriteFieldHeader(2, WireType.String, i1);
ProtoWriter.WriteString(x1, i1);
}
// Extension data kept by the matching Read is written back after the known fields.
ProtoWriter.AppendExtensionData(i0, i1);
}
/// <summary>
/// Reads Key (field 1) and Value (field 2) as strings. Unknown fields become extension data, and an
/// empty Info is still returned as a new object.
/// </summary>
private static global::Message.Module.Shop.PurchaseItem.Info Read(global::Message.Module.Shop.PurchaseItem.Info i0, ProtoReader i1) {
int idx;
while ((idx = i1.ReadFieldHeader()) > 0) { switch(idx) {
case 1: {
if (i0 == null) { global::Message.Module.Shop.PurchaseItem.Info o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem.Info(), i1); i0 = o; }
global::Message.Module.Shop.PurchaseItem.Info a1 = i0;
string b1 = i1.ReadString();
if (b1 != null)  a1.Key = b1;
break; }
case 2: {
if (i0 == null) { global::Message.Module.Shop.PurchaseItem.Info o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem.Info(), i1); i0 = o; }
global::Message.Module.Shop.PurchaseItem.Info c1 = i0;
string d1 = i1.ReadString();
if (d1 != null)  c1.Value = d1;
break; }
default: { if (i0 == null) { global::Message.Module.Shop.PurchaseItem.Info o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem.Info(), i1); i0 = o; }
i1.AppendExtensionData(i0);
break; }
} }
if (i0 == null) { global::Message.Module.Shop.PurchaseItem.Info o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.PurchaseItem.Info(), i1); i0 = o; }
return i0;
}
/// <summary>
/// RetryBoost writes Result unconditionally, while the nested objects, DeleteCharacter and Retries
/// are each written only when present or non-zero.
/// </summary>
private static void Write(global::Message.Module.Shop.RetryBoost i0, ProtoWriter i1) {
if (((object)i0).GetType() != typeof(global::Message.Module.Shop.RetryBoost)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.RetryBoost), ((object)i0).GetType());
global::Message.Module.Shop.RetryBoost.ErrorCode x0 = i0.Result;
// Result is written even for Done, whose wire value is 0. Wire value 1 has no ErrorCode case, so
// the numbering goes 0, 2, 3 up to 8, then 99 for Max.
ProtoWriter.WriteFieldHeader(1, WireType.Variant, i1);
switch (x0) {
case global::Message.Module.Shop.RetryBoost.ErrorCode.Done: { ProtoWriter.WriteInt32(0, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.NotExist: { ProtoWriter.WriteInt32(2, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.AlreadyMax: { ProtoWriter.WriteInt32(3, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.Reach: { ProtoWriter.WriteInt32(4, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.OutofRetry: { ProtoWriter.WriteInt32(5, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.NotRetry: { ProtoWriter.WriteInt32(6, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.NotExistFriend: { ProtoWriter.WriteInt32(7, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.InvalidSlot: { ProtoWriter.WriteInt32(8, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.Max: { ProtoWriter.WriteInt32(99, i1); break; }
// An ErrorCode value outside the listed cases, for example one cast from an integer, throws rather
// than writing an arbitrary number.
default: { ProtoWriter.ThrowEnumException(i1, x0); break; }
}
global::Schema.Data.Currency y0 = i0.Currency;
if (y0 != null) {
ProtoWriter.WriteFieldHeader(2, WireType.String, i1);
// StartSubItem and EndSubItem wrap the nested Currency as a length-delimited block. The token must
// be closed with the same writer before the next field header.
SubItemToken token = ProtoWriter.StartSubItem(y0, i1);
Write(y0, i1);
ProtoWriter.EndSubItem(token, i1);
}
global::Schema.Data.Character y1 = i0.NewCharacter;
if (y1 != null) {
ProtoWriter.WriteFieldHeader(3, WireType.String, i1);
SubItemToken token = ProtoWriter.StartSubItem(y1, i1);
Write(y1, i1);
ProtoWriter.EndSubItem(token, i1);
}
// A DeleteCharacter of 0 is not written, and on reading a missing field 4 leaves the property at
// its prior value, so 0 relies on the property default.
int y2 = i0.DeleteCharacter;
if (y2 != 0) {
ProtoWriter.WriteFieldHeader(4, WireType.Variant, i1);
ProtoWriter.WriteInt32(y2, i1);
}
System.Collections.Generic.List<global::Schema.Data.RetryBoost> y3 = i0.Retries;
// Each list element gets its own field-5 header and sub-item. A null list writes nothing, and an
// empty list also writes nothing, so both read back the same way.
if (y3 != null)  { foreach(var y4 in y3) {
ProtoWriter.WriteFieldHeader(5, WireType.String, i1);
SubItemToken token = ProtoWriter.StartSubItem(y4, i1);
Write(y4, i1);
ProtoWriter.EndSubItem(token, i1);
}
}
ProtoWriter.AppendExtensionData(i0, i1);
}
/// <summary>
/// Mirrors the RetryBoost writer field for field. Reading wire value 1 for Result throws, because
/// the writer never emits it.
/// </summary>
private static global::Message.Module.Shop.RetryBoost Read(global::Message.Module.Shop.RetryBoost i0, ProtoReader i1) {
global::Message.Module.Shop.RetryBoost.ErrorCode a1 = default;
int idx;
while ((idx = i1.ReadFieldHeader()) > 0) { switch(idx) {
case 1: {
if (i0 == null) { global::Message.Module.Shop.RetryBoost o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.RetryBoost(), i1); i0 = o; }
global::Message.Module.Shop.RetryBoost b1 = i0;
int value = i1.ReadInt32();
switch (value) {
case 0: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.Done; break; }
case 2: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.NotExist; break; }
case 3: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.AlreadyMax; break; }
case 4: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.Reach; break; }
case 5: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.OutofRetry; break; }
case 6: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.NotRetry; break; }
case 7: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.NotExistFriend; break; }
case 8: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.InvalidSlot; break; }
case 99: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.Max; break; }
default: { i1.ThrowEnumException(typeof(global::Message.Module.Shop.RetryBoost.ErrorCode), value); break; }
}
b1.Result = a1;
break; }
case 2: {
if (i0 == null) { global::Message.Module.Shop.RetryBoost o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.RetryBoost(), i1); i0 = o; }
global::Message.Module.Shop.RetryBoost c1 = i0;
global::Schema.Data.Currency d1 = i0.Currency;
SubItemToken token = ProtoReader.StartSubItem(i1);
// The current Currency is passed in to merge into. The NewCharacter case below uses the same
// pattern.
global::Schema.Data.Currency e1 = Read(d1, i1);
ProtoReader.EndSubItem(token, i1);
if (e1 != null)  c1.Currency = e1;
break; }
case 3: {
if (i0 == null) { global::Message.Module.Shop.RetryBoost o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.RetryBoost(), i1); i0 = o; }
global::Message.Module.Shop.RetryBoost f1 = i0;
global::Schema.Data.Character g1 = i0.NewCharacter;
SubItemToken token = ProtoReader.StartSubItem(i1);
global::Schema.Data.Character h1 = Read(g1, i1);
ProtoReader.EndSubItem(token, i1);
if (h1 != null)  f1.NewCharacter = h1;
break; }
case 4: {
if (i0 == null) { global::Message.Module.Shop.RetryBoost o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.RetryBoost(), i1); i0 = o; }
// A plain varint read; no range check is applied to the value.
i0.DeleteCharacter = i1.ReadInt32();
break; }
case 5: {
if (i0 == null) { global::Message.Module.Shop.RetryBoost o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.RetryBoost(), i1); i0 = o; }
System.Collections.Generic.List<global::Schema.Data.RetryBoost> i1n = i0.Retries;
if (i1n == null) i1n = new System.Collections.Generic.List<global::Schema.Data.RetryBoost>();
// dataFieldNumber is 5 here, so only consecutive field-5 headers are consumed into this list pass.
int dataFieldNumber = i1.FieldNumber;
do { System.Collections.Generic.List<global::Schema.Data.RetryBoost> j1n = i1n;
SubItemToken token = ProtoReader.StartSubItem(i1);
global::Schema.Data.RetryBoost k1n = Read((global::Schema.Data.RetryBoost)null, i1);
ProtoReader.EndSubItem(token, i1);
j1n.Add(k1n); }
while (i1.TryReadFieldHeader(dataFieldNumber));
break; }
default: { if (i0 == null) { global::Message.Module.Shop.RetryBoost o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.RetryBoost(), i1); i0 = o; }
i1.AppendExtensionData(i0);
break; }
} }
if (i0 == null) { global::Message.Module.Shop.RetryBoost o; ProtoReader.NoteObject(o = new global::Message.Module.Shop.RetryBoost(), i1); i0 = o; }
return i0;
}
/// <summary>
/// Writes the enum on its own as field 1 with the same value table as RetryBoost.Result; for
/// example AlreadyMax is written as 3.
/// </summary>
private static void Write(global::Message.Module.Shop.RetryBoost.ErrorCode i0, ProtoWriter i1) {
ProtoWriter.WriteFieldHeader(1, WireType.Variant, i1);
switch (i0) {
case global::Message.Module.Shop.RetryBoost.ErrorCode.Done: { ProtoWriter.WriteInt32(0, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.NotExist: { ProtoWriter.WriteInt32(2, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.AlreadyMax: { ProtoWriter.WriteInt32(3, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.Reach: { ProtoWriter.WriteInt32(4, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.OutofRetry: { ProtoWriter.WriteInt32(5, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.NotRetry: { ProtoWriter.WriteInt32(6, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.NotExistFriend: { ProtoWriter.WriteInt32(7, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.InvalidSlot: { ProtoWriter.WriteInt32(8, i1); break; }
case global::Message.Module.Shop.RetryBoost.ErrorCode.Max: { ProtoWriter.WriteInt32(99, i1); break; }
default: { ProtoWriter.ThrowEnumException(i1, i0); break; }
}
}
/// <summary>
/// Reads only the varint value, with no field header, so the caller must already have consumed the
/// header. The passed-in i0 is ignored and the result comes only from the wire value.
/// </summary>
private static global::Message.Module.Shop.RetryBoost.ErrorCode Read(global::Message.Module.Shop.RetryBoost.ErrorCode i0, ProtoReader i1) {
global::Message.Module.Shop.RetryBoost.ErrorCode a1 = default;
int value = i1.ReadInt32();
switch (value) {
case 0: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.Done; break; }
case 2: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.NotExist; break; }
case 3: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.AlreadyMax; break; }
case 4: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.Reach; break; }
case 5: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.OutofRetry; break; }
case 6: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.NotRetry; break; }
case 7: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.NotExistFriend; break; }
case 8: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.InvalidSlot; break; }
case 99: { a1 = global::Message.Module.Shop.RetryBoost.ErrorCode.Max; break; }
// For example, 99 returns Max, while 1 or 9 throw.
default: { i1.ThrowEnumException(typeof(global::Message.Module.Shop.RetryBoost.ErrorCode), value); break; }
}
return a1;
}
/// <summary>
/// ReviveCollection writes Id and Result unconditionally, so an Id of 0 and a Result of Done (wire
/// 0) still produce fields 1 and 2.
/// </summary>
private static void Write(global::Message.Module.Shop.ReviveCollection i0, ProtoWriter i1) {
if (((object)i0).GetType() != typeof(global::Message.Module.Shop.ReviveCollection)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.ReviveCollection), ((object)i0).GetType());
int x0 = i0.Id;
ProtoWriter.WriteFieldHeader(1, WireType.Variant, i1);
ProtoWriter.WriteInt32(x0, i1);
global::Message.Module.Shop.ReviveCollection.ErrorCode x1 = i0.Result;
ProtoWriter.WriteFieldHeader(2, WireType.Variant, i1);
// This table differs from RetryBoost's: wire 1 is used here (NotItem), and InvalidSlot is 4 rather
// than 8.
switch (x1) {
case global::Message.Module.Shop.ReviveCollection.ErrorCode.Done: { ProtoWriter.WriteInt32(0, i1); break; }
case global::Message.Module.Shop.ReviveCollection.ErrorCode.NotItem: { ProtoWriter.WriteInt32(1, i1); break; }
case global::Message.Module.Shop.ReviveCollection.ErrorCode.NotReward: { ProtoWriter.WriteInt32(2, i1); break; }
case global::Message.Module.Shop.ReviveCollection.ErrorCode.Reach: { ProtoWriter.WriteInt32(3, i1); break; }
case global::Message.Module.Shop.ReviveCollection.ErrorCode.InvalidSlot: { ProtoWriter.WriteInt32(4, i1); break; }
case global::Message.Module.Shop.ReviveCollection.ErrorCode.Max: { ProtoWriter.WriteInt32(99, i1); break; }
default: { ProtoWriter.ThrowEnumException(i1, x1); break; }
}
// Currency (field 3) and Character (field 4) are each written as length-delimited sub-messages
// only when non-null.
global::Schema.Data.Currency x2 = i0.Currency;
if (x2 != null) {
ProtoWriter.WriteFieldHeader(3, WireType.String, i1);
SubItemToken token = ProtoWriter.StartSubItem(x2, i1);
Write(x2, i1);
ProtoWriter.EndSubItem(token, i1);
}
global::Schema.Data.Character x3 = i0.Character;
if (x3 != null) {
ProtoWriter.WriteFieldHeader(4, WireType.String, i1);
SubItemToken token = ProtoWriter.StartSubItem(x3, i1);
Write(x3, i1);
ProtoWriter.EndSubItem(token, i1);
}
// Unknown fields kept from an earlier read are written back after field 4.
ProtoWriter.AppendExtensionData(i0, i1);
}
}
}
