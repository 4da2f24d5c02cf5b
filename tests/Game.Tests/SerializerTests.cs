/*
 * Checks Client.Unity.Serializer, a protobuf-net type model, by writing messages to bytes and
 * reading them back, and by feeding it values it must refuse. Bytes and RoundTrip share one static
 * model, so every test uses the same type mappings. Each round trip reads from a fresh
 * MemoryStream over the written bytes. After the trip, lists, nested messages, enums, longs and
 * default values are compared field by field.
 */
using System.IO;
using Message.Module.Authentication;
using ProtoBuf;

namespace Game.Tests
{
    // Client.Unity.Serializer: the messages the client and the game server exchange, written and read back.
    public class SerializerTests
    {
        /// <summary>
        /// Shared by every test; no test changes it.
        /// </summary>
        static readonly Client.Unity.Serializer Model = new Client.Unity.Serializer();

        static byte[] Bytes(object value)
        {
            // ToArray copies every written byte whatever the stream's position, so no rewind is
            // needed.
            var stream = new MemoryStream();
            Model.Serialize(stream, value);
            return stream.ToArray();
        }

        /// <summary>
        /// With a null value, Deserialize creates a new T; the fresh stream over the bytes starts
        /// at position 0.
        /// </summary>
        static T RoundTrip<T>(T value) => (T)Model.Deserialize(new MemoryStream(Bytes(value)), null, typeof(T));

        [Fact]
        public void MessagesOfEveryShapeComeBackEqual()
        {
            var login = RoundTrip(new Login
            {
                Id = "device-1", Result = Login.ErrorCode.FirstLogin, Platform = Schema.Enums.Platform.Type.Android,
                UserNo = 42, Token = "t", CommitDate = 1234567890123L, GUID = "g", Extra = { "a", "b" },
            });
            // The tuple compares several fields at once; CommitDate is above the int range, so it
            // checks that a long keeps its full width.
            Assert.Equal(("device-1", 42, "t", 1234567890123L, "g"), (login.Id, login.UserNo, login.Token, login.CommitDate, login.GUID));
            Assert.Equal(new[] { "a", "b" }, login.Extra);

            var info = new UserInfo { Currency = new Schema.Data.Currency { Gold = 500, Cash = 7, RefreshTicket = 99L }, Name = "Captain", UserLevel = 3 };
            info.Characters.Add(new Schema.Data.Character { UID = 1, Id = 1001, Favorite = true, Rank = 2 });
            // This character leaves Favorite and Rank unset, and they must come back as false and
            // 0.
            info.Characters.Add(new Schema.Data.Character { UID = 2, Id = 1002 });
            info.Ships.AddRange(new[] { 1, 5, 9 });
            var preset = new Schema.Data.Preset { Id = 3, Slot = 1, CaptainUID = 2 };
            preset.Characters.Add(new Schema.Data.Preset.ShipChracter { uid = 1 });
            info.Presets.Add(preset);
            var back = RoundTrip(info);
            Assert.Equal((500, 7, 99L), (back.Currency.Gold, back.Currency.Cash, back.Currency.RefreshTicket));
            Assert.Equal(("Captain", 3), (back.Name, back.UserLevel));
            Assert.Equal(new[] { 1, 5, 9 }, back.Ships);
            Assert.Equal(new[] { (1, 1001, true, 2), (2, 1002, false, 0) },
                back.Characters.ConvertAll(c => (c.UID, c.Id, c.Favorite, c.Rank)));
            Assert.Equal((3, 1, 2, 1), (back.Presets[0].Id, back.Presets[0].Slot, back.Presets[0].CaptainUID, back.Presets[0].Characters[0].uid));

            var search = new Message.Module.Plunder.Search { Result = Message.Module.Plunder.Search.ErrorCode.SystemError };
            search.Infos.Add(new Message.Module.Plunder.Search.Info { Name = "Enemy", Treasure = 30, Preset = new Schema.Data.Preset { Id = 8 } });
            search.NPCs.Add(4);
            var found = RoundTrip(search);
            Assert.Equal(Message.Module.Plunder.Search.ErrorCode.SystemError, found.Result);
            Assert.Equal(("Enemy", 30, 8), (found.Infos[0].Name, found.Infos[0].Treasure, found.Infos[0].Preset.Id));
            Assert.Equal(new[] { 4 }, found.NPCs);
        }

        [Fact]
        public void AnEnumValueWithNoMappingIsNotWritten()
        {
            // A cast to a number that no enum member has makes the writer throw ProtoException
            // instead of writing the raw number.
            Assert.Throws<ProtoException>(() => Bytes(new Login { Result = (Login.ErrorCode)12345 }));
            Assert.Throws<ProtoException>(() => Bytes(new Message.Module.Shop.ChangeName { Name = "x", Result = (Message.Module.Shop.ChangeName.ErrorCode)777 }));
            // a shared code the mail purchase's reader refuses
            Assert.Throws<ProtoException>(() => Bytes(new Message.Module.Tool.AddMailPurchase { Result = Schema.Enums.ErrorCode.Type.ValidationDuplicated }));
        }

        [Fact]
        public void AWireNumberWithNoMappingIsNotRead()
        {
            // field 2 (Login.Result), varint 77: no member has that number
            var bytes = new byte[] { 0x10, 77 };
            Assert.Throws<ProtoException>(() => Model.Deserialize(new MemoryStream(bytes), null, typeof(Login)));
        }

        /// <summary>
        /// Adds a field that the model has no mapping for.
        /// </summary>
        class DerivedCurrency : Schema.Data.Currency { public int Extra; }

        /// <summary>
        /// This refusal is an InvalidOperationException, not the ProtoException of the enum cases
        /// above.
        /// </summary>
        [Fact]
        public void ASubclassInstanceIsRefused()
        {
            // the writer knows only the exact type's fields, so a subclass would lose its own
            Assert.Throws<InvalidOperationException>(() => Bytes(new UserInfo { Currency = new DerivedCurrency { Gold = 1 } }));
        }
    }
}
