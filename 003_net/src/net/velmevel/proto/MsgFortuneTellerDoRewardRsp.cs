/*
 * Holds the fortune teller reward reply with one optional reward item as a nested message in field
 * 1; null means absent and nothing is written. On read, any existing reward instance is handed to
 * the item reader as its target. Unknown fields are kept in extensionObject.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgFortuneTellerDoRewardRsp")]
  public partial class MsgFortuneTellerDoRewardRsp : global::ProtoBuf.IExtensible
  {
    private net.velmevel.proto.GameThingInfo _reward = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"reward", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public net.velmevel.proto.GameThingInfo reward
    {
      get { return _reward; }
      set { _reward = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
