/*
 * Protobuf-net message with three independent optional int fields, numbered 1 to 3: payloadId,
 * initiatorId and targetId. Each has a nullable backing field, a getter that returns 0 when it is
 * unset, and a Specified flag that its ShouldSerialize method checks, so only assigned fields are
 * encoded and a reader can tell an explicit 0 from an absent field. Each Reset method clears its
 * field through that flag.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto
{
  [global::System.Serializable, ProtoContract(Name=@"CombatCommandArmyFireProjectile")]
  public class CombatCommandArmyFireProjectile : global::ProtoBuf.IExtensible
  {
    private int? _payloadId;
    private int? _initiatorId;
    private int? _targetId;
    private IExtension extensionObject;
    [ProtoMember(1, IsRequired = false, Name=@"payloadId", DataFormat = DataFormat.TwosComplement)]
    public int payloadId
    {
      get { return _payloadId ?? default(int); }
      set { _payloadId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool payloadIdSpecified
    {
      get { return _payloadId != null; }
      // The setter acts only when the state would change: value == (_payloadId == null) is true
      // for "set true while absent" and for "set false while present". Setting it true while
      // absent stores the getter's default, so payloadId becomes an explicit 0.
      set { if (value == (_payloadId==null)) _payloadId = value ? this.payloadId : (int?)null; }
    }
    private bool ShouldSerializepayloadId() { return payloadIdSpecified; }
    private void ResetpayloadId() { payloadIdSpecified = false; }
    
    [ProtoMember(2, IsRequired = false, Name=@"initiatorId", DataFormat = DataFormat.TwosComplement)]
    public int initiatorId
    {
      get { return _initiatorId ?? default(int); }
      set { _initiatorId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool initiatorIdSpecified
    {
      get { return _initiatorId != null; }
      set { if (value == (_initiatorId==null)) _initiatorId = value ? this.initiatorId : (int?)null; }
    }
    private bool ShouldSerializeinitiatorId() { return initiatorIdSpecified; }
    private void ResetinitiatorId() { initiatorIdSpecified = false; }
    
    [ProtoMember(3, IsRequired = false, Name=@"targetId", DataFormat = DataFormat.TwosComplement)]
    public int targetId
    {
      get { return _targetId ?? default(int); }
      set { _targetId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool targetIdSpecified
    {
      get { return _targetId != null; }
      set { if (value == (_targetId==null)) _targetId = value ? this.targetId : (int?)null; }
    }
    private bool ShouldSerializetargetId() { return targetIdSpecified; }
    private void ResettargetId() { targetIdSpecified = false; }
    
    /// <summary>
    /// Fields that this class does not declare are kept in extensionObject while reading, so a
    /// message that is read and then written again keeps them.
    /// </summary>
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
