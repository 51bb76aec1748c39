/*
 * Protobuf-net enum of push event kinds; both members sit at the low end of the range, numbered
 * from 1 with no 0 member.
 */
namespace net.velmevel.proto {

  /// <summary>
  ///push类型，1-99留做推送，100-199留做逻辑功能
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "PushEventType")]
  public enum PushEventType {
    [global::ProtoBuf.ProtoEnum(Name = "PET_ALLIANCE_CHANGED", Value = 1)] PET_ALLIANCE_CHANGED = 1,
    [global::ProtoBuf.ProtoEnum(Name = "PET_PREMIUM_BUYED", Value = 2)] PET_PREMIUM_BUYED = 2,
  }

}
