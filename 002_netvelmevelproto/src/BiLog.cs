/*
 * Defines a protobuf-net message of two required strings, tags 1 and 2, plus storage for unknown
 * fields.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BiLog")]
  public class BiLog : global::ProtoBuf.IExtensible {
    private string _event;
    private string _properties;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"event", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string @event {
      get { return _event; }
      set { _event = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"properties", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string properties {
      get { return _properties; }
      set { _properties = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
