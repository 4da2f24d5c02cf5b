/*
 * Hand-written protocol buffer encoders and decoders for several authentication messages, arranged
 * as Write and Read pairs per message type. Each Write emits fields in ascending field-number
 * order as a header followed by a value, leaves out null references and a few zero or empty
 * values, and finishes by re-emitting extension data. Each Read loops over field headers until the
 * reader reports none left, creates the target object on demand, dispatches on the field number
 * and stores unrecognised fields as extension data. Enums travel as explicit integers mapped in
 * both directions, and values outside the mapping throw. A Write and its Read must agree on every
 * field number and wire type.
 */
using Message.Module.Authentication;
using System;
using System.Collections.Generic;

namespace Client.Unity {

    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
        private static readonly Dictionary<Type, int> knownTypes;
        /// <summary>
        /// Encodes CancelWithdraw. Field 1 (Result) is always written, even when it is Success, and
        /// field 2 (Idx) only when nonzero. For example, Result = ServerError with Idx = 0 produces
        /// one field-1 varint carrying 100 and no field 2 at all.
        /// </summary>
        private static void Write(Message.Module.Authentication.CancelWithdraw a, ProtoBuf.ProtoWriter b) {
            // An exact type match is required because this method writes only the fields declared
            // on CancelWithdraw, so any extra state held by a subclass would be lost without a
            // trace.
            if (object.ReferenceEquals(((object)a).GetType(), typeof(Message.Module.Authentication.CancelWithdraw)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Authentication.CancelWithdraw), (((object)a).GetType()));
            Schema.Enums.ErrorCode.Type val = default(Schema.Enums.ErrorCode.Type);
            val = a.Result;
            // The header is emitted before the switch picks a value, so an unmapped Result throws
            // with this header already in the output.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
            // Each member maps to a fixed wire number, so the bytes do not depend on the enum's
            // own numeric values. For example, RetryConnect is always sent as 104 and
            // PlayerNotEnoughCoin as 6001. Adding a member means adding a case here and the
            // matching case in Read.
            switch (val) {
                case Schema.Enums.ErrorCode.Type.Success:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(0)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.Failed:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.ServerError:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(100)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.ServerMaintenance:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(101)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.KickOff:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(102)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.InvalidKey:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(103)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.RetryConnect:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(104)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.SendMailCodeError:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(105)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.AccountEmpty:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(200)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.AccountAlreadyUse:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(201)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.CreateAccountFailed:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(202)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.PasswordLengthOver:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(203)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.PasswordNotMath:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(204)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.CodeIsNotMatch:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(205)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.NotExistAccount:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1000)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.NotExistZen:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1001)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.ZenAllocateInvalid:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1002)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.ZenBaseInvalid:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1003)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.ZenAlreadyUse:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1004)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.NotExistCharacter:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1005)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.NotMatchedTokenValue:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1006)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.CharacterNameEmpty:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(2000)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.CharacterNameContainedBan:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(2001)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.CharacterNameAlreadyUsed:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(2002)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.AlreadyAdded:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(2003)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.NotExistStaticData:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(3000)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.NotExistBase:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(3001)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.NotMatchedGameVersion:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(4000)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.BlockShop:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(5000)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.PlayerNotEnoughMoney:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(6000)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.PlayerNotEnoughCoin:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(6001)), b);
                    break;
                case Schema.Enums.ErrorCode.Type.NotImplement:
                    // 99999999 is below 2^28, so as a positive int32 varint it takes four bytes on
                    // the wire.
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(99999999)), b);
                    break;
                // Reached by any value without a case, such as an integer cast to the enum type,
                // and that value is not encoded.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)val);
                    break;
            }

            // Zero is left out, so the reader never sees field 2 for Idx = 0 and leaves Idx as the
            // instance already had it.
            int idx = a.Idx;
            if (idx != 0) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt32(((int)(idx)), b);
            }

            // Re-emits unknown fields captured by an earlier Read, so fields this code does not
            // know survive a read-then-write pass.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes CancelWithdraw into a, or into a new instance when a is null. Fields may come in
        /// any order and may repeat. For a repeated scalar field the last occurrence wins, because
        /// each case simply overwrites the property.
        /// </summary>
        private static Message.Module.Authentication.CancelWithdraw Read(Message.Module.Authentication.CancelWithdraw a, ProtoBuf.ProtoReader b) {
            Schema.Enums.ErrorCode.Type val = default(Schema.Enums.ErrorCode.Type);
            int fieldNumber;
            // ReadFieldHeader returns 0 at the end of the message, which ends the loop. Each case
            // consumes exactly one value so that the next header read lines up.
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1: {
                            // A null target is created lazily and registered with the reader
                            // through NoteObject before any field is stored on it.
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.CancelWithdraw(), b);
                            Message.Module.Authentication.CancelWithdraw _a = (Message.Module.Authentication.CancelWithdraw)a;

                            int raw = b.ReadInt32();
                            // Inverse of the mapping in Write. A raw number with no case, for
                            // example 7, throws an enum exception naming ErrorCode.Type instead of
                            // storing a made-up member.
                            switch (raw) {
                                case ((int)(0)):
                                    val = Schema.Enums.ErrorCode.Type.Success;
                                    break;
                                case ((int)(1)):
                                    val = Schema.Enums.ErrorCode.Type.Failed;
                                    break;
                                case ((int)(100)):
                                    val = Schema.Enums.ErrorCode.Type.ServerError;
                                    break;
                                case ((int)(101)):
                                    val = Schema.Enums.ErrorCode.Type.ServerMaintenance;
                                    break;
                                case ((int)(102)):
                                    val = Schema.Enums.ErrorCode.Type.KickOff;
                                    break;
                                case ((int)(103)):
                                    val = Schema.Enums.ErrorCode.Type.InvalidKey;
                                    break;
                                case ((int)(104)):
                                    val = Schema.Enums.ErrorCode.Type.RetryConnect;
                                    break;
                                case ((int)(105)):
                                    val = Schema.Enums.ErrorCode.Type.SendMailCodeError;
                                    break;
                                case ((int)(200)):
                                    val = Schema.Enums.ErrorCode.Type.AccountEmpty;
                                    break;
                                case ((int)(201)):
                                    val = Schema.Enums.ErrorCode.Type.AccountAlreadyUse;
                                    break;
                                case ((int)(202)):
                                    val = Schema.Enums.ErrorCode.Type.CreateAccountFailed;
                                    break;
                                case ((int)(203)):
                                    val = Schema.Enums.ErrorCode.Type.PasswordLengthOver;
                                    break;
                                case ((int)(204)):
                                    val = Schema.Enums.ErrorCode.Type.PasswordNotMath;
                                    break;
                                case ((int)(205)):
                                    val = Schema.Enums.ErrorCode.Type.CodeIsNotMatch;
                                    break;
                                case ((int)(1000)):
                                    val = Schema.Enums.ErrorCode.Type.NotExistAccount;
                                    break;
                                case ((int)(1001)):
                                    val = Schema.Enums.ErrorCode.Type.NotExistZen;
                                    break;
                                case ((int)(1002)):
                                    val = Schema.Enums.ErrorCode.Type.ZenAllocateInvalid;
                                    break;
                                case ((int)(1003)):
                                    val = Schema.Enums.ErrorCode.Type.ZenBaseInvalid;
                                    break;
                                case ((int)(1004)):
                                    val = Schema.Enums.ErrorCode.Type.ZenAlreadyUse;
                                    break;
                                case ((int)(1005)):
                                    val = Schema.Enums.ErrorCode.Type.NotExistCharacter;
                                    break;
                                case ((int)(1006)):
                                    val = Schema.Enums.ErrorCode.Type.NotMatchedTokenValue;
                                    break;
                                case ((int)(2000)):
                                    val = Schema.Enums.ErrorCode.Type.CharacterNameEmpty;
                                    break;
                                case ((int)(2001)):
                                    val = Schema.Enums.ErrorCode.Type.CharacterNameContainedBan;
                                    break;
                                case ((int)(2002)):
                                    val = Schema.Enums.ErrorCode.Type.CharacterNameAlreadyUsed;
                                    break;
                                case ((int)(2003)):
                                    val = Schema.Enums.ErrorCode.Type.AlreadyAdded;
                                    break;
                                case ((int)(3000)):
                                    val = Schema.Enums.ErrorCode.Type.NotExistStaticData;
                                    break;
                                case ((int)(3001)):
                                    val = Schema.Enums.ErrorCode.Type.NotExistBase;
                                    break;
                                case ((int)(4000)):
                                    val = Schema.Enums.ErrorCode.Type.NotMatchedGameVersion;
                                    break;
                                case ((int)(5000)):
                                    val = Schema.Enums.ErrorCode.Type.BlockShop;
                                    break;
                                case ((int)(6000)):
                                    val = Schema.Enums.ErrorCode.Type.PlayerNotEnoughMoney;
                                    break;
                                case ((int)(6001)):
                                    val = Schema.Enums.ErrorCode.Type.PlayerNotEnoughCoin;
                                    break;
                                case ((int)(99999999)):
                                    val = Schema.Enums.ErrorCode.Type.NotImplement;
                                    break;
                                default:
                                    b.ThrowEnumException(typeof(Schema.Enums.ErrorCode.Type), raw);
                                    break;
                            }

                            // Result is assigned only after the raw value has been mapped, so a
                            // failed mapping throws before the property changes.
                            _a.Result = val;
                        }
                        // continue returns to the header loop. The switch has no fall-through to
                        // any code after it inside the loop.
                        continue;
                    case 2: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.CancelWithdraw(), b);
                            Message.Module.Authentication.CancelWithdraw _a = (Message.Module.Authentication.CancelWithdraw)a;
                            _a.Idx = (int)(b.ReadInt32());
                        }
                        continue;
                    // Unknown field numbers are kept on the instance as extension data rather than
                    // skipped, which is what lets Write emit them again.
                    default: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.CancelWithdraw(), b);
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        }
                        continue;

                }

            // An empty message with a null target still yields a fresh instance, so with a == null
            // the caller never gets null back.
            if (a == null)
                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.CancelWithdraw(), b);
            return (Message.Module.Authentication.CancelWithdraw)a;
        }
        /// <summary>
        /// Encodes CreateAccount as a single length-delimited field 1 holding id. A null id writes
        /// nothing, while an empty string is still written as a zero-length field.
        /// </summary>
        private static void Write(Message.Module.Authentication.CreateAccount a, ProtoBuf.ProtoWriter b) {
            if (object.ReferenceEquals(((object)a).GetType(), typeof(Message.Module.Authentication.CreateAccount)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Authentication.CreateAccount), (((object)a).GetType()));
            string id = (string)a.id;
            if (id != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString((string)(id), b);
            }

            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes CreateAccount, following the same pattern of lazy creation, per-field dispatch
        /// and extension capture as the other Read methods.
        /// </summary>
        private static Message.Module.Authentication.CreateAccount Read(Message.Module.Authentication.CreateAccount a, ProtoBuf.ProtoReader b) {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.CreateAccount(), b);
                            Message.Module.Authentication.CreateAccount _a = (Message.Module.Authentication.CreateAccount)a;
                            string val = b.ReadString();
                            // A null from ReadString leaves the existing id alone rather than
                            // clearing it.
                            if (val != null)
                                _a.id = (string)(val);
                        }
                        continue;
                    default: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.CreateAccount(), b);
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        }
                        continue;

                }

            if (a == null)
                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.CreateAccount(), b);
            return (Message.Module.Authentication.CreateAccount)a;
        }
        /// <summary>
        /// Encodes Encript. Key and IV are length-delimited byte fields 1 and 2, each Versions
        /// entry is its own field 3, and ServerType is field 4. Null references are skipped one by
        /// one.
        /// </summary>
        private static void Write(Message.Module.Authentication.Encript a, ProtoBuf.ProtoWriter b) {
            if (object.ReferenceEquals(((object)a).GetType(), typeof(Message.Module.Authentication.Encript)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Authentication.Encript), (((object)a).GetType()));
            byte[] key = (byte[])a.Key;
            if (key != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteBytes((byte[])(key), b);
            }

            byte[] iV = (byte[])a.IV;
            if (iV != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteBytes((byte[])(iV), b);
            }

            // Each string is written with its own field-3 header, not packed. A null list and an
            // empty list both produce no field 3.
            List<string> versions = (List<string>)a.Versions;
            if (versions != null)
                foreach (string vt in versions) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString((string)(vt), b);
                }

            string serverType = (string)a.ServerType;
            if (serverType != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString((string)(serverType), b);
            }

            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes Encript. Byte fields go through AppendBytes, and repeated strings are read in
        /// runs.
        /// </summary>
        private static Message.Module.Authentication.Encript Read(Message.Module.Authentication.Encript a, ProtoBuf.ProtoReader b) {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.Encript(), b);
                            Message.Module.Authentication.Encript _a = (Message.Module.Authentication.Encript)a;
                            // AppendBytes adds the incoming bytes to the current Key rather than
                            // replacing it. A second field-1 occurrence, or a Key already present
                            // on a passed-in instance, therefore ends up concatenated. For
                            // example, 16 existing bytes plus 16 read bytes give 32.
                            byte[] val = (byte[])(ProtoBuf.ProtoReader.AppendBytes((byte[])(_a.Key), b));
                            if (val != null)
                                _a.Key = val;
                        }
                        continue;
                    case 2: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.Encript(), b);
                            Message.Module.Authentication.Encript _a = (Message.Module.Authentication.Encript)a;
                            // IV follows the same append behaviour as Key, so it too grows when
                            // field 2 repeats or the instance already holds a value.
                            byte[] val = (byte[])(ProtoBuf.ProtoReader.AppendBytes((byte[])(_a.IV), b));
                            if (val != null)
                                _a.IV = val;
                        }
                        continue;
                    case 3: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.Encript(), b);
                            // The existing Versions list is used when present, and a new
                            // List<string> is made when it is null.
                            List<string> val = (List<string>)(((Message.Module.Authentication.Encript)a).Versions);
                            if (val == null) val = new List<string>();
                            // The current field number is captured because TryReadFieldHeader
                            // consumes the next header only when it carries this same number.
                            var __GB__fieldNumber = b.FieldNumber;
                            // do-while: the first string belongs to the header already read.
                            // Further adjacent field-3 headers are taken in the same pass, so
                            // three consecutive Versions entries are read here in one visit.
                            // Non-adjacent entries come back through the outer loop.
                            do {
                                val.Add((string)(b.ReadString()));
                            } while (b.TryReadFieldHeader(__GB__fieldNumber));

                        }
                        continue;
                    case 4: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.Encript(), b);
                            Message.Module.Authentication.Encript _a = (Message.Module.Authentication.Encript)a;
                            // As with CreateAccount.id, a null string leaves ServerType unchanged.
                            string val = b.ReadString();
                            if (val != null)
                                _a.ServerType = (string)(val);
                        }
                        continue;
                    default: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.Encript(), b);
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        }
                        continue;

                }

            if (a == null)
                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.Encript(), b);
            return (Message.Module.Authentication.Encript)a;
        }
        /// <summary>
        /// Encodes HandShake by writing each Ids entry as its own varint field 1 in unpacked form.
        /// A null list writes nothing.
        /// </summary>
        private static void Write(Message.Module.Authentication.HandShake a, ProtoBuf.ProtoWriter b) {
            if (object.ReferenceEquals(((object)a).GetType(), typeof(Message.Module.Authentication.HandShake)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Authentication.HandShake), (((object)a).GetType()));
            List<int> ids = (List<int>)a.Ids;
            if (ids != null)
                foreach (int _id in ids) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(_id)), b);
                }

            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
        /// <summary>
        /// Decodes HandShake and accepts both the unpacked and the packed encodings of the Ids
        /// field.
        /// </summary>
        private static Message.Module.Authentication.HandShake Read(Message.Module.Authentication.HandShake a, ProtoBuf.ProtoReader b) {
            int fieldNumber;
            while ((fieldNumber = b.ReadFieldHeader()) > 0)
                switch (fieldNumber) {
                    case 1: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.HandShake(), b);
                            // The existing Ids list is used when present, and a new List<int> is
                            // made when it is null.
                            List<int> val = (List<int>)(((Message.Module.Authentication.HandShake)a).Ids);
                            if (val == null) val = new List<int>();
                            {
                                // A varint wire type means unpacked entries, one header per
                                // number, which are read in an adjacent run just like Versions. A
                                // length-delimited wire type means packed entries. For example,
                                // bytes 0A 03 01 02 03 are header (1<<3)|2, length 3 and then the
                                // values 1, 2 and 3.
                                if (b.WireType != ProtoBuf.WireType.String) {
                                    var __GB__fieldNumber = b.FieldNumber;
                                    do {
                                        val.Add((int)(b.ReadInt32()));
                                    } while (b.TryReadFieldHeader(__GB__fieldNumber));
                                } else {
                                    // StartSubItem bounds reading to the length prefix.
                                    // HasSubValue then returns false once those bytes are used up,
                                    // and EndSubItem closes the region so the outer loop resumes
                                    // right after it.
                                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(b);
                                    while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, b))
                                        val.Add((int)(b.ReadInt32()));
                                    ProtoBuf.ProtoReader.EndSubItem(token, b);
                                }
                            }

                        }
                        continue;
                    default: {
                            if (a == null)
                                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.HandShake(), b);
                            b.AppendExtensionData((ProtoBuf.IExtensible)a);
                        }
                        continue;

                }

            if (a == null)
                ProtoBuf.ProtoReader.NoteObject(a = new Message.Module.Authentication.HandShake(), b);
            return (Message.Module.Authentication.HandShake)a;
        }
        /// <summary>
        /// Encodes Login as fields 1 to 8. Result (2), Platform (3) and UserNo (4) are always
        /// written. Id, Token and each Extra entry are written when non-null, CommitDate when
        /// nonzero, and GUID when neither null nor empty.
        /// </summary>
        private static void Write(Message.Module.Authentication.Login a, ProtoBuf.ProtoWriter b) {
            if (object.ReferenceEquals(((object)a).GetType(), typeof(Message.Module.Authentication.Login)) == false) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Authentication.Login), (((object)a).GetType()));
            string id = (string)a.Id;
            if (id != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString((string)(id), b);
            }

            // Login.ErrorCode is a nested enum separate from Schema.Enums.ErrorCode.Type, and it
            // has its own small set of wire numbers.
            Message.Module.Authentication.Login.ErrorCode val = default(Message.Module.Authentication.Login.ErrorCode);
            val = a.Result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, b);
            switch (val) {
                case Message.Module.Authentication.Login.ErrorCode.Success:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(0)), b);
                    break;
                case Message.Module.Authentication.Login.ErrorCode.Fail:
                case Message.Module.Authentication.Login.ErrorCode.Duplicated_Login:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1)), b);
                    break;
                case Message.Module.Authentication.Login.ErrorCode.FirstLogin:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(2)), b);
                    break;
                // Any Result value without a case throws after the field-2 header has already been
                // written.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)val);
                    break;
            }

            // Platform is field 3 and is written unconditionally, so Unknown still goes out as an
            // explicit 0.
            Schema.Enums.Platform.Type val2 = default(Schema.Enums.Platform.Type);
            val2 = a.Platform;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, b);
            // Platform values 0 to 15 are consecutive and Default sits apart at 999. A new
            // platform needs an entry here with the same number the other side uses.
            switch (val2) {
                case Schema.Enums.Platform.Type.Unknown:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(0)), b);
                    break;
                case Schema.Enums.Platform.Type.Android:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(1)), b);
                    break;
                case Schema.Enums.Platform.Type.iOS:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(2)), b);
                    break;
                case Schema.Enums.Platform.Type.Web:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(3)), b);
                    break;
                case Schema.Enums.Platform.Type.OSX:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(4)), b);
                    break;
                case Schema.Enums.Platform.Type.Win:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(5)), b);
                    break;
                case Schema.Enums.Platform.Type.Global:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(6)), b);
                    break;
                case Schema.Enums.Platform.Type.Local:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(7)), b);
                    break;
                case Schema.Enums.Platform.Type.Tester_1:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(8)), b);
                    break;
                case Schema.Enums.Platform.Type.QA:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(9)), b);
                    break;
                case Schema.Enums.Platform.Type.Dev:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(10)), b);
                    break;
                case Schema.Enums.Platform.Type.Cp:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(11)), b);
                    break;
                case Schema.Enums.Platform.Type.Default:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(999)), b);
                    break;
                case Schema.Enums.Platform.Type.DeviceID:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(12)), b);
                    break;
                case Schema.Enums.Platform.Type.Facebook:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(13)), b);
                    break;
                case Schema.Enums.Platform.Type.Google:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(14)), b);
                    break;
                case Schema.Enums.Platform.Type.Stove:
                    ProtoBuf.ProtoWriter.WriteInt32(((int)(15)), b);
                    break;
                // Values outside the listed platforms throw, and field 3 stays without a value.
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(b, (object)val2);
                    break;
            }

            // UserNo is sent even when it is 0. A negative int32 written as a varint is
            // sign-extended to ten bytes, for example -1 becomes FF FF FF FF FF FF FF FF FF 01.
            int userNo = a.UserNo;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, b);
            ProtoBuf.ProtoWriter.WriteInt32(((int)(userNo)), b);
            // A null Token omits field 5 entirely, and an empty Token is still written as a
            // zero-length string.
            string token = (string)a.Token;
            if (token != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, b);
                ProtoBuf.ProtoWriter.WriteString((string)(token), b);
            }

            // Each Extra entry gets its own field-6 header, in list order, so the receiver can
            // rebuild the order from the sequence of occurrences.
            List<string> extra = (List<string>)a.Extra;
            if (extra != null)
                foreach (string _extra in extra) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString((string)(_extra), b);
                }

            // CommitDate is omitted when it is 0, so a reader cannot tell an explicit zero from an
            // absent value. Nonzero values go out as an int64 varint.
            long commitDate = (long)a.CommitDate;
            if (commitDate != default(long)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteInt64(((long)(commitDate)), b);
            }

            // GUID is dropped when null and also when empty, so null and "" look the same on the
            // wire.
            string guID = (string)a.GUID;
            if (guID != null) {
                if (guID != (string)"") {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, b);
                    ProtoBuf.ProtoWriter.WriteString((string)(guID), b);
                }

            }

            // Extension data comes after every known field, so any unknown fields kept from an
            // earlier Read follow field 8.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)a, b);
        }
    }
}
