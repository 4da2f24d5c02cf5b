/*
 * Converts a set of Synchronize message types to and from protobuf wire format through
 * protobuf-net's ProtoWriter and ProtoReader, as type-specific Write and Read overloads on the
 * shared Serializer type model. Each message Write emits its fields in ascending tag order, skips
 * null references, and ends by re-emitting the unknown fields kept on the object. Each message
 * Read loops over field headers until the reader reports the end, creates the target only when it
 * first needs one, and otherwise merges into the object passed in. Nested replay data and mission
 * lists are framed with StartSubItem/EndSubItem token pairs, which must match one to one. Enum
 * values go through explicit switches in both directions, so a value with no listed case goes to
 * the library's enum exception.
 */
namespace Client.Unity {
    public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel {
        /// <summary>
        /// Encodes LinkAccount as field 1 Idx, field 2 Id, field 3 Platform and field 4 Token. Idx
        /// and Platform are written even when they hold their default, so a zero Idx or a None
        /// platform still costs a header and one value byte. Null strings are left out, and a
        /// reader cannot tell a null string from one that was never set.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.LinkAccount a, global::ProtoBuf.ProtoWriter b) {
            // The exact-type comparison rejects derived instances, so a subclass of LinkAccount
            // raises the model's unexpected-subtype error instead of being written as a partial
            // message. The GetType call also dereferences a, so passing null throws here.
            if (((object)a).GetType() != typeof(global::Message.Module.Synchronize.LinkAccount)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.LinkAccount), ((object)a).GetType());
            int num = a.Idx;
            // The Variant wire type means varint encoding. A negative Int32 is sign-extended to
            // ten bytes: Idx = -1 takes ten bytes after the header, while Idx = 1 takes one.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
            string str = a.Id;
            // An empty string is not null, so it is still written as a zero-length field 2; only
            // null skips the field.
            if (((object)str) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str, b);
            }
            global::Schema.Enums.Platform.Type type = a.Platform;
            // The header is written before the switch, so whichever number a case writes becomes
            // the payload of field 3.
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            // Each Platform member maps to a fixed wire number here, set by these cases alone. The
            // numbers run 0 to 11 and then jump to 13, 16 and 999, so wire numbers 12, 14, 15 and
            // 17 to 998 have no member. For example, Instagram goes out as 16 and KAKAO as 9.
            switch(type) {
                case global::Schema.Enums.Platform.Type.None:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
                    break;
                case global::Schema.Enums.Platform.Type.IOS:
                    global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
                    break;
                case global::Schema.Enums.Platform.Type.ANDROID:
                    global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
                    break;
                case global::Schema.Enums.Platform.Type.MAC:
                    global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
                    break;
                case global::Schema.Enums.Platform.Type.WIN:
                    global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
                    break;
                case global::Schema.Enums.Platform.Type.FB:
                    global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
                    break;
                case global::Schema.Enums.Platform.Type.GOOGLE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
                    break;
                case global::Schema.Enums.Platform.Type.TW:
                    global::ProtoBuf.ProtoWriter.WriteInt32(7, b);
                    break;
                case global::Schema.Enums.Platform.Type.Q:
                    global::ProtoBuf.ProtoWriter.WriteInt32(8, b);
                    break;
                case global::Schema.Enums.Platform.Type.KAKAO:
                    global::ProtoBuf.ProtoWriter.WriteInt32(9, b);
                    break;
                case global::Schema.Enums.Platform.Type.LINE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(10, b);
                    break;
                case global::Schema.Enums.Platform.Type.GOLINE:
                    global::ProtoBuf.ProtoWriter.WriteInt32(11, b);
                    break;
                case global::Schema.Enums.Platform.Type.Facebook:
                    global::ProtoBuf.ProtoWriter.WriteInt32(13, b);
                    break;
                case global::Schema.Enums.Platform.Type.Instagram:
                    global::ProtoBuf.ProtoWriter.WriteInt32(16, b);
                    break;
                case global::Schema.Enums.Platform.Type.UNKNOWN:
                    global::ProtoBuf.ProtoWriter.WriteInt32(999, b);
                    break;
                default:
                    // A Platform value with no case here, such as one made by casting an arbitrary
                    // integer, goes to the writer's enum exception after the field 3 header has
                    // already been written.
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(b, type);
                    break;
            }
            string str1 = a.Token;
            if (((object)str1) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str1, b);
            }
            // Writes back the fields with unhandled tags that Read stored on this object. They
            // survive a read-then-write round trip even though this method does not know them.
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Decodes a LinkAccount into a when a is non-null and otherwise allocates one. Fields may
        /// arrive in any order or repeat; a later occurrence of a tag overwrites the earlier value,
        /// and any tag other than 1 to 4 is kept as extension data.
        /// </summary>
        private static global::Message.Module.Synchronize.LinkAccount Read(global::Message.Module.Synchronize.LinkAccount a, global::ProtoBuf.ProtoReader b) {
            // Declared once for the whole loop. Each accepted field 3 value overwrites it from the
            // decoded wire number before it is stored on the object.
            global::Schema.Enums.Platform.Type type = default(global::Schema.Enums.Platform.Type);
            int num;
            // ReadFieldHeader returns 0 when the current message or sub-item has no more fields,
            // which ends the loop; a positive result is the field number just read.
            while ((num = b.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1:
                        // The instance is created at the first field that arrives and passed to
                        // NoteObject, which records it with the reader. Every case repeats this
                        // check because any tag may be the first one in the stream.
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LinkAccount(), b); }
                        a.Idx = b.ReadInt32();
                        break;
                    case 2:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LinkAccount(), b); }
                        {
                            var oldVal = a;
                            // A null result leaves Id untouched, so when merging into an existing
                            // object its previous Id stays.
                            string val = b.ReadString();
                            if (((object)val) != null) { oldVal.Id = val; }
                        }
                        break;
                    case 3:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LinkAccount(), b); }
                        {
                            var oldVal = a;
                            int val = b.ReadInt32();
                            // Reverses the mapping in Write. Wire 13 gives Facebook and 999 gives
                            // UNKNOWN, while a value such as 12 or 14 falls through to the enum
                            // exception.
                            switch(val) {
                                case 0:
                                    type = global::Schema.Enums.Platform.Type.None;
                                    break;
                                case 1:
                                    type = global::Schema.Enums.Platform.Type.IOS;
                                    break;
                                case 2:
                                    type = global::Schema.Enums.Platform.Type.ANDROID;
                                    break;
                                case 3:
                                    type = global::Schema.Enums.Platform.Type.MAC;
                                    break;
                                case 4:
                                    type = global::Schema.Enums.Platform.Type.WIN;
                                    break;
                                case 5:
                                    type = global::Schema.Enums.Platform.Type.FB;
                                    break;
                                case 6:
                                    type = global::Schema.Enums.Platform.Type.GOOGLE;
                                    break;
                                case 7:
                                    type = global::Schema.Enums.Platform.Type.TW;
                                    break;
                                case 8:
                                    type = global::Schema.Enums.Platform.Type.Q;
                                    break;
                                case 9:
                                    type = global::Schema.Enums.Platform.Type.KAKAO;
                                    break;
                                case 10:
                                    type = global::Schema.Enums.Platform.Type.LINE;
                                    break;
                                case 11:
                                    type = global::Schema.Enums.Platform.Type.GOLINE;
                                    break;
                                case 13:
                                    type = global::Schema.Enums.Platform.Type.Facebook;
                                    break;
                                case 16:
                                    type = global::Schema.Enums.Platform.Type.Instagram;
                                    break;
                                case 999:
                                    type = global::Schema.Enums.Platform.Type.UNKNOWN;
                                    break;
                                default:
                                    // Wire numbers outside the mapped set are reported through the
                                    // reader with the enum type and the raw value.
                                    b.ThrowEnumException(typeof (global::Schema.Enums.Platform.Type), val);
                                    break;
                            }
                            // Stored after the switch, so Platform is assigned once for each
                            // accepted field 3 occurrence.
                            oldVal.Platform = type;
                        }
                        break;
                    case 4:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LinkAccount(), b); }
                        {
                            var oldVal = a;
                            string val = b.ReadString();
                            if (((object)val) != null) { oldVal.Token = val; }
                        }
                        break;
                    default:
                        // An unknown tag still forces the object to be created, because its bytes
                        // are stored on the object as extension data for Write to re-emit.
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LinkAccount(), b); }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // An empty message with no fields still returns a new LinkAccount rather than null,
            // with every property at its constructor default.
            if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LinkAccount(), b); }
            return a;
        }
        /// <summary>
        /// Encodes LoadReplay: field 1 No always, field 2 Replay as a nested length-delimited
        /// message when non-null, and field 3 CompressedReplay when non-null. Both forms of the
        /// replay can appear in the same message; nothing here forces a choice between them.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.LoadReplay a, global::ProtoBuf.ProtoWriter b) {
            if (((object)a).GetType() != typeof(global::Message.Module.Synchronize.LoadReplay)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.LoadReplay), ((object)a).GetType());
            int num = a.No;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
            global::Schema.Data.Replay schemaData = a.Replay;
            if (((object)schemaData) != null) {
                // WireType.String marks a length-delimited field, which carries the nested Replay
                // message body.
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                // StartSubItem returns a token that EndSubItem needs to close the nested message's
                // length-prefixed framing. The inner Write must sit between the two calls, and
                // each token must close the level that opened it.
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(schemaData, b);
                Write(schemaData, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
            }
            string str = a.CompressedReplay;
            if (((object)str) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Decodes LoadReplay into a, or into a new instance, with the same lazy creation and
        /// extension-data handling as the other readers.
        /// </summary>
        private static global::Message.Module.Synchronize.LoadReplay Read(global::Message.Module.Synchronize.LoadReplay a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LoadReplay(), b); }
                        a.No = b.ReadInt32();
                        break;
                    case 2:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LoadReplay(), b); }
                        {
                            var oldVal = a;
                            // The existing Replay, if any, is passed to the nested Read so that
                            // incoming fields merge into it instead of replacing the object. When
                            // Replay is null, the nested Read decides what comes back.
                            var tmp = a.Replay;
                            // Opens the nested message so the inner Read loop stops at its end.
                            // EndSubItem with the same token must follow to return the reader to
                            // the outer message.
                            var tok = global::ProtoBuf.ProtoReader.StartSubItem(b);
                            var val = Read(tmp, b);
                            global::ProtoBuf.ProtoReader.EndSubItem(tok, b);
                            // Replay is replaced only by a non-null result, so a nested Read
                            // returning null keeps the previous value.
                            if (((object)val) != null) { oldVal.Replay = val; }
                        }
                        break;
                    case 3:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LoadReplay(), b); }
                        {
                            var oldVal = a;
                            string val = b.ReadString();
                            if (((object)val) != null) { oldVal.CompressedReplay = val; }
                        }
                        break;
                    default:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LoadReplay(), b); }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.LoadReplay(), b); }
            return a;
        }
        /// <summary>
        /// Encodes Logout as a single Idx in field 1, always present, plus any stored extension
        /// data. An Idx of 0 still writes two bytes: the header and a zero value.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.Logout a, global::ProtoBuf.ProtoWriter b) {
            if (((object)a).GetType() != typeof(global::Message.Module.Synchronize.Logout)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.Logout), ((object)a).GetType());
            int num = a.Idx;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Decodes Logout. Only field 1 is recognised; every other tag is kept as extension data,
        /// and an empty input yields a new instance.
        /// </summary>
        private static global::Message.Module.Synchronize.Logout Read(global::Message.Module.Synchronize.Logout a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Logout(), b); }
                        a.Idx = b.ReadInt32();
                        break;
                    default:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Logout(), b); }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Logout(), b); }
            return a;
        }
        /// <summary>
        /// Encodes MacAddress as one optional string field. With a null MACADDRESS and no extension
        /// data, the message body is empty.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.MacAddress a, global::ProtoBuf.ProtoWriter b) {
            if (((object)a).GetType() != typeof(global::Message.Module.Synchronize.MacAddress)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.MacAddress), ((object)a).GetType());
            string str = a.MACADDRESS;
            if (((object)str) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Decodes MacAddress. A repeated field 1 overwrites the earlier string, and a null read
        /// leaves MACADDRESS as it was.
        /// </summary>
        private static global::Message.Module.Synchronize.MacAddress Read(global::Message.Module.Synchronize.MacAddress a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.MacAddress(), b); }
                        {
                            var oldVal = a;
                            string val = b.ReadString();
                            if (((object)val) != null) { oldVal.MACADDRESS = val; }
                        }
                        break;
                    default:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.MacAddress(), b); }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.MacAddress(), b); }
            return a;
        }
        /// <summary>
        /// Encodes Mission's list as repeated field 1, with one length-delimited sub-message per
        /// element in list order. A null list and an empty list both write nothing, so a reader
        /// cannot tell them apart.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.Mission a, global::ProtoBuf.ProtoWriter b) {
            if (((object)a).GetType() != typeof(global::Message.Module.Synchronize.Mission)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.Mission), ((object)a).GetType());
            var listValue = a.Missions;
            // The foreach walks the list through its enumerator, so the list must not be changed
            // while it is being written.
            if (((object)listValue) != null) { foreach (var tmp in listValue) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                var tok = global::ProtoBuf.ProtoWriter.StartSubItem(tmp, b);
                // Each element is written by the element type's own Write overload inside its
                // sub-item frame.
                Write(tmp, b);
                global::ProtoBuf.ProtoWriter.EndSubItem(tok, b);
            }}
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Decodes Mission. Elements are appended to any existing Missions list instead of
        /// replacing it: reading a stream of two missions into an object that already holds three
        /// leaves five.
        /// </summary>
        private static global::Message.Module.Synchronize.Mission Read(global::Message.Module.Synchronize.Mission a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Mission(), b); }
                        {
                            var oldList = a.Missions;
                            // The list is created only once a field 1 entry arrives. If none
                            // arrives, Missions stays as the object had it.
                            if (((object)oldList) == null) { oldList = new global::System.Collections.Generic.List<global::Schema.Data.Mission>(); a.Missions = oldList; }
                            // FieldNumber is the tag just read (1). It is kept so that the
                            // do-while can consume consecutive entries with the same tag without
                            // going back through the outer switch.
                            var listTag = b.FieldNumber;
                            do {
                                var tok = global::ProtoBuf.ProtoReader.StartSubItem(b);
                                // Each element is read with a null old value, so it is always a
                                // fresh object and never merged into an existing element.
                                var tmpOldVal = (global::Schema.Data.Mission)null;
                                var val = Read(tmpOldVal, b);
                                global::ProtoBuf.ProtoReader.EndSubItem(tok, b);
                                oldList.Add(val);
                            } while (b.TryReadFieldHeader(listTag));
                        }
                        break;
                    default:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Mission(), b); }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Mission(), b); }
            return a;
        }
        /// <summary>
        /// Encodes Notification: DeviceId, RegId and Provider as optional strings in fields 1, 2
        /// and 4, and Enable as field 3. Enable is always written, so false still produces a header
        /// and a zero byte.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.Notification a, global::ProtoBuf.ProtoWriter b) {
            if (((object)a).GetType() != typeof(global::Message.Module.Synchronize.Notification)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.Notification), ((object)a).GetType());
            string str = a.DeviceId;
            if (((object)str) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str, b);
            }
            string str1 = a.RegId;
            if (((object)str1) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str1, b);
            }
            bool flag = a.Enable;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteBoolean(flag, b);
            string str2 = a.Provider;
            if (((object)str2) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str2, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Decodes Notification. Strings are assigned only when non-null, and the last occurrence
        /// of any repeated field wins.
        /// </summary>
        private static global::Message.Module.Synchronize.Notification Read(global::Message.Module.Synchronize.Notification a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Notification(), b); }
                        {
                            var oldVal = a;
                            string val = b.ReadString();
                            if (((object)val) != null) { oldVal.DeviceId = val; }
                        }
                        break;
                    case 2:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Notification(), b); }
                        {
                            var oldVal = a;
                            string val = b.ReadString();
                            if (((object)val) != null) { oldVal.RegId = val; }
                        }
                        break;
                    case 3:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Notification(), b); }
                        // Enable takes the value of the last field 3 in the stream. If the field
                        // is absent, a merged object keeps its previous flag.
                        a.Enable = b.ReadBoolean();
                        break;
                    case 4:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Notification(), b); }
                        {
                            var oldVal = a;
                            string val = b.ReadString();
                            if (((object)val) != null) { oldVal.Provider = val; }
                        }
                        break;
                    default:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Notification(), b); }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.Notification(), b); }
            return a;
        }
        /// <summary>
        /// Encodes PackageReward: Id always in field 1, Package in field 2 when non-null, and
        /// Result always in field 3, using the same two-member mapping as the standalone ErrorCode
        /// writer.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.PackageReward a, global::ProtoBuf.ProtoWriter b) {
            if (((object)a).GetType() != typeof(global::Message.Module.Synchronize.PackageReward)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.PackageReward), ((object)a).GetType());
            int num = a.Id;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
            string str = a.Package;
            if (((object)str) != null) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
                global::ProtoBuf.ProtoWriter.WriteString(str, b);
            }
            global::Message.Module.Synchronize.PackageReward.ErrorCode errorCode = a.Result;
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
            // Success is sent as 0 and Fail_AlreadyReceive as 99. No other wire number is
            // produced, and any other enum value goes to the enum exception.
            switch(errorCode) {
                case global::Message.Module.Synchronize.PackageReward.ErrorCode.Success:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
                    break;
                case global::Message.Module.Synchronize.PackageReward.ErrorCode.Fail_AlreadyReceive:
                    global::ProtoBuf.ProtoWriter.WriteInt32(99, b);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(b, errorCode);
                    break;
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Decodes PackageReward. Result decoding mirrors Write, so wire 99 gives
        /// Fail_AlreadyReceive and wire 1 goes to the enum exception.
        /// </summary>
        private static global::Message.Module.Synchronize.PackageReward Read(global::Message.Module.Synchronize.PackageReward a, global::ProtoBuf.ProtoReader b) {
            // Kept outside the loop; each accepted field 3 value overwrites it before it is copied
            // to Result.
            global::Message.Module.Synchronize.PackageReward.ErrorCode errorCode = default(global::Message.Module.Synchronize.PackageReward.ErrorCode);
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PackageReward(), b); }
                        a.Id = b.ReadInt32();
                        break;
                    case 2:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PackageReward(), b); }
                        {
                            var oldVal = a;
                            string val = b.ReadString();
                            if (((object)val) != null) { oldVal.Package = val; }
                        }
                        break;
                    case 3:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PackageReward(), b); }
                        {
                            var oldVal = a;
                            int val = b.ReadInt32();
                            switch(val) {
                                case 0:
                                    errorCode = global::Message.Module.Synchronize.PackageReward.ErrorCode.Success;
                                    break;
                                case 99:
                                    errorCode = global::Message.Module.Synchronize.PackageReward.ErrorCode.Fail_AlreadyReceive;
                                    break;
                                default:
                                    b.ThrowEnumException(typeof (global::Message.Module.Synchronize.PackageReward.ErrorCode), val);
                                    break;
                            }
                            oldVal.Result = errorCode;
                        }
                        break;
                    default:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PackageReward(), b); }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PackageReward(), b); }
            return a;
        }
        /// <summary>
        /// Writes an ErrorCode on its own as field 1. There is no subtype check or extension data
        /// here, because an enum value has neither.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.PackageReward.ErrorCode a, global::ProtoBuf.ProtoWriter b) {
            global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
            switch(a) {
                case global::Message.Module.Synchronize.PackageReward.ErrorCode.Success:
                    global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
                    break;
                case global::Message.Module.Synchronize.PackageReward.ErrorCode.Fail_AlreadyReceive:
                    global::ProtoBuf.ProtoWriter.WriteInt32(99, b);
                    break;
                default:
                    global::ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                    break;
            }
        }
        /// <summary>
        /// Reads a bare ErrorCode value without reading a field header itself, so the caller must
        /// already have consumed the header. The incoming a is not used; the result depends only on
        /// the wire number, for example 0 gives Success.
        /// </summary>
        private static global::Message.Module.Synchronize.PackageReward.ErrorCode Read(global::Message.Module.Synchronize.PackageReward.ErrorCode a, global::ProtoBuf.ProtoReader b) {
            global::Message.Module.Synchronize.PackageReward.ErrorCode ret = default(global::Message.Module.Synchronize.PackageReward.ErrorCode);
            int val = b.ReadInt32();
            switch(val) {
                case 0:
                    ret = global::Message.Module.Synchronize.PackageReward.ErrorCode.Success;
                    break;
                case 99:
                    ret = global::Message.Module.Synchronize.PackageReward.ErrorCode.Fail_AlreadyReceive;
                    break;
                default:
                    b.ThrowEnumException(typeof (global::Message.Module.Synchronize.PackageReward.ErrorCode), val);
                    break;
            }
            return ret;
        }
        /// <summary>
        /// Encodes PersnalWantedInfo. Unlike the other messages here, each numeric field is skipped
        /// when it equals zero, so an all-zero instance writes nothing but its extension data.
        /// </summary>
        private static void Write(global::Message.Module.Synchronize.PersnalWantedInfo a, global::ProtoBuf.ProtoWriter b) {
            if (((object)a).GetType() != typeof(global::Message.Module.Synchronize.PersnalWantedInfo)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.PersnalWantedInfo), ((object)a).GetType());
            // For example, Rank = 0 and Rate = 5 writes only field 2. A reader then leaves Rank as
            // it was: 0 for a new object, but unchanged when merging into an existing one.
            int num = a.Rank;
            if (num != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(num, b);
            }
            int num1 = a.Rate;
            if (num1 != default(int)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt32(num1, b);
            }
            // Total, BeginSeason and EndSeason are 64-bit and written with WriteInt64, so values
            // beyond the Int32 range round-trip intact. A negative value still costs ten varint
            // bytes.
            long num2 = a.Total;
            if (num2 != default(long)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt64(num2, b);
            }
            long num3 = a.BeginSeason;
            if (num3 != default(long)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt64(num3, b);
            }
            long num4 = a.EndSeason;
            if (num4 != default(long)) {
                global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
                global::ProtoBuf.ProtoWriter.WriteInt64(num4, b);
            }
            global::ProtoBuf.ProtoWriter.AppendExtensionData(a, b);
        }
        /// <summary>
        /// Decodes PersnalWantedInfo. Because Write leaves out zeros, an absent field stands for
        /// zero only when the target starts at zero.
        /// </summary>
        private static global::Message.Module.Synchronize.PersnalWantedInfo Read(global::Message.Module.Synchronize.PersnalWantedInfo a, global::ProtoBuf.ProtoReader b) {
            int num;
            while ((num = b.ReadFieldHeader()) > 0) {
                switch(num) {
                    case 1:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PersnalWantedInfo(), b); }
                        a.Rank = b.ReadInt32();
                        break;
                    case 2:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PersnalWantedInfo(), b); }
                        a.Rate = b.ReadInt32();
                        break;
                    case 3:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PersnalWantedInfo(), b); }
                        // Field 3 is read with ReadInt64, matching the WriteInt64 used for it in
                        // Write. The same holds for fields 4 and 5.
                        a.Total = b.ReadInt64();
                        break;
                    case 4:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PersnalWantedInfo(), b); }
                        a.BeginSeason = b.ReadInt64();
                        break;
                    case 5:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PersnalWantedInfo(), b); }
                        a.EndSeason = b.ReadInt64();
                        break;
                    default:
                        if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PersnalWantedInfo(), b); }
                        b.AppendExtensionData(a);
                        break;
                }
            }
            // As in the other readers, an empty message still returns a new instance, here with
            // all five numbers at their constructor defaults.
            if (((object)a) == null) { global::ProtoBuf.ProtoReader.NoteObject(a = new global::Message.Module.Synchronize.PersnalWantedInfo(), b); }
            return a;
        }
    }
}
