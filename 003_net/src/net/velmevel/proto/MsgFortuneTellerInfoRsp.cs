/*
 * Holds the fortune teller info reply: two required integers, refreshTime and count, which are
 * always written even at zero, and an optional lootStr string. There are no presence flags, so a
 * reader cannot tell an absent lootStr from an empty one, because both leave the empty-string
 * default.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgFortuneTellerInfoRsp")]
  public partial class MsgFortuneTellerInfoRsp : global::ProtoBuf.IExtensible
  {
    private int _refreshTime = default(int);
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"refreshTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int refreshTime
    {
      get { return _refreshTime; }
      set { _refreshTime = value; }
    }
    private int _count;
    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int count
    {
      get { return _count; }
      set { _count = value; }
    }
    private string _lootStr = string.Empty;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"lootStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue("")]
    public string lootStr
    {
      get { return _lootStr; }
      // Null may be assigned; the serializer then omits field 3, and a reader on the other side
      // sees the empty default.
      set { _lootStr = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
