/*
 * Reply contract carrying one required string, result, in field 1, written as length-prefixed
 * UTF-8.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSimpleTestRsp")]
  public class MsgSimpleTestRsp : global::ProtoBuf.IExtensible {
    private string _result;
    /// <summary>
    /// An empty result still encodes, as one tag byte followed by a zero length byte.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"result", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string result {
      get { return _result; }
      set { _result = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
