/*
 * Protobuf-net envelope pairing a MessageHeader (tag 1) with a MessageBody (tag 2), each an
 * optional nested message.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgProto")]
  public class MsgProto : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both start null; a null member is left off the wire, and a message lacking a tag decodes
    /// with that member still null, so check both before use.
    /// </summary>
    private MessageHeader _header = null;
    private MessageBody _body = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"header", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MessageHeader header {
      get { return _header; }
      set { _header = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"body", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MessageBody body {
      get { return _body; }
      set { _body = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
