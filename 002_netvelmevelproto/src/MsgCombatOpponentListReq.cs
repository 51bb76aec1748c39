/*
 * Request with a single required bool under tag 1; being required, false is still written as a
 * varint 0 rather than omitted.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombatOpponentListReq")]
  public class MsgCombatOpponentListReq : global::ProtoBuf.IExtensible
  {
    private bool _isGetCurrent;
    private global::ProtoBuf.IExtension extensionObject;

    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"isGetCurrent", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool isGetCurrent
    {
      get { return _isGetCurrent; }
      set { _isGetCurrent = value; }
    }

    /// <summary>
    /// Keeps fields from a peer that this class does not declare.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
