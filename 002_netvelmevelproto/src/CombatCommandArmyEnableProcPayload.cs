/*
 * Protobuf-net message with one optional int, buffId, as field 1; the getter returns 0 when it is
 * absent, so buffIdSpecified is the presence test.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto
{
  [global::System.Serializable, ProtoContract(Name=@"CombatCommandArmyEnableProcPayload")]
  public class CombatCommandArmyEnableProcPayload : global::ProtoBuf.IExtensible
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
      // Setting this to true while buffId is absent stores the getter's 0, which makes an explicit
      // 0 present; setting it to false clears the value, and a request that matches the current
      // state changes nothing.
      set { if (value == (_buffId==null)) _buffId = value ? this.buffId : (int?)null; }
    }
    private bool ShouldSerializebuffId() { return buffIdSpecified; }
    private void ResetbuffId() { buffIdSpecified = false; }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
    
}
