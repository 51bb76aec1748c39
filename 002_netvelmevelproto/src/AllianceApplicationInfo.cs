/*
 * A protobuf-net message for one application to an alliance: the applicant's id, name, portrait,
 * level and team power, carried as five required fields tagged 1 to 5.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceApplicationInfo")]
  public class AllianceApplicationInfo : global::ProtoBuf.IExtensible {
    private string _userId;
    private string _name;
    private string _portrait;
    private int _level;
    private int _teampower;
    /// <summary>
    /// Tags, not property names, identify fields on the wire, so changing a number breaks
    /// compatibility with the other side.
    /// </summary>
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

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"portrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string portrait {
      get { return _portrait; }
      set { _portrait = value; }
    }

    /// <summary>
    /// TwosComplement writes the int as a plain varint, so a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"teampower", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int teampower {
      get { return _teampower; }
      set { _teampower = value; }
    }

    /// <summary>
    /// Holds fields the contract does not know, so protobuf-net can keep them when the message is
    /// read and written again.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
