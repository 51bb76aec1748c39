/*
 * Records one source of hero experience as a protobuf message whose only required field is type.
 * itemId, battleId, enemyId, activity, exp and itemCount are optional, each tracked by a nullable
 * backing field. Reading an absent optional yields 0 or an empty string, so presence must be
 * checked through the matching Specified flag. The private ShouldSerialize methods return that
 * same flag to decide whether protobuf-net writes the field. Tags this contract does not know are
 * kept in the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroExpSource")]
  public class HeroExpSource : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required tag 1, written even when it holds the type's default value, using the
    /// TwosComplement format.
    /// </summary>
    private HeroGetExpSourceType _type;
    private string _itemId;
    private int? _battleId;
    private int? _enemyId;
    private int? _activity;
    private int? _exp;
    private int? _itemCount;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public HeroGetExpSourceType type {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"itemId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string itemId {
      // An absent itemId reads as an empty string; assign null or clear itemIdSpecified to drop it
      // from the output.
      get { return _itemId ?? ""; }
      set { _itemId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemIdSpecified {
      get { return _itemId != null; }
      set { if (value == (_itemId == null)) _itemId = value ? itemId : null; }
    }
    private bool ShouldSerializeitemId() { return itemIdSpecified; }
    private void ResetitemId() { itemIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"battleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int battleId {
      get { return _battleId ?? default(int); }
      set { _battleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool battleIdSpecified {
      get { return _battleId != null; }
      // Example: battleIdSpecified = true on a fresh object stores 0, after which battleId is sent
      // as 0 under tag 3.
      set { if (value == (_battleId == null)) _battleId = value ? battleId : (int?)null; }
    }
    private bool ShouldSerializebattleId() { return battleIdSpecified; }
    /// <summary>
    /// Clearing through the Specified setter sets the backing field to null, so the next write
    /// omits tag 3.
    /// </summary>
    private void ResetbattleId() { battleIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"enemyId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int enemyId {
      get { return _enemyId ?? default(int); }
      set { _enemyId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool enemyIdSpecified {
      get { return _enemyId != null; }
      set { if (value == (_enemyId == null)) _enemyId = value ? enemyId : (int?)null; }
    }
    private bool ShouldSerializeenemyId() { return enemyIdSpecified; }
    private void ResetenemyId() { enemyIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"activity", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int activity {
      get { return _activity ?? default(int); }
      set { _activity = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool activitySpecified {
      get { return _activity != null; }
      set { if (value == (_activity == null)) _activity = value ? activity : (int?)null; }
    }
    private bool ShouldSerializeactivity() { return activitySpecified; }
    private void Resetactivity() { activitySpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int exp {
      // Reads 0 when absent, which the exp value alone cannot distinguish from a sent 0.
      get { return _exp ?? default(int); }
      set { _exp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool expSpecified {
      get { return _exp != null; }
      set { if (value == (_exp == null)) _exp = value ? exp : (int?)null; }
    }
    private bool ShouldSerializeexp() { return expSpecified; }
    private void Resetexp() { expSpecified = false; }

    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"itemCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int itemCount {
      get { return _itemCount ?? default(int); }
      set { _itemCount = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool itemCountSpecified {
      get { return _itemCount != null; }
      // Does nothing when itemCount is already in the requested state, so repeated assignments of
      // true never overwrite a stored count.
      set { if (value == (_itemCount == null)) _itemCount = value ? itemCount : (int?)null; }
    }
    private bool ShouldSerializeitemCount() { return itemCountSpecified; }
    private void ResetitemCount() { itemCountSpecified = false; }

    /// <summary>
    /// Lazily created holder for unknown fields, so they survive a read and a later write.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
