/*
 * Request carrying only the required long battle id, written as a varint under tag 1.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatSurrenderReq")]
  public class MsgCombatSurrenderReq : global::ProtoBuf.IExtensible
  {
    private long _battleId;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long battleId
    {
      get { return _battleId; }
      set { _battleId = value; }
    }

    /// <summary>
    /// Keeps undeclared fields so they survive re-serialization.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
