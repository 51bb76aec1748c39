/*
 * Protobuf-net enum of social network platforms, with SNSNone at 0 marking no platform and three
 * platforms at 1 to 3.
 */
namespace net.velmevel.proto {

  [global::ProtoBuf.ProtoContract(Name = "SNSPlatform")]
  public enum SNSPlatform {
    /// <summary>
    /// EMPTY INDICATOR
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name = "SNSNone", Value = 0)] SNSNone = 0,
    [global::ProtoBuf.ProtoEnum(Name = "Facebook", Value = 1)] Facebook = 1,
    [global::ProtoBuf.ProtoEnum(Name = "GooglePlus", Value = 2)] GooglePlus = 2,
    [global::ProtoBuf.ProtoEnum(Name = "GameCenter", Value = 3)] GameCenter = 3,
  }

}
