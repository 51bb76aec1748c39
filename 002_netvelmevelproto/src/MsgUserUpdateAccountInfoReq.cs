/*
 * Request contract pairing two required strings, platform in field 1 and snsid in field 2, which
 * protobuf-net writes in tag order.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserUpdateAccountInfoReq")]
  public class MsgUserUpdateAccountInfoReq : global::ProtoBuf.IExtensible {
    private string _platform;
    private string _snsid;
    /// <summary>
    /// The class imposes no check on content or length; whatever text is set for platform or snsid
    /// goes onto the wire as UTF-8.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"platform", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string platform {
      get { return _platform; }
      set { _platform = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"snsid", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string snsid {
      get { return _snsid; }
      set { _snsid = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
