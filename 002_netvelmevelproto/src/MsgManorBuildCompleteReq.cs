/*
 * Protobuf-net request naming a BuildingType in required tag 1 and an optional gemCurrency amount
 * in tag 2. The amount sits in a nullable field so an unset amount differs from a zero one; the
 * Specified flag and the ShouldSerialize/Reset pair expose that state.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgManorBuildCompleteReq")]
  public class MsgManorBuildCompleteReq : global::ProtoBuf.IExtensible {
    private BuildingType _type;
    private int? _gemCurrency;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public BuildingType type {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"gemCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int gemCurrency {
      get { return _gemCurrency ?? default(int); }
      set { _gemCurrency = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool gemCurrencySpecified {
      get { return _gemCurrency != null; }
      // Trace: with _gemCurrency null, setting true stores 0; setting false on 25 clears it to
      // null; setting the state it already has changes nothing.
      set { if (value == (_gemCurrency == null)) _gemCurrency = value ? gemCurrency : (int?)null; }
    }
    private bool ShouldSerializegemCurrency() { return gemCurrencySpecified; }
    private void ResetgemCurrency() { gemCurrencySpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
