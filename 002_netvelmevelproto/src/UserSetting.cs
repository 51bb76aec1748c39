/*
 * Holds one string key/value pair as a protobuf-net message, with key at field 1 and value at
 * field 2, both required; UserSettings carries a list of these. Unknown wire fields are kept in
 * extensionObject through IExtensible. Neither string is checked here for null or for duplicates.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"UserSetting")]
  public class UserSetting : global::ProtoBuf.IExtensible {
    private string _key;
    private string _value;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"key", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string key {
      get { return _key; }
      set { _key = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"value", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string value {
      get { return _value; }
      set { _value = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
