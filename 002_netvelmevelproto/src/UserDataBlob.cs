/*
 * Protobuf-net enum of user data blob kinds; UD_COUNT equals 1, the number of kinds listed before
 * it.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// enum
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "UserDataBlob")]
  public enum UserDataBlob {
    [global::ProtoBuf.ProtoEnum(Name = "UD_PLAYER", Value = 0)] UD_PLAYER = 0,
    [global::ProtoBuf.ProtoEnum(Name = "UD_COUNT", Value = 1)] UD_COUNT = 1,
  }

}
