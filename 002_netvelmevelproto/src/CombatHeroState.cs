/*
 * Defines a protobuf-net message for one hero's combat state. It has a required string id and a
 * required enum owner, plus an optional integer and an optional flag that use nullable fields to
 * track presence. Required members are always written; the optional ones are written only while
 * their Specified property is true.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatHeroState")]
  public class CombatHeroState : global::ProtoBuf.IExtensible {
    private string _heroId;
    private int? _casualty;
    /// <summary>
    /// Nullable so that a stored false is distinct from an absent value; defeat returns false in
    /// both cases.
    /// </summary>
    private bool? _defeat;
    private Team _ownedBy;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroId {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"casualty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int casualty {
      get { return _casualty ?? default(int); }
      set { _casualty = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool casualtySpecified {
      get { return _casualty != null; }
      set { if (value == (_casualty == null)) _casualty = value ? casualty : (int?)null; }
    }
    private bool ShouldSerializecasualty() { return casualtySpecified; }
    private void Resetcasualty() { casualtySpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"defeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool defeat {
      get { return _defeat ?? default(bool); }
      set { _defeat = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool defeatSpecified {
      get { return _defeat != null; }
      // Turning presence on while unset stores false as an explicit value, which is then written
      // as tag 3.
      set { if (value == (_defeat == null)) _defeat = value ? defeat : (bool?)null; }
    }
    private bool ShouldSerializedefeat() { return defeatSpecified; }
    private void Resetdefeat() { defeatSpecified = false; }

    /// <summary>
    /// Tag 10, not 4: the tag number identifies the field on the wire, so it must match the peer's
    /// schema and cannot be renumbered to close the gap.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10, IsRequired = true, Name=@"ownedBy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public Team ownedBy {
      get { return _ownedBy; }
      set { _ownedBy = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
