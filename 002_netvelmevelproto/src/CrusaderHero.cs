/*
 * Describes one hero entry: id, hpRate and defeat are always written, while row, column and maxHp
 * are optional. Each optional int lives in a nullable field shared by its getter, Specified
 * property, ShouldSerialize and Reset methods. The getter turns null into 0, and the serializer
 * writes the field only while it is non-null. So a hero at row 0 with rowSpecified true sends
 * field 4, while an unset row sends nothing yet still reads as 0.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CrusaderHero")]
  public class CrusaderHero : global::ProtoBuf.IExtensible {
    private string _id;
    private int _hpRate;
    private bool _defeat;
    private int? _row;
    private int? _column;
    private int? _maxHp;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    /// <summary>
    /// IsRequired makes hpRate and defeat go out even when they hold 0 or false, unlike the
    /// optional fields below.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"hpRate", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int hpRate {
      get { return _hpRate; }
      set { _hpRate = value; }
    }
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"defeat", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool defeat {
      get { return _defeat; }
      set { _defeat = value; }
    }
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"row", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int row {
      get { return _row ?? default(int); }
      set { _row = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool rowSpecified {
      get { return _row != null; }
      set {
        // Setting true on an unset row stores 0, and setting false on a set row clears it; any
        // other call changes nothing.
        if (value == (_row == null)) _row = value ? row : (int?)null;
      }
    }
    private bool ShouldSerializerow() { return rowSpecified; }
    private void Resetrow() { rowSpecified = false; }

    [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"column", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int column {
      get { return _column ?? default(int); }
      set { _column = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool columnSpecified {
      get { return _column != null; }
      set {
        if (value == (_column == null)) _column = value ? column : (int?)null;
      }
    }
    private bool ShouldSerializecolumn() { return columnSpecified; }
    private void Resetcolumn() { columnSpecified = false; }

    [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"maxHp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int maxHp {
      get { return _maxHp ?? default(int); }
      set { _maxHp = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool maxHpSpecified {
      get { return _maxHp != null; }
      set {
        // This works the same way as rowSpecified. For example, with maxHp set to 120, setting
        // maxHpSpecified to false makes the field null and the getter return 0.
        if (value == (_maxHp == null)) _maxHp = value ? maxHp : (int?)null;
      }
    }
    private bool ShouldSerializemaxHp() { return maxHpSpecified; }
    private void ResetmaxHp() { maxHpSpecified = false; }

    /// <summary>
    /// Keeps unknown wire fields so they are written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
