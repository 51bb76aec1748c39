/*
 * Push notification contract: a required PushEventType in field 1, then three optional parts, an
 * allianceId long, a premiumBuy nested value and an AllianceEvent enum, each present or absent
 * independently. The long and the enum keep presence in nullable backing fields with Specified,
 * ShouldSerialize and Reset members so protobuf-net can tell unset from a real 0, while premiumBuy
 * uses null for absence.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"PushEvent")]
  public class PushEvent : global::ProtoBuf.IExtensible {
    private PushEventType _type;
    private long? _allianceId;
    private PremiumBuyInfo _premiumBuy = null;
    private AllianceEvent? _allianceEvent;
    /// <summary>
    /// The enum goes out as its numeric value in a plain varint, and it is written even when it
    /// holds the zero value.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"type", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public PushEventType type {
      get { return _type; }
      set { _type = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"allianceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long allianceId {
      // Unset reads as 0, so check allianceIdSpecified before trusting an id of 0.
      get { return _allianceId ?? default(long); }
      set { _allianceId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allianceIdSpecified {
      get { return _allianceId != null; }
      // True on an unset id stores 0 and makes field 2 serialize; false drops it back to null;
      // setting the current state does nothing.
      set { if (value == (_allianceId == null)) _allianceId = value ? allianceId : (long?)null; }
    }
    private bool ShouldSerializeallianceId() { return allianceIdSpecified; }
    private void ResetallianceId() { allianceIdSpecified = false; }

    // The type of premiumBuy is never named by the serializer; PremiumBuyInfo, as PlayerMessage hands it to MsgPremiumShopBuyRsp.info.
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"premiumBuy", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public PremiumBuyInfo premiumBuy {
      get { return _premiumBuy; }
      set { _premiumBuy = value; }
    }

    /// <summary>
    /// Written as the enum's numeric value in a plain varint.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"allianceEvent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AllianceEvent allianceEvent {
      // When unset this returns default(AllianceEvent), which cannot be told from an explicit zero
      // without allianceEventSpecified.
      get { return _allianceEvent ?? default(AllianceEvent); }
      set { _allianceEvent = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool allianceEventSpecified {
      get { return _allianceEvent != null; }
      set { if (value == (_allianceEvent == null)) _allianceEvent = value ? allianceEvent : (AllianceEvent?)null; }
    }
    private bool ShouldSerializeallianceEvent() { return allianceEventSpecified; }
    private void ResetallianceEvent() { allianceEventSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
