/*
 * Serializes one hero's state as a protobuf message with four required fields, an id string and
 * three ints, plus four optional ints. The optional ones are nullable underneath and read back as
 * 0 when absent. They are written only while their Specified flag is true, and any assignment to
 * the value sets that flag. Unrecognised tags are retained in the extension object.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroInfo")]
  public class HeroInfo : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Required but with no fallback, so id reads as null until it is assigned or deserialized.
    /// </summary>
    private string _id;
    private int _level;
    private int _colorRank;
    private int _star;
    /// <summary>
    /// Null until assigned; any assignment, 0 included, makes casualty present on the wire.
    /// </summary>
    private int? _casualty;
    private int? _row;
    private int? _col;
    private int? _mainAbilityLv;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int level {
      get { return _level; }
      set { _level = value; }
    }

    /// <summary>
    /// Required int fields have no presence flag, so to callers a missing value and 0 look the
    /// same.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"colorRank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int colorRank {
      get { return _colorRank; }
      set { _colorRank = value; }
    }

    [global::ProtoBuf.ProtoMember(4, IsRequired = true, Name=@"star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int star {
      get { return _star; }
      set { _star = value; }
    }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"casualty", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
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

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int row {
      get { return _row ?? default(int); }
      set { _row = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rowSpecified {
      get { return _row != null; }
      // With row holding 3, rowSpecified = false nulls it and row then reads 0; setting
      // rowSpecified = true afterwards brings back 0, not 3.
      set { if (value == (_row == null)) _row = value ? row : (int?)null; }
    }
    private bool ShouldSerializerow() { return rowSpecified; }
    private void Resetrow() { rowSpecified = false; }

    /// <summary>
    /// Tag 7 is a plain varint, so a negative col takes ten bytes on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"col", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int col {
      get { return _col ?? default(int); }
      set { _col = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool colSpecified {
      get { return _col != null; }
      set { if (value == (_col == null)) _col = value ? col : (int?)null; }
    }
    private bool ShouldSerializecol() { return colSpecified; }
    private void Resetcol() { colSpecified = false; }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"mainAbilityLv", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int mainAbilityLv {
      get { return _mainAbilityLv ?? default(int); }
      set { _mainAbilityLv = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool mainAbilityLvSpecified {
      get { return _mainAbilityLv != null; }
      set { if (value == (_mainAbilityLv == null)) _mainAbilityLv = value ? mainAbilityLv : (int?)null; }
    }
    /// <summary>
    /// protobuf-net finds this method by name, so an unset mainAbilityLv produces no tag 8.
    /// </summary>
    private bool ShouldSerializemainAbilityLv() { return mainAbilityLvSpecified; }
    private void ResetmainAbilityLv() { mainAbilityLvSpecified = false; }

    /// <summary>
    /// Receives fields with unknown tags during reading and is allocated only when the first one
    /// appears.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
