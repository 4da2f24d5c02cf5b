/*
 * Decodes the error code of the combine message from a protobuf varint, turning each wire number
 * into its named enum member. The wire numbers are not contiguous. 0 maps to Unknown, 2 through 9
 * map to the specific errors, and 99 maps to Failure.
 */
namespace Client.Unity {
  public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads exactly one Int32 from the current position and translates it through the switch. For
    /// example, a raw 6 yields ErrorNotCombinable and a raw 99 yields Failure.
    /// </summary>
    private static global::Message.Module.Port.Combine.ErrorCode Read(global::Message.Module.Port.Combine.ErrorCode value, global::ProtoBuf.ProtoReader reader) {
      global::Message.Module.Port.Combine.ErrorCode result = default;
      int raw = reader.ReadInt32();
      switch(raw) {
      case 0:
        { result = global::Message.Module.Port.Combine.ErrorCode.Unknown;
          break; }
      case 2:
        { result = global::Message.Module.Port.Combine.ErrorCode.ErrorArgument;
          break; }
      case 3:
        { result = global::Message.Module.Port.Combine.ErrorCode.ErrorDisabled;
          break; }
      case 4:
        { result = global::Message.Module.Port.Combine.ErrorCode.ErrorNotEnoughMaterial;
          break; }
      case 5:
        { result = global::Message.Module.Port.Combine.ErrorCode.ErrorCantFindCharacter;
          break; }
      case 6:
        { result = global::Message.Module.Port.Combine.ErrorCode.ErrorNotCombinable;
          break; }
      case 7:
        { result = global::Message.Module.Port.Combine.ErrorCode.ErrorNotEnoughCurrency;
          break; }
      case 8:
        { result = global::Message.Module.Port.Combine.ErrorCode.ErrorNotFoundMaterial;
          break; }
      case 9:
        { result = global::Message.Module.Port.Combine.ErrorCode.ErrorAlreadyCharacter;
          break; }
      case 99:
        { result = global::Message.Module.Port.Combine.ErrorCode.Failure;
          break; }
      default:
        {
          // Any number outside the listed cases, such as 1, 10 or a negative value, reaches
          // ThrowEnumException instead of producing a result.
          reader.ThrowEnumException(typeof(global::Message.Module.Port.Combine.ErrorCode), raw);
          break; }
      }
      return result;
    }
  }
}
