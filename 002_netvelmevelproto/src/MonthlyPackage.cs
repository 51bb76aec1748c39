/*
 * Holds a string id and two int values, dayOfPackage and secOfBuy. All three are required, so all
 * are written each time, even when an int is 0.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MonthlyPackage")]
  public class MonthlyPackage : global::ProtoBuf.IExtensible {
    private string _id;
    private int _dayOfPackage;
    private int _secOfBuy;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"id", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string id {
      get { return _id; }
      set { _id = value; }
    }
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"dayOfPackage", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int dayOfPackage {
      get { return _dayOfPackage; }
      set { _dayOfPackage = value; }
    }
    /// <summary>
    /// secOfBuy is a 32-bit int written as a plain varint, so a negative value takes ten bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"secOfBuy", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int secOfBuy {
      get { return _secOfBuy; }
      set { _secOfBuy = value; }
    }
    /// <summary>
    /// Unknown fields read from the wire are kept here and written back out.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
