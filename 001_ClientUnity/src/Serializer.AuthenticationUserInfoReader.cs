/*
 * Rebuilds a Message.Module.Authentication.UserInfo from a protobuf-net ProtoReader as one part of
 * the partial Serializer type model. Read loops over field headers and switches on the field
 * number. Scalar fields are read in place. Nested messages are framed with StartSubItem/EndSubItem
 * and passed to the matching Read overload of Serializer. Repeated fields consume every following
 * header that carries the same number. The target object is created the first time any field
 * arrives, or after the loop if none did, so a normal return is never null. Field numbers without
 * a case are kept as extension data on the instance.
 */
namespace Client.Unity
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Takes an instance to merge into, or null to have a new one created. Fields present in
        /// the stream overwrite scalar properties or append to lists, and absent fields leave a
        /// passed-in instance as it was. The source may be a whole stream or a sub-item the caller
        /// has already opened; reading stops at the end of that scope.
        /// </summary>
        private static Message.Module.Authentication.UserInfo Read(Message.Module.Authentication.UserInfo instance, ProtoBuf.ProtoReader source)
        {
            int num;
            // ReadFieldHeader returns zero when the current message or sub-item has no more
            // fields, which ends the loop. Fields may arrive in any order and a number may appear
            // more than once. For scalar fields the later value replaces the earlier one.
            while ((num = source.ReadFieldHeader()) > 0)
            {
                // Field numbers 1 to 25 each have their own case. The Read call in each case
                // decides how its bytes are decoded, and any other number goes to the default
                // branch.
                switch (num)
                {
                    case 1:
                        {
                            // Every case repeats this lazy creation so that the instance exists
                            // before its first property is touched. NoteObject registers the new
                            // object with the reader right after construction, before any nested
                            // data for it is read.
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // When Characters already holds a list, the new elements are appended
                            // to it. Characters from a passed-in instance, or from several
                            // separate runs of field 1, therefore accumulate rather than replace
                            // each other.
                            var _items_ = instance.Characters;
                            if (_items_ == null)
                                _items_ = (new System.Collections.Generic.List<Schema.Data.Character>());
                            // The field number is kept so the do-while can go on reading elements
                            // while the next header has the same number. TryReadFieldHeader
                            // consumes a header only when it matches, so any other field is left
                            // for the outer loop to handle.
                            var _num_ = source.FieldNumber;
                            do
                            {
                                Schema.Data.Character charactersElement;
                                // Each element is a length-delimited sub-message. StartSubItem
                                // confines the reader to that element's bytes, and the same token
                                // must go back to EndSubItem so that reading resumes just after
                                // the element.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                                // Passing null as the target asks the Character overload to build
                                // a fresh object for every element instead of merging into an
                                // earlier one.
                                charactersElement = Read((Schema.Data.Character)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token, source);
                                _items_.Add(charactersElement);
                            }
                            while (source.TryReadFieldHeader(_num_));
                        }
                        break;
                    case 2:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Field 2 holds a single nested message, not a list. The current
                            // Currency object is passed as the merge target, so values it already
                            // has survive unless the stream overrides them. The property is only
                            // assigned when the nested Read gives back a non-null result.
                            Message.Module.Authentication.UserInfo field_instance = instance;
                            Schema.Data.Currency field_value = instance.Currency;
                            ProtoBuf.SubItemToken token0 = ProtoBuf.ProtoReader.StartSubItem(source);
                            Schema.Data.Currency field_result = Read(field_value, source);
                            ProtoBuf.ProtoReader.EndSubItem(token0, source);
                            if (field_result != null)
                                field_instance.Currency = field_result;
                        }
                        break;
                    case 3:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Presets, TrainingSlots, Decorations, Mails, Traps, TrapSlots and Ads
                            // all follow the same pattern as Characters. Each sub-message is read
                            // into a new element and appended to the list the property returns, in
                            // the order the elements appear in the stream.
                            var _items_0 = instance.Presets;
                            if (_items_0 == null)
                                _items_0 = (new System.Collections.Generic.List<Schema.Data.Preset>());
                            var _num_0 = source.FieldNumber;
                            do
                            {
                                Schema.Data.Preset presetsElement;
                                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoReader.StartSubItem(source);
                                presetsElement = Read((Schema.Data.Preset)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token1, source);
                                _items_0.Add(presetsElement);
                            }
                            while (source.TryReadFieldHeader(_num_0));
                        }
                        break;
                    case 4:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Plain int32 fields are read with ReadInt32 and assigned straight to
                            // the property, replacing any earlier value. UserLevel,
                            // ExtensionCount, the cannon stats and the remaining int fields below
                            // work the same way.
                            instance.TutorialStep = source.ReadInt32();
                        }
                        break;
                    case 5:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.UserLevel = source.ReadInt32();
                        }
                        break;
                    case 6:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.ExtensionCount = source.ReadInt32();
                        }
                        break;
                    case 7:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_1 = instance.TrainingSlots;
                            if (_items_1 == null)
                                _items_1 = (new System.Collections.Generic.List<Schema.Data.TrainingSlot>());
                            var _num_1 = source.FieldNumber;
                            do
                            {
                                Schema.Data.TrainingSlot trainingSlotsElement;
                                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(source);
                                trainingSlotsElement = Read((Schema.Data.TrainingSlot)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token2, source);
                                _items_1.Add(trainingSlotsElement);
                            }
                            while (source.TryReadFieldHeader(_num_1));
                        }
                        break;
                    case 8:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_2 = instance.Decorations;
                            if (_items_2 == null)
                                _items_2 = (new System.Collections.Generic.List<Schema.Data.Decoration>());
                            var _num_2 = source.FieldNumber;
                            do
                            {
                                Schema.Data.Decoration decorationsElement;
                                ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(source);
                                decorationsElement = Read((Schema.Data.Decoration)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token3, source);
                                _items_2.Add(decorationsElement);
                            }
                            while (source.TryReadFieldHeader(_num_2));
                        }
                        break;
                    case 9:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_3 = instance.Ships;
                            if (_items_3 == null)
                                _items_3 = (new System.Collections.Generic.List<int>());
                            // Repeated ints can arrive in two forms. Unpacked, each value has its
                            // own header; packed, all values share one length-delimited block,
                            // signalled by WireType.String. Both forms are accepted and append the
                            // same values to the list.
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                // Unpacked form: the current value is read, then further headers
                                // with the same number are taken. For example, three field-9
                                // headers carrying 4, 7 and 12 append 4, 7 and 12 in that order.
                                var _num_3 = source.FieldNumber;
                                do
                                {
                                    _items_3.Add(source.ReadInt32());
                                }
                                while (source.TryReadFieldHeader(_num_3));
                            }
                            else
                            {
                                ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(source);
                                // Packed form: HasSubValue reports whether any bytes remain inside
                                // the block. A block holding three varints gives three Add calls,
                                // and an empty block adds nothing.
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    _items_3.Add(source.ReadInt32());
                                }
                                // EndSubItem moves the reader past the packed block so the outer
                                // loop sees the next field header.
                                ProtoBuf.ProtoReader.EndSubItem(token4, source);
                            }
                        }
                        break;
                    case 10:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_4 = instance.Themes;
                            if (_items_4 == null)
                                _items_4 = (new System.Collections.Generic.List<int>());
                            // Themes, and later Cannons and ShipSkills, use the same
                            // packed-or-unpacked handling as Ships.
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var _num_4 = source.FieldNumber;
                                do
                                {
                                    _items_4.Add(source.ReadInt32());
                                }
                                while (source.TryReadFieldHeader(_num_4));
                            }
                            else
                            {
                                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(source);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    _items_4.Add(source.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token5, source);
                            }
                        }
                        break;
                    case 11:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_5 = instance.Cannons;
                            if (_items_5 == null)
                                _items_5 = (new System.Collections.Generic.List<int>());
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var _num_5 = source.FieldNumber;
                                do
                                {
                                    _items_5.Add(source.ReadInt32());
                                }
                                while (source.TryReadFieldHeader(_num_5));
                            }
                            else
                            {
                                ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(source);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    _items_5.Add(source.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token6, source);
                            }
                        }
                        break;
                    case 12:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            Message.Module.Authentication.UserInfo field_instance0 = instance;
                            // Inventory is merged the same way as Currency. The existing object is
                            // handed to the nested Read and reassigned only from a non-null
                            // result.
                            Schema.Data.Inventory field_value0 = instance.Inventory;
                            ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(source);
                            Schema.Data.Inventory field_result0 = Read(field_value0, source);
                            ProtoBuf.ProtoReader.EndSubItem(token7, source);
                            if (field_result0 != null)
                                field_instance0.Inventory = field_result0;
                        }
                        break;
                    case 13:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // CannonPower, CannonAccuracy and CannonImpact are separate int32
                            // fields 13, 14 and 15. Each occurrence simply overwrites its
                            // property.
                            instance.CannonPower = source.ReadInt32();
                        }
                        break;
                    case 14:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.CannonAccuracy = source.ReadInt32();
                        }
                        break;
                    case 15:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.CannonImpact = source.ReadInt32();
                        }
                        break;
                    case 16:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_6 = instance.Mails;
                            if (_items_6 == null)
                                _items_6 = (new System.Collections.Generic.List<Schema.Data.Mail>());
                            var _num_6 = source.FieldNumber;
                            do
                            {
                                Schema.Data.Mail mailsElement;
                                ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoReader.StartSubItem(source);
                                mailsElement = Read((Schema.Data.Mail)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token8, source);
                                _items_6.Add(mailsElement);
                            }
                            while (source.TryReadFieldHeader(_num_6));
                        }
                        break;
                    case 17:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            Message.Module.Authentication.UserInfo field_instance1 = instance;
                            // The string is read first and assigned to Name only when the result
                            // is non-null, so a null read keeps whatever Name the instance already
                            // had.
                            string field_value1 = source.ReadString();
                            if (field_value1 != null)
                                field_instance1.Name = field_value1;
                        }
                        break;
                    case 18:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_7 = instance.Traps;
                            if (_items_7 == null)
                                _items_7 = (new System.Collections.Generic.List<Schema.Data.Trap>());
                            var _num_7 = source.FieldNumber;
                            do
                            {
                                Schema.Data.Trap trapsElement;
                                ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(source);
                                trapsElement = Read((Schema.Data.Trap)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token9, source);
                                _items_7.Add(trapsElement);
                            }
                            while (source.TryReadFieldHeader(_num_7));
                        }
                        break;
                    case 19:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.SelectedPresetSlot = source.ReadInt32();
                        }
                        break;
                    case 20:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.TotalPlunder = source.ReadInt32();
                        }
                        break;
                    case 21:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.HgihkrudLevel = source.ReadInt32();
                        }
                        break;
                    case 22:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_8 = instance.TrapSlots;
                            if (_items_8 == null)
                                _items_8 = (new System.Collections.Generic.List<Schema.Data.TrapSlot>());
                            var _num_8 = source.FieldNumber;
                            do
                            {
                                Schema.Data.TrapSlot trapSlotsElement;
                                ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoReader.StartSubItem(source);
                                trapSlotsElement = Read((Schema.Data.TrapSlot)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token10, source);
                                _items_8.Add(trapSlotsElement);
                            }
                            while (source.TryReadFieldHeader(_num_8));
                        }
                        break;
                    case 23:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            var _items_9 = instance.ShipSkills;
                            if (_items_9 == null)
                                _items_9 = (new System.Collections.Generic.List<int>());
                            if (source.WireType != ProtoBuf.WireType.String)
                            {
                                var _num_9 = source.FieldNumber;
                                do
                                {
                                    _items_9.Add(source.ReadInt32());
                                }
                                while (source.TryReadFieldHeader(_num_9));
                            }
                            else
                            {
                                ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoReader.StartSubItem(source);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                                {
                                    _items_9.Add(source.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token11, source);
                            }
                        }
                        break;
                    case 24:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            // Ads elements are also read with a null target. Two field-24 entries
                            // therefore give two separate Ads objects, kept in stream order.
                            var _items_10 = instance.Ads;
                            if (_items_10 == null)
                                _items_10 = (new System.Collections.Generic.List<Schema.Data.Ads>());
                            var _num_10 = source.FieldNumber;
                            do
                            {
                                Schema.Data.Ads adsElement;
                                ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoReader.StartSubItem(source);
                                adsElement = Read((Schema.Data.Ads)null, source);
                                ProtoBuf.ProtoReader.EndSubItem(token12, source);
                                _items_10.Add(adsElement);
                            }
                            while (source.TryReadFieldHeader(_num_10));
                        }
                        break;
                    case 25:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            instance.PurchaseCount = source.ReadInt32();
                        }
                        break;
                    // Any field number without a case, such as 26 or above, goes here. The field
                    // is copied into the instance's extension data, so it is skipped without error
                    // and kept rather than lost. By the language's cast rules, UserInfo must
                    // implement ProtoBuf.IExtensible for this line to succeed.
                    default:
                        {
                            if (instance == null)
                            {
                                instance = new Message.Module.Authentication.UserInfo();
                                ProtoBuf.ProtoReader.NoteObject(instance, source);
                            }
                            source.AppendExtensionData((ProtoBuf.IExtensible)instance);
                        }
                        break;
                }
            }
            // The instance can still be null here only if the caller passed null and the message
            // held no fields at all, for example an empty sub-message. A default-constructed
            // UserInfo is returned in that case.
            if (instance == null)
            {
                instance = new Message.Module.Authentication.UserInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
    }
}
