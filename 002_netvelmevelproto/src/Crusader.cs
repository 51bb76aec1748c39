/*
 * Holds one Crusader message for protobuf-net. It has three always-written scalars, four repeated
 * message lists, an optional teamEnergy and an optional chestToOpen. The lists are read-only
 * fields created with the object, so deserialization appends into them and callers fill them
 * through Add rather than by assignment. teamEnergy keeps its presence in one nullable field that
 * its getter, Specified property, ShouldSerialize and Reset methods all share, so a sent 0 can be
 * told apart from an unset value.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Crusader")]
  public class Crusader : global::ProtoBuf.IExtensible {
    private long _startTime;
    private int _level;
    private int _tier;
    /// <summary>
    /// These getter-only lists are never null, and an empty list puts nothing on the wire for its
    /// field number.
    /// </summary>
    private readonly global::System.Collections.Generic.List<CrusaderHero> _levelState = new global::System.Collections.Generic.List<CrusaderHero>();
    private readonly global::System.Collections.Generic.List<CrusaderHero> _playerState = new global::System.Collections.Generic.List<CrusaderHero>();
    private readonly global::System.Collections.Generic.List<CrusaderLevel> _allLevels = new global::System.Collections.Generic.List<CrusaderLevel>();
    private readonly global::System.Collections.Generic.List<CrusaderLootRecord> _lootRecords = new global::System.Collections.Generic.List<CrusaderLootRecord>();
    /// <summary>
    /// Null means teamEnergy was never set, and the int getter then reports 0.
    /// </summary>
    private int? _teamEnergy;
    /// <summary>
    /// TwosComplement writes plain varints, so a negative startTime, level or tier costs ten bytes
    /// on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"startTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long startTime {
      get { return _startTime; }
      set { _startTime = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tier {
      get { return _tier; }
      set { _tier = value; }
    }
    [global::ProtoBuf.ProtoMember(4, Name=@"levelState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrusaderHero> levelState {
      get { return _levelState; }
    }
  
    [global::ProtoBuf.ProtoMember(5, Name=@"playerState", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrusaderHero> playerState {
      get { return _playerState; }
    }
  
    [global::ProtoBuf.ProtoMember(6, Name=@"allLevels", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrusaderLevel> allLevels {
      get { return _allLevels; }
    }
  
    [global::ProtoBuf.ProtoMember(7, Name=@"lootRecords", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<CrusaderLootRecord> lootRecords {
      get { return _lootRecords; }
    }
  
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"teamEnergy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int teamEnergy {
      get { return _teamEnergy ?? default(int); }
      set { _teamEnergy = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool teamEnergySpecified {
      get { return _teamEnergy != null; }
      set {
        // This acts only when the request differs from the current state. Setting true on a null
        // field stores the getter's default of 0, and setting false on a set field clears it to
        // null. Repeating either request leaves the field as it is.
        if (value == (_teamEnergy == null)) _teamEnergy = value ? teamEnergy : (int?)null;
      }
    }
    /// <summary>
    /// protobuf-net finds this method by its name and skips field 8 whenever it returns false.
    /// </summary>
    private bool ShouldSerializeteamEnergy() { return teamEnergySpecified; }
    private void ResetteamEnergy() { teamEnergySpecified = false; }

    /// <summary>
    /// A null chest leaves field 9 out of the output, which DefaultValue(null) also declares.
    /// </summary>
    private CrusaderChest _chestToOpen = null;
    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"chestToOpen", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public CrusaderChest chestToOpen {
      get { return _chestToOpen; }
      set { _chestToOpen = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The extension store is created on demand only when createIfMissing is true, and it keeps
    /// unknown fields from the wire so a re-write still carries them.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
