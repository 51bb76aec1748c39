/*
 * Holds a game data update notification with a single optional game data sync message in field 1,
 * written as a length-prefixed nested message only when it is non-null. Unknown fields are kept in
 * extensionObject across a read and a write.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgGameDataUpdateNty")]
  public partial class MsgGameDataUpdateNty : global::ProtoBuf.IExtensible
  {
    private net.velmevel.proto.GameDataSync _data = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"data", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public net.velmevel.proto.GameDataSync data
    {
      get { return _data; }
      set { _data = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
