/*
 * Describes one battle team: an ordered hero list under tag 1, a required team type under tag 2
 * and an optional secondary type string under tag 3.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MemBattleTeam")]
  public class MemBattleTeam : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Heroes are written one entry per tag in list order, so reading restores the same order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<BattleTeamHero> _heroes = new global::System.Collections.Generic.List<BattleTeamHero>();
    private BattleTeamType _type;
    private string _secondaryType;
    [global::ProtoBuf.ProtoMember(1, Name=@"heroes", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<BattleTeamHero> heroes {
      get { return _heroes; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BattleTeamType type {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"secondaryType", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string secondaryType {
      // An absent secondary type reads as "", so an empty value and a missing one look the same
      // here; only secondaryTypeSpecified separates them.
      get { return _secondaryType ?? ""; }
      set { _secondaryType = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool secondaryTypeSpecified {
      get { return _secondaryType != null; }
      // The setter acts only when the flag disagrees with the field. Setting true on a null field
      // stores "", so an empty string is then written. Setting false clears the field to null, so
      // tag 3 is skipped. ShouldSerialize and Reset route protobuf-net through the same flag.
      set { if (value == (_secondaryType == null)) _secondaryType = value ? secondaryType : null; }
    }
    private bool ShouldSerializesecondaryType() { return secondaryTypeSpecified; }
    private void ResetsecondaryType() { secondaryTypeSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
