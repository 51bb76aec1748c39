/*
 * Request naming one hero by string under required tag 1.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgHeroImproveStarReq")]
  public class MsgHeroImproveStarReq : global::ProtoBuf.IExtensible {
    private string _hero;
    /// <summary>
    /// Required, so the hero string is written even when it is empty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"hero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string hero {
      get { return _hero; }
      set { _hero = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
