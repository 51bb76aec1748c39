/*
 * Links a required packageId with an optional nested PremiumRecord. When record is null, field 2
 * is left out, and after reading it stays null unless the data carried it.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PremiumBuyInfo")]
  public class PremiumBuyInfo : global::ProtoBuf.IExtensible {
    private string _packageId;
    private PremiumRecord _record = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"packageId", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public string packageId {
      get { return _packageId; }
      set { _packageId = value; }
    }
    /// <summary>
    /// The nested record is written as a length-prefixed submessage under field 2.
    /// </summary>
    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"record", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PremiumRecord record {
      get { return _record; }
      set { _record = value; }
    }
    /// <summary>
    /// Keeps unknown wire fields for round-tripping.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
