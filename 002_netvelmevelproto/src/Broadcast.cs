/*
 * Defines a protobuf-net message pairing two required strings, tags 1 and 2; unknown fields read
 * from the wire are kept in the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Broadcast")]
  public class Broadcast : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Held as text, not as a number, so any parsing into a time value happens outside this class.
    /// </summary>
    private string _time;
    private string _message;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"time", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string time {
      get { return _time; }
      set { _time = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"message", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string message {
      get { return _message; }
      set { _message = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
