/*
 * Reads and writes protobuf messages for login, speed-hack and user-info data through
 * protobuf-net's ProtoReader and ProtoWriter, inside a partial serializer that extends TypeModel.
 * The Read methods loop over field headers until the reader reports the end of the message. They
 * create the target object only when it is first needed and register it with NoteObject. Numeric
 * wire values become enum members through explicit switches, and field numbers they do not
 * recognise are stored as extension data. The Write methods emit fields in ascending field number,
 * frame each nested message with a StartSubItem/EndSubItem pair, and call the matching Write
 * overload for that nested type.
 */
using Message.Module.Authentication;
using ProtoBuf;
using ProtoBuf.Meta;
using Schema.Data;
using System.Collections.Generic;
using PlatformType = Schema.Enums.Platform.Type;

namespace Client.Unity
{
    public sealed partial class Serializer : TypeModel
    {
        /// <summary>
        /// Merges into the given Login, or builds a new one when it is null, and returns it. Each
        /// case handles one field number, so fields may arrive in any order and a repeated scalar
        /// field overwrites the earlier value.
        /// </summary>
        private static Login Read(Login login, ProtoReader reader)
        {
            // These are declared outside the switch so that each enum case can assign them before
            // the value is stored on the object.
            Login.ErrorCode errorCode;
            PlatformType platform;
            int field;
            // ReadFieldHeader returns zero or less at the end of the message, which ends the loop.
            while ((field = reader.ReadFieldHeader()) > 0)
                switch (field)
                {
                    case 1:
                        // Every case repeats this lazy creation because any field can be the first
                        // one read. NoteObject registers the new instance with the reader before
                        // its value is consumed.
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        string id = reader.ReadString();
                        // Only a non-null string replaces Id, so a Login passed in keeps its
                        // current Id otherwise.
                        if (id != null) login.Id = id;
                        break;
                    case 2:
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        int errorValue = reader.ReadInt32();
                        // Wire values map one-to-one onto members; for example, 2 becomes
                        // Invalid_Credentials.
                        switch (errorValue)
                        {
                            case 0: errorCode = Login.ErrorCode.NONE; break;
                            case 1: errorCode = Login.ErrorCode.Duplicated_Login; break;
                            case 2: errorCode = Login.ErrorCode.Invalid_Credentials; break;
                            // ThrowEnumException throws, so the default assignment after it only
                            // satisfies definite assignment.
                            default: reader.ThrowEnumException(typeof(Login.ErrorCode), errorValue); errorCode = default(Login.ErrorCode); break;
                        }

                        login.Result = errorCode; break;
                    case 3:
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        int platformValue = reader.ReadInt32();
                        // The numbering has a gap: 0 to 15 map in order, and the next accepted
                        // value is 999 for SERVER.
                        switch (platformValue)
                        {
                            case 0: platform = PlatformType.CLIENT_Android; break;
                            case 1: platform = PlatformType.CLIENT_iOS; break;
                            case 2: platform = PlatformType.CLIENT_Editor; break;
                            case 3: platform = PlatformType.CLIENT_Linux; break;
                            case 4: platform = PlatformType.CLIENT_OSX; break;
                            case 5: platform = PlatformType.CLIENT_PS3; break;
                            case 6: platform = PlatformType.CLIENT_PS4; break;
                            case 7: platform = PlatformType.CLIENT_Web; break;
                            case 8: platform = PlatformType.CLIENT_Windows; break;
                            case 9: platform = PlatformType.CLIENT_XBOX360; break;
                            case 10: platform = PlatformType.CLIENT_XboxOne; break;
                            case 11: platform = PlatformType.CLIENT_Wii_U; break;
                            case 12: platform = PlatformType.DeviceID; break;
                            case 13: platform = PlatformType.Facebook; break;
                            case 14: platform = PlatformType.Google; break;
                            case 15: platform = PlatformType.Stove; break;
                            case 999: platform = PlatformType.SERVER; break;
                            // Any number not listed, for example 16 or 998, throws instead of
                            // being cast, so both sides must agree on every value.
                            default: reader.ThrowEnumException(typeof(PlatformType), platformValue); platform = default(PlatformType); break;
                        }

                        login.Platform = platform; break;
                    case 4:
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        // UserNo is a plain varint Int32 with no null case, so it is assigned
                        // directly.
                        login.UserNo = reader.ReadInt32(); break;
                    case 5:
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        string loginToken = reader.ReadString();
                        if (loginToken != null) login.Token = loginToken;
                        break;
                    case 6:
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        // Repeated strings for field 6 collect into the list taken from Extra. A
                        // new local list is made when Extra is null.
                        List<string> list = login.Extra;
                        if (list == null) list = new List<string>();
                        int tag = reader.FieldNumber;
                        // The first string is read, then TryReadFieldHeader consumes each
                        // following header that has the same field number. A run of three field-6
                        // entries is therefore read in this single case.
                        do list.Add(reader.ReadString()); while (reader.TryReadFieldHeader(tag));
                        break;
                    case 7:
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        // CommitDate is read as a 64-bit varint, unlike the other integer fields.
                        login.CommitDate = reader.ReadInt64(); break;
                    case 8:
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        string guid = reader.ReadString();
                        if (guid != null) login.GUID = guid;
                        break;
                    default:
                        if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
                        // Unknown field numbers are kept on the object as extension data instead
                        // of being skipped.
                        reader.AppendExtensionData(login); break;
                }
            // A message with no fields still yields a new Login, so the result is not null when
            // the input was null.
            if (login == null) ProtoReader.NoteObject(login = new Login(), reader);
            return login;
        }
        /// <summary>
        /// Writes an ErrorCode as field 1 with a varint wire type, using the same numbering that
        /// Read uses.
        /// </summary>
        private static void Write(Login.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case Login.ErrorCode.NONE: ProtoWriter.WriteInt32(0, writer); break;
                case Login.ErrorCode.Duplicated_Login: ProtoWriter.WriteInt32(1, writer); break;
                case Login.ErrorCode.Invalid_Credentials: ProtoWriter.WriteInt32(2, writer); break;
                // The field header has already been written when an unlisted value throws here.
                default: ProtoWriter.ThrowEnumException(writer, value); break;
            }
        }
        /// <summary>
        /// Reads one varint and maps it with the same table as the Login case 2 switch.
        /// </summary>
        private static Login.ErrorCode Read(Login.ErrorCode value, ProtoReader reader)
        {
            Login.ErrorCode errorCode;
            int errorValue = reader.ReadInt32();
            switch (errorValue)
            {
                case 0: errorCode = Login.ErrorCode.NONE; break;
                case 1: errorCode = Login.ErrorCode.Duplicated_Login; break;
                case 2: errorCode = Login.ErrorCode.Invalid_Credentials; break;
                default: reader.ThrowEnumException(typeof(Login.ErrorCode), errorValue); errorCode = default(Login.ErrorCode); break;
            }
            return errorCode;
        }

