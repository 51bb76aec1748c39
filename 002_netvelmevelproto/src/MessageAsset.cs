/*
 * Carries a required version string and an optional info string. MessageHeader refers to it
 * through its asset member.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageAsset")]
  public class MessageAsset : global::ProtoBuf.IExtensible {
    private string _version;
    private string _info;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version {
      get { return _version; }
      set { _version = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"info", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string info {
      // An absent info reads as "", so check infoSpecified to tell it apart from an empty one.
      get { return _info ?? ""; }
      set { _info = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool infoSpecified {
      get { return _info != null; }
      // Setting true on a null field stores "", so an empty info is then written. Setting false
      // nulls the field, after which ShouldSerializeinfo returns false and tag 2 is left out.
      set { if (value == (_info == null)) _info = value ? info : null; }
    }
    private bool ShouldSerializeinfo() { return infoSpecified; }
    private void Resetinfo() { infoSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
