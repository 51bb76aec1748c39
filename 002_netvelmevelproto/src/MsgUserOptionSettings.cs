/*
 * Contract wrapping one optional UserSettings in field 1; when settings is null the message
 * serializes to nothing, and a reader sees null for a missing field.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgUserOptionSettings")]
  public class MsgUserOptionSettings : global::ProtoBuf.IExtensible {
    private UserSettings _settings = null;
    /// <summary>
    /// A non-null value is written as a length-prefixed nested value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public UserSettings settings {
      get { return _settings; }
      set { _settings = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
