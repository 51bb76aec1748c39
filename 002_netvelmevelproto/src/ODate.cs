/*
 * Calendar-style contract with required int year, month and day in fields 1 to 3, all written as
 * plain varints.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ODate")]
  public class ODate : global::ProtoBuf.IExtensible {
    private int _year;
    private int _month;
    private int _day;
    /// <summary>
    /// No range check is made: the setters accept any int, so a month of 13 or a day of 0 is stored
    /// and sent as given.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"year", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int year {
      get { return _year; }
      set { _year = value; }
    }

    /// <summary>
    /// Varint size grows with the value: a four-digit year needs two bytes (values 128 to 16383),
    /// while a month fits in one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"month", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int month {
      get { return _month; }
      set { _month = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"day", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int day {
      get { return _day; }
      set { _day = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
