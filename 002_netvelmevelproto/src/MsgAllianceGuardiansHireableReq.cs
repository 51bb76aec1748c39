/*
 * Request message carrying one required BattleMode at field number 1, written as a varint of the
 * enum's numeric value. Renumbering BattleMode members changes what this message means on the
 * wire.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceGuardiansHireableReq")]
  public class MsgAllianceGuardiansHireableReq : global::ProtoBuf.IExtensible
  {
    private BattleMode _mode;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"mode", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BattleMode mode
    {
      get { return _mode; }
      set { _mode = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
