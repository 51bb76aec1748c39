/*
 * Holds one combat outcome as a protobuf-net message: a dungeon id string, three integers (tier,
 * stage, previous stage) and a pair of progress floats under tags 1 to 6. All six are marked
 * required, so each is written on every serialize, and an extension slot keeps any fields this
 * class does not declare.
 */
namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatRealmResult")]
  public class CombatRealmResult : global::ProtoBuf.IExtensible
  {
    private string _dungeonDefId;
    private int _tier;
    private int _stage;
    private int _previousStage;
    private float _progress;
    private float _maxProgress;
    private global::ProtoBuf.IExtension extensionObject;

    /// <summary>
    /// IsRequired makes protobuf-net write this member even when it holds its default. The tag
    /// number, not the property name, identifies the field on the wire, so renumbering breaks peers
    /// while renaming does not.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dungeonDefId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string dungeonDefId
    {
      get { return _dungeonDefId; }
      set { _dungeonDefId = value; }
    }

    /// <summary>
    /// TwosComplement is a plain varint: small non-negative values take one or two bytes, but any
    /// negative value takes ten.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"tier", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int tier
    {
      get { return _tier; }
      set { _tier = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"stage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int stage
    {
      get { return _stage; }
      set { _stage = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"previousStage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int previousStage
    {
      get { return _previousStage; }
      set { _previousStage = value; }
    }

    /// <summary>
    /// FixedSize writes each float as exactly four bytes, whatever its value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5, IsRequired = true, Name=@"progress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float progress
    {
      get { return _progress; }
      set { _progress = value; }
    }

    [global::ProtoBuf.ProtoMember(6, IsRequired = true, Name=@"maxProgress", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
    public float maxProgress
    {
      get { return _maxProgress; }
      set { _maxProgress = value; }
    }

    /// <summary>
    /// protobuf-net stores fields with undeclared tags here so they survive a read followed by a
    /// write; the slot is only allocated when createIfMissing is true.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
    {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
