/*
 * Holds a notification with one optional defender info message under field 1; a null value means
 * the field is absent and nothing is written for it. Unknown fields are kept in extensionObject so
 * they survive a read and a rewrite.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDefenderTeamNty")]
  public partial class MsgDefenderTeamNty : global::ProtoBuf.IExtensible
  {
    private net.velmevel.proto.DefenderInfo _defenders = null;
    [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"defenders", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public net.velmevel.proto.DefenderInfo defenders
    {
      get { return _defenders; }
      set { _defenders = value; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
