/*
 * Protobuf-net enum of the two operation kinds, add and delete, numbered from 1 with no 0 member.
 */
namespace net.velmevel.proto {

  /// <summary>
  ///操作类型
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "RtmOType")]
  public enum RtmOType {
    [global::ProtoBuf.ProtoEnum(Name = "ROTYPE_ADD", Value = 1)] ROTYPE_ADD = 1,
    [global::ProtoBuf.ProtoEnum(Name = "ROTYPE_DEL", Value = 2)] ROTYPE_DEL = 2,
  }

}
