/*
 * Wraps a batch of MsgProto messages (repeated field 1) with an optional int messageIndex (field
 * 2). The index keeps its presence in a nullable backing field, and the Specified, ShouldSerialize
 * and Reset members let protobuf-net write it only when it was assigned.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgSet")]
  public class MsgSet : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<MsgProto> _messages = new global::System.Collections.Generic.List<MsgProto>();
    private int? _messageIndex;
    [global::ProtoBuf.ProtoMember(1, Name=@"messages", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MsgProto> messages {
      get { return _messages; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"messageIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int messageIndex {
      // Unset reads as 0, the same as an explicit 0; messageIndexSpecified tells them apart.
      get { return _messageIndex ?? default(int); }
      set { _messageIndex = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool messageIndexSpecified {
      get { return _messageIndex != null; }
      // Changes presence without altering a set value: true on a fresh object stores 0, false sets
      // it back to null so field 2 is skipped.
      set { if (value == (_messageIndex == null)) _messageIndex = value ? messageIndex : (int?)null; }
    }
    private bool ShouldSerializemessageIndex() { return messageIndexSpecified; }
    private void ResetmessageIndex() { messageIndexSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
