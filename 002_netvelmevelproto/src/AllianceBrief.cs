/*
 * A protobuf-net message summing up one alliance: its id, logo, country, name, member count, level
 * and rating requirements, type, declaration, and whether the player applied. Nine fields are
 * required. applied (tag 9) is optional and kept in a nullable backing field, so a message can
 * tell false from absent.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceBrief")]
  public class AllianceBrief : global::ProtoBuf.IExtensible {
    private long _allianceId;
    private int _logo;
    private string _country;
    private string _name;
    private int _memberCount;
    private int _levelReq;
    private int _ratingReq;
    private AllianceType _type;
    /// <summary>
    /// Null means applied was not on the wire or was never set.
    /// </summary>
    private bool? _applied;
    private string _declaration;
    /// <summary>
    /// allianceId is the only 64-bit number of the message; it is written as a varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long allianceId {
      get { return _allianceId; }
      set { _allianceId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"logo", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int logo {
      get { return _logo; }
      set { _logo = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"country", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string country {
      get { return _country; }
      set { _country = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"memberCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int memberCount {
      get { return _memberCount; }
      set { _memberCount = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"levelReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int levelReq {
      get { return _levelReq; }
      set { _levelReq = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"ratingReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ratingReq {
      get { return _ratingReq; }
      set { _ratingReq = value; }
    }

    /// <summary>
    /// The enum goes on the wire as its integer value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AllianceType type {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"applied", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool applied {
      // An unset value reads as false, the same as an explicit false; appliedSpecified tells them
      // apart.
      get { return _applied ?? default(bool); }
      set { _applied = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool appliedSpecified {
      get { return _applied != null; }
      // Setting true on an unset field stores the current value (false), marking it present.
      // Setting false clears it to null, and setting the state it already has changes nothing.
      set { if (value == (_applied == null)) _applied = value ? applied : (bool?)null; }
    }
    /// <summary>
    /// protobuf-net finds ShouldSerialize and Reset methods by this naming pattern, so applied is
    /// written only while it is specified.
    /// </summary>
    private bool ShouldSerializeapplied() { return appliedSpecified; }
    private void Resetapplied() { appliedSpecified = false; }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string declaration {
      get { return _declaration; }
      set { _declaration = value; }
    }

    /// <summary>
    /// Keeps fields the contract does not know, so they can survive a read and a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
