/*
 * Defines a protobuf-net message that holds only a repeated list of strings, tag 1, plus storage
 * for unknown fields.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"DataHeader")]
  public class DataHeader : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Never null and without a setter; an empty list emits nothing, so an encoded empty header is
    /// zero bytes long.
    /// </summary>
    private readonly global::System.Collections.Generic.List<string> _headings = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"headings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> headings {
      get { return _headings; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
