/*
 * Carries a required version string and an optional link string. MessageHeader holds it in its
 * version member.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageVersion")]
  public class MessageVersion : global::ProtoBuf.IExtensible {
    private string _version;
    private string _link;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"version", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string version {
      get { return _version; }
      set { _version = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"link", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string link {
      // A missing link reads as "", so check linkSpecified before treating the link as present.
      get { return _link ?? ""; }
      set { _link = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool linkSpecified {
      get { return _link != null; }
      // Acts only on a change of state. True on null sets "", so an empty link is written as tag
      // 2. False on a set link drops it to null, and ShouldSerializelink then returns false.
      set { if (value == (_link == null)) _link = value ? link : null; }
    }
    private bool ShouldSerializelink() { return linkSpecified; }
    private void Resetlink() { linkSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
