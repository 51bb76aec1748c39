/*
 * Protobuf-net message holding one optional int, buffId, as field 1. The nullable backing field
 * separates an absent buffId from an explicit 0, and ShouldSerializebuffId has protobuf-net write
 * the field only when it is present. Fields that this class does not declare are kept in
 * extensionObject when a message is read.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto
{
  [global::System.Serializable, ProtoContract(Name=@"CombatCommandArmyDisableProcPayload")]
  public class CombatCommandArmyDisableProcPayload : global::ProtoBuf.IExtensible
  {
    private int? _buffId;
    private IExtension extensionObject;
    [ProtoMember(1, IsRequired = false, Name=@"buffId", DataFormat = DataFormat.TwosComplement)]
    public int buffId
    {
      get { return _buffId ?? default(int); }
      set { _buffId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool buffIdSpecified
    {
      get { return _buffId != null; }
      set { if (value == (_buffId==null)) _buffId = value ? this.buffId : (int?)null; }
    }
    private bool ShouldSerializebuffId() { return buffIdSpecified; }
    private void ResetbuffId() { buffIdSpecified = false; }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
