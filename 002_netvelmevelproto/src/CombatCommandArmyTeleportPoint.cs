/*
 * Protobuf-net message with one nested MsgVector3, location, as field 1. It starts as null and has
 * no presence flag: protobuf-net skips the field while location is null, and a message without the
 * field reads back with location null.
 */
using System;
using ProtoBuf;

namespace net.velmevel.proto
{
  [global::System.Serializable, ProtoContract(Name=@"CombatCommandArmyTeleportPoint")]
  public class CombatCommandArmyTeleportPoint : global::ProtoBuf.IExtensible
  {
    private IExtension extensionObject;
    private MsgVector3 _location = null;
    [ProtoMember(1, IsRequired = false, Name=@"location", DataFormat = DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgVector3 location
    {
      get { return _location; }
      set { _location = value; }
    }
    IExtension IExtensible.GetExtensionObject(bool createIfMissing)
    { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
  
}
