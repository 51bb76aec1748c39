/*
 * Protobuf-net enum of session data blob kinds; SD_COUNT equals 1, the number of kinds listed
 * before it, so it is a count rather than a kind.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// enum
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "SessionDataBlob")]
  public enum SessionDataBlob {
    [global::ProtoBuf.ProtoEnum(Name = "SD_SESSION", Value = 0)] SD_SESSION = 0,
    [global::ProtoBuf.ProtoEnum(Name = "SD_COUNT", Value = 1)] SD_COUNT = 1,
  }

}
