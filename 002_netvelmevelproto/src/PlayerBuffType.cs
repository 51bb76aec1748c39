/*
 * Protobuf-net enum of player buff kinds, each member written on the wire as its declared numeric
 * Value.
 */
namespace net.velmevel.proto {

  /// <summary>
  /// enum
  /// </summary>
  [global::ProtoBuf.ProtoContract(Name = "PlayerBuffType")]
  public enum PlayerBuffType {
    [global::ProtoBuf.ProtoEnum(Name = "GOLD", Value = 0)] GOLD = 0,
    [global::ProtoBuf.ProtoEnum(Name = "HXP", Value = 1)] HXP = 1,
  }

}
