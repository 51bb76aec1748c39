/*
 * Holds the fortune teller reward request with one required flag, costGem, which the serializer
 * always writes as a varint of 0 or 1, even when it is false. There is no presence tracking here,
 * and unknown fields are kept in extensionObject.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgFortuneTellerDoRewardReq")]
  public partial class MsgFortuneTellerDoRewardReq : global::ProtoBuf.IExtensible
  {
    private bool _costGem;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"costGem", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool costGem
    {
      get { return _costGem; }
      set { _costGem = value; }
    }
    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
