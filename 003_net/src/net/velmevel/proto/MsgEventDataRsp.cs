/*
 * Holds the event data reply as a repeated list of event info messages in field 1. The list is
 * created with the object and has no setter, so reading appends entries in wire order and callers
 * must add to it rather than assign it. Unknown fields go to extensionObject.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgEventDataRsp")]
  public partial class MsgEventDataRsp : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<net.velmevel.proto.EventInfo> _eventList = new global::System.Collections.Generic.List<net.velmevel.proto.EventInfo>();
    [global::ProtoBuf.ProtoMember(1, Name=@"eventList", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<net.velmevel.proto.EventInfo> eventList
    {
      get { return _eventList; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
