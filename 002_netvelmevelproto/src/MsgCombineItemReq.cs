/*
 * Request message with a single required combine string under tag 1.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgCombineItemReq")]
  public class MsgCombineItemReq : global::ProtoBuf.IExtensible {
    private string _combine;
    /// <summary>
    /// Being required, an empty string is still written as tag 1 with length zero, so the receiver
    /// sees the field as present.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"combine", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string combine {
      get { return _combine; }
      set { _combine = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
