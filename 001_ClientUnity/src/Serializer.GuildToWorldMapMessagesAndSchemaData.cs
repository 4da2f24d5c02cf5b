using ProtoBuf;
using ProtoBuf.Meta;

namespace Client.Unity
{
    public sealed partial class Serializer : TypeModel
    {
        // Write and Read for the types whose methods the other parts lack. Fields are written in
        // number order; an enum goes by its wire number, and a value with no mapping throws.
        private static void Write(global::Message.Module.Guild.CreateGuild value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.CreateGuild)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.CreateGuild), value.GetType());
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.JoinLevel != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.JoinLevel, writer);
            }
            if (value.Public)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.Public, writer);
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.CreateGuild.ErrorCode.Success:
                case global::Message.Module.Guild.CreateGuild.ErrorCode.Fail:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.CreateGuild Read(global::Message.Module.Guild.CreateGuild value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.CreateGuild(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        value.JoinLevel = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.Public = reader.ReadBoolean();
                        break;
                    }
                    case 4:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.CreateGuild.ErrorCode.Success:
                            case (int)global::Message.Module.Guild.CreateGuild.ErrorCode.Fail:
                                value.Result = (global::Message.Module.Guild.CreateGuild.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.CreateGuild.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.CreateGuild.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.CreateGuild.ErrorCode.Success:
                case global::Message.Module.Guild.CreateGuild.ErrorCode.Fail:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.CreateGuild.ErrorCode Read(global::Message.Module.Guild.CreateGuild.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.CreateGuild.ErrorCode.Success:
                            case (int)global::Message.Module.Guild.CreateGuild.ErrorCode.Fail:
                    value = (global::Message.Module.Guild.CreateGuild.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.CreateGuild.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.DropMember value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.DropMember)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.DropMember), value.GetType());
            if (value.DropMemberIdx != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.DropMemberIdx, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.DropMember.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.DropMember Read(global::Message.Module.Guild.DropMember value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.DropMember(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.DropMemberIdx = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.DropMember.ErrorCode.Success:
                                value.Result = (global::Message.Module.Guild.DropMember.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.DropMember.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.DropMember.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.DropMember.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.DropMember.ErrorCode Read(global::Message.Module.Guild.DropMember.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.DropMember.ErrorCode.Success:
                    value = (global::Message.Module.Guild.DropMember.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.DropMember.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.GuildInfomation value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.GuildInfomation)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.GuildInfomation), value.GetType());
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Level, writer);
            }
            if (value.JoinLevel != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.JoinLevel, writer);
            }
            if (value.IsPublic)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.IsPublic, writer);
            }
            if (value.MasterName != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(value.MasterName, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.GuildInfomation Read(global::Message.Module.Guild.GuildInfomation value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.GuildInfomation(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        value.Level = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.JoinLevel = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.IsPublic = reader.ReadBoolean();
                        break;
                    }
                    case 6:
                    {
                        value.MasterName = reader.ReadString();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.GuildMembers value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.GuildMembers)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.GuildMembers), value.GetType());
            if (value.Members != null)
            {
                foreach (var item in value.Members)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.GuildMembers.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.GuildMembers Read(global::Message.Module.Guild.GuildMembers value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.GuildMembers(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Members.Add(Read((global::Schema.Data.GuildMember)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.GuildMembers.ErrorCode.Success:
                                value.Result = (global::Message.Module.Guild.GuildMembers.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.GuildMembers.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.GuildMembers.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.GuildMembers.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.GuildMembers.ErrorCode Read(global::Message.Module.Guild.GuildMembers.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.GuildMembers.ErrorCode.Success:
                    value = (global::Message.Module.Guild.GuildMembers.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.GuildMembers.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.IsGuildMember value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.IsGuildMember)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.IsGuildMember), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.IsGuildMember Read(global::Message.Module.Guild.IsGuildMember value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.IsGuildMember(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.LeaveGuild value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.LeaveGuild)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.LeaveGuild), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.LeaveGuild.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.LeaveGuild Read(global::Message.Module.Guild.LeaveGuild value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.LeaveGuild(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.LeaveGuild.ErrorCode.Success:
                                value.Result = (global::Message.Module.Guild.LeaveGuild.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.LeaveGuild.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.LeaveGuild.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.LeaveGuild.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.LeaveGuild.ErrorCode Read(global::Message.Module.Guild.LeaveGuild.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.LeaveGuild.ErrorCode.Success:
                    value = (global::Message.Module.Guild.LeaveGuild.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.LeaveGuild.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.Mandate value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.Mandate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.Mandate), value.GetType());
            if (value.MemberIdx != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.MemberIdx, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.Mandate.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.Mandate Read(global::Message.Module.Guild.Mandate value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.Mandate(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.MemberIdx = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.Mandate.ErrorCode.Success:
                                value.Result = (global::Message.Module.Guild.Mandate.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.Mandate.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.Mandate.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.Mandate.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.Mandate.ErrorCode Read(global::Message.Module.Guild.Mandate.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.Mandate.ErrorCode.Success:
                    value = (global::Message.Module.Guild.Mandate.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.Mandate.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.NameChange value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.NameChange)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.NameChange), value.GetType());
            if (value.GuildName != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value.GuildName, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.NameChange.ErrorCode.Success:
                case global::Message.Module.Guild.NameChange.ErrorCode.Fail:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.NameChange Read(global::Message.Module.Guild.NameChange value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.NameChange(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.GuildName = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.NameChange.ErrorCode.Success:
                            case (int)global::Message.Module.Guild.NameChange.ErrorCode.Fail:
                                value.Result = (global::Message.Module.Guild.NameChange.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.NameChange.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.NameChange.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.NameChange.ErrorCode.Success:
                case global::Message.Module.Guild.NameChange.ErrorCode.Fail:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.NameChange.ErrorCode Read(global::Message.Module.Guild.NameChange.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.NameChange.ErrorCode.Success:
                            case (int)global::Message.Module.Guild.NameChange.ErrorCode.Fail:
                    value = (global::Message.Module.Guild.NameChange.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.NameChange.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RejectInvite value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.RejectInvite)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.RejectInvite), value.GetType());
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.RejectInvite Read(global::Message.Module.Guild.RejectInvite value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.RejectInvite(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RejectJoin value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.RejectJoin)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.RejectJoin), value.GetType());
            if (value.Target != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Target, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.RejectJoin.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.RejectJoin Read(global::Message.Module.Guild.RejectJoin value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.RejectJoin(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Target = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.RejectJoin.ErrorCode.Success:
                                value.Result = (global::Message.Module.Guild.RejectJoin.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.RejectJoin.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RejectJoin.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.RejectJoin.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.RejectJoin.ErrorCode Read(global::Message.Module.Guild.RejectJoin.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.RejectJoin.ErrorCode.Success:
                    value = (global::Message.Module.Guild.RejectJoin.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.RejectJoin.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RequestInvite value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.RequestInvite)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.RequestInvite), value.GetType());
            if (value.Target != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Target, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.RequestInvite.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.RequestInvite Read(global::Message.Module.Guild.RequestInvite value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.RequestInvite(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Target = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.RequestInvite.ErrorCode.Success:
                                value.Result = (global::Message.Module.Guild.RequestInvite.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.RequestInvite.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RequestInvite.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.RequestInvite.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.RequestInvite.ErrorCode Read(global::Message.Module.Guild.RequestInvite.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.RequestInvite.ErrorCode.Success:
                    value = (global::Message.Module.Guild.RequestInvite.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.RequestInvite.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RequestInviteList value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.RequestInviteList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.RequestInviteList), value.GetType());
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.RequestInviteList Read(global::Message.Module.Guild.RequestInviteList value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.RequestInviteList(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Infos.Add(Read((global::Message.Module.Guild.RequestInviteList.Info)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RequestInviteList.Info value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.RequestInviteList.Info)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.RequestInviteList.Info), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.RequestInviteList.Info Read(global::Message.Module.Guild.RequestInviteList.Info value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.RequestInviteList.Info(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RequestJoin value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.RequestJoin)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.RequestJoin), value.GetType());
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.RequestJoin.ErrorCode.None:
                case global::Message.Module.Guild.RequestJoin.ErrorCode.AlreadyJoinGuild:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.RequestJoin Read(global::Message.Module.Guild.RequestJoin value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.RequestJoin(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.RequestJoin.ErrorCode.None:
                            case (int)global::Message.Module.Guild.RequestJoin.ErrorCode.AlreadyJoinGuild:
                                value.Result = (global::Message.Module.Guild.RequestJoin.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.RequestJoin.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RequestJoin.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.RequestJoin.ErrorCode.None:
                case global::Message.Module.Guild.RequestJoin.ErrorCode.AlreadyJoinGuild:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.RequestJoin.ErrorCode Read(global::Message.Module.Guild.RequestJoin.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.RequestJoin.ErrorCode.None:
                case (int)global::Message.Module.Guild.RequestJoin.ErrorCode.AlreadyJoinGuild:
                    value = (global::Message.Module.Guild.RequestJoin.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.RequestJoin.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RequestJoinList value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.RequestJoinList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.RequestJoinList), value.GetType());
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.RequestJoinList Read(global::Message.Module.Guild.RequestJoinList value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.RequestJoinList(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Infos.Add(Read((global::Message.Module.Guild.RequestJoinList.Info)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.RequestJoinList.Info value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.RequestJoinList.Info)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.RequestJoinList.Info), value.GetType());
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Level, writer);
            }
            if (value.JoinLevel != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.JoinLevel, writer);
            }
            if (value.IsPublic)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.IsPublic, writer);
            }
            if (value.MasterName != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(value.MasterName, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.RequestJoinList.Info Read(global::Message.Module.Guild.RequestJoinList.Info value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.RequestJoinList.Info(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        value.Level = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.JoinLevel = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.IsPublic = reader.ReadBoolean();
                        break;
                    }
                    case 6:
                    {
                        value.MasterName = reader.ReadString();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.Searching value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.Searching)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.Searching), value.GetType());
            if (value.Keyword != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value.Keyword, writer);
            }
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.Searching Read(global::Message.Module.Guild.Searching value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.Searching(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Keyword = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Infos.Add(Read((global::Message.Module.Guild.Searching.Info)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.Searching.Info value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.Searching.Info)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.Searching.Info), value.GetType());
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Level, writer);
            }
            if (value.JoinLevel != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.JoinLevel, writer);
            }
            if (value.IsPublic)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.IsPublic, writer);
            }
            if (value.MasterName != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(value.MasterName, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.Searching.Info Read(global::Message.Module.Guild.Searching.Info value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.Searching.Info(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        value.Level = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.JoinLevel = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.IsPublic = reader.ReadBoolean();
                        break;
                    }
                    case 6:
                    {
                        value.MasterName = reader.ReadString();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.UpdateMemberGrade value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.UpdateMemberGrade)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.UpdateMemberGrade), value.GetType());
            if (value.Target != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Target, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Type)
            {
                case global::Schema.Enums.GuildGrade.Type.Shipowner:
                case global::Schema.Enums.GuildGrade.Type.Vice:
                case global::Schema.Enums.GuildGrade.Type.Chief:
                case global::Schema.Enums.GuildGrade.Type.Captain:
                case global::Schema.Enums.GuildGrade.Type.Productor:
                case global::Schema.Enums.GuildGrade.Type.Normal:
                case global::Schema.Enums.GuildGrade.Type.Supporter:
                case global::Schema.Enums.GuildGrade.Type.Director:
                case global::Schema.Enums.GuildGrade.Type.Manager:
                case global::Schema.Enums.GuildGrade.Type.ViceMaster:
                case global::Schema.Enums.GuildGrade.Type.Master:
                case global::Schema.Enums.GuildGrade.Type.Jr:
                case global::Schema.Enums.GuildGrade.Type.Senior:
                case global::Schema.Enums.GuildGrade.Type.Staff:
                case global::Schema.Enums.GuildGrade.Type._Invalid:
                case global::Schema.Enums.GuildGrade.Type.Chairman:
                case global::Schema.Enums.GuildGrade.Type.ViceChairman:
                case global::Schema.Enums.GuildGrade.Type.Officer:
                case global::Schema.Enums.GuildGrade.Type.Pirate:
                case global::Schema.Enums.GuildGrade.Type.NewPirate:
                    ProtoWriter.WriteInt32((int)value.Type, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Type);
                    break;
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Guild.UpdateMemberGrade.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.UpdateMemberGrade Read(global::Message.Module.Guild.UpdateMemberGrade value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.UpdateMemberGrade(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Target = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Schema.Enums.GuildGrade.Type.Shipowner:
                            case (int)global::Schema.Enums.GuildGrade.Type.Vice:
                            case (int)global::Schema.Enums.GuildGrade.Type.Chief:
                            case (int)global::Schema.Enums.GuildGrade.Type.Captain:
                            case (int)global::Schema.Enums.GuildGrade.Type.Productor:
                            case (int)global::Schema.Enums.GuildGrade.Type.Normal:
                            case (int)global::Schema.Enums.GuildGrade.Type.Supporter:
                            case (int)global::Schema.Enums.GuildGrade.Type.Director:
                            case (int)global::Schema.Enums.GuildGrade.Type.Manager:
                            case (int)global::Schema.Enums.GuildGrade.Type.ViceMaster:
                            case (int)global::Schema.Enums.GuildGrade.Type.Master:
                            case (int)global::Schema.Enums.GuildGrade.Type.Jr:
                            case (int)global::Schema.Enums.GuildGrade.Type.Senior:
                            case (int)global::Schema.Enums.GuildGrade.Type.Staff:
                            case (int)global::Schema.Enums.GuildGrade.Type._Invalid:
                            case (int)global::Schema.Enums.GuildGrade.Type.Chairman:
                            case (int)global::Schema.Enums.GuildGrade.Type.ViceChairman:
                            case (int)global::Schema.Enums.GuildGrade.Type.Officer:
                            case (int)global::Schema.Enums.GuildGrade.Type.Pirate:
                            case (int)global::Schema.Enums.GuildGrade.Type.NewPirate:
                                value.Type = (global::Schema.Enums.GuildGrade.Type)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Schema.Enums.GuildGrade.Type), raw);
                                break;
                        }
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Guild.UpdateMemberGrade.ErrorCode.Success:
                                value.Result = (global::Message.Module.Guild.UpdateMemberGrade.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Guild.UpdateMemberGrade.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.UpdateMemberGrade.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Guild.UpdateMemberGrade.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Guild.UpdateMemberGrade.ErrorCode Read(global::Message.Module.Guild.UpdateMemberGrade.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Guild.UpdateMemberGrade.ErrorCode.Success:
                    value = (global::Message.Module.Guild.UpdateMemberGrade.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Guild.UpdateMemberGrade.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.WaitAcceptInviteList value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.WaitAcceptInviteList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.WaitAcceptInviteList), value.GetType());
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.WaitAcceptInviteList Read(global::Message.Module.Guild.WaitAcceptInviteList value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.WaitAcceptInviteList(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Infos.Add(Read((global::Message.Module.Guild.WaitAcceptInviteList.Info)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.WaitAcceptInviteList.Info value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.WaitAcceptInviteList.Info)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.WaitAcceptInviteList.Info), value.GetType());
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Level, writer);
            }
            if (value.JoinLevel != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.JoinLevel, writer);
            }
            if (value.IsPublic)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.IsPublic, writer);
            }
            if (value.MasterName != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(value.MasterName, writer);
            }
            if (value.InviterName != null)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                ProtoWriter.WriteString(value.InviterName, writer);
            }
            ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
            switch (value.InviterGrade)
            {
                case global::Schema.Enums.GuildGrade.Type.Shipowner:
                case global::Schema.Enums.GuildGrade.Type.Vice:
                case global::Schema.Enums.GuildGrade.Type.Chief:
                case global::Schema.Enums.GuildGrade.Type.Captain:
                case global::Schema.Enums.GuildGrade.Type.Productor:
                case global::Schema.Enums.GuildGrade.Type.Normal:
                case global::Schema.Enums.GuildGrade.Type.Supporter:
                case global::Schema.Enums.GuildGrade.Type.Director:
                case global::Schema.Enums.GuildGrade.Type.Manager:
                case global::Schema.Enums.GuildGrade.Type.ViceMaster:
                case global::Schema.Enums.GuildGrade.Type.Master:
                case global::Schema.Enums.GuildGrade.Type.Jr:
                case global::Schema.Enums.GuildGrade.Type.Senior:
                case global::Schema.Enums.GuildGrade.Type.Staff:
                case global::Schema.Enums.GuildGrade.Type._Invalid:
                case global::Schema.Enums.GuildGrade.Type.Chairman:
                case global::Schema.Enums.GuildGrade.Type.ViceChairman:
                case global::Schema.Enums.GuildGrade.Type.Officer:
                case global::Schema.Enums.GuildGrade.Type.Pirate:
                case global::Schema.Enums.GuildGrade.Type.NewPirate:
                    ProtoWriter.WriteInt32((int)value.InviterGrade, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.InviterGrade);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Guild.WaitAcceptInviteList.Info Read(global::Message.Module.Guild.WaitAcceptInviteList.Info value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Guild.WaitAcceptInviteList.Info(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        value.Level = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.JoinLevel = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.IsPublic = reader.ReadBoolean();
                        break;
                    }
                    case 6:
                    {
                        value.MasterName = reader.ReadString();
                        break;
                    }
                    case 7:
                    {
                        value.InviterName = reader.ReadString();
                        break;
                    }
                    case 8:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Schema.Enums.GuildGrade.Type.Shipowner:
                            case (int)global::Schema.Enums.GuildGrade.Type.Vice:
                            case (int)global::Schema.Enums.GuildGrade.Type.Chief:
                            case (int)global::Schema.Enums.GuildGrade.Type.Captain:
                            case (int)global::Schema.Enums.GuildGrade.Type.Productor:
                            case (int)global::Schema.Enums.GuildGrade.Type.Normal:
                            case (int)global::Schema.Enums.GuildGrade.Type.Supporter:
                            case (int)global::Schema.Enums.GuildGrade.Type.Director:
                            case (int)global::Schema.Enums.GuildGrade.Type.Manager:
                            case (int)global::Schema.Enums.GuildGrade.Type.ViceMaster:
                            case (int)global::Schema.Enums.GuildGrade.Type.Master:
                            case (int)global::Schema.Enums.GuildGrade.Type.Jr:
                            case (int)global::Schema.Enums.GuildGrade.Type.Senior:
                            case (int)global::Schema.Enums.GuildGrade.Type.Staff:
                            case (int)global::Schema.Enums.GuildGrade.Type._Invalid:
                            case (int)global::Schema.Enums.GuildGrade.Type.Chairman:
                            case (int)global::Schema.Enums.GuildGrade.Type.ViceChairman:
                            case (int)global::Schema.Enums.GuildGrade.Type.Officer:
                            case (int)global::Schema.Enums.GuildGrade.Type.Pirate:
                            case (int)global::Schema.Enums.GuildGrade.Type.NewPirate:
                                value.InviterGrade = (global::Schema.Enums.GuildGrade.Type)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Schema.Enums.GuildGrade.Type), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Guild.WaitAcceptJoinList value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Guild.WaitAcceptJoinList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Guild.WaitAcceptJoinList), value.GetType());
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static void Write(global::Message.Module.Play.DeleteCharacter.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.DeleteCharacter.ErrorCode.SUCCESS:
                case global::Message.Module.Play.DeleteCharacter.ErrorCode.KNOWN_ERROR:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.DeleteCharacter.ErrorCode Read(global::Message.Module.Play.DeleteCharacter.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.DeleteCharacter.ErrorCode.SUCCESS:
                case (int)global::Message.Module.Play.DeleteCharacter.ErrorCode.KNOWN_ERROR:
                    value = (global::Message.Module.Play.DeleteCharacter.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.DeleteCharacter.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.ExhibitionMatchClear value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.ExhibitionMatchClear)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.ExhibitionMatchClear), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.ExhibitionMatchClear Read(global::Message.Module.Play.ExhibitionMatchClear value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.ExhibitionMatchClear(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.ExhibitionMatchStart value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.ExhibitionMatchStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.ExhibitionMatchStart), value.GetType());
            if (value.Idx != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Idx, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Type)
            {
                case global::Schema.Enums.PvP.Type.Imperial:
                case global::Schema.Enums.PvP.Type.Emperor:
                case global::Schema.Enums.PvP.Type.ImperialDifence:
                case global::Schema.Enums.PvP.Type.EmperorDifence:
                case global::Schema.Enums.PvP.Type.Friendly:
                    ProtoWriter.WriteInt32((int)value.Type, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Type);
                    break;
            }
            if (value.Preset != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Preset, writer);
                Write(value.Preset, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.ExhibitionMatchStart Read(global::Message.Module.Play.ExhibitionMatchStart value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.ExhibitionMatchStart(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Idx = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Schema.Enums.PvP.Type.Imperial:
                            case (int)global::Schema.Enums.PvP.Type.Emperor:
                            case (int)global::Schema.Enums.PvP.Type.ImperialDifence:
                            case (int)global::Schema.Enums.PvP.Type.EmperorDifence:
                            case (int)global::Schema.Enums.PvP.Type.Friendly:
                                value.Type = (global::Schema.Enums.PvP.Type)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Schema.Enums.PvP.Type), raw);
                                break;
                        }
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Preset = Read(value.Preset, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.GoldenRegionClear value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.GoldenRegionClear)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.GoldenRegionClear), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.GoldenRegionClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.GoldenRegionClear Read(global::Message.Module.Play.GoldenRegionClear value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.GoldenRegionClear(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.GoldenRegionClear.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.GoldenRegionClear.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.GoldenRegionClear.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.GoldenRegionClear.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.GoldenRegionClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.GoldenRegionClear.ErrorCode Read(global::Message.Module.Play.GoldenRegionClear.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.GoldenRegionClear.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.GoldenRegionClear.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.GoldenRegionClear.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.GoldenRegionStart value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.GoldenRegionStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.GoldenRegionStart), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.GoldenRegionStart.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.GoldenRegionStart Read(global::Message.Module.Play.GoldenRegionStart value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.GoldenRegionStart(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.GoldenRegionStart.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.GoldenRegionStart.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.GoldenRegionStart.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.GoldenRegionStart.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.GoldenRegionStart.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.GoldenRegionStart.ErrorCode Read(global::Message.Module.Play.GoldenRegionStart.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.GoldenRegionStart.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.GoldenRegionStart.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.GoldenRegionStart.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.GunpowerRecharge value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.GunpowerRecharge)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.GunpowerRecharge), value.GetType());
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.GunpowerRecharge.ErrorCode.SUCCESS:
                case global::Message.Module.Play.GunpowerRecharge.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.GunpowerRecharge Read(global::Message.Module.Play.GunpowerRecharge value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.GunpowerRecharge(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.GunpowerRecharge.ErrorCode.SUCCESS:
                            case (int)global::Message.Module.Play.GunpowerRecharge.ErrorCode.NotEnoughCurrency:
                                value.Result = (global::Message.Module.Play.GunpowerRecharge.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.GunpowerRecharge.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.GunpowerRecharge.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.GunpowerRecharge.ErrorCode.SUCCESS:
                case global::Message.Module.Play.GunpowerRecharge.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.GunpowerRecharge.ErrorCode Read(global::Message.Module.Play.GunpowerRecharge.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.GunpowerRecharge.ErrorCode.SUCCESS:
                case (int)global::Message.Module.Play.GunpowerRecharge.ErrorCode.NotEnoughCurrency:
                    value = (global::Message.Module.Play.GunpowerRecharge.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.GunpowerRecharge.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.HgihkurdClear value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.HgihkurdClear)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.HgihkurdClear), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.HgihkurdClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.HgihkurdClear Read(global::Message.Module.Play.HgihkurdClear value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.HgihkurdClear(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.HgihkurdClear.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.HgihkurdClear.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.HgihkurdClear.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.HgihkurdClear.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.HgihkurdClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.HgihkurdClear.ErrorCode Read(global::Message.Module.Play.HgihkurdClear.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.HgihkurdClear.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.HgihkurdClear.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.HgihkurdClear.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.HgihkurdStart value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.HgihkurdStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.HgihkurdStart), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.HgihkurdStart.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.HgihkurdStart Read(global::Message.Module.Play.HgihkurdStart value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.HgihkurdStart(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.HgihkurdStart.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.HgihkurdStart.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.HgihkurdStart.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.HgihkurdStart.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.HgihkurdStart.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.HgihkurdStart.ErrorCode Read(global::Message.Module.Play.HgihkurdStart.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.HgihkurdStart.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.HgihkurdStart.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.HgihkurdStart.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.RegionClear value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.RegionClear)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.RegionClear), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.RegionClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
                        if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Region != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Region, writer);
            }
            if (value.Stars != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Stars, writer);
            }
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (value.Gold != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Gold, writer);
            }
            if (value.SyncExps != null)
            {
                foreach (var item in value.SyncExps)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.RegionClear Read(global::Message.Module.Play.RegionClear value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.RegionClear(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.RegionClear.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.RegionClear.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.RegionClear.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                        value.Id = reader.ReadInt32();
                        break;
                    case 3:
                        value.Region = reader.ReadInt32();
                        break;
                    case 4:
                        value.Stars = reader.ReadInt32();
                        break;
                    case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 6:
                        value.Gold = reader.ReadInt32();
                        break;
                    case 7:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.SyncExps.Add(Read((global::Schema.Data.SyncExp)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.RegionClear.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.RegionClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.RegionClear.ErrorCode Read(global::Message.Module.Play.RegionClear.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.RegionClear.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.RegionClear.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.RegionClear.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.RegionExtensionClear value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.RegionExtensionClear)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.RegionExtensionClear), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.RegionExtensionClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.RegionExtensionClear Read(global::Message.Module.Play.RegionExtensionClear value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.RegionExtensionClear(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.RegionExtensionClear.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.RegionExtensionClear.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.RegionExtensionClear.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.RegionExtensionClear.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.RegionExtensionClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.RegionExtensionClear.ErrorCode Read(global::Message.Module.Play.RegionExtensionClear.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.RegionExtensionClear.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.RegionExtensionClear.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.RegionExtensionClear.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.RegionExtensionStart value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.RegionExtensionStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.RegionExtensionStart), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.RegionExtensionStart.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.RegionExtensionStart Read(global::Message.Module.Play.RegionExtensionStart value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.RegionExtensionStart(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.RegionExtensionStart.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.RegionExtensionStart.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.RegionExtensionStart.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.RegionExtensionStart.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.RegionExtensionStart.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.RegionExtensionStart.ErrorCode Read(global::Message.Module.Play.RegionExtensionStart.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.RegionExtensionStart.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.RegionExtensionStart.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.RegionExtensionStart.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.RegionStart value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.RegionStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.RegionStart), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.RegionStart.ErrorCode.SUCCESS:
                case global::Message.Module.Play.RegionStart.ErrorCode.NotEnoughRudder:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Region != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Region, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.RegionStart Read(global::Message.Module.Play.RegionStart value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.RegionStart(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.RegionStart.ErrorCode.SUCCESS:
                            case (int)global::Message.Module.Play.RegionStart.ErrorCode.NotEnoughRudder:
                                value.Result = (global::Message.Module.Play.RegionStart.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.RegionStart.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.Region = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.RegionStart.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.RegionStart.ErrorCode.SUCCESS:
                case global::Message.Module.Play.RegionStart.ErrorCode.NotEnoughRudder:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.RegionStart.ErrorCode Read(global::Message.Module.Play.RegionStart.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.RegionStart.ErrorCode.SUCCESS:
                case (int)global::Message.Module.Play.RegionStart.ErrorCode.NotEnoughRudder:
                    value = (global::Message.Module.Play.RegionStart.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.RegionStart.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.TutorialNickName value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.TutorialNickName)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.TutorialNickName), value.GetType());
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.TutorialNickName.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.TutorialNickName Read(global::Message.Module.Play.TutorialNickName value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.TutorialNickName(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.TutorialNickName.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.TutorialNickName.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.TutorialNickName.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.TutorialNickName.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.TutorialNickName.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.TutorialNickName.ErrorCode Read(global::Message.Module.Play.TutorialNickName.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.TutorialNickName.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.TutorialNickName.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.TutorialNickName.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.TutorialStep value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.TutorialStep)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.TutorialStep), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.TutorialStep Read(global::Message.Module.Play.TutorialStep value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.TutorialStep(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPActive value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.WorldPvPActive)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.WorldPvPActive), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.WorldPvPActive Read(global::Message.Module.Play.WorldPvPActive value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.WorldPvPActive(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPClear value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.WorldPvPClear)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.WorldPvPClear), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.WorldPvPClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.WorldPvPClear Read(global::Message.Module.Play.WorldPvPClear value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.WorldPvPClear(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.WorldPvPClear.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.WorldPvPClear.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPClear.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPClear.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.WorldPvPClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.WorldPvPClear.ErrorCode Read(global::Message.Module.Play.WorldPvPClear.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.WorldPvPClear.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.WorldPvPClear.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPClear.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPClearEx value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.WorldPvPClearEx)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.WorldPvPClearEx), value.GetType());
            if (value.Win)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.Win, writer);
            }
            if (value.Idx != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Idx, writer);
            }
            if (value.Region != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Region, writer);
            }
            if (value.Replay != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Replay, writer);
                Write(value.Replay, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (value.Stars != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Stars, writer);
            }
            ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.WorldPvPClearEx.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.WorldPvPClearEx Read(global::Message.Module.Play.WorldPvPClearEx value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.WorldPvPClearEx(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Win = reader.ReadBoolean();
                        break;
                    }
                    case 2:
                    {
                        value.Idx = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.Region = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Replay = Read(value.Replay, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 5:
                    {
                        value.Stars = reader.ReadInt32();
                        break;
                    }
                    case 6:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.WorldPvPClearEx.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.WorldPvPClearEx.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPClearEx.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPClearEx.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.WorldPvPClearEx.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.WorldPvPClearEx.ErrorCode Read(global::Message.Module.Play.WorldPvPClearEx.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.WorldPvPClearEx.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.WorldPvPClearEx.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPClearEx.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPRevengeClear value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.WorldPvPRevengeClear)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.WorldPvPRevengeClear), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.WorldPvPRevengeClear Read(global::Message.Module.Play.WorldPvPRevengeClear value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.WorldPvPRevengeClear(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode Read(global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPRevengeClear.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPRevengeStart value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.WorldPvPRevengeStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.WorldPvPRevengeStart), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.WorldPvPRevengeStart Read(global::Message.Module.Play.WorldPvPRevengeStart value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.WorldPvPRevengeStart(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode.SUCCESS:
                                value.Result = (global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode.SUCCESS:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode Read(global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode.SUCCESS:
                    value = (global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPRevengeStart.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPStart value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Play.WorldPvPStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Play.WorldPvPStart), value.GetType());
            if (value.Idx != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Idx, writer);
            }
            if (value.Region != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Region, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Play.WorldPvPStart.ErrorCode.SUCCESS:
                case global::Message.Module.Play.WorldPvPStart.ErrorCode.NotEnoughRudder:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Play.WorldPvPStart Read(global::Message.Module.Play.WorldPvPStart value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Play.WorldPvPStart(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Idx = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Region = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Play.WorldPvPStart.ErrorCode.SUCCESS:
                            case (int)global::Message.Module.Play.WorldPvPStart.ErrorCode.NotEnoughRudder:
                                value.Result = (global::Message.Module.Play.WorldPvPStart.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPStart.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Play.WorldPvPStart.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Play.WorldPvPStart.ErrorCode.SUCCESS:
                case global::Message.Module.Play.WorldPvPStart.ErrorCode.NotEnoughRudder:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Play.WorldPvPStart.ErrorCode Read(global::Message.Module.Play.WorldPvPStart.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Play.WorldPvPStart.ErrorCode.SUCCESS:
                case (int)global::Message.Module.Play.WorldPvPStart.ErrorCode.NotEnoughRudder:
                    value = (global::Message.Module.Play.WorldPvPStart.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Play.WorldPvPStart.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.GuildRanking value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Plunder.GuildRanking)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.GuildRanking), value.GetType());
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.MyGuildRank != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.MyGuildRank, writer);
            }
            if (value.MyGuildRate != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.MyGuildRate, writer);
            }
            if (value.MyGuildTotal != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.MyGuildTotal, writer);
            }
            if (value.MyGuildMasterName != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(value.MyGuildMasterName, writer);
            }
            if (value.MyGuildLevel != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.MyGuildLevel, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static void Write(global::Message.Module.Plunder.PlunderBuff value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Plunder.PlunderBuff)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.PlunderBuff), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Plunder.PlunderBuff.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Plunder.PlunderBuff Read(global::Message.Module.Plunder.PlunderBuff value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Plunder.PlunderBuff(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Plunder.PlunderBuff.ErrorCode.Success:
                                value.Result = (global::Message.Module.Plunder.PlunderBuff.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Plunder.PlunderBuff.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.PlunderBuff.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Plunder.PlunderBuff.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Plunder.PlunderBuff.ErrorCode Read(global::Message.Module.Plunder.PlunderBuff.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Plunder.PlunderBuff.ErrorCode.Success:
                    value = (global::Message.Module.Plunder.PlunderBuff.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Plunder.PlunderBuff.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.PlunderClear value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Plunder.PlunderClear)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.PlunderClear), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Plunder.PlunderClear.ErrorCode.Success:
                case global::Message.Module.Plunder.PlunderClear.ErrorCode.SystemError:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Plunder.PlunderClear Read(global::Message.Module.Plunder.PlunderClear value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Plunder.PlunderClear(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Plunder.PlunderClear.ErrorCode.Success:
                            case (int)global::Message.Module.Plunder.PlunderClear.ErrorCode.SystemError:
                                value.Result = (global::Message.Module.Plunder.PlunderClear.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Plunder.PlunderClear.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.PlunderClear.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Plunder.PlunderClear.ErrorCode.Success:
                case global::Message.Module.Plunder.PlunderClear.ErrorCode.SystemError:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Plunder.PlunderClear.ErrorCode Read(global::Message.Module.Plunder.PlunderClear.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Plunder.PlunderClear.ErrorCode.Success:
                case (int)global::Message.Module.Plunder.PlunderClear.ErrorCode.SystemError:
                    value = (global::Message.Module.Plunder.PlunderClear.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Plunder.PlunderClear.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.PlunderStart value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Plunder.PlunderStart)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.PlunderStart), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Plunder.PlunderStart.ErrorCode.Success:
                case global::Message.Module.Plunder.PlunderStart.ErrorCode.SystemError:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.NPC != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.NPC, writer);
            }
            if (value.Idx != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Idx, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Plunder.PlunderStart Read(global::Message.Module.Plunder.PlunderStart value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Plunder.PlunderStart(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Plunder.PlunderStart.ErrorCode.Success:
                            case (int)global::Message.Module.Plunder.PlunderStart.ErrorCode.SystemError:
                                value.Result = (global::Message.Module.Plunder.PlunderStart.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Plunder.PlunderStart.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.NPC = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.Idx = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.PlunderStart.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Plunder.PlunderStart.ErrorCode.Success:
                case global::Message.Module.Plunder.PlunderStart.ErrorCode.SystemError:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Plunder.PlunderStart.ErrorCode Read(global::Message.Module.Plunder.PlunderStart.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Plunder.PlunderStart.ErrorCode.Success:
                case (int)global::Message.Module.Plunder.PlunderStart.ErrorCode.SystemError:
                    value = (global::Message.Module.Plunder.PlunderStart.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Plunder.PlunderStart.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.Search value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Plunder.Search)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.Search), value.GetType());
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Plunder.Search.ErrorCode.Success:
                case global::Message.Module.Plunder.Search.ErrorCode.SystemError:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.NPCs != null)
            {
                foreach (var item in value.NPCs)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Plunder.Search Read(global::Message.Module.Plunder.Search value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Plunder.Search(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Plunder.Search.ErrorCode.Success:
                            case (int)global::Message.Module.Plunder.Search.ErrorCode.SystemError:
                                value.Result = (global::Message.Module.Plunder.Search.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Plunder.Search.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Infos.Add(Read((global::Message.Module.Plunder.Search.Info)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4:
                    {
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader)) value.NPCs.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            value.NPCs.Add(reader.ReadInt32());
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.Search.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Plunder.Search.ErrorCode.Success:
                case global::Message.Module.Plunder.Search.ErrorCode.SystemError:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Plunder.Search.ErrorCode Read(global::Message.Module.Plunder.Search.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Plunder.Search.ErrorCode.Success:
                case (int)global::Message.Module.Plunder.Search.ErrorCode.SystemError:
                    value = (global::Message.Module.Plunder.Search.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Plunder.Search.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.Search.Info value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Plunder.Search.Info)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.Search.Info), value.GetType());
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Treasure != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Treasure, writer);
            }
            if (value.UserLevel != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.UserLevel, writer);
            }
            if (value.Preset != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Preset, writer);
                Write(value.Preset, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (value.Idx != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Idx, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Plunder.Search.Info Read(global::Message.Module.Plunder.Search.Info value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Plunder.Search.Info(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        value.Treasure = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.UserLevel = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Preset = Read(value.Preset, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 5:
                    {
                        value.Idx = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.TakeTreasure value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Plunder.TakeTreasure)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.TakeTreasure), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Plunder.TakeTreasure.ErrorCode.Success:
                case global::Message.Module.Plunder.TakeTreasure.ErrorCode.SystemError:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Plunder.TakeTreasure Read(global::Message.Module.Plunder.TakeTreasure value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Plunder.TakeTreasure(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Plunder.TakeTreasure.ErrorCode.Success:
                            case (int)global::Message.Module.Plunder.TakeTreasure.ErrorCode.SystemError:
                                value.Result = (global::Message.Module.Plunder.TakeTreasure.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Plunder.TakeTreasure.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.TakeTreasure.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Plunder.TakeTreasure.ErrorCode.Success:
                case global::Message.Module.Plunder.TakeTreasure.ErrorCode.SystemError:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Plunder.TakeTreasure.ErrorCode Read(global::Message.Module.Plunder.TakeTreasure.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Plunder.TakeTreasure.ErrorCode.Success:
                case (int)global::Message.Module.Plunder.TakeTreasure.ErrorCode.SystemError:
                    value = (global::Message.Module.Plunder.TakeTreasure.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Plunder.TakeTreasure.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Plunder.UnderAttack value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Plunder.UnderAttack)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Plunder.UnderAttack), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Plunder.UnderAttack Read(global::Message.Module.Plunder.UnderAttack value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Plunder.UnderAttack(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.AddTrainingSlot value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.AddTrainingSlot)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.AddTrainingSlot), value.GetType());
            if (value.Slot != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Slot, writer);
                Write(value.Slot, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.AddTrainingSlot.ErrorCode.Ok:
                case global::Message.Module.Port.AddTrainingSlot.ErrorCode.NotEnoughCurrency:
                case global::Message.Module.Port.AddTrainingSlot.ErrorCode.ErrorArgument:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.AddTrainingSlot Read(global::Message.Module.Port.AddTrainingSlot value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.AddTrainingSlot(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Slot = Read(value.Slot, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.AddTrainingSlot.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.AddTrainingSlot.ErrorCode.NotEnoughCurrency:
                            case (int)global::Message.Module.Port.AddTrainingSlot.ErrorCode.ErrorArgument:
                                value.Result = (global::Message.Module.Port.AddTrainingSlot.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.AddTrainingSlot.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.AddTrainingSlot.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.AddTrainingSlot.ErrorCode.Ok:
                case global::Message.Module.Port.AddTrainingSlot.ErrorCode.NotEnoughCurrency:
                case global::Message.Module.Port.AddTrainingSlot.ErrorCode.ErrorArgument:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.AddTrainingSlot.ErrorCode Read(global::Message.Module.Port.AddTrainingSlot.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.AddTrainingSlot.ErrorCode.Ok:
                case (int)global::Message.Module.Port.AddTrainingSlot.ErrorCode.NotEnoughCurrency:
                case (int)global::Message.Module.Port.AddTrainingSlot.ErrorCode.ErrorArgument:
                    value = (global::Message.Module.Port.AddTrainingSlot.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.AddTrainingSlot.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.AddTrapSlot value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.AddTrapSlot)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.AddTrapSlot), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.AddTrapSlot.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.AddTrapSlot Read(global::Message.Module.Port.AddTrapSlot value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.AddTrapSlot(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.AddTrapSlot.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.AddTrapSlot.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.AddTrapSlot.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.AddTrapSlot.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.AddTrapSlot.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.AddTrapSlot.ErrorCode Read(global::Message.Module.Port.AddTrapSlot.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.AddTrapSlot.ErrorCode.Ok:
                    value = (global::Message.Module.Port.AddTrapSlot.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.AddTrapSlot.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.AssembleCard value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.AssembleCard)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.AssembleCard), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.AssembleCard.ErrorCode.Ok:
                case global::Message.Module.Port.AssembleCard.ErrorCode.Banned:
                case global::Message.Module.Port.AssembleCard.ErrorCode.SlotNotFound:
                case global::Message.Module.Port.AssembleCard.ErrorCode.AlreadyAssembled:
                case global::Message.Module.Port.AssembleCard.ErrorCode.CurNotExist:
                case global::Message.Module.Port.AssembleCard.ErrorCode.CurInsufficient:
                case global::Message.Module.Port.AssembleCard.ErrorCode.NotEnoughMaterial:
                case global::Message.Module.Port.AssembleCard.ErrorCode.CardCountNotEnough:
                case global::Message.Module.Port.AssembleCard.ErrorCode.WeMatchCombineError:
                case global::Message.Module.Port.AssembleCard.ErrorCode.UnknownError:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.AssembleCard Read(global::Message.Module.Port.AssembleCard value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.AssembleCard(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.Banned:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.SlotNotFound:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.AlreadyAssembled:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.CurNotExist:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.CurInsufficient:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.NotEnoughMaterial:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.CardCountNotEnough:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.WeMatchCombineError:
                            case (int)global::Message.Module.Port.AssembleCard.ErrorCode.UnknownError:
                                value.Result = (global::Message.Module.Port.AssembleCard.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.AssembleCard.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.AssembleCard.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.AssembleCard.ErrorCode.Ok:
                case global::Message.Module.Port.AssembleCard.ErrorCode.Banned:
                case global::Message.Module.Port.AssembleCard.ErrorCode.SlotNotFound:
                case global::Message.Module.Port.AssembleCard.ErrorCode.AlreadyAssembled:
                case global::Message.Module.Port.AssembleCard.ErrorCode.CurNotExist:
                case global::Message.Module.Port.AssembleCard.ErrorCode.CurInsufficient:
                case global::Message.Module.Port.AssembleCard.ErrorCode.NotEnoughMaterial:
                case global::Message.Module.Port.AssembleCard.ErrorCode.CardCountNotEnough:
                case global::Message.Module.Port.AssembleCard.ErrorCode.WeMatchCombineError:
                case global::Message.Module.Port.AssembleCard.ErrorCode.UnknownError:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static void Write(global::Message.Module.Port.EnhanceArmor value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EnhanceArmor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EnhanceArmor), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EnhanceArmor Read(global::Message.Module.Port.EnhanceArmor value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EnhanceArmor(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EnhanceItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EnhanceItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EnhanceItem), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EnhanceItem Read(global::Message.Module.Port.EnhanceItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EnhanceItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EnhanceWeapon value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EnhanceWeapon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EnhanceWeapon), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EnhanceWeapon Read(global::Message.Module.Port.EnhanceWeapon value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EnhanceWeapon(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipAccessory value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EquipAccessory)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EquipAccessory), value.GetType());
            if (value.CharacterUID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.CharacterUID, writer);
            }
            if (value.ItemUID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.ItemUID, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.EquipAccessory.ErrorCode.Ok:
                case global::Message.Module.Port.EquipAccessory.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EquipAccessory Read(global::Message.Module.Port.EquipAccessory value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EquipAccessory(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.CharacterUID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.ItemUID = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.EquipAccessory.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.EquipAccessory.ErrorCode.NotFound:
                                value.Result = (global::Message.Module.Port.EquipAccessory.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipAccessory.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipAccessory.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.EquipAccessory.ErrorCode.Ok:
                case global::Message.Module.Port.EquipAccessory.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.EquipAccessory.ErrorCode Read(global::Message.Module.Port.EquipAccessory.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.EquipAccessory.ErrorCode.Ok:
                case (int)global::Message.Module.Port.EquipAccessory.ErrorCode.NotFound:
                    value = (global::Message.Module.Port.EquipAccessory.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipAccessory.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipArmor value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EquipArmor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EquipArmor), value.GetType());
            if (value.CharacterUID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.CharacterUID, writer);
            }
            if (value.ItemUID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.ItemUID, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.EquipArmor.ErrorCode.Ok:
                case global::Message.Module.Port.EquipArmor.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EquipArmor Read(global::Message.Module.Port.EquipArmor value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EquipArmor(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.CharacterUID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.ItemUID = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.EquipArmor.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.EquipArmor.ErrorCode.NotFound:
                                value.Result = (global::Message.Module.Port.EquipArmor.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipArmor.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipArmor.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.EquipArmor.ErrorCode.Ok:
                case global::Message.Module.Port.EquipArmor.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.EquipArmor.ErrorCode Read(global::Message.Module.Port.EquipArmor.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.EquipArmor.ErrorCode.Ok:
                case (int)global::Message.Module.Port.EquipArmor.ErrorCode.NotFound:
                    value = (global::Message.Module.Port.EquipArmor.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipArmor.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipEvolution value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EquipEvolution)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EquipEvolution), value.GetType());
            if (value.SourceUID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.SourceUID, writer);
            }
            if (value.MaterialUID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.MaterialUID, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.EquipEvolution.ErrorCode.Ok:
                case global::Message.Module.Port.EquipEvolution.ErrorCode.NotFound:
                case global::Message.Module.Port.EquipEvolution.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EquipEvolution Read(global::Message.Module.Port.EquipEvolution value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EquipEvolution(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.SourceUID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.MaterialUID = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.EquipEvolution.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.EquipEvolution.ErrorCode.NotFound:
                            case (int)global::Message.Module.Port.EquipEvolution.ErrorCode.NotEnoughCurrency:
                                value.Result = (global::Message.Module.Port.EquipEvolution.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipEvolution.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipEvolution.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.EquipEvolution.ErrorCode.Ok:
                case global::Message.Module.Port.EquipEvolution.ErrorCode.NotFound:
                case global::Message.Module.Port.EquipEvolution.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.EquipEvolution.ErrorCode Read(global::Message.Module.Port.EquipEvolution.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.EquipEvolution.ErrorCode.Ok:
                case (int)global::Message.Module.Port.EquipEvolution.ErrorCode.NotFound:
                case (int)global::Message.Module.Port.EquipEvolution.ErrorCode.NotEnoughCurrency:
                    value = (global::Message.Module.Port.EquipEvolution.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipEvolution.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipSkin value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EquipSkin)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EquipSkin), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.EquipSkin.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EquipSkin Read(global::Message.Module.Port.EquipSkin value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EquipSkin(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.EquipSkin.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.EquipSkin.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipSkin.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipSkin.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.EquipSkin.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.EquipSkin.ErrorCode Read(global::Message.Module.Port.EquipSkin.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.EquipSkin.ErrorCode.Ok:
                    value = (global::Message.Module.Port.EquipSkin.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipSkin.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipWeapon value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EquipWeapon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EquipWeapon), value.GetType());
            if (value.CharacterUID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.CharacterUID, writer);
            }
            if (value.ItemUID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.ItemUID, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.EquipWeapon.ErrorCode.Ok:
                case global::Message.Module.Port.EquipWeapon.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EquipWeapon Read(global::Message.Module.Port.EquipWeapon value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EquipWeapon(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.CharacterUID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.ItemUID = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.EquipWeapon.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.EquipWeapon.ErrorCode.NotFound:
                                value.Result = (global::Message.Module.Port.EquipWeapon.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipWeapon.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EquipWeapon.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.EquipWeapon.ErrorCode.Ok:
                case global::Message.Module.Port.EquipWeapon.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.EquipWeapon.ErrorCode Read(global::Message.Module.Port.EquipWeapon.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.EquipWeapon.ErrorCode.Ok:
                case (int)global::Message.Module.Port.EquipWeapon.ErrorCode.NotFound:
                    value = (global::Message.Module.Port.EquipWeapon.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.EquipWeapon.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.Evolution value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.Evolution)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.Evolution), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.Evolution.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.Evolution Read(global::Message.Module.Port.Evolution value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.Evolution(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.Evolution.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.Evolution.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.Evolution.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.Evolution.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.Evolution.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.Evolution.ErrorCode Read(global::Message.Module.Port.Evolution.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.Evolution.ErrorCode.Ok:
                    value = (global::Message.Module.Port.Evolution.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.Evolution.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EvolutionEx value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.EvolutionEx)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.EvolutionEx), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Type)
            {
                case global::Schema.Enums.CharType.Type.Beggar:
                case global::Schema.Enums.CharType.Type.BlyndFighter:
                case global::Schema.Enums.CharType.Type.BlyndHero:
                case global::Schema.Enums.CharType.Type.BlyndStealth:
                case global::Schema.Enums.CharType.Type.Dog:
                case global::Schema.Enums.CharType.Type.GhostBlue:
                case global::Schema.Enums.CharType.Type.GhostMid:
                case global::Schema.Enums.CharType.Type.GhostRed:
                case global::Schema.Enums.CharType.Type.Gill:
                case global::Schema.Enums.CharType.Type.GreenAffection:
                case global::Schema.Enums.CharType.Type.GreenHex:
                case global::Schema.Enums.CharType.Type.GreenPotion:
                case global::Schema.Enums.CharType.Type.GreenWealth:
                case global::Schema.Enums.CharType.Type.New:
                case global::Schema.Enums.CharType.Type.Pest:
                case global::Schema.Enums.CharType.Type.Sonja:
                case global::Schema.Enums.CharType.Type.StrayFighter:
                case global::Schema.Enums.CharType.Type.StrayHero:
                case global::Schema.Enums.CharType.Type.StrayStealth:
                case global::Schema.Enums.CharType.Type.None:
                case global::Schema.Enums.CharType.Type.Max:
                case global::Schema.Enums.CharType.Type.Hero:
                case global::Schema.Enums.CharType.Type.PIRATE:
                    ProtoWriter.WriteInt32((int)value.Type, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Type);
                    break;
            }
            if (value.UID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.UID, writer);
            }
            if (value.Materials != null)
            {
                foreach (var item in value.Materials)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                    ProtoWriter.WriteInt32(item, writer);
                }
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.EvolutionEx.ErrorCode.Ok:
                case global::Message.Module.Port.EvolutionEx.ErrorCode.NotFound:
                case global::Message.Module.Port.EvolutionEx.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.EvolutionEx Read(global::Message.Module.Port.EvolutionEx value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.EvolutionEx(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Schema.Enums.CharType.Type.Beggar:
                            case (int)global::Schema.Enums.CharType.Type.BlyndFighter:
                            case (int)global::Schema.Enums.CharType.Type.BlyndHero:
                            case (int)global::Schema.Enums.CharType.Type.BlyndStealth:
                            case (int)global::Schema.Enums.CharType.Type.Dog:
                            case (int)global::Schema.Enums.CharType.Type.GhostBlue:
                            case (int)global::Schema.Enums.CharType.Type.GhostMid:
                            case (int)global::Schema.Enums.CharType.Type.GhostRed:
                            case (int)global::Schema.Enums.CharType.Type.Gill:
                            case (int)global::Schema.Enums.CharType.Type.GreenAffection:
                            case (int)global::Schema.Enums.CharType.Type.GreenHex:
                            case (int)global::Schema.Enums.CharType.Type.GreenPotion:
                            case (int)global::Schema.Enums.CharType.Type.GreenWealth:
                            case (int)global::Schema.Enums.CharType.Type.New:
                            case (int)global::Schema.Enums.CharType.Type.Pest:
                            case (int)global::Schema.Enums.CharType.Type.Sonja:
                            case (int)global::Schema.Enums.CharType.Type.StrayFighter:
                            case (int)global::Schema.Enums.CharType.Type.StrayHero:
                            case (int)global::Schema.Enums.CharType.Type.StrayStealth:
                            case (int)global::Schema.Enums.CharType.Type.None:
                            case (int)global::Schema.Enums.CharType.Type.Max:
                            case (int)global::Schema.Enums.CharType.Type.Hero:
                            case (int)global::Schema.Enums.CharType.Type.PIRATE:
                                value.Type = (global::Schema.Enums.CharType.Type)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Schema.Enums.CharType.Type), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.UID = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        if (reader.WireType == WireType.String)
                        {
                            SubItemToken token = ProtoReader.StartSubItem(reader);
                            while (ProtoReader.HasSubValue(WireType.Variant, reader)) value.Materials.Add(reader.ReadInt32());
                            ProtoReader.EndSubItem(token, reader);
                        }
                        else
                        {
                            value.Materials.Add(reader.ReadInt32());
                        }
                        break;
                    }
                    case 4:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.EvolutionEx.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.EvolutionEx.ErrorCode.NotFound:
                            case (int)global::Message.Module.Port.EvolutionEx.ErrorCode.NotEnoughCurrency:
                                value.Result = (global::Message.Module.Port.EvolutionEx.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.EvolutionEx.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.EvolutionEx.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.EvolutionEx.ErrorCode.Ok:
                case global::Message.Module.Port.EvolutionEx.ErrorCode.NotFound:
                case global::Message.Module.Port.EvolutionEx.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.EvolutionEx.ErrorCode Read(global::Message.Module.Port.EvolutionEx.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.EvolutionEx.ErrorCode.Ok:
                case (int)global::Message.Module.Port.EvolutionEx.ErrorCode.NotFound:
                case (int)global::Message.Module.Port.EvolutionEx.ErrorCode.NotEnoughCurrency:
                    value = (global::Message.Module.Port.EvolutionEx.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.EvolutionEx.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.FirePirates value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.FirePirates)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.FirePirates), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.FirePirates.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.FirePirates Read(global::Message.Module.Port.FirePirates value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.FirePirates(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.FirePirates.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.FirePirates.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.FirePirates.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.FirePirates.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.FirePirates.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.FirePirates.ErrorCode Read(global::Message.Module.Port.FirePirates.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.FirePirates.ErrorCode.Ok:
                    value = (global::Message.Module.Port.FirePirates.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.FirePirates.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.LearnShipSkill value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.LearnShipSkill)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.LearnShipSkill), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.LearnShipSkill.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.LearnShipSkill Read(global::Message.Module.Port.LearnShipSkill value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.LearnShipSkill(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.LearnShipSkill.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.LearnShipSkill.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.LearnShipSkill.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.LearnShipSkill.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.LearnShipSkill.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.LearnShipSkill.ErrorCode Read(global::Message.Module.Port.LearnShipSkill.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.LearnShipSkill.ErrorCode.Ok:
                    value = (global::Message.Module.Port.LearnShipSkill.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.LearnShipSkill.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.LoadWorldPvPReplay value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.LoadWorldPvPReplay)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.LoadWorldPvPReplay), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.LoadWorldPvPReplay Read(global::Message.Module.Port.LoadWorldPvPReplay value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.LoadWorldPvPReplay(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.RefreshTrapSlot value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.RefreshTrapSlot)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.RefreshTrapSlot), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.RefreshTrapSlot.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.RefreshTrapSlot Read(global::Message.Module.Port.RefreshTrapSlot value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.RefreshTrapSlot(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.RefreshTrapSlot.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.RefreshTrapSlot.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.RefreshTrapSlot.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.RefreshTrapSlot.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.RefreshTrapSlot.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.RefreshTrapSlot.ErrorCode Read(global::Message.Module.Port.RefreshTrapSlot.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.RefreshTrapSlot.ErrorCode.Ok:
                    value = (global::Message.Module.Port.RefreshTrapSlot.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.RefreshTrapSlot.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.RollbackAwake value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.RollbackAwake)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.RollbackAwake), value.GetType());
            if (value.UID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.UID, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.RollbackAwake.ErrorCode.Ok:
                case global::Message.Module.Port.RollbackAwake.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.RollbackAwake Read(global::Message.Module.Port.RollbackAwake value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.RollbackAwake(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.UID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.RollbackAwake.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.RollbackAwake.ErrorCode.NotFound:
                                value.Result = (global::Message.Module.Port.RollbackAwake.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.RollbackAwake.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.RollbackAwake.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.RollbackAwake.ErrorCode.Ok:
                case global::Message.Module.Port.RollbackAwake.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.RollbackAwake.ErrorCode Read(global::Message.Module.Port.RollbackAwake.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.RollbackAwake.ErrorCode.Ok:
                case (int)global::Message.Module.Port.RollbackAwake.ErrorCode.NotFound:
                    value = (global::Message.Module.Port.RollbackAwake.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.RollbackAwake.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.SaveShip value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.SaveShip)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.SaveShip), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.SaveShip.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Preset != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Preset, writer);
                Write(value.Preset, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.SaveShip Read(global::Message.Module.Port.SaveShip value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.SaveShip(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.SaveShip.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.SaveShip.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.SaveShip.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Preset = Read(value.Preset, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.SaveShip.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.SaveShip.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.SaveShip.ErrorCode Read(global::Message.Module.Port.SaveShip.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.SaveShip.ErrorCode.Ok:
                    value = (global::Message.Module.Port.SaveShip.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.SaveShip.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.SaveShips value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.SaveShips)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.SaveShips), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.SaveShips.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.SaveShips Read(global::Message.Module.Port.SaveShips value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.SaveShips(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.SaveShips.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.SaveShips.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.SaveShips.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.SaveShips.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.SaveShips.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.SaveShips.ErrorCode Read(global::Message.Module.Port.SaveShips.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.SaveShips.ErrorCode.Ok:
                    value = (global::Message.Module.Port.SaveShips.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.SaveShips.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.SelectPreset value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.SelectPreset)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.SelectPreset), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.SelectPreset.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Slot != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Slot, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.SelectPreset Read(global::Message.Module.Port.SelectPreset value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.SelectPreset(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.SelectPreset.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.SelectPreset.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.SelectPreset.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.Slot = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.SelectPreset.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.SelectPreset.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.SelectPreset.ErrorCode Read(global::Message.Module.Port.SelectPreset.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.SelectPreset.ErrorCode.Ok:
                    value = (global::Message.Module.Port.SelectPreset.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.SelectPreset.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.ToggleFavorite value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.ToggleFavorite)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.ToggleFavorite), value.GetType());
            if (value.CharacterUID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.CharacterUID, writer);
            }
            if (value.Favorite)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.Favorite, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.ToggleFavorite Read(global::Message.Module.Port.ToggleFavorite value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.ToggleFavorite(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.CharacterUID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Favorite = reader.ReadBoolean();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.TrainingPirate value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.TrainingPirate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.TrainingPirate), value.GetType());
            if (value.SlotUID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.SlotUID, writer);
            }
            if (value.CharacterUID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.CharacterUID, writer);
            }
            if (value.Slot != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Slot, writer);
                Write(value.Slot, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.TrainingPirate.ErrorCode.Ok:
                case global::Message.Module.Port.TrainingPirate.ErrorCode.ErrorArgument:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.TrainingPirate Read(global::Message.Module.Port.TrainingPirate value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.TrainingPirate(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.SlotUID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.CharacterUID = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Slot = Read(value.Slot, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.TrainingPirate.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.TrainingPirate.ErrorCode.ErrorArgument:
                                value.Result = (global::Message.Module.Port.TrainingPirate.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.TrainingPirate.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.TrainingPirate.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.TrainingPirate.ErrorCode.Ok:
                case global::Message.Module.Port.TrainingPirate.ErrorCode.ErrorArgument:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.TrainingPirate.ErrorCode Read(global::Message.Module.Port.TrainingPirate.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.TrainingPirate.ErrorCode.Ok:
                case (int)global::Message.Module.Port.TrainingPirate.ErrorCode.ErrorArgument:
                    value = (global::Message.Module.Port.TrainingPirate.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.TrainingPirate.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.Transcendence value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.Transcendence)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.Transcendence), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.Transcendence Read(global::Message.Module.Port.Transcendence value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.Transcendence(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UnequipItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UnequipItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UnequipItem), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UnequipItem.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UnequipItem Read(global::Message.Module.Port.UnequipItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UnequipItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UnequipItem.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.UnequipItem.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UnequipItem.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UnequipItem.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UnequipItem.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UnequipItem.ErrorCode Read(global::Message.Module.Port.UnequipItem.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UnequipItem.ErrorCode.Ok:
                    value = (global::Message.Module.Port.UnequipItem.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UnequipItem.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UpdateTrainingPirate value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UpdateTrainingPirate)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UpdateTrainingPirate), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UpdateTrainingPirate.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UpdateTrainingPirate Read(global::Message.Module.Port.UpdateTrainingPirate value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UpdateTrainingPirate(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UpdateTrainingPirate.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.UpdateTrainingPirate.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UpdateTrainingPirate.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UpdateTrainingPirate.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UpdateTrainingPirate.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UpdateTrainingPirate.ErrorCode Read(global::Message.Module.Port.UpdateTrainingPirate.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UpdateTrainingPirate.ErrorCode.Ok:
                    value = (global::Message.Module.Port.UpdateTrainingPirate.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UpdateTrainingPirate.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UpgradeCannon value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UpgradeCannon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UpgradeCannon), value.GetType());
            if (value.Accuracy != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Accuracy, writer);
            }
            if (value.Impact != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Impact, writer);
            }
            if (value.Power != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Power, writer);
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UpgradeCannon.ErrorCode.Ok:
                case global::Message.Module.Port.UpgradeCannon.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UpgradeCannon Read(global::Message.Module.Port.UpgradeCannon value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UpgradeCannon(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Accuracy = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Impact = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.Power = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UpgradeCannon.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.UpgradeCannon.ErrorCode.NotEnoughCurrency:
                                value.Result = (global::Message.Module.Port.UpgradeCannon.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UpgradeCannon.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UpgradeCannon.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UpgradeCannon.ErrorCode.Ok:
                case global::Message.Module.Port.UpgradeCannon.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UpgradeCannon.ErrorCode Read(global::Message.Module.Port.UpgradeCannon.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UpgradeCannon.ErrorCode.Ok:
                case (int)global::Message.Module.Port.UpgradeCannon.ErrorCode.NotEnoughCurrency:
                    value = (global::Message.Module.Port.UpgradeCannon.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UpgradeCannon.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UpgradeTrainingSlot value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UpgradeTrainingSlot)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UpgradeTrainingSlot), value.GetType());
            if (value.SlotUID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.SlotUID, writer);
            }
            if (value.Slot != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Slot, writer);
                Write(value.Slot, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.Ok:
                case global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.NotEnoughCurrency:
                case global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.ErrorArgument:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UpgradeTrainingSlot Read(global::Message.Module.Port.UpgradeTrainingSlot value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UpgradeTrainingSlot(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.SlotUID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Slot = Read(value.Slot, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.NotEnoughCurrency:
                            case (int)global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.ErrorArgument:
                                value.Result = (global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.Ok:
                case global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.NotEnoughCurrency:
                case global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.ErrorArgument:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode Read(global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.Ok:
                case (int)global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.NotEnoughCurrency:
                case (int)global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode.ErrorArgument:
                    value = (global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UpgradeTrainingSlot.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UpgradeTrap value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UpgradeTrap)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UpgradeTrap), value.GetType());
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UpgradeTrap.ErrorCode.Ok:
                case global::Message.Module.Port.UpgradeTrap.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UpgradeTrap Read(global::Message.Module.Port.UpgradeTrap value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UpgradeTrap(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UpgradeTrap.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.UpgradeTrap.ErrorCode.NotEnoughCurrency:
                                value.Result = (global::Message.Module.Port.UpgradeTrap.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UpgradeTrap.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UpgradeTrap.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UpgradeTrap.ErrorCode.Ok:
                case global::Message.Module.Port.UpgradeTrap.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UpgradeTrap.ErrorCode Read(global::Message.Module.Port.UpgradeTrap.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UpgradeTrap.ErrorCode.Ok:
                case (int)global::Message.Module.Port.UpgradeTrap.ErrorCode.NotEnoughCurrency:
                    value = (global::Message.Module.Port.UpgradeTrap.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UpgradeTrap.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseBoostItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UseBoostItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UseBoostItem), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UseBoostItem.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UseBoostItem Read(global::Message.Module.Port.UseBoostItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UseBoostItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UseBoostItem.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.UseBoostItem.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UseBoostItem.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseBoostItem.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UseBoostItem.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UseBoostItem.ErrorCode Read(global::Message.Module.Port.UseBoostItem.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UseBoostItem.ErrorCode.Ok:
                    value = (global::Message.Module.Port.UseBoostItem.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UseBoostItem.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseBoxItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UseBoxItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UseBoxItem), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UseBoxItem.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UseBoxItem Read(global::Message.Module.Port.UseBoxItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UseBoxItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UseBoxItem.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.UseBoxItem.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UseBoxItem.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseBoxItem.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UseBoxItem.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UseBoxItem.ErrorCode Read(global::Message.Module.Port.UseBoxItem.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UseBoxItem.ErrorCode.Ok:
                    value = (global::Message.Module.Port.UseBoxItem.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UseBoxItem.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseExpItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UseExpItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UseExpItem), value.GetType());
            if (value.CharacterUID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.CharacterUID, writer);
            }
            if (value.ItemUID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.ItemUID, writer);
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UseExpItem.ErrorCode.Ok:
                case global::Message.Module.Port.UseExpItem.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UseExpItem Read(global::Message.Module.Port.UseExpItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UseExpItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.CharacterUID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.ItemUID = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UseExpItem.ErrorCode.Ok:
                            case (int)global::Message.Module.Port.UseExpItem.ErrorCode.NotFound:
                                value.Result = (global::Message.Module.Port.UseExpItem.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UseExpItem.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseExpItem.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UseExpItem.ErrorCode.Ok:
                case global::Message.Module.Port.UseExpItem.ErrorCode.NotFound:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UseExpItem.ErrorCode Read(global::Message.Module.Port.UseExpItem.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UseExpItem.ErrorCode.Ok:
                case (int)global::Message.Module.Port.UseExpItem.ErrorCode.NotFound:
                    value = (global::Message.Module.Port.UseExpItem.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UseExpItem.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseRandomBoxItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UseRandomBoxItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UseRandomBoxItem), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UseRandomBoxItem.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UseRandomBoxItem Read(global::Message.Module.Port.UseRandomBoxItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UseRandomBoxItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UseRandomBoxItem.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.UseRandomBoxItem.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UseRandomBoxItem.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseRandomBoxItem.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UseRandomBoxItem.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UseRandomBoxItem.ErrorCode Read(global::Message.Module.Port.UseRandomBoxItem.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UseRandomBoxItem.ErrorCode.Ok:
                    value = (global::Message.Module.Port.UseRandomBoxItem.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UseRandomBoxItem.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseSkillBook value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Port.UseSkillBook)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Port.UseSkillBook), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Port.UseSkillBook.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Port.UseSkillBook Read(global::Message.Module.Port.UseSkillBook value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Port.UseSkillBook(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Port.UseSkillBook.ErrorCode.Ok:
                                value.Result = (global::Message.Module.Port.UseSkillBook.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Port.UseSkillBook.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Port.UseSkillBook.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Port.UseSkillBook.ErrorCode.Ok:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Port.UseSkillBook.ErrorCode Read(global::Message.Module.Port.UseSkillBook.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Port.UseSkillBook.ErrorCode.Ok:
                    value = (global::Message.Module.Port.UseSkillBook.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Port.UseSkillBook.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.PostBox.AddMail value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.PostBox.AddMail)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.PostBox.AddMail), value.GetType());
            if (value.Mail != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Mail, writer);
                Write(value.Mail, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.PostBox.AddMail Read(global::Message.Module.PostBox.AddMail value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.PostBox.AddMail(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Mail = Read((global::Schema.Data.Mail)null, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.PostBox.MailList value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.PostBox.MailList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.PostBox.MailList), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.PostBox.MailList Read(global::Message.Module.PostBox.MailList value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.PostBox.MailList(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.PostBox.OpenMail value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.PostBox.OpenMail)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.PostBox.OpenMail), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.PostBox.OpenMail.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.UID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.UID, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.PostBox.OpenMail Read(global::Message.Module.PostBox.OpenMail value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.PostBox.OpenMail(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.PostBox.OpenMail.ErrorCode.Success:
                                value.Result = (global::Message.Module.PostBox.OpenMail.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.PostBox.OpenMail.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.UID = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.PostBox.OpenMail.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.PostBox.OpenMail.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.PostBox.OpenMail.ErrorCode Read(global::Message.Module.PostBox.OpenMail.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.PostBox.OpenMail.ErrorCode.Success:
                    value = (global::Message.Module.PostBox.OpenMail.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.PostBox.OpenMail.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.PostBox.RemoveMail value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.PostBox.RemoveMail)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.PostBox.RemoveMail), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.PostBox.RemoveMail Read(global::Message.Module.PostBox.RemoveMail value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.PostBox.RemoveMail(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.Boost value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.Boost)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.Boost), value.GetType());
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Shop.Boost.ErrorCode.Done:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.Boost Read(global::Message.Module.Shop.Boost value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.Boost(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Shop.Boost.ErrorCode.Done:
                                value.Result = (global::Message.Module.Shop.Boost.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.Boost.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.Boost.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.Boost.ErrorCode.Done:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.Boost.ErrorCode Read(global::Message.Module.Shop.Boost.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.Boost.ErrorCode.Done:
                    value = (global::Message.Module.Shop.Boost.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.Boost.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyCannon value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.BuyCannon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.BuyCannon), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Shop.BuyCannon.ErrorCode.Done:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.BuyCannon Read(global::Message.Module.Shop.BuyCannon value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.BuyCannon(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Shop.BuyCannon.ErrorCode.Done:
                                value.Result = (global::Message.Module.Shop.BuyCannon.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyCannon.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyCannon.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.BuyCannon.ErrorCode.Done:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.BuyCannon.ErrorCode Read(global::Message.Module.Shop.BuyCannon.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.BuyCannon.ErrorCode.Done:
                    value = (global::Message.Module.Shop.BuyCannon.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyCannon.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyDecoration value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.BuyDecoration)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.BuyDecoration), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Shop.BuyDecoration.ErrorCode.Done:
                case global::Message.Module.Shop.BuyDecoration.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.BuyDecoration Read(global::Message.Module.Shop.BuyDecoration value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.BuyDecoration(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Shop.BuyDecoration.ErrorCode.Done:
                            case (int)global::Message.Module.Shop.BuyDecoration.ErrorCode.NotEnoughCurrency:
                                value.Result = (global::Message.Module.Shop.BuyDecoration.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyDecoration.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                        value.Id = reader.ReadInt32();
                        break;
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyDecoration.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.BuyDecoration.ErrorCode.Done:
                case global::Message.Module.Shop.BuyDecoration.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.BuyDecoration.ErrorCode Read(global::Message.Module.Shop.BuyDecoration.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.BuyDecoration.ErrorCode.Done:
                case (int)global::Message.Module.Shop.BuyDecoration.ErrorCode.NotEnoughCurrency:
                    value = (global::Message.Module.Shop.BuyDecoration.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyDecoration.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyMastTheme value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.BuyMastTheme)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.BuyMastTheme), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Shop.BuyMastTheme.ErrorCode.Done:
                case global::Message.Module.Shop.BuyMastTheme.ErrorCode.NotEnoughGold:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.BuyMastTheme Read(global::Message.Module.Shop.BuyMastTheme value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.BuyMastTheme(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Shop.BuyMastTheme.ErrorCode.Done:
                            case (int)global::Message.Module.Shop.BuyMastTheme.ErrorCode.NotEnoughGold:
                                value.Result = (global::Message.Module.Shop.BuyMastTheme.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyMastTheme.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyMastTheme.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.BuyMastTheme.ErrorCode.Done:
                case global::Message.Module.Shop.BuyMastTheme.ErrorCode.NotEnoughGold:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.BuyMastTheme.ErrorCode Read(global::Message.Module.Shop.BuyMastTheme.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.BuyMastTheme.ErrorCode.Done:
                case (int)global::Message.Module.Shop.BuyMastTheme.ErrorCode.NotEnoughGold:
                    value = (global::Message.Module.Shop.BuyMastTheme.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyMastTheme.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyShip value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.BuyShip)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.BuyShip), value.GetType());
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Shop.BuyShip.ErrorCode.Done:
                case global::Message.Module.Shop.BuyShip.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.BuyShip Read(global::Message.Module.Shop.BuyShip value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.BuyShip(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Shop.BuyShip.ErrorCode.Done:
                            case (int)global::Message.Module.Shop.BuyShip.ErrorCode.NotEnoughCurrency:
                                value.Result = (global::Message.Module.Shop.BuyShip.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyShip.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyShip.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.BuyShip.ErrorCode.Done:
                case global::Message.Module.Shop.BuyShip.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.BuyShip.ErrorCode Read(global::Message.Module.Shop.BuyShip.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.BuyShip.ErrorCode.Done:
                case (int)global::Message.Module.Shop.BuyShip.ErrorCode.NotEnoughCurrency:
                    value = (global::Message.Module.Shop.BuyShip.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyShip.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyShopItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.BuyShopItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.BuyShopItem), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Shop.BuyShopItem.ErrorCode.Done:
                case global::Message.Module.Shop.BuyShopItem.ErrorCode.ErrorNotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.BuyShopItem Read(global::Message.Module.Shop.BuyShopItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.BuyShopItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Shop.BuyShopItem.ErrorCode.Done:
                            case (int)global::Message.Module.Shop.BuyShopItem.ErrorCode.ErrorNotEnoughCurrency:
                                value.Result = (global::Message.Module.Shop.BuyShopItem.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyShopItem.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.BuyShopItem.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.BuyShopItem.ErrorCode.Done:
                case global::Message.Module.Shop.BuyShopItem.ErrorCode.ErrorNotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.BuyShopItem.ErrorCode Read(global::Message.Module.Shop.BuyShopItem.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.BuyShopItem.ErrorCode.Done:
                case (int)global::Message.Module.Shop.BuyShopItem.ErrorCode.ErrorNotEnoughCurrency:
                    value = (global::Message.Module.Shop.BuyShopItem.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.BuyShopItem.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.ChangeName value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.ChangeName)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.ChangeName), value.GetType());
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Shop.ChangeName.ErrorCode.Done:
                case global::Message.Module.Shop.ChangeName.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.ChangeName Read(global::Message.Module.Shop.ChangeName value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.ChangeName(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Shop.ChangeName.ErrorCode.Done:
                            case (int)global::Message.Module.Shop.ChangeName.ErrorCode.NotEnoughCurrency:
                                value.Result = (global::Message.Module.Shop.ChangeName.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.ChangeName.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.ChangeName.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.ChangeName.ErrorCode.Done:
                case global::Message.Module.Shop.ChangeName.ErrorCode.NotEnoughCurrency:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.ChangeName.ErrorCode Read(global::Message.Module.Shop.ChangeName.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.ChangeName.ErrorCode.Done:
                case (int)global::Message.Module.Shop.ChangeName.ErrorCode.NotEnoughCurrency:
                    value = (global::Message.Module.Shop.ChangeName.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.ChangeName.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.DailyRewardTimeLeap value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.DailyRewardTimeLeap)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.DailyRewardTimeLeap), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.Done:
                case global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.NotEnoughCash:
                case global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.AlreadyReceived:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Rewards != null)
            {
                foreach (var item in value.Rewards)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.DailyRewardTimeLeap Read(global::Message.Module.Shop.DailyRewardTimeLeap value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.DailyRewardTimeLeap(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.Done:
                            case (int)global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.NotEnoughCash:
                            case (int)global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.AlreadyReceived:
                                value.Result = (global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Rewards.Add(Read((global::Schema.Data.Character)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.Done:
                case global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.NotEnoughCash:
                case global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.AlreadyReceived:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode Read(global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.Done:
                case (int)global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.NotEnoughCash:
                case (int)global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode.AlreadyReceived:
                    value = (global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.DailyRewardTimeLeap.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.PurchaseItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Shop.PurchaseItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Shop.PurchaseItem), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Market)
            {
                case global::Schema.Enums.Market.Type.Google:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Schema.Enums.Market.Type.Apple:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::Schema.Enums.Market.Type.Samsung:
                    ProtoWriter.WriteInt32(2, writer);
                    break;
                case global::Schema.Enums.Market.Type.OneStore:
                    ProtoWriter.WriteInt32(3, writer);
                    break;
                case global::Schema.Enums.Market.Type.OneAmazon:
                    ProtoWriter.WriteInt32(4, writer);
                    break;
                case global::Schema.Enums.Market.Type.Huawei:
                    ProtoWriter.WriteInt32(5, writer);
                    break;
                case global::Schema.Enums.Market.Type.Test:
                    ProtoWriter.WriteInt32(999, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Market);
                    break;
            }
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.Rewards != null)
            {
                foreach (var item in value.Rewards)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Schema.Enums.ErrorCode.Type.None:
                    ProtoWriter.WriteInt32(0, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.Unknown:
                    ProtoWriter.WriteInt32(1, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.ValidationUndefined:
                    ProtoWriter.WriteInt32(100, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.ValidationUnknown:
                    ProtoWriter.WriteInt32(101, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.ValidationFailed:
                    ProtoWriter.WriteInt32(102, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.ValidationDuplicated:
                    ProtoWriter.WriteInt32(103, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.ValidationExpired:
                    ProtoWriter.WriteInt32(104, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.ValidationReplayed:
                    ProtoWriter.WriteInt32(105, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.StoreUndefined:
                    ProtoWriter.WriteInt32(200, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.StoreUnknown:
                    ProtoWriter.WriteInt32(201, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.StoreUnavailable:
                    ProtoWriter.WriteInt32(202, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.StoreNetwork:
                    ProtoWriter.WriteInt32(203, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.StoreRateLimited:
                    ProtoWriter.WriteInt32(204, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.StoreAlreadyOwned:
                    ProtoWriter.WriteInt32(205, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.UnknownProduct:
                    ProtoWriter.WriteInt32(1000, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.UnknownCurrency:
                    ProtoWriter.WriteInt32(1001, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.UnknownBuy:
                    ProtoWriter.WriteInt32(1002, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.UnknownSale:
                    ProtoWriter.WriteInt32(1003, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.UnknownTimeSale:
                    ProtoWriter.WriteInt32(1004, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.UnknownStamina:
                    ProtoWriter.WriteInt32(1005, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.UnknownBoost:
                    ProtoWriter.WriteInt32(1006, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.AlreadySold:
                    ProtoWriter.WriteInt32(2000, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.AlreadyEvent:
                    ProtoWriter.WriteInt32(2001, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.AlreadyBought:
                    ProtoWriter.WriteInt32(2002, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.AlreadyFull:
                    ProtoWriter.WriteInt32(2003, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.LackCost:
                    ProtoWriter.WriteInt32(3000, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.LackCapacity:
                    ProtoWriter.WriteInt32(3001, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.NotOpen:
                    ProtoWriter.WriteInt32(4000, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.OutofStock:
                    ProtoWriter.WriteInt32(5000, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.Misconduct:
                    ProtoWriter.WriteInt32(6000, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.Doping:
                    ProtoWriter.WriteInt32(6001, writer);
                    break;
                case global::Schema.Enums.ErrorCode.Type.ValidationMax:
                    ProtoWriter.WriteInt32(99999999, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Shop.ReviveCollection Read(global::Message.Module.Shop.ReviveCollection value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Shop.ReviveCollection(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case 0:
                                value.Result = global::Message.Module.Shop.ReviveCollection.ErrorCode.Done;
                                break;
                            case 1:
                                value.Result = global::Message.Module.Shop.ReviveCollection.ErrorCode.NotItem;
                                break;
                            case 2:
                                value.Result = global::Message.Module.Shop.ReviveCollection.ErrorCode.NotReward;
                                break;
                            case 3:
                                value.Result = global::Message.Module.Shop.ReviveCollection.ErrorCode.Reach;
                                break;
                            case 4:
                                value.Result = global::Message.Module.Shop.ReviveCollection.ErrorCode.InvalidSlot;
                                break;
                            case 99:
                                value.Result = global::Message.Module.Shop.ReviveCollection.ErrorCode.Max;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Shop.ReviveCollection.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Character = Read(value.Character, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Shop.ReviveCollection.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Shop.ReviveCollection.ErrorCode.Done:
                case global::Message.Module.Shop.ReviveCollection.ErrorCode.NotItem:
                case global::Message.Module.Shop.ReviveCollection.ErrorCode.NotReward:
                case global::Message.Module.Shop.ReviveCollection.ErrorCode.Reach:
                case global::Message.Module.Shop.ReviveCollection.ErrorCode.InvalidSlot:
                case global::Message.Module.Shop.ReviveCollection.ErrorCode.Max:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Shop.ReviveCollection.ErrorCode Read(global::Message.Module.Shop.ReviveCollection.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Shop.ReviveCollection.ErrorCode.Done:
                case (int)global::Message.Module.Shop.ReviveCollection.ErrorCode.NotItem:
                case (int)global::Message.Module.Shop.ReviveCollection.ErrorCode.NotReward:
                case (int)global::Message.Module.Shop.ReviveCollection.ErrorCode.Reach:
                case (int)global::Message.Module.Shop.ReviveCollection.ErrorCode.InvalidSlot:
                case (int)global::Message.Module.Shop.ReviveCollection.ErrorCode.Max:
                    value = (global::Message.Module.Shop.ReviveCollection.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Shop.ReviveCollection.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Social.AddFirend value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Social.AddFirend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Social.AddFirend), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Social.AddFirend.ErrorCode.None:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Social.AddFirend Read(global::Message.Module.Social.AddFirend value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Social.AddFirend(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Social.AddFirend.ErrorCode.None:
                                value.Result = (global::Message.Module.Social.AddFirend.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Social.AddFirend.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Social.AddFirend.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Social.AddFirend.ErrorCode.None:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Social.AddFirend.ErrorCode Read(global::Message.Module.Social.AddFirend.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Social.AddFirend.ErrorCode.None:
                    value = (global::Message.Module.Social.AddFirend.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Social.AddFirend.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Social.FriendList value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Social.FriendList)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Social.FriendList), value.GetType());
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.Accounts != null)
            {
                foreach (var item in value.Accounts)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    ProtoWriter.WriteString(item, writer);
                }
            }
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            switch (value.Platform)
            {
                case global::Schema.Enums.Platform.Type.None:
                case global::Schema.Enums.Platform.Type.IOS:
                case global::Schema.Enums.Platform.Type.ANDROID:
                case global::Schema.Enums.Platform.Type.MAC:
                case global::Schema.Enums.Platform.Type.WIN:
                case global::Schema.Enums.Platform.Type.FB:
                case global::Schema.Enums.Platform.Type.GOOGLE:
                case global::Schema.Enums.Platform.Type.TW:
                case global::Schema.Enums.Platform.Type.Q:
                case global::Schema.Enums.Platform.Type.KAKAO:
                case global::Schema.Enums.Platform.Type.LINE:
                case global::Schema.Enums.Platform.Type.GOLINE:
                case global::Schema.Enums.Platform.Type.UNKNOWN:
                case global::Schema.Enums.Platform.Type.GameMaster:
                case global::Schema.Enums.Platform.Type.Italk:
                case global::Schema.Enums.Platform.Type.Homepage:
                case global::Schema.Enums.Platform.Type.FreeGacha:
                case global::Schema.Enums.Platform.Type.NationBuilding:
                case global::Schema.Enums.Platform.Type.PlayMap:
                case global::Schema.Enums.Platform.Type.SOS:
                case global::Schema.Enums.Platform.Type.Main:
                case global::Schema.Enums.Platform.Type.Menu:
                case global::Schema.Enums.Platform.Type.Rank:
                case global::Schema.Enums.Platform.Type.Setting:
                case global::Schema.Enums.Platform.Type.Other:
                case global::Schema.Enums.Platform.Type.CLIENT_iOS:
                case global::Schema.Enums.Platform.Type.CLIENT_Editor:
                case global::Schema.Enums.Platform.Type.CLIENT_Linux:
                case global::Schema.Enums.Platform.Type.CLIENT_OSX:
                case global::Schema.Enums.Platform.Type.CLIENT_PS3:
                case global::Schema.Enums.Platform.Type.CLIENT_PS4:
                case global::Schema.Enums.Platform.Type.CLIENT_Web:
                case global::Schema.Enums.Platform.Type.CLIENT_Windows:
                case global::Schema.Enums.Platform.Type.CLIENT_XBOX360:
                case global::Schema.Enums.Platform.Type.CLIENT_XboxOne:
                case global::Schema.Enums.Platform.Type.CLIENT_Wii_U:
                case global::Schema.Enums.Platform.Type.SERVER:
                case global::Schema.Enums.Platform.Type.Android:
                case global::Schema.Enums.Platform.Type.iOS:
                case global::Schema.Enums.Platform.Type.Web:
                case global::Schema.Enums.Platform.Type.OSX:
                case global::Schema.Enums.Platform.Type.Win:
                case global::Schema.Enums.Platform.Type.Global:
                case global::Schema.Enums.Platform.Type.Local:
                case global::Schema.Enums.Platform.Type.Tester_1:
                case global::Schema.Enums.Platform.Type.QA:
                case global::Schema.Enums.Platform.Type.Dev:
                case global::Schema.Enums.Platform.Type.Cp:
                case global::Schema.Enums.Platform.Type.Default:
                case global::Schema.Enums.Platform.Type.DeviceID:
                case global::Schema.Enums.Platform.Type.Facebook:
                case global::Schema.Enums.Platform.Type.Google:
                case global::Schema.Enums.Platform.Type.Stove:
                case global::Schema.Enums.Platform.Type.Instagram:
                    ProtoWriter.WriteInt32((int)value.Platform, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Platform);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Social.FriendList Read(global::Message.Module.Social.FriendList value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Social.FriendList(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Infos.Add(Read((global::Message.Module.Social.FriendList.Info)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2:
                    {
                        value.Accounts.Add(reader.ReadString());
                        break;
                    }
                    case 3:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Schema.Enums.Platform.Type.None:
                            case (int)global::Schema.Enums.Platform.Type.IOS:
                            case (int)global::Schema.Enums.Platform.Type.ANDROID:
                            case (int)global::Schema.Enums.Platform.Type.MAC:
                            case (int)global::Schema.Enums.Platform.Type.WIN:
                            case (int)global::Schema.Enums.Platform.Type.FB:
                            case (int)global::Schema.Enums.Platform.Type.GOOGLE:
                            case (int)global::Schema.Enums.Platform.Type.TW:
                            case (int)global::Schema.Enums.Platform.Type.Q:
                            case (int)global::Schema.Enums.Platform.Type.KAKAO:
                            case (int)global::Schema.Enums.Platform.Type.LINE:
                            case (int)global::Schema.Enums.Platform.Type.GOLINE:
                            case (int)global::Schema.Enums.Platform.Type.UNKNOWN:
                            case (int)global::Schema.Enums.Platform.Type.GameMaster:
                            case (int)global::Schema.Enums.Platform.Type.Italk:
                            case (int)global::Schema.Enums.Platform.Type.Homepage:
                            case (int)global::Schema.Enums.Platform.Type.FreeGacha:
                            case (int)global::Schema.Enums.Platform.Type.NationBuilding:
                            case (int)global::Schema.Enums.Platform.Type.PlayMap:
                            case (int)global::Schema.Enums.Platform.Type.SOS:
                            case (int)global::Schema.Enums.Platform.Type.Main:
                            case (int)global::Schema.Enums.Platform.Type.Menu:
                            case (int)global::Schema.Enums.Platform.Type.Rank:
                            case (int)global::Schema.Enums.Platform.Type.Setting:
                            case (int)global::Schema.Enums.Platform.Type.Other:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_iOS:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_Editor:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_Linux:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_OSX:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_PS3:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_PS4:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_Web:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_Windows:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_XBOX360:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_XboxOne:
                            case (int)global::Schema.Enums.Platform.Type.CLIENT_Wii_U:
                            case (int)global::Schema.Enums.Platform.Type.SERVER:
                            case (int)global::Schema.Enums.Platform.Type.Android:
                            case (int)global::Schema.Enums.Platform.Type.iOS:
                            case (int)global::Schema.Enums.Platform.Type.Web:
                            case (int)global::Schema.Enums.Platform.Type.OSX:
                            case (int)global::Schema.Enums.Platform.Type.Win:
                            case (int)global::Schema.Enums.Platform.Type.Global:
                            case (int)global::Schema.Enums.Platform.Type.Local:
                            case (int)global::Schema.Enums.Platform.Type.Tester_1:
                            case (int)global::Schema.Enums.Platform.Type.QA:
                            case (int)global::Schema.Enums.Platform.Type.Dev:
                            case (int)global::Schema.Enums.Platform.Type.Cp:
                            case (int)global::Schema.Enums.Platform.Type.Default:
                            case (int)global::Schema.Enums.Platform.Type.DeviceID:
                            case (int)global::Schema.Enums.Platform.Type.Facebook:
                            case (int)global::Schema.Enums.Platform.Type.Google:
                            case (int)global::Schema.Enums.Platform.Type.Stove:
                            case (int)global::Schema.Enums.Platform.Type.Instagram:
                                value.Platform = (global::Schema.Enums.Platform.Type)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Schema.Enums.Platform.Type), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Social.FriendList.Info value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Social.FriendList.Info)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Social.FriendList.Info), value.GetType());
            if (value.Idx != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Idx, writer);
            }
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Level, writer);
            }
            if (value.LastConnect != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.LastConnect, writer);
            }
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Social.FriendList.Info Read(global::Message.Module.Social.FriendList.Info value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Social.FriendList.Info(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Idx = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        value.Level = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.LastConnect = reader.ReadInt64();
                        break;
                    }
                    case 5:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Social.RemoveFirend value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Social.RemoveFirend)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Social.RemoveFirend), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Social.RemoveFirend.ErrorCode.None:
                case global::Message.Module.Social.RemoveFirend.ErrorCode.TargetNotFound:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Social.RemoveFirend Read(global::Message.Module.Social.RemoveFirend value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Social.RemoveFirend(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Social.RemoveFirend.ErrorCode.None:
                            case (int)global::Message.Module.Social.RemoveFirend.ErrorCode.TargetNotFound:
                                value.Result = (global::Message.Module.Social.RemoveFirend.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Social.RemoveFirend.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Social.RemoveFirend.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Social.RemoveFirend.ErrorCode.None:
                case global::Message.Module.Social.RemoveFirend.ErrorCode.TargetNotFound:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static void Write(global::Message.Module.Synchronize.RewardAds value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.RewardAds)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.RewardAds), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Type)
            {
                case global::Schema.Enums.Ads.Type.AshleyChangeCostume:
                case global::Schema.Enums.Ads.Type.BoxesChest:
                case global::Schema.Enums.Ads.Type.BoxesWood:
                case global::Schema.Enums.Ads.Type.SpellBook:
                case global::Schema.Enums.Ads.Type.InstantStepReward:
                case global::Schema.Enums.Ads.Type.Boon:
                    ProtoWriter.WriteInt32((int)value.Type, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Type);
                    break;
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Synchronize.RewardAds.ErrorCode.None:
                case global::Message.Module.Synchronize.RewardAds.ErrorCode.TooSoon:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            if (value.NextTime != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.NextTime, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.RewardAds Read(global::Message.Module.Synchronize.RewardAds value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.RewardAds(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Schema.Enums.Ads.Type.AshleyChangeCostume:
                            case (int)global::Schema.Enums.Ads.Type.BoxesChest:
                            case (int)global::Schema.Enums.Ads.Type.BoxesWood:
                            case (int)global::Schema.Enums.Ads.Type.SpellBook:
                            case (int)global::Schema.Enums.Ads.Type.InstantStepReward:
                            case (int)global::Schema.Enums.Ads.Type.Boon:
                                value.Type = (global::Schema.Enums.Ads.Type)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Schema.Enums.Ads.Type), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Synchronize.RewardAds.ErrorCode.None:
                            case (int)global::Message.Module.Synchronize.RewardAds.ErrorCode.TooSoon:
                                value.Result = (global::Message.Module.Synchronize.RewardAds.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardAds.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 4:
                    {
                        value.NextTime = reader.ReadInt64();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.RewardAds.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Synchronize.RewardAds.ErrorCode.None:
                case global::Message.Module.Synchronize.RewardAds.ErrorCode.TooSoon:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Synchronize.RewardAds.ErrorCode Read(global::Message.Module.Synchronize.RewardAds.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Synchronize.RewardAds.ErrorCode.None:
                case (int)global::Message.Module.Synchronize.RewardAds.ErrorCode.TooSoon:
                    value = (global::Message.Module.Synchronize.RewardAds.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardAds.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.RewardCoupon value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.RewardCoupon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.RewardCoupon), value.GetType());
            if (value.Code != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value.Code, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Synchronize.RewardCoupon.ErrorCode.None:
                case global::Message.Module.Synchronize.RewardCoupon.ErrorCode.InvalidCode:
                case global::Message.Module.Synchronize.RewardCoupon.ErrorCode.AlreadyUsed:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.RewardCoupon Read(global::Message.Module.Synchronize.RewardCoupon value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.RewardCoupon(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Code = reader.ReadString();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Synchronize.RewardCoupon.ErrorCode.None:
                            case (int)global::Message.Module.Synchronize.RewardCoupon.ErrorCode.InvalidCode:
                            case (int)global::Message.Module.Synchronize.RewardCoupon.ErrorCode.AlreadyUsed:
                                value.Result = (global::Message.Module.Synchronize.RewardCoupon.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardCoupon.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.RewardCoupon.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Synchronize.RewardCoupon.ErrorCode.None:
                case global::Message.Module.Synchronize.RewardCoupon.ErrorCode.InvalidCode:
                case global::Message.Module.Synchronize.RewardCoupon.ErrorCode.AlreadyUsed:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Synchronize.RewardCoupon.ErrorCode Read(global::Message.Module.Synchronize.RewardCoupon.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Synchronize.RewardCoupon.ErrorCode.None:
                case (int)global::Message.Module.Synchronize.RewardCoupon.ErrorCode.InvalidCode:
                case (int)global::Message.Module.Synchronize.RewardCoupon.ErrorCode.AlreadyUsed:
                    value = (global::Message.Module.Synchronize.RewardCoupon.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardCoupon.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.RewardDaily value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.RewardDaily)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.RewardDaily), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.DailyId, writer);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.DailyDay, writer);
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(value.IsDailyRewardOn, writer);
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.CashDay, writer);
            ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
            ProtoWriter.WriteBoolean(value.IsCashRewardOn, writer);
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.RewardDaily Read(global::Message.Module.Synchronize.RewardDaily value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.RewardDaily(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        value.DailyId = reader.ReadInt32();
                        break;
                    case 2:
                        value.DailyDay = reader.ReadInt32();
                        break;
                    case 3:
                        value.IsDailyRewardOn = reader.ReadBoolean();
                        break;
                    case 4:
                        value.CashDay = reader.ReadInt32();
                        break;
                    case 5:
                        value.IsCashRewardOn = reader.ReadBoolean();
                        break;
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.RewardMission value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.RewardMission)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.RewardMission), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Synchronize.RewardMission.ErrorCode.None:
                case global::Message.Module.Synchronize.RewardMission.ErrorCode.NotDone:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Currency != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Currency, writer);
                Write(value.Currency, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.RewardMission Read(global::Message.Module.Synchronize.RewardMission value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.RewardMission(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Synchronize.RewardMission.ErrorCode.None:
                            case (int)global::Message.Module.Synchronize.RewardMission.ErrorCode.NotDone:
                                value.Result = (global::Message.Module.Synchronize.RewardMission.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardMission.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    case 2:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Currency = Read(value.Currency, reader);
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.RewardMission.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Synchronize.RewardMission.ErrorCode.None:
                case global::Message.Module.Synchronize.RewardMission.ErrorCode.NotDone:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Synchronize.RewardMission.ErrorCode Read(global::Message.Module.Synchronize.RewardMission.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Synchronize.RewardMission.ErrorCode.None:
                case (int)global::Message.Module.Synchronize.RewardMission.ErrorCode.NotDone:
                    value = (global::Message.Module.Synchronize.RewardMission.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardMission.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.RewardStars value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.RewardStars)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.RewardStars), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.Synchronize.RewardStars.ErrorCode.None:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.RewardStars Read(global::Message.Module.Synchronize.RewardStars value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.RewardStars(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.Synchronize.RewardStars.ErrorCode.None:
                                value.Result = (global::Message.Module.Synchronize.RewardStars.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardStars.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.RewardStars.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.Synchronize.RewardStars.ErrorCode.None:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.Synchronize.RewardStars.ErrorCode Read(global::Message.Module.Synchronize.RewardStars.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.Synchronize.RewardStars.ErrorCode.None:
                    value = (global::Message.Module.Synchronize.RewardStars.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.Synchronize.RewardStars.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.StopAll value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.StopAll)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.StopAll), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.StopAll Read(global::Message.Module.Synchronize.StopAll value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.StopAll(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.UpdateAchievement value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.UpdateAchievement)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.UpdateAchievement), value.GetType());
            if (value.Infos != null)
            {
                foreach (var item in value.Infos)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.UpdateAchievement Read(global::Message.Module.Synchronize.UpdateAchievement value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.UpdateAchievement(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Infos.Add(Read((global::Message.Module.Synchronize.UpdateAchievement.Info)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.UpdateAchievement.Info value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.UpdateAchievement.Info)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.UpdateAchievement.Info), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.UpdateAchievement.Info Read(global::Message.Module.Synchronize.UpdateAchievement.Info value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.UpdateAchievement.Info(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.UpdateWantedPoint value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.UpdateWantedPoint)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.UpdateWantedPoint), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.Win, writer);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.Lose, writer);
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.Score, writer);
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            ProtoWriter.WriteInt64(value.Time, writer);
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.UpdateWantedPoint Read(global::Message.Module.Synchronize.UpdateWantedPoint value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.UpdateWantedPoint(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        value.Win = reader.ReadInt32();
                        break;
                    case 2:
                        value.Lose = reader.ReadInt32();
                        break;
                    case 3:
                        value.Score = reader.ReadInt32();
                        break;
                    case 4:
                        value.Time = reader.ReadInt64();
                        break;
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Synchronize.WantedPoint value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Synchronize.WantedPoint)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Synchronize.WantedPoint), value.GetType());
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.Point, writer);
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.Rate, writer);
            ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
            ProtoWriter.WriteInt32(value.Ranking, writer);
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Synchronize.WantedPoint Read(global::Message.Module.Synchronize.WantedPoint value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Synchronize.WantedPoint(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        value.Point = reader.ReadInt32();
                        break;
                    case 2:
                        value.Rate = reader.ReadInt32();
                        break;
                    case 3:
                        value.Ranking = reader.ReadInt32();
                        break;
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Tool.AddMail value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Tool.AddMail)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.AddMail), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.Tool.AddMail Read(global::Message.Module.Tool.AddMail value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.Tool.AddMail(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.Tool.AddMailPurchase value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.Tool.AddMailPurchase)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.Tool.AddMailPurchase), value.GetType());
            if (value.Id != null)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(value.Id, writer);
            }
            if (value.OrderId != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.OrderId, writer);
            }
            if (value.Mail != null)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                SubItemToken token = ProtoWriter.StartSubItem(value.Mail, writer);
                Write(value.Mail, writer);
                ProtoWriter.EndSubItem(token, writer);
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Schema.Enums.ErrorCode.Type.Success:
                case global::Schema.Enums.ErrorCode.Type.Failed:
                case global::Schema.Enums.ErrorCode.Type.ServerError:
                case global::Schema.Enums.ErrorCode.Type.ServerMaintenance:
                case global::Schema.Enums.ErrorCode.Type.KickOff:
                case global::Schema.Enums.ErrorCode.Type.InvalidKey:
                case global::Schema.Enums.ErrorCode.Type.RetryConnect:
                case global::Schema.Enums.ErrorCode.Type.SendMailCodeError:
                case global::Schema.Enums.ErrorCode.Type.AccountEmpty:
                case global::Schema.Enums.ErrorCode.Type.AccountAlreadyUse:
                case global::Schema.Enums.ErrorCode.Type.CreateAccountFailed:
                case global::Schema.Enums.ErrorCode.Type.PasswordLengthOver:
                case global::Schema.Enums.ErrorCode.Type.PasswordNotMath:
                case global::Schema.Enums.ErrorCode.Type.CodeIsNotMatch:
                case global::Schema.Enums.ErrorCode.Type.NotExistAccount:
                case global::Schema.Enums.ErrorCode.Type.NotExistZen:
                case global::Schema.Enums.ErrorCode.Type.ZenAllocateInvalid:
                case global::Schema.Enums.ErrorCode.Type.ZenBaseInvalid:
                case global::Schema.Enums.ErrorCode.Type.ZenAlreadyUse:
                case global::Schema.Enums.ErrorCode.Type.NotExistCharacter:
                case global::Schema.Enums.ErrorCode.Type.NotMatchedTokenValue:
                case global::Schema.Enums.ErrorCode.Type.CharacterNameEmpty:
                case global::Schema.Enums.ErrorCode.Type.CharacterNameContainedBan:
                case global::Schema.Enums.ErrorCode.Type.CharacterNameAlreadyUsed:
                case global::Schema.Enums.ErrorCode.Type.AlreadyAdded:
                case global::Schema.Enums.ErrorCode.Type.NotExistStaticData:
                case global::Schema.Enums.ErrorCode.Type.NotExistBase:
                case global::Schema.Enums.ErrorCode.Type.NotMatchedGameVersion:
                case global::Schema.Enums.ErrorCode.Type.BlockShop:
                case global::Schema.Enums.ErrorCode.Type.PlayerNotEnoughMoney:
                case global::Schema.Enums.ErrorCode.Type.PlayerNotEnoughCoin:
                case global::Schema.Enums.ErrorCode.Type.NotImplement:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            if (value.Metadata != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Metadata, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.WorldMap.RegionInfos Read(global::Message.Module.WorldMap.RegionInfos value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.WorldMap.RegionInfos(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Info.Add(Read((global::Schema.Data.Region)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2:
                    {
                        value.ExtensionRegion = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.ExtensionCount = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.WorldMap.RegionRefresh value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Message.Module.WorldMap.RegionRefresh)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Message.Module.WorldMap.RegionRefresh), value.GetType());
            if (value.Region != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Region, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Result)
            {
                case global::Message.Module.WorldMap.RegionRefresh.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value.Result, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Result);
                    break;
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Message.Module.WorldMap.RegionRefresh Read(global::Message.Module.WorldMap.RegionRefresh value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Message.Module.WorldMap.RegionRefresh(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Region = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Message.Module.WorldMap.RegionRefresh.ErrorCode.Success:
                                value.Result = (global::Message.Module.WorldMap.RegionRefresh.ErrorCode)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Message.Module.WorldMap.RegionRefresh.ErrorCode), raw);
                                break;
                        }
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Message.Module.WorldMap.RegionRefresh.ErrorCode value, ProtoWriter writer)
        {
            ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
            switch (value)
            {
                case global::Message.Module.WorldMap.RegionRefresh.ErrorCode.Success:
                    ProtoWriter.WriteInt32((int)value, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        private static global::Message.Module.WorldMap.RegionRefresh.ErrorCode Read(global::Message.Module.WorldMap.RegionRefresh.ErrorCode value, ProtoReader reader)
        {
            int raw = reader.ReadInt32();
            switch (raw)
            {
                case (int)global::Message.Module.WorldMap.RegionRefresh.ErrorCode.Success:
                    value = (global::Message.Module.WorldMap.RegionRefresh.ErrorCode)raw;
                    break;
                default:
                    reader.ThrowEnumException(typeof(global::Message.Module.WorldMap.RegionRefresh.ErrorCode), raw);
                    break;
            }
            return value;
        }
        private static void Write(global::Schema.Data.Ads value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Ads)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Ads), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Ads Read(global::Schema.Data.Ads value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Ads(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Boon value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Boon)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Boon), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Boon Read(global::Schema.Data.Boon value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Boon(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Character value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Character)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Character), value.GetType());
            if (value.UID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.UID, writer);
            }
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Exp != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Exp, writer);
            }
            if (value.Count != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Count, writer);
            }
            if (value.Favorite)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.Favorite, writer);
            }
            if (value.Awake != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Awake, writer);
            }
            if (value.Rank != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Rank, writer);
            }
            if (value.Skin != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Skin, writer);
            }
            if (value.Weapon != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Weapon, writer);
            }
            if (value.WeaponLv != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.WeaponLv, writer);
            }
            if (value.WeaponRank != 0)
            {
                ProtoWriter.WriteFieldHeader(11, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.WeaponRank, writer);
            }
            if (value.Armor != 0)
            {
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Armor, writer);
            }
            if (value.ArmorLv != 0)
            {
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.ArmorLv, writer);
            }
            if (value.ArmorRank != 0)
            {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.ArmorRank, writer);
            }
            if (value.Accessory != 0)
            {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Accessory, writer);
            }
            if (value.AccLv != 0)
            {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.AccLv, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Character Read(global::Schema.Data.Character value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Character(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.UID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.Exp = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.Count = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.Favorite = reader.ReadBoolean();
                        break;
                    }
                    case 6:
                    {
                        value.Awake = reader.ReadInt32();
                        break;
                    }
                    case 7:
                    {
                        value.Rank = reader.ReadInt32();
                        break;
                    }
                    case 8:
                    {
                        value.Skin = reader.ReadInt32();
                        break;
                    }
                    case 9:
                    {
                        value.Weapon = reader.ReadInt32();
                        break;
                    }
                    case 10:
                    {
                        value.WeaponLv = reader.ReadInt32();
                        break;
                    }
                    case 11:
                    {
                        value.WeaponRank = reader.ReadInt32();
                        break;
                    }
                    case 12:
                    {
                        value.Armor = reader.ReadInt32();
                        break;
                    }
                    case 13:
                    {
                        value.ArmorLv = reader.ReadInt32();
                        break;
                    }
                    case 14:
                    {
                        value.ArmorRank = reader.ReadInt32();
                        break;
                    }
                    case 15:
                    {
                        value.Accessory = reader.ReadInt32();
                        break;
                    }
                    case 16:
                    {
                        value.AccLv = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Currency value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Currency)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Currency), value.GetType());
            if (value.Cash != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Cash, writer);
            }
            if (value.Gold != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Gold, writer);
            }
            if (value.MagicBeer != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.MagicBeer, writer);
            }
            if (value.Honor != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Honor, writer);
            }
            if (value.Ticket != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Ticket, writer);
            }
            if (value.RefreshTicket != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.RefreshTicket, writer);
            }
            if (value.Rudder != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Rudder, writer);
            }
            if (value.RefreshRudder != 0)
            {
                ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.RefreshRudder, writer);
            }
            if (value.BlackRudder != 0)
            {
                ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.BlackRudder, writer);
            }
            if (value.RefreshBlackRudder != 0)
            {
                ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.RefreshBlackRudder, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Currency Read(global::Schema.Data.Currency value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Currency(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Cash = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Gold = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.MagicBeer = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.Honor = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.Ticket = reader.ReadInt32();
                        break;
                    }
                    case 6:
                    {
                        value.RefreshTicket = reader.ReadInt64();
                        break;
                    }
                    case 7:
                    {
                        value.Rudder = reader.ReadInt32();
                        break;
                    }
                    case 8:
                    {
                        value.RefreshRudder = reader.ReadInt64();
                        break;
                    }
                    case 9:
                    {
                        value.BlackRudder = reader.ReadInt32();
                        break;
                    }
                    case 10:
                    {
                        value.RefreshBlackRudder = reader.ReadInt64();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Decoration value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Decoration)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Decoration), value.GetType());
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Count != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Count, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Decoration Read(global::Schema.Data.Decoration value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Decoration(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                        value.Id = reader.ReadInt32();
                        break;
                    case 2:
                        value.Count = reader.ReadInt32();
                        break;
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.GuildMember value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.GuildMember)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.GuildMember), value.GetType());
            if (value.Idx != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Idx, writer);
            }
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Level, writer);
            }
            ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
            switch (value.Grade)
            {
                case global::Schema.Enums.GuildGrade.Type.Shipowner:
                case global::Schema.Enums.GuildGrade.Type.Vice:
                case global::Schema.Enums.GuildGrade.Type.Chief:
                case global::Schema.Enums.GuildGrade.Type.Captain:
                case global::Schema.Enums.GuildGrade.Type.Productor:
                case global::Schema.Enums.GuildGrade.Type.Normal:
                case global::Schema.Enums.GuildGrade.Type.Supporter:
                case global::Schema.Enums.GuildGrade.Type.Director:
                case global::Schema.Enums.GuildGrade.Type.Manager:
                case global::Schema.Enums.GuildGrade.Type.ViceMaster:
                case global::Schema.Enums.GuildGrade.Type.Master:
                case global::Schema.Enums.GuildGrade.Type.Jr:
                case global::Schema.Enums.GuildGrade.Type.Senior:
                case global::Schema.Enums.GuildGrade.Type.Staff:
                case global::Schema.Enums.GuildGrade.Type._Invalid:
                case global::Schema.Enums.GuildGrade.Type.Chairman:
                case global::Schema.Enums.GuildGrade.Type.ViceChairman:
                case global::Schema.Enums.GuildGrade.Type.Officer:
                case global::Schema.Enums.GuildGrade.Type.Pirate:
                case global::Schema.Enums.GuildGrade.Type.NewPirate:
                    ProtoWriter.WriteInt32((int)value.Grade, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Grade);
                    break;
            }
            if (value.LastConnect != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.LastConnect, writer);
            }
            if (value.ColosseumScore != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.ColosseumScore, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.GuildMember Read(global::Schema.Data.GuildMember value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.GuildMember(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Idx = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        value.Level = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Schema.Enums.GuildGrade.Type.Shipowner:
                            case (int)global::Schema.Enums.GuildGrade.Type.Vice:
                            case (int)global::Schema.Enums.GuildGrade.Type.Chief:
                            case (int)global::Schema.Enums.GuildGrade.Type.Captain:
                            case (int)global::Schema.Enums.GuildGrade.Type.Productor:
                            case (int)global::Schema.Enums.GuildGrade.Type.Normal:
                            case (int)global::Schema.Enums.GuildGrade.Type.Supporter:
                            case (int)global::Schema.Enums.GuildGrade.Type.Director:
                            case (int)global::Schema.Enums.GuildGrade.Type.Manager:
                            case (int)global::Schema.Enums.GuildGrade.Type.ViceMaster:
                            case (int)global::Schema.Enums.GuildGrade.Type.Master:
                            case (int)global::Schema.Enums.GuildGrade.Type.Jr:
                            case (int)global::Schema.Enums.GuildGrade.Type.Senior:
                            case (int)global::Schema.Enums.GuildGrade.Type.Staff:
                            case (int)global::Schema.Enums.GuildGrade.Type._Invalid:
                            case (int)global::Schema.Enums.GuildGrade.Type.Chairman:
                            case (int)global::Schema.Enums.GuildGrade.Type.ViceChairman:
                            case (int)global::Schema.Enums.GuildGrade.Type.Officer:
                            case (int)global::Schema.Enums.GuildGrade.Type.Pirate:
                            case (int)global::Schema.Enums.GuildGrade.Type.NewPirate:
                                value.Grade = (global::Schema.Enums.GuildGrade.Type)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Schema.Enums.GuildGrade.Type), raw);
                                break;
                        }
                        break;
                    }
                    case 5:
                    {
                        value.LastConnect = reader.ReadInt64();
                        break;
                    }
                    case 6:
                    {
                        value.ColosseumScore = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.GuildRankingItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.GuildRankingItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.GuildRankingItem), value.GetType());
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Level, writer);
            }
            if (value.MasterName != null)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                ProtoWriter.WriteString(value.MasterName, writer);
            }
            if (value.Rank != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Rank, writer);
            }
            if (value.Total != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.Total, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.GuildRankingItem Read(global::Schema.Data.GuildRankingItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.GuildRankingItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        value.Level = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.MasterName = reader.ReadString();
                        break;
                    }
                    case 5:
                    {
                        value.Rank = reader.ReadInt32();
                        break;
                    }
                    case 6:
                    {
                        value.Total = reader.ReadInt64();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Inventory value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Inventory)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Inventory), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Inventory Read(global::Schema.Data.Inventory value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Inventory(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Log value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Log)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Log), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Log Read(global::Schema.Data.Log value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Log(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Mail value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Mail)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Mail), value.GetType());
            if (value.UID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.UID, writer);
            }
            ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
            switch (value.Type)
            {
                case global::Schema.Enums.Mail.Type.Attack:
                case global::Schema.Enums.Mail.Type.Defense:
                case global::Schema.Enums.Mail.Type.Spy:
                case global::Schema.Enums.Mail.Type.Normal:
                case global::Schema.Enums.Mail.Type.PvP:
                    ProtoWriter.WriteInt32((int)value.Type, writer);
                    break;
                default:
                    ProtoWriter.ThrowEnumException(writer, value.Type);
                    break;
            }
            if (value.Expire)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.Expire, writer);
            }
            if (value.Attach != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Attach, writer);
            }
            if (value.Sender != null)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                ProtoWriter.WriteString(value.Sender, writer);
            }
            if (value.Message != null)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
                ProtoWriter.WriteString(value.Message, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Mail Read(global::Schema.Data.Mail value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Mail(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.UID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        int raw = reader.ReadInt32();
                        switch (raw)
                        {
                            case (int)global::Schema.Enums.Mail.Type.Attack:
                            case (int)global::Schema.Enums.Mail.Type.Defense:
                            case (int)global::Schema.Enums.Mail.Type.Spy:
                            case (int)global::Schema.Enums.Mail.Type.Normal:
                            case (int)global::Schema.Enums.Mail.Type.PvP:
                                value.Type = (global::Schema.Enums.Mail.Type)raw;
                                break;
                            default:
                                reader.ThrowEnumException(typeof(global::Schema.Enums.Mail.Type), raw);
                                break;
                        }
                        break;
                    }
                    case 3:
                    {
                        value.Expire = reader.ReadBoolean();
                        break;
                    }
                    case 4:
                    {
                        value.Attach = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.Sender = reader.ReadString();
                        break;
                    }
                    case 6:
                    {
                        value.Message = reader.ReadString();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Mission value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Mission)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Mission), value.GetType());
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Value != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Value, writer);
            }
            if (value.Rewarded)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.Rewarded, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Mission Read(global::Schema.Data.Mission value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Mission(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Value = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.Rewarded = reader.ReadBoolean();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.PersanlRankingItem value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.PersanlRankingItem)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.PersanlRankingItem), value.GetType());
            if (value.Idx != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Idx, writer);
            }
            if (value.Name != null)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(value.Name, writer);
            }
            if (value.Level != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Level, writer);
            }
            if (value.Rank != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Rank, writer);
            }
            if (value.Total != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteInt64(value.Total, writer);
            }
            if (value.GuildNo != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.GuildNo, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.PersanlRankingItem Read(global::Schema.Data.PersanlRankingItem value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.PersanlRankingItem(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Idx = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Name = reader.ReadString();
                        break;
                    }
                    case 3:
                    {
                        value.Level = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.Rank = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.Total = reader.ReadInt64();
                        break;
                    }
                    case 6:
                    {
                        value.GuildNo = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Piece value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Piece)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Piece), value.GetType());
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Piece Read(global::Schema.Data.Piece value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Piece(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Preset value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Preset)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Preset), value.GetType());
            if (value.Id != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Id, writer);
            }
            if (value.Slot != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Slot, writer);
            }
            if (value.CaptainUID != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.CaptainUID, writer);
            }
            if (value.Characters != null)
            {
                foreach (var item in value.Characters)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.AllCharacters != null)
            {
                foreach (var item in value.AllCharacters)
                {
                    ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.Theme != 0)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.Theme, writer);
            }
            if (value.MapObjs != null)
            {
                foreach (var item in value.MapObjs)
                {
                    ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.ShipDecos != null)
            {
                foreach (var item in value.ShipDecos)
                {
                    ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.Floors != null)
            {
                foreach (var item in value.Floors)
                {
                    ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.Masts != null)
            {
                foreach (var item in value.Masts)
                {
                    ProtoWriter.WriteFieldHeader(10, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Preset Read(global::Schema.Data.Preset value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Preset(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.Id = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.Slot = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.CaptainUID = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Characters.Add(Read((global::Schema.Data.Preset.ShipChracter)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 5:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.AllCharacters.Add(Read((global::Schema.Data.Character)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 6:
                    {
                        value.Theme = reader.ReadInt32();
                        break;
                    }
                    case 7:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.MapObjs.Add(Read((global::Schema.Data.Preset.ShipMapObj)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 8:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.ShipDecos.Add(Read((global::Schema.Data.Preset.ShipDeco)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 9:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Floors.Add(Read((global::Schema.Data.Preset.ShipFloor)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 10:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Masts.Add(Read((global::Schema.Data.Preset.ShipMast)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Preset.ShipChracter value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Preset.ShipChracter)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Preset.ShipChracter), value.GetType());
            if (value.uid != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.uid, writer);
            }
            if (value.tableID != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.tableID, writer);
            }
            if (value.lv != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.lv, writer);
            }
            if (value.posx != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.posx, writer);
            }
            if (value.posy != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.posy, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Preset.ShipChracter Read(global::Schema.Data.Preset.ShipChracter value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Preset.ShipChracter(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.uid = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.tableID = reader.ReadInt32();
                        break;
                    }
                    case 3:
                    {
                        value.lv = reader.ReadInt32();
                        break;
                    }
                    case 4:
                    {
                        value.posx = reader.ReadSingle();
                        break;
                    }
                    case 5:
                    {
                        value.posy = reader.ReadSingle();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Preset.ShipDeco value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Preset.ShipDeco)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Preset.ShipDeco), value.GetType());
            if (value.tableID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.tableID, writer);
            }
            if (value.posx != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.posx, writer);
            }
            if (value.posy != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.posy, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Preset.ShipDeco Read(global::Schema.Data.Preset.ShipDeco value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Preset.ShipDeco(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.tableID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.posx = reader.ReadSingle();
                        break;
                    }
                    case 3:
                    {
                        value.posy = reader.ReadSingle();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Preset.ShipFloor value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Preset.ShipFloor)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Preset.ShipFloor), value.GetType());
            if (value.Characters != null)
            {
                foreach (var item in value.Characters)
                {
                    ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.MapObjs != null)
            {
                foreach (var item in value.MapObjs)
                {
                    ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            if (value.ShipDecos != null)
            {
                foreach (var item in value.ShipDecos)
                {
                    ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Preset.ShipFloor Read(global::Schema.Data.Preset.ShipFloor value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Preset.ShipFloor(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.Characters.Add(Read((global::Schema.Data.Preset.ShipChracter)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 2:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.MapObjs.Add(Read((global::Schema.Data.Preset.ShipMapObj)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    case 3:
                    {
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        value.ShipDecos.Add(Read((global::Schema.Data.Preset.ShipDeco)null, reader));
                        ProtoReader.EndSubItem(token, reader);
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Preset.ShipMapObj value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Preset.ShipMapObj)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Preset.ShipMapObj), value.GetType());
            if (value.tableID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.tableID, writer);
            }
            if (value.posx != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.posx, writer);
            }
            if (value.posy != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.posy, writer);
            }
            if (value.num != 0)
            {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.num, writer);
            }
            if (value.rot != 0)
            {
                ProtoWriter.WriteFieldHeader(5, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.rot, writer);
            }
            if (value.reverse)
            {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(value.reverse, writer);
            }
            if (value.lv != 0)
            {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.lv, writer);
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
        private static global::Schema.Data.Preset.ShipMapObj Read(global::Schema.Data.Preset.ShipMapObj value, ProtoReader reader)
        {
            if (value == null) ProtoReader.NoteObject(value = new global::Schema.Data.Preset.ShipMapObj(), reader);
            int field;
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                switch (field)
                {
                    case 1:
                    {
                        value.tableID = reader.ReadInt32();
                        break;
                    }
                    case 2:
                    {
                        value.posx = reader.ReadSingle();
                        break;
                    }
                    case 3:
                    {
                        value.posy = reader.ReadSingle();
                        break;
                    }
                    case 4:
                    {
                        value.num = reader.ReadInt32();
                        break;
                    }
                    case 5:
                    {
                        value.rot = reader.ReadSingle();
                        break;
                    }
                    case 6:
                    {
                        value.reverse = reader.ReadBoolean();
                        break;
                    }
                    case 7:
                    {
                        value.lv = reader.ReadInt32();
                        break;
                    }
                    default:
                        reader.AppendExtensionData(value);
                        break;
                }
            }
            return value;
        }
        private static void Write(global::Schema.Data.Preset.ShipMast value, ProtoWriter writer)
        {
            if (value.GetType() != typeof(global::Schema.Data.Preset.ShipMast)) TypeModel.ThrowUnexpectedSubtype(typeof(global::Schema.Data.Preset.ShipMast), value.GetType());
            if (value.talbeID != 0)
            {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteInt32(value.talbeID, writer);
            }
            if (value.posx != 0)
            {
                ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.posx, writer);
            }
            if (value.posy != 0)
            {
                ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(value.posy, writer);
            }
            if (value.Yards != null)
            {
                foreach (var item in value.Yards)
                {
                    ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
                    SubItemToken token = ProtoWriter.StartSubItem(item, writer);
                    Write(item, writer);
                    ProtoWriter.EndSubItem(token, writer);
                }
            }
            ProtoWriter.AppendExtensionData(value, writer);
        }
    }
}
