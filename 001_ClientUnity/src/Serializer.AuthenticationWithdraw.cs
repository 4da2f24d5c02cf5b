/*
 * Converts Message.Module.Authentication.Withdraw to and from the protobuf wire format for the
 * Serializer type model. Write always emits field 1, the Result error code, then field 3,
 * CommitDate, only when it is non-zero, followed by any stored extension data. Read accepts those
 * fields in any order and rebuilds the object. Both directions translate ErrorCode.Type through an
 * explicit table of wire numbers, so the two tables must list the same pairs; a member missing
 * from one side fails with an enum exception. Field 2 has no case here, so on input it falls into
 * extension data.
 */
namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        private static void Write(Message.Module.Authentication.Withdraw instance, ProtoBuf.ProtoWriter dest)
        {
            {
                Message.Module.Authentication.Withdraw __typed__ = instance;
                // The exact-type check rejects subclasses of Withdraw, since this writer handles
                // only Withdraw's own fields. A derived instance throws through
                // ThrowUnexpectedSubtype before any bytes are written.
                if (((object)__typed__).GetType() != typeof(Message.Module.Authentication.Withdraw))
                    ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(Message.Module.Authentication.Withdraw), ((object)instance).GetType());
            }
            Schema.Enums.ErrorCode.Type val;
            val = instance.Result;
            // The header for field 1 is written with no default check, so even Success, which maps
            // to 0, always appears on the wire.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
            // Each enum member is written as the fixed number in its case; for example,
            // Mail_Not_Withdraw becomes 2002 and Client_ForceUpgrade becomes 99999999. The wire
            // number comes from these cases, not from casting the enum.
            switch (val)
            {
                case Schema.Enums.ErrorCode.Type.Success:
                    ProtoBuf.ProtoWriter.WriteInt32((int)0, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.UnexpectedError:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Game_Param_Is_Empty:
                    ProtoBuf.ProtoWriter.WriteInt32((int)100, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Game_Param_Invalid:
                    ProtoBuf.ProtoWriter.WriteInt32((int)101, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Game_Not_In_Configure:
                    ProtoBuf.ProtoWriter.WriteInt32((int)102, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Game_Data_Is_Not_Exist:
                    ProtoBuf.ProtoWriter.WriteInt32((int)103, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Game_Request_Is_Limit:
                    ProtoBuf.ProtoWriter.WriteInt32((int)104, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Game_OutofLimit:
                    ProtoBuf.ProtoWriter.WriteInt32((int)105, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Http_Param_Is_Empty:
                    ProtoBuf.ProtoWriter.WriteInt32((int)200, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Http_Param_Is_Invalid:
                    ProtoBuf.ProtoWriter.WriteInt32((int)201, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Http_Threshold_Exceeded:
                    ProtoBuf.ProtoWriter.WriteInt32((int)202, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Http_Sign_Is_Invalid:
                    ProtoBuf.ProtoWriter.WriteInt32((int)203, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Http_KeyWord_Not_Support:
                    ProtoBuf.ProtoWriter.WriteInt32((int)204, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Http_Sytem_Exception:
                    ProtoBuf.ProtoWriter.WriteInt32((int)205, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Dictionary_Null:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1000, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Dictionary_Null_NickName:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1001, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Dictionary_Null_Currency:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1002, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Dictionary_Null_Character:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1003, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Dictionary_Null_BattleShip:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1004, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Dictionary_Null_Cannon:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1005, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Dictionary_Null_Skill:
                    ProtoBuf.ProtoWriter.WriteInt32((int)1006, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Mail_Not_Exist:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2000, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Mail_Already_Reward:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2001, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Mail_Not_Withdraw:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2002, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Mail_Already_Withdraw:
                    ProtoBuf.ProtoWriter.WriteInt32((int)2003, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Skill_Not_Exist:
                    ProtoBuf.ProtoWriter.WriteInt32((int)3000, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Skill_Already_Learnt:
                    ProtoBuf.ProtoWriter.WriteInt32((int)3001, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Cannon_Not_Exist:
                    ProtoBuf.ProtoWriter.WriteInt32((int)4000, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Inventory_AlreadyHave:
                    ProtoBuf.ProtoWriter.WriteInt32((int)5000, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Inventory_Capacity_Insufficient:
                    ProtoBuf.ProtoWriter.WriteInt32((int)6000, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Inventory_Decoration_CapacityInsufficient:
                    ProtoBuf.ProtoWriter.WriteInt32((int)6001, dest);
                    break;
                case Schema.Enums.ErrorCode.Type.Client_ForceUpgrade:
                    ProtoBuf.ProtoWriter.WriteInt32((int)99999999, dest);
                    break;
                default:
                    // A Result that matches no listed member, such as an arbitrary integer cast to
                    // the enum, reaches ThrowEnumException. By then the field-1 header has already
                    // been written to dest.
                    ProtoBuf.ProtoWriter.ThrowEnumException(dest, val);
                    break;
            }
            long val2;
            val2 = instance.CommitDate;
            // A CommitDate of zero is treated as unset and omitted. When such a message is read
            // back, Read leaves the property untouched.
            if (val2 != default(long))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt64(val2, dest);
            }
            // Unknown fields that Read stored as extension data are written after the known
            // fields, so they survive a read-then-write round trip.
            ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)instance, dest);
        }
        /// <summary>
        /// Like the other Read overloads, this merges into the given instance or creates a new one
        /// when the caller passes null, and it does not return null on a normal exit.
        /// </summary>
        private static Message.Module.Authentication.Withdraw Read(Message.Module.Authentication.Withdraw instance, ProtoBuf.ProtoReader source)
        {
            // val is declared outside the loop and starts at the enum's default. It is only copied
            // into Result inside case 1, so a message without field 1 leaves Result unchanged.
            Schema.Enums.ErrorCode.Type val = default(Schema.Enums.ErrorCode.Type);
            int num;
            while ((num = source.ReadFieldHeader()) > 0)
            {
                switch (num)
                {
                    case 1:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.Withdraw();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            {
                                Message.Module.Authentication.Withdraw field_instance = instance;
                                // The wire number is mapped back through the same table that Write
                                // uses. For example, 6001 becomes
                                // Inventory_Decoration_CapacityInsufficient and 1004 becomes
                                // Dictionary_Null_BattleShip. A number with no entry, such as 7,
                                // goes to source.ThrowEnumException.
                                var _readed = source.ReadInt32();
                                if (_readed == 0)
                                    val = Schema.Enums.ErrorCode.Type.Success;
                                else if (_readed == 1)
                                    val = Schema.Enums.ErrorCode.Type.UnexpectedError;
                                else if (_readed == 100)
                                    val = Schema.Enums.ErrorCode.Type.Game_Param_Is_Empty;
                                else if (_readed == 101)
                                    val = Schema.Enums.ErrorCode.Type.Game_Param_Invalid;
                                else if (_readed == 102)
                                    val = Schema.Enums.ErrorCode.Type.Game_Not_In_Configure;
                                else if (_readed == 103)
                                    val = Schema.Enums.ErrorCode.Type.Game_Data_Is_Not_Exist;
                                else if (_readed == 104)
                                    val = Schema.Enums.ErrorCode.Type.Game_Request_Is_Limit;
                                else if (_readed == 105)
                                    val = Schema.Enums.ErrorCode.Type.Game_OutofLimit;
                                else if (_readed == 200)
                                    val = Schema.Enums.ErrorCode.Type.Http_Param_Is_Empty;
                                else if (_readed == 201)
                                    val = Schema.Enums.ErrorCode.Type.Http_Param_Is_Invalid;
                                else if (_readed == 202)
                                    val = Schema.Enums.ErrorCode.Type.Http_Threshold_Exceeded;
                                else if (_readed == 203)
                                    val = Schema.Enums.ErrorCode.Type.Http_Sign_Is_Invalid;
                                else if (_readed == 204)
                                    val = Schema.Enums.ErrorCode.Type.Http_KeyWord_Not_Support;
                                else if (_readed == 205)
                                    val = Schema.Enums.ErrorCode.Type.Http_Sytem_Exception;
                                else if (_readed == 1000)
                                    val = Schema.Enums.ErrorCode.Type.Dictionary_Null;
                                else if (_readed == 1001)
                                    val = Schema.Enums.ErrorCode.Type.Dictionary_Null_NickName;
                                else if (_readed == 1002)
                                    val = Schema.Enums.ErrorCode.Type.Dictionary_Null_Currency;
                                else if (_readed == 1003)
                                    val = Schema.Enums.ErrorCode.Type.Dictionary_Null_Character;
                                else if (_readed == 1004)
                                    val = Schema.Enums.ErrorCode.Type.Dictionary_Null_BattleShip;
                                else if (_readed == 1005)
                                    val = Schema.Enums.ErrorCode.Type.Dictionary_Null_Cannon;
                                else if (_readed == 1006)
                                    val = Schema.Enums.ErrorCode.Type.Dictionary_Null_Skill;
                                else if (_readed == 2000)
                                    val = Schema.Enums.ErrorCode.Type.Mail_Not_Exist;
                                else if (_readed == 2001)
                                    val = Schema.Enums.ErrorCode.Type.Mail_Already_Reward;
                                else if (_readed == 2002)
                                    val = Schema.Enums.ErrorCode.Type.Mail_Not_Withdraw;
                                else if (_readed == 2003)
                                    val = Schema.Enums.ErrorCode.Type.Mail_Already_Withdraw;
                                else if (_readed == 3000)
                                    val = Schema.Enums.ErrorCode.Type.Skill_Not_Exist;
                                else if (_readed == 3001)
                                    val = Schema.Enums.ErrorCode.Type.Skill_Already_Learnt;
                                else if (_readed == 4000)
                                    val = Schema.Enums.ErrorCode.Type.Cannon_Not_Exist;
                                else if (_readed == 5000)
                                    val = Schema.Enums.ErrorCode.Type.Inventory_AlreadyHave;
                                else if (_readed == 6000)
                                    val = Schema.Enums.ErrorCode.Type.Inventory_Capacity_Insufficient;
                                else if (_readed == 6001)
                                    val = Schema.Enums.ErrorCode.Type.Inventory_Decoration_CapacityInsufficient;
                                else if (_readed == 99999999)
                                    val = Schema.Enums.ErrorCode.Type.Client_ForceUpgrade;
                                else
                                    source.ThrowEnumException(typeof(Schema.Enums.ErrorCode.Type), _readed);
                                // Result is assigned only after a successful mapping. If field 1
                                // appears twice, the later value wins.
                                field_instance.Result = val;
                            }
                        }
                        break;
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.Withdraw();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // CommitDate is read as a 64-bit value, matching the WriteInt64 call
                            // in Write. A later occurrence replaces an earlier one.
                            instance.CommitDate = source.ReadInt64();
                        }
                        break;
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.Withdraw();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Numbers without a case, including field 2, are stored as extension
                            // data on the instance. Withdraw must implement ProtoBuf.IExtensible
                            // for this cast to succeed.
                            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                        }
                        break;
                }
            }
            // An empty message still produces a new Withdraw, with Result and CommitDate left at
            // whatever its constructor sets.
            if (instance == null)
            {
                instance = new Message.Module.Authentication.Withdraw();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
    }
}
