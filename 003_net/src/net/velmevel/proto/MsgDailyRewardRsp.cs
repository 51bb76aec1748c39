/*
 * Holds the daily reward reply: a required day-of-month integer, a list of reward items and an
 * optional date. The rewards list is created with the object and has no setter, so readers append
 * into it and callers fill it in place rather than replacing it. Unknown wire fields are kept in
 * extensionObject and written back out on serialization.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDailyRewardRsp")]
  public partial class MsgDailyRewardRsp : global::ProtoBuf.IExtensible
  {
    private int _dayOfMonth = default(int);
    /// <summary>
    /// Required, so the serializer writes it even when it is zero.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"dayOfMonth", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    [global::System.ComponentModel.DefaultValue(default(int))]
    public int dayOfMonth
    {
      get { return _dayOfMonth; }
      set { _dayOfMonth = value; }
    }
    private readonly global::System.Collections.Generic.List<net.velmevel.proto.GameThingInfo> _rewards = new global::System.Collections.Generic.List<net.velmevel.proto.GameThingInfo>();
    [global::ProtoBuf.ProtoMember(2, Name=@"rewards", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<net.velmevel.proto.GameThingInfo> rewards
    {
      get { return _rewards; }
    }
  
    /// <summary>
    /// Null means absent, and the serializer then skips field 3 entirely.
    /// </summary>
    private net.velmevel.proto.ODate _date = null;
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"date", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public net.velmevel.proto.ODate date
    {
      get { return _date; }
      set { _date = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
