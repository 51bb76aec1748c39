/*
 * Protobuf-net message carrying one optional bool, activate, as field 1. The getter returns false
 * when nothing has been set, so activate alone cannot tell an explicit false from an absent field.
 * activateSpecified makes that distinction, and ShouldSerializeactivate keeps an absent field out
 * of the encoded message.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto
{
  [global::System.Serializable, ProtoContract(Name=@"CombatCommandArmyStun")]
  public class CombatCommandArmyStun : global::ProtoBuf.IExtensible
  {
    private bool? _activate;
    private IExtension extensionObject;
    [ProtoMember(1, IsRequired = false, Name=@"activate", DataFormat = DataFormat.Default)]
    public bool activate
    {
      get { return _activate ?? default(bool); }
      set { _activate = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [System.ComponentModel.Browsable(false)]
    public bool activateSpecified
    {
      get { return _activate != null; }
      set { if (value == (_activate==null)) _activate = value ? this.activate : (bool?)null; }
    }
    private bool ShouldSerializeactivate() { return activateSpecified; }
    private void Resetactivate() { activateSpecified = false; }
    
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
