/*
 * Protobuf-net request holding a single required string id in tag 1, laid out like MsgPveResetReq.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgRolResetReq")]
  public class MsgRolResetReq : global::ProtoBuf.IExtensible {
    private string _id;
    /// <summary>
    /// The setter takes any string; tag 1 is written as a length-prefixed UTF-8 value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
