/*
 * Holds a notification with a repeated list of dungeons in field 1. The list exists from
 * construction and cannot be reassigned, so deserialization appends each dungeon to it, and an
 * empty list writes nothing. Unknown fields are kept in extensionObject.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDungeonNty")]
  public partial class MsgDungeonNty : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<net.velmevel.proto.Dungeon> _dungeons = new global::System.Collections.Generic.List<net.velmevel.proto.Dungeon>();
    [global::ProtoBuf.ProtoMember(1, Name=@"dungeons", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<net.velmevel.proto.Dungeon> dungeons
    {
      get { return _dungeons; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
