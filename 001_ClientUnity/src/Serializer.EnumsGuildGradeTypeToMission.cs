/*
 * Converts several game enums and five enum-holder classes to and from protobuf wire form for the
 * Serializer type model, using protobuf-net's ProtoWriter and ProtoReader. Each enum has a Write
 * that emits field 1 as a varint and maps the member to a fixed integer through an if chain, and a
 * Read that decodes one int32 and maps it back through a switch. A member or number outside the
 * table raises protobuf-net's enum exception. The holder classes Inventory, Log, Mail, Market and
 * Mission have no mapped fields: Read keeps every incoming field as raw extension data, and Write
 * replays that data unchanged. Each Write's number table and its Read's switch must stay in step,
 * because the wire carries only the numbers.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using Client.Unity;
namespace Client.Unity
{
  public sealed partial class Serializer : TypeModel
  {
    /// <summary>
    /// Writes field number 1 with wire type Variant, so the tag byte is (1 &lt;&lt; 3) | 0 = 0x08,
    /// followed by the grade's number. For example, Manager goes out as 0x08 0x03. The numbers come
    /// from the literals in this chain, not from the enum's own underlying values.
    /// </summary>
    private static void Write(Schema.Enums.GuildGrade.Type v, ProtoWriter dest)
    {
      // The header is written before the value is checked, so an unknown member throws after the
      // tag is already in the output.
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      // Each branch compares against one member. A value equal to none of the six members falls
      // through to the final else and throws.
      if(v == Schema.Enums.GuildGrade.Type.Member)
        ProtoWriter.WriteInt32(0, dest);
      else if(v == Schema.Enums.GuildGrade.Type.Supporter)
        ProtoWriter.WriteInt32(1, dest);
      else if(v == Schema.Enums.GuildGrade.Type.Director)
        ProtoWriter.WriteInt32(2, dest);
      else if(v == Schema.Enums.GuildGrade.Type.Manager)
        ProtoWriter.WriteInt32(3, dest);
      else if(v == Schema.Enums.GuildGrade.Type.ViceMaster)
        ProtoWriter.WriteInt32(4, dest);
      else if(v == Schema.Enums.GuildGrade.Type.Master)
        ProtoWriter.WriteInt32(5, dest);
      else ProtoWriter.ThrowEnumException(dest, v);
    }
    /// <summary>
    /// Decodes the grade from a field whose header the caller has already read. No header is read
    /// here, unlike the matching Write, which writes its own.
    /// </summary>
    private static Schema.Enums.GuildGrade.Type Read(Schema.Enums.GuildGrade.Type value, ProtoReader source)
    {
      // Seeded with the enum's default so that every path assigns before the return. The default
      // case never reaches the return, because ThrowEnumException throws.
      Schema.Enums.GuildGrade.Type result = default(Schema.Enums.GuildGrade.Type);
      int num;
      // num keeps the raw number so that the default case can report it. For example, 3 becomes
      // Manager, while 6 or -1 throws.
      switch(num = source.ReadInt32())
      {
        case 0:
          result = Schema.Enums.GuildGrade.Type.Member;
          break;
        case 1:
          result = Schema.Enums.GuildGrade.Type.Supporter;
          break;
        case 2:
          result = Schema.Enums.GuildGrade.Type.Director;
          break;
        case 3:
          result = Schema.Enums.GuildGrade.Type.Manager;
          break;
        case 4:
          result = Schema.Enums.GuildGrade.Type.ViceMaster;
          break;
        case 5:
          result = Schema.Enums.GuildGrade.Type.Master;
          break;
        default:
          source.ThrowEnumException(typeof (Schema.Enums.GuildGrade.Type), num);
          break;
      }
      return result;
    }
    /// <summary>
    /// Same scheme for inventory kinds, with the four numbers 0 to 3. Equip, for instance, is
    /// written as 0x08 0x02.
    /// </summary>
    private static void Write(Schema.Enums.Inventory.Type v, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      if(v == Schema.Enums.Inventory.Type.Generate)
        ProtoWriter.WriteInt32(0, dest);
      else if(v == Schema.Enums.Inventory.Type.Use)
        ProtoWriter.WriteInt32(1, dest);
      else if(v == Schema.Enums.Inventory.Type.Equip)
        ProtoWriter.WriteInt32(2, dest);
      else if(v == Schema.Enums.Inventory.Type.Fee)
        ProtoWriter.WriteInt32(3, dest);
      else ProtoWriter.ThrowEnumException(dest, v);
    }
    /// <summary>
    /// Inverse of the table in Write. An incoming 4 or higher, or any negative number, throws.
    /// </summary>
    private static Schema.Enums.Inventory.Type Read(Schema.Enums.Inventory.Type value, ProtoReader source)
    {
      Schema.Enums.Inventory.Type result = default(Schema.Enums.Inventory.Type);
      int num;
      switch(num = source.ReadInt32())
      {
        case 0:
          result = Schema.Enums.Inventory.Type.Generate;
          break;
        case 1:
          result = Schema.Enums.Inventory.Type.Use;
          break;
        case 2:
          result = Schema.Enums.Inventory.Type.Equip;
          break;
        case 3:
          result = Schema.Enums.Inventory.Type.Fee;
          break;
        default:
          source.ThrowEnumException(typeof (Schema.Enums.Inventory.Type), num);
          break;
      }
      return result;
    }
    /// <summary>
    /// Writes an Inventory only as the raw fields it collected when it was read. The class has no
    /// mapped members here, so nothing else reaches the output.
    /// </summary>
    private static void Write(Schema.Enums.Inventory value, ProtoWriter dest)
    {
      // Only the exact Inventory type is accepted. A derived instance makes ThrowUnexpectedSubtype
      // raise an error instead of being written as the base type.
      if(value.GetType() != typeof (Schema.Enums.Inventory))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Schema.Enums.Inventory), value.GetType());
      // Copies back the bytes that AppendExtensionData stored during Read. A message that is read
      // and then written therefore keeps all its fields, whatever their numbers.
      ProtoWriter.AppendExtensionData((IExtensible) value, dest);
    }
    /// <summary>
    /// Reads an Inventory message by keeping every field as extension data. A non-null value passed
    /// in receives the fields in addition to what it holds, so they are merged into it; a null
    /// value gets a new instance.
    /// </summary>
    private static Schema.Enums.Inventory Read(Schema.Enums.Inventory value, ProtoReader source)
    {
      int num;
      // ReadFieldHeader returns 0 at the end of the message, which stops the loop. Each positive
      // result is a field number whose value is still unread.
      while((num = source.ReadFieldHeader()) > 0)
      {
        // The instance is created lazily, on the first field, and only when the caller passed
        // none.
        if(value == null)
        {
          Schema.Enums.Inventory instance = new Schema.Enums.Inventory();
          // NoteObject registers the new object with the reader right after it is created and
          // before any of its data is read, which is the order protobuf-net's reference tracking
          // relies on.
          ProtoReader.NoteObject(instance, source);
          value = instance;
        }
        // Consumes the current field's value and stores it, header included, in the object's
        // extension data. The value has to be consumed here before the next ReadFieldHeader call
        // can find the following field.
        source.AppendExtensionData((IExtensible) value);
      }
      // An empty message leaves value null after the loop, so a fresh instance is created here.
      // The method thus never returns null.
      if(value == null)
      {
        Schema.Enums.Inventory instance = new Schema.Enums.Inventory();
        ProtoReader.NoteObject(instance, source);
        value = instance;
      }
      return value;
    }
    /// <summary>
    /// Thirty-one categories, numbered 0 (Army) to 30 (Withdrawal). Withdrawal goes out as 0x08
    /// 0x1E.
    /// </summary>
    private static void Write(Schema.Enums.Log.Category v, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      // The peer decodes by number alone, so an existing category's number cannot change without
      // changing its meaning on the other side. Any new category needs the same unused number both
      // here and in the switch in Read.
      if(v == Schema.Enums.Log.Category.Army)
        ProtoWriter.WriteInt32(0, dest);
      else if(v == Schema.Enums.Log.Category.Attack)
        ProtoWriter.WriteInt32(1, dest);
      else if(v == Schema.Enums.Log.Category.Battle)
        ProtoWriter.WriteInt32(2, dest);
      else if(v == Schema.Enums.Log.Category.Board)
        ProtoWriter.WriteInt32(3, dest);
      else if(v == Schema.Enums.Log.Category.Building)
        ProtoWriter.WriteInt32(4, dest);
      else if(v == Schema.Enums.Log.Category.Buster)
        ProtoWriter.WriteInt32(5, dest);
      else if(v == Schema.Enums.Log.Category.Discovery)
        ProtoWriter.WriteInt32(6, dest);
      else if(v == Schema.Enums.Log.Category.Division)
        ProtoWriter.WriteInt32(7, dest);
      else if(v == Schema.Enums.Log.Category.End)
        ProtoWriter.WriteInt32(8, dest);
      else if(v == Schema.Enums.Log.Category.Guild)
        ProtoWriter.WriteInt32(9, dest);
      else if(v == Schema.Enums.Log.Category.GuildDonation)
        ProtoWriter.WriteInt32(10, dest);
      else if(v == Schema.Enums.Log.Category.GuildTransfer)
        ProtoWriter.WriteInt32(11, dest);
      else if(v == Schema.Enums.Log.Category.Invitation)
        ProtoWriter.WriteInt32(12, dest);
      else if(v == Schema.Enums.Log.Category.Lab)
        ProtoWriter.WriteInt32(13, dest);
      else if(v == Schema.Enums.Log.Category.Market)
        ProtoWriter.WriteInt32(14, dest);
      else if(v == Schema.Enums.Log.Category.Materials)
        ProtoWriter.WriteInt32(15, dest);
      else if(v == Schema.Enums.Log.Category.Military)
        ProtoWriter.WriteInt32(16, dest);
      else if(v == Schema.Enums.Log.Category.Promotion)
        ProtoWriter.WriteInt32(17, dest);
      else if(v == Schema.Enums.Log.Category.Reapply)
        ProtoWriter.WriteInt32(18, dest);
      else if(v == Schema.Enums.Log.Category.Refill)
        ProtoWriter.WriteInt32(19, dest);
      else if(v == Schema.Enums.Log.Category.Resource)
        ProtoWriter.WriteInt32(20, dest);
      else if(v == Schema.Enums.Log.Category.Royalty)
        ProtoWriter.WriteInt32(21, dest);
      else if(v == Schema.Enums.Log.Category.Science)
        ProtoWriter.WriteInt32(22, dest);
      else if(v == Schema.Enums.Log.Category.Shield)
        ProtoWriter.WriteInt32(23, dest);
      else if(v == Schema.Enums.Log.Category.Score)
        ProtoWriter.WriteInt32(24, dest);
      else if(v == Schema.Enums.Log.Category.Spy)
        ProtoWriter.WriteInt32(25, dest);
      else if(v == Schema.Enums.Log.Category.Start)
        ProtoWriter.WriteInt32(26, dest);
      else if(v == Schema.Enums.Log.Category.System)
        ProtoWriter.WriteInt32(27, dest);
      else if(v == Schema.Enums.Log.Category.Tutorial)
        ProtoWriter.WriteInt32(28, dest);
      else if(v == Schema.Enums.Log.Category.UserNotice)
        ProtoWriter.WriteInt32(29, dest);
      else if(v == Schema.Enums.Log.Category.Withdrawal)
        ProtoWriter.WriteInt32(30, dest);
      else ProtoWriter.ThrowEnumException(dest, v);
    }
    /// <summary>
    /// Maps 0 to 30 back to categories. A number of 31 or above, or below 0, throws.
    /// </summary>
    private static Schema.Enums.Log.Category Read(Schema.Enums.Log.Category value, ProtoReader source)
    {
      Schema.Enums.Log.Category result = default(Schema.Enums.Log.Category);
      int num;
      switch(num = source.ReadInt32())
      {
        case 0:
          result = Schema.Enums.Log.Category.Army;
          break;
        case 1:
          result = Schema.Enums.Log.Category.Attack;
          break;
        case 2:
          result = Schema.Enums.Log.Category.Battle;
          break;
        case 3:
          result = Schema.Enums.Log.Category.Board;
          break;
        case 4:
          result = Schema.Enums.Log.Category.Building;
          break;
        case 5:
          result = Schema.Enums.Log.Category.Buster;
          break;
        case 6:
          result = Schema.Enums.Log.Category.Discovery;
          break;
        case 7:
          result = Schema.Enums.Log.Category.Division;
          break;
        case 8:
          result = Schema.Enums.Log.Category.End;
          break;
        case 9:
          result = Schema.Enums.Log.Category.Guild;
          break;
        case 10:
          result = Schema.Enums.Log.Category.GuildDonation;
          break;
        case 11:
          result = Schema.Enums.Log.Category.GuildTransfer;
          break;
        case 12:
          result = Schema.Enums.Log.Category.Invitation;
          break;
        case 13:
          result = Schema.Enums.Log.Category.Lab;
          break;
        case 14:
          result = Schema.Enums.Log.Category.Market;
          break;
        case 15:
          result = Schema.Enums.Log.Category.Materials;
          break;
        case 16:
          result = Schema.Enums.Log.Category.Military;
          break;
        case 17:
          result = Schema.Enums.Log.Category.Promotion;
          break;
        case 18:
          result = Schema.Enums.Log.Category.Reapply;
          break;
        case 19:
          result = Schema.Enums.Log.Category.Refill;
          break;
        case 20:
          result = Schema.Enums.Log.Category.Resource;
          break;
        case 21:
          result = Schema.Enums.Log.Category.Royalty;
          break;
        case 22:
          result = Schema.Enums.Log.Category.Science;
          break;
        case 23:
          result = Schema.Enums.Log.Category.Shield;
          break;
        case 24:
          result = Schema.Enums.Log.Category.Score;
          break;
        case 25:
          result = Schema.Enums.Log.Category.Spy;
          break;
        case 26:
          result = Schema.Enums.Log.Category.Start;
          break;
        case 27:
          result = Schema.Enums.Log.Category.System;
          break;
        case 28:
          result = Schema.Enums.Log.Category.Tutorial;
          break;
        case 29:
          result = Schema.Enums.Log.Category.UserNotice;
          break;
        case 30:
          result = Schema.Enums.Log.Category.Withdrawal;
          break;
        // Reached by any number outside 0 to 30. num is passed on so that the exception reports
        // the offending value.
        default:
          source.ThrowEnumException(typeof (Schema.Enums.Log.Category), num);
          break;
      }
      return result;
    }
    /// <summary>
    /// Thirteen divisions, numbered 0 (Regular) to 12 (LongExpedition). LongExpedition is written
    /// as 0x08 0x0C.
    /// </summary>
    private static void Write(Schema.Enums.Log.Division v, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      if(v == Schema.Enums.Log.Division.Regular)
        ProtoWriter.WriteInt32(0, dest);
      else if(v == Schema.Enums.Log.Division.Traning)
        ProtoWriter.WriteInt32(1, dest);
      else if(v == Schema.Enums.Log.Division.Guild)
        ProtoWriter.WriteInt32(2, dest);
      else if(v == Schema.Enums.Log.Division.Slave)
        ProtoWriter.WriteInt32(3, dest);
      else if(v == Schema.Enums.Log.Division.Elementary)
        ProtoWriter.WriteInt32(4, dest);
      else if(v == Schema.Enums.Log.Division.Middle)
        ProtoWriter.WriteInt32(5, dest);
      else if(v == Schema.Enums.Log.Division.High)
        ProtoWriter.WriteInt32(6, dest);
      else if(v == Schema.Enums.Log.Division.Univ)
        ProtoWriter.WriteInt32(7, dest);
      else if(v == Schema.Enums.Log.Division.Graduted)
        ProtoWriter.WriteInt32(8, dest);
      else if(v == Schema.Enums.Log.Division.Dismissed)
        ProtoWriter.WriteInt32(9, dest);
      else if(v == Schema.Enums.Log.Division.Equipment)
        ProtoWriter.WriteInt32(10, dest);
      else if(v == Schema.Enums.Log.Division.Expedition)
        ProtoWriter.WriteInt32(11, dest);
      else if(v == Schema.Enums.Log.Division.LongExpedition)
        ProtoWriter.WriteInt32(12, dest);
      else ProtoWriter.ThrowEnumException(dest, v);
    }
    /// <summary>
    /// Inverse mapping for divisions. Any number outside 0 to 12 throws.
    /// </summary>
    private static Schema.Enums.Log.Division Read(Schema.Enums.Log.Division value, ProtoReader source)
    {
      Schema.Enums.Log.Division result = default(Schema.Enums.Log.Division);
      int num;
      switch(num = source.ReadInt32())
      {
        case 0:
          result = Schema.Enums.Log.Division.Regular;
          break;
        case 1:
          result = Schema.Enums.Log.Division.Traning;
          break;
        case 2:
          result = Schema.Enums.Log.Division.Guild;
          break;
        case 3:
          result = Schema.Enums.Log.Division.Slave;
          break;
        case 4:
          result = Schema.Enums.Log.Division.Elementary;
          break;
        case 5:
          result = Schema.Enums.Log.Division.Middle;
          break;
        case 6:
          result = Schema.Enums.Log.Division.High;
          break;
        case 7:
          result = Schema.Enums.Log.Division.Univ;
          break;
        case 8:
          result = Schema.Enums.Log.Division.Graduted;
          break;
        case 9:
          result = Schema.Enums.Log.Division.Dismissed;
          break;
        case 10:
          result = Schema.Enums.Log.Division.Equipment;
          break;
        case 11:
          result = Schema.Enums.Log.Division.Expedition;
          break;
        case 12:
          result = Schema.Enums.Log.Division.LongExpedition;
          break;
        default:
          source.ThrowEnumException(typeof (Schema.Enums.Log.Division), num);
          break;
      }
      return result;
    }
    /// <summary>
    /// Same pass-through as for Inventory: only the exact Log type is written, and only as its
    /// stored extension fields.
    /// </summary>
    private static void Write(Schema.Enums.Log value, ProtoWriter dest)
    {
      if(value.GetType() != typeof (Schema.Enums.Log))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Schema.Enums.Log), value.GetType());
      ProtoWriter.AppendExtensionData((IExtensible) value, dest);
    }
    /// <summary>
    /// Same lazy create-then-append loop as the Inventory reader, producing a Log that holds its
    /// fields as raw extension data.
    /// </summary>
    private static Schema.Enums.Log Read(Schema.Enums.Log value, ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        if(value == null)
        {
          Schema.Enums.Log instance = new Schema.Enums.Log();
          ProtoReader.NoteObject(instance, source);
          value = instance;
        }
        source.AppendExtensionData((IExtensible) value);
      }
      // Covers a zero-length Log message, for which the loop body never runs.
      if(value == null)
      {
        Schema.Enums.Log instance = new Schema.Enums.Log();
        ProtoReader.NoteObject(instance, source);
        value = instance;
      }
      return value;
    }
    /// <summary>
    /// Three kinds, numbered 0 to 2. Attack is 0, which as a varint is the single byte 0x00, so
    /// Attack encodes as 0x08 0x00.
    /// </summary>
    private static void Write(Schema.Enums.Mail.Type v, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      if(v == Schema.Enums.Mail.Type.Attack)
        ProtoWriter.WriteInt32(0, dest);
      else if(v == Schema.Enums.Mail.Type.Defense)
        ProtoWriter.WriteInt32(1, dest);
      else if(v == Schema.Enums.Mail.Type.Spy)
        ProtoWriter.WriteInt32(2, dest);
      else ProtoWriter.ThrowEnumException(dest, v);
    }
    /// <summary>
    /// Only 0, 1 and 2 are accepted. Anything else throws through ThrowEnumException.
    /// </summary>
    private static Schema.Enums.Mail.Type Read(Schema.Enums.Mail.Type value, ProtoReader source)
    {
      Schema.Enums.Mail.Type result = default(Schema.Enums.Mail.Type);
      int num;
      switch(num = source.ReadInt32())
      {
        case 0:
          result = Schema.Enums.Mail.Type.Attack;
          break;
        case 1:
          result = Schema.Enums.Mail.Type.Defense;
          break;
        case 2:
          result = Schema.Enums.Mail.Type.Spy;
          break;
        default:
          source.ThrowEnumException(typeof (Schema.Enums.Mail.Type), num);
          break;
      }
      return result;
    }
    /// <summary>
    /// The exact-type check and the extension replay match the other holders. A Mail's output is
    /// exactly the fields it gathered when it was read.
    /// </summary>
    private static void Write(Schema.Enums.Mail value, ProtoWriter dest)
    {
      if(value.GetType() != typeof (Schema.Enums.Mail))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Schema.Enums.Mail), value.GetType());
      ProtoWriter.AppendExtensionData((IExtensible) value, dest);
    }
    /// <summary>
    /// Any field number, known or not, is kept. A Mail read from bytes holding fields 1 and 7, for
    /// example, is written back with both.
    /// </summary>
    private static Schema.Enums.Mail Read(Schema.Enums.Mail value, ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        if(value == null)
        {
          Schema.Enums.Mail instance = new Schema.Enums.Mail();
          ProtoReader.NoteObject(instance, source);
          value = instance;
        }
        source.AppendExtensionData((IExtensible) value);
      }
      // The loop's creation runs only once a field has arrived, so this second creation site
      // handles input with no fields.
      if(value == null)
      {
        Schema.Enums.Mail instance = new Schema.Enums.Mail();
        ProtoReader.NoteObject(instance, source);
        value = instance;
      }
      return value;
    }
    /// <summary>
    /// The numbers are not contiguous. Active to Auto take 0 to 4, the last member takes 5, and All
    /// takes 999. As a varint, 999 needs two bytes, 0xE7 0x07, so All encodes as 0x08 0xE7 0x07.
    /// </summary>
    private static void Write(Schema.Enums.Market.Type v, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      if(v == Schema.Enums.Market.Type.Active)
        ProtoWriter.WriteInt32(0, dest);
      else if(v == Schema.Enums.Market.Type.Buy)
        ProtoWriter.WriteInt32(1, dest);
      else if(v == Schema.Enums.Market.Type.Sell)
        ProtoWriter.WriteInt32(2, dest);
      else if(v == Schema.Enums.Market.Type.Reservation)
        ProtoWriter.WriteInt32(3, dest);
      else if(v == Schema.Enums.Market.Type.Auto)
        ProtoWriter.WriteInt32(4, dest);
      else if(v == Schema.Enums.Market.Type.All)
        ProtoWriter.WriteInt32(999, dest);
      else if(v == Schema.Enums.Market.Type.Huawei)
        ProtoWriter.WriteInt32(5, dest);
      else ProtoWriter.ThrowEnumException(dest, v);
    }
    /// <summary>
    /// Cases are sorted by number, so 5 precedes 999 here even though Write tests them in the other
    /// order; the mapping is the same. Numbers 6 to 998 throw.
    /// </summary>
    private static Schema.Enums.Market.Type Read(Schema.Enums.Market.Type value, ProtoReader source)
    {
      Schema.Enums.Market.Type result = default(Schema.Enums.Market.Type);
      int num;
      switch(num = source.ReadInt32())
      {
        case 0:
          result = Schema.Enums.Market.Type.Active;
          break;
        case 1:
          result = Schema.Enums.Market.Type.Buy;
          break;
        case 2:
          result = Schema.Enums.Market.Type.Sell;
          break;
        case 3:
          result = Schema.Enums.Market.Type.Reservation;
          break;
        case 4:
          result = Schema.Enums.Market.Type.Auto;
          break;
        case 5:
          result = Schema.Enums.Market.Type.Huawei;
          break;
        // This literal must match the 999 in Write. Changing either side alone stops All from
        // coming back as All.
        case 999:
          result = Schema.Enums.Market.Type.All;
          break;
        default:
          source.ThrowEnumException(typeof (Schema.Enums.Market.Type), num);
          break;
      }
      return result;
    }
    /// <summary>
    /// Holder for market values. It is written only as the extension data collected on read, and
    /// only when its type is exactly Market.
    /// </summary>
    private static void Write(Schema.Enums.Market value, ProtoWriter dest)
    {
      if(value.GetType() != typeof (Schema.Enums.Market))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Schema.Enums.Market), value.GetType());
      ProtoWriter.AppendExtensionData((IExtensible) value, dest);
    }
    /// <summary>
    /// Fields are merged into the passed-in Market when one is given. Otherwise a new instance is
    /// created on the first field, or after the loop if the message is empty.
    /// </summary>
    private static Schema.Enums.Market Read(Schema.Enums.Market value, ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        if(value == null)
        {
          Schema.Enums.Market instance = new Schema.Enums.Market();
          ProtoReader.NoteObject(instance, source);
          value = instance;
        }
        source.AppendExtensionData((IExtensible) value);
      }
      if(value == null)
      {
        Schema.Enums.Market instance = new Schema.Enums.Market();
        ProtoReader.NoteObject(instance, source);
        value = instance;
      }
      return value;
    }
    /// <summary>
    /// Unlike the other enums here, mission categories start at 1: Chapter is 1 and Notice is 15,
    /// so no member is written as 0.
    /// </summary>
    private static void Write(Schema.Enums.Mission.Category v, ProtoWriter dest)
    {
      ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
      if(v == Schema.Enums.Mission.Category.Chapter)
        ProtoWriter.WriteInt32(1, dest);
      else if(v == Schema.Enums.Mission.Category.Control)
        ProtoWriter.WriteInt32(2, dest);
      else if(v == Schema.Enums.Mission.Category.Event)
        ProtoWriter.WriteInt32(3, dest);
      else if(v == Schema.Enums.Mission.Category.Guild)
        ProtoWriter.WriteInt32(4, dest);
      else if(v == Schema.Enums.Mission.Category.Quest)
        ProtoWriter.WriteInt32(5, dest);
      else if(v == Schema.Enums.Mission.Category.Tutorial)
        ProtoWriter.WriteInt32(6, dest);
      else if(v == Schema.Enums.Mission.Category.Special)
        ProtoWriter.WriteInt32(7, dest);
      else if(v == Schema.Enums.Mission.Category.Daily)
        ProtoWriter.WriteInt32(8, dest);
      else if(v == Schema.Enums.Mission.Category.Robbery)
        ProtoWriter.WriteInt32(9, dest);
      else if(v == Schema.Enums.Mission.Category.Arena)
        ProtoWriter.WriteInt32(10, dest);
      else if(v == Schema.Enums.Mission.Category.Challenge)
        ProtoWriter.WriteInt32(11, dest);
      else if(v == Schema.Enums.Mission.Category.Weak)
        ProtoWriter.WriteInt32(12, dest);
      else if(v == Schema.Enums.Mission.Category.Hero)
        ProtoWriter.WriteInt32(13, dest);
      else if(v == Schema.Enums.Mission.Category.Diminution)
        ProtoWriter.WriteInt32(14, dest);
      else if(v == Schema.Enums.Mission.Category.Notice)
        ProtoWriter.WriteInt32(15, dest);
      else ProtoWriter.ThrowEnumException(dest, v);
    }
    /// <summary>
    /// Number 0 has no case here and throws, as any number above 15 does. The default seed is
    /// therefore never returned for an input of 0.
    /// </summary>
    private static Schema.Enums.Mission.Category Read(Schema.Enums.Mission.Category value, ProtoReader source)
    {
      Schema.Enums.Mission.Category result = default(Schema.Enums.Mission.Category);
      int num;
      switch(num = source.ReadInt32())
      {
        case 1:
          result = Schema.Enums.Mission.Category.Chapter;
          break;
        case 2:
          result = Schema.Enums.Mission.Category.Control;
          break;
        case 3:
          result = Schema.Enums.Mission.Category.Event;
          break;
        case 4:
          result = Schema.Enums.Mission.Category.Guild;
          break;
        case 5:
          result = Schema.Enums.Mission.Category.Quest;
          break;
        case 6:
          result = Schema.Enums.Mission.Category.Tutorial;
          break;
        case 7:
          result = Schema.Enums.Mission.Category.Special;
          break;
        case 8:
          result = Schema.Enums.Mission.Category.Daily;
          break;
        case 9:
          result = Schema.Enums.Mission.Category.Robbery;
          break;
        case 10:
          result = Schema.Enums.Mission.Category.Arena;
          break;
        case 11:
          result = Schema.Enums.Mission.Category.Challenge;
          break;
        case 12:
          result = Schema.Enums.Mission.Category.Weak;
          break;
        case 13:
          result = Schema.Enums.Mission.Category.Hero;
          break;
        case 14:
          result = Schema.Enums.Mission.Category.Diminution;
          break;
        case 15:
          result = Schema.Enums.Mission.Category.Notice;
          break;
        // Also reached for 0, since the table starts at 1.
        default:
          source.ThrowEnumException(typeof (Schema.Enums.Mission.Category), num);
          break;
      }
      return result;
    }
    /// <summary>
    /// Mission is written only as its stored extension fields. A subtype is refused before anything
    /// is written for this value.
    /// </summary>
    private static void Write(Schema.Enums.Mission value, ProtoWriter dest)
    {
      if(value.GetType() != typeof (Schema.Enums.Mission))
        ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof (Schema.Enums.Mission), value.GetType());
      ProtoWriter.AppendExtensionData((IExtensible) value, dest);
    }
    /// <summary>
    /// Collects a Mission's fields as raw extension data, creating the instance on the first field
    /// when none was passed in.
    /// </summary>
    private static Schema.Enums.Mission Read(Schema.Enums.Mission value, ProtoReader source)
    {
      int num;
      while((num = source.ReadFieldHeader()) > 0)
      {
        if(value == null)
        {
          Schema.Enums.Mission instance = new Schema.Enums.Mission();
          ProtoReader.NoteObject(instance, source);
          value = instance;
        }
        source.AppendExtensionData((IExtensible) value);
      }
      // Ensures that an empty Mission message still yields an object registered with the reader,
      // just as an instance created inside the loop is.
      if(value == null)
      {
        Schema.Enums.Mission instance = new Schema.Enums.Mission();
        ProtoReader.NoteObject(instance, source);
        value = instance;
      }
      return value;
    }
  }
}
