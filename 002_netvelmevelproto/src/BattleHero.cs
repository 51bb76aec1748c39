/*
 * Places a hero in battle: an optional nested MemHero plus an optional row, column and numeric
 * hero id. Each number sits in a nullable field behind a Specified property, and protobuf-net
 * calls the ShouldSerialize and Reset methods to write a field only when it was set and to clear
 * it.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleHero")]
  public class BattleHero : global::ProtoBuf.IExtensible {
    private MemHero _memHero = null;
    /// <summary>
    /// Null means no position was given; row then reads 0, which cannot be told apart from a real
    /// row 0 unless rowSpecified is checked.
    /// </summary>
    private int? _row;
    private int? _column;
    private int? _heroId;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"memHero", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MemHero memHero {
      get { return _memHero; }
      set { _memHero = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int row {
      get { return _row ?? default(int); }
      set { _row = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rowSpecified {
      get { return _row != null; }
      // Changes state only when asked for the opposite one: setting true on a null row stores 0,
      // setting false drops the stored row, and setting the current state does nothing. For
      // example, row = 3 followed by rowSpecified = false leaves row reading 0 and field 2
      // unwritten.
      set { if (value == (_row == null)) _row = value ? row : (int?)null; }
    }
    private bool ShouldSerializerow() { return rowSpecified; }
    /// <summary>
    /// Clears the row through rowSpecified, so the same toggle rule applies as when callers unset
    /// it.
    /// </summary>
    private void Resetrow() { rowSpecified = false; }

    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"column", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int column {
      get { return _column ?? default(int); }
      set { _column = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool columnSpecified {
      get { return _column != null; }
      set { if (value == (_column == null)) _column = value ? column : (int?)null; }
    }
    private bool ShouldSerializecolumn() { return columnSpecified; }
    private void Resetcolumn() { columnSpecified = false; }

    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"heroId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int heroId {
      get { return _heroId ?? default(int); }
      set { _heroId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool heroIdSpecified {
      get { return _heroId != null; }
      set { if (value == (_heroId == null)) _heroId = value ? heroId : (int?)null; }
    }
    private bool ShouldSerializeheroId() { return heroIdSpecified; }
    private void ResetheroId() { heroIdSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
