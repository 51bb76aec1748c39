/*
 * Defines a protobuf-net message for one hero placement: a required string identifier, integer
 * column and row, and a flag, tags 1 to 4. All four are required, so each is written on every
 * serialization even when it holds its default value.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleTeamHero")]
  public class BattleTeamHero : global::ProtoBuf.IExtensible {
    private string _heroId;
    private int _column;
    private int _row;
    /// <summary>
    /// Nothing in this class links this flag to column and row; setting either coordinate leaves it
    /// unchanged.
    /// </summary>
    private bool _hasValidPos;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string heroId {
      get { return _heroId; }
      set { _heroId = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"column", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int column {
      get { return _column; }
      set { _column = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int row {
      get { return _row; }
      set { _row = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"hasValidPos", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool hasValidPos {
      get { return _hasValidPos; }
      set { _hasValidPos = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
