/*
 * Wraps a repeated list of UserSetting pairs at field 1 in a protobuf-net contract. The list is
 * readonly and never null. Nothing stops two entries from sharing a key, and decoding into an
 * existing instance adds to the entries already there.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSettings")]
  public class UserSettings : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<UserSetting> _settings = new global::System.Collections.Generic.List<UserSetting>();
    [global::ProtoBuf.ProtoMember(1, Name=@"settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<UserSetting> settings {
      get { return _settings; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