        /// <summary>
        /// SpeedHackDetected has no declared fields, so writing it only replays stored extension
        /// data. An instance of a derived type is rejected before anything is written.
        /// </summary>
        private static void Write(SpeedHackDetected message, ProtoWriter writer)
        {
            if (message.GetType() != typeof(SpeedHackDetected)) TypeModel.ThrowUnexpectedSubtype(typeof(SpeedHackDetected), message.GetType());
            ProtoWriter.AppendExtensionData(message, writer);
        }
        /// <summary>
        /// Every field is treated as unknown and appended to extension data, and an empty message
        /// still returns a new instance.
        /// </summary>
        private static SpeedHackDetected Read(SpeedHackDetected message, ProtoReader reader)
        {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                if (message == null) ProtoReader.NoteObject(message = new SpeedHackDetected(), reader);
                reader.AppendExtensionData(message);
            }
            if (message == null) ProtoReader.NoteObject(message = new SpeedHackDetected(), reader);
            return message;
        }

        /// <summary>
        /// Writes fields 1 to 25 in ascending order after checking that the object's exact type is
        /// UserInfo. A null object or list is omitted entirely, while each int scalar is written
        /// even when it is zero. Repeated fields are not packed: each element carries its own
        /// header.
        /// </summary>
        private static void Write(UserInfo userInfo, ProtoWriter writer)
        {
            if (userInfo.GetType() != typeof(UserInfo)) TypeModel.ThrowUnexpectedSubtype(typeof(UserInfo), userInfo.GetType());
            List<Character> characters = userInfo.Characters;
            SubItemToken token;
            if (characters != null)
            {
                // Each Character becomes a separate field-1 entry. The list must not change while
                // it is being enumerated, or MoveNext throws.
                var enumerator = characters.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Character item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    // StartSubItem opens a length-prefixed block for the nested message, and
                    // EndSubItem closes it with the same token. The single token variable is
                    // reused because each pair closes before the next one opens.
                    token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            Currency currency = userInfo.Currency;
            if (currency != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                token = ProtoWriter.StartSubItem(currency, writer);
                Write(currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            List<Preset> presets = userInfo.Presets;
            if (presets != null)
            {
                var enumerator = presets.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Preset item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Scalars are written unconditionally. TutorialStep 0 still costs two bytes: the
            // header (4<<3)|0 = 0x20, then 0x00.
            int tutorialStep = userInfo.TutorialStep;
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(tutorialStep, writer);
            int userLevel = userInfo.UserLevel;
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteInt32(userLevel, writer);
            int extensionCount = userInfo.ExtensionCount;
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            ProtoWriter.WriteInt32(extensionCount, writer);
            List<TrainingSlot> trainingSlots = userInfo.TrainingSlots;
            if (trainingSlots != null)
            {
                var enumerator = trainingSlots.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    TrainingSlot item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<Decoration> decorations = userInfo.Decorations;
            if (decorations != null)
            {
                var enumerator = decorations.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Decoration item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            // Int lists write a header per element. Ships [3, 5] becomes 0x48 0x03 0x48 0x05,
            // because (9<<3)|0 = 0x48.
            List<int> ships = userInfo.Ships;
            if (ships != null)
            {
                var enumerator = ships.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            List<int> themes = userInfo.Themes;
            if (themes != null)
            {
                var enumerator = themes.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            List<int> cannons = userInfo.Cannons;
            if (cannons != null)
            {
                var enumerator = cannons.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            // Inventory is a single optional sub-message, so it uses field 12 once when it is
            // non-null.
            Inventory inventory = userInfo.Inventory;
            if (inventory != null)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
                token = ProtoWriter.StartSubItem(inventory, writer);
                Write(inventory, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            int cannonPower = userInfo.CannonPower;
            ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cannonPower, writer);
            int cannonAccuracy = userInfo.CannonAccuracy;
            ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cannonAccuracy, writer);
            int cannonImpact = userInfo.CannonImpact;
            ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
            ProtoWriter.WriteInt32(cannonImpact, writer);
            List<Mail> mails = userInfo.Mails;
            if (mails != null)
            {
                var enumerator = mails.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Mail item = enumerator.Current;
                    // Field numbers above 15 need a two-byte header. For field 16, (16<<3)|2 = 130
                    // is encoded as 0x82 0x01.
                    ProtoWriter.WriteFieldHeader(16, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            string name = userInfo.Name;
            // A null Name is omitted, but an empty string is still written as a header followed by
            // length 0.
            if (name != null)
            {
                ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
                ProtoWriter.WriteString(name, writer);
            }
            List<Trap> traps = userInfo.Traps;
            if (traps != null)
            {
                var enumerator = traps.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Trap item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(18, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            int selectedPresetSlot = userInfo.SelectedPresetSlot;
            ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
            ProtoWriter.WriteInt32(selectedPresetSlot, writer);
            int totalPlunder = userInfo.TotalPlunder;
            ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
            ProtoWriter.WriteInt32(totalPlunder, writer);
            // HgihkrudLevel is written as field 21, like the other int scalars.
            int hgihkrudLevel = userInfo.HgihkrudLevel;
            ProtoWriter.WriteFieldHeader(21, WireType.Variant, writer);
            ProtoWriter.WriteInt32(hgihkrudLevel, writer);
            List<TrapSlot> trapSlots = userInfo.TrapSlots;
            if (trapSlots != null)
            {
                var enumerator = trapSlots.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    TrapSlot item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(22, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            List<int> shipSkills = userInfo.ShipSkills;
            if (shipSkills != null)
            {
                var enumerator = shipSkills.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    int item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(23, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            // Each Ads entry is written as its own field-24 sub-message through the Ads overload
            // of Write.
            List<Ads> ads = userInfo.Ads;
            if (ads != null)
            {
                var enumerator = ads.GetEnumerator();
                while (enumerator.MoveNext())
                {
                    Ads item = enumerator.Current;
                    ProtoWriter.WriteFieldHeader(24, WireType.String, writer);
                    token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            int purchaseCount = userInfo.PurchaseCount;
            ProtoWriter.WriteFieldHeader(25, WireType.Variant, writer);
            ProtoWriter.WriteInt32(purchaseCount, writer);
            // Unknown fields captured during a read are appended after all known fields, so they
            // come out after field 25.
            ProtoWriter.AppendExtensionData(userInfo, writer);
        }
    }
}
