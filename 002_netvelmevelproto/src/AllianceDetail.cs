/*
 * Carries one alliance's settings and roster as a protobuf-net message: ten scalar fields numbered
 * 1 to 10, each marked required, then a repeated list of AllianceMember entries as field 11.
 * Callers set the properties and pass the object to the protobuf-net serializer, which reads and
 * writes the backing fields through the properties by field number rather than by name. Fields the
 * serializer meets but this class does not declare are kept in the extension object, so they
 * survive a read followed by a rewrite.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceDetail")]
  public class AllianceDetail : global::ProtoBuf.IExtensible {
    private long _allianceId;
    private int _logo;
    private string _country;
    private string _name;
    private int _alliancePoint;
    private AllianceType _type;
    private int _levelReq;
    private int _ratingReq;
    private string _declaration;
    private string _notice;
    /// <summary>
    /// Readonly and created up front, so members is never null; deserialization appends into this
    /// same list, and an empty list writes nothing for field 11, which a reader cannot tell apart
    /// from an absent field.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceMember> _members = new global::System.Collections.Generic.List<AllianceMember>();
    /// <summary>
    /// IsRequired makes the serializer write this field even when it holds zero, so a reader sees
    /// field 1; TwosComplement writes a plain varint, so a negative id would take ten bytes rather
    /// than one.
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

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"alliancePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int alliancePoint {
      get { return _alliancePoint; }
      set { _alliancePoint = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AllianceType type {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(7, IsRequired = true, Name=@"levelReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int levelReq {
      get { return _levelReq; }
      set { _levelReq = value; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = true, Name=@"ratingReq", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int ratingReq {
      get { return _ratingReq; }
      set { _ratingReq = value; }
    }

    [global::ProtoBuf.ProtoMember(9, IsRequired = true, Name=@"declaration", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string declaration {
      get { return _declaration; }
      set { _declaration = value; }
    }

    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"notice", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string notice {
      get { return _notice; }
      set { _notice = value; }
    }

    [global::ProtoBuf.ProtoMember(11, Name=@"members", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceMember> members {
      get { return _members; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
