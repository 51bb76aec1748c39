/*
 * Holds a required user id, user name and level plus an optional alliance name in a protobuf
 * message, with unknown tags kept in the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"IdNameMapping")]
  public class IdNameMapping : global::ProtoBuf.IExtensible {
    private string _userId;
    private string _userName;
    private int _level;
    private string _allianceName;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      // userId and userName have no fallback and read as null until set, unlike allianceName
      // below.
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"userName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userName {
      get { return _userName; }
      set { _userName = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"allianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string allianceName {
      // An absent allianceName reads as an empty string; allianceNameSpecified is the only way to
      // tell it from one that was sent empty.
      get { return _allianceName ?? ""; }
      set { _allianceName = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allianceNameSpecified {
      get { return _allianceName != null; }
      // Setting the flag to true on an absent name stores an empty string, so the field is then
      // written with zero length; setting it to false drops the field.
      set { if (value == (_allianceName == null)) _allianceName = value ? allianceName : null; }
    }
    private bool ShouldSerializeallianceName() { return allianceNameSpecified; }
    private void ResetallianceName() { allianceNameSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
