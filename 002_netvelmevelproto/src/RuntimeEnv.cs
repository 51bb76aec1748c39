/*
 * Bundles an optional Mailbox sub-message at field 1 with a repeated list of Broadcast
 * sub-messages at field 2, as a protobuf-net contract with extension storage for unknown fields.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"RuntimeEnv")]
  public class RuntimeEnv : global::ProtoBuf.IExtensible {
    private Mailbox _sysMailbox = null;
    /// <summary>
    /// Readonly and getter-only, so the list is never null. Decoded Broadcast entries are added to
    /// this list, and an empty list writes nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<Broadcast> _broadcasts = new global::System.Collections.Generic.List<Broadcast>();
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"sysMailbox", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public Mailbox sysMailbox {
      get { return _sysMailbox; }
      set { _sysMailbox = value; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"broadcasts", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<Broadcast> broadcasts {
      get { return _broadcasts; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
