/*
 * Identifies one contributor and their amount with five required fields: user id, name, protrait,
 * level and contribution. AllianceRaidsRequestQueueInfo holds a list of these as its requesters.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsContribution")]
  public class AllianceRaidsContribution : global::ProtoBuf.IExtensible {
    private string _userId;
    private string _name;
    /// <summary>
    /// Unlike AllianceMember.portrait, which is a string, this field is an int written as a varint
    /// under field 3, so values cannot move between the two without conversion.
    /// </summary>
    private int _protrait;
    private int _level;
    /// <summary>
    /// Written even when zero, so a reader always gets an explicit count.
    /// </summary>
    private int _contribution;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string userId {
      get { return _userId; }
      set { _userId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"name", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string name {
      get { return _name; }
      set { _name = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"protrait", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int protrait {
      get { return _protrait; }
      set { _protrait = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"contribution", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int contribution {
      get { return _contribution; }
      set { _contribution = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
