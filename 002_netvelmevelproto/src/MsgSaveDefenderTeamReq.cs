/*
 * Request contract carrying one optional DefenderInfo in field 1; when defenders is null nothing
 * is written.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSaveDefenderTeamReq")]
  public class MsgSaveDefenderTeamReq : global::ProtoBuf.IExtensible {
    private DefenderInfo _defenders = null;
    /// <summary>
    /// With DefaultValue(null), a reader sees null when field 1 is absent, so check before use.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"defenders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public DefenderInfo defenders {
      get { return _defenders; }
      set { _defenders = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
