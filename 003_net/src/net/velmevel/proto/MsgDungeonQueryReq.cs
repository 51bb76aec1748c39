/*
 * Holds a dungeon query request whose only field is a repeated list of strings named open, each
 * sent as its own field 1 entry. The list is never replaced, only filled in place, and an empty
 * list sends no field at all.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace net.velmevel.proto
{
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgDungeonQueryReq")]
  public partial class MsgDungeonQueryReq : global::ProtoBuf.IExtensible
  {
    private readonly global::System.Collections.Generic.List<string> _open = new global::System.Collections.Generic.List<string>();
    [global::ProtoBuf.ProtoMember(1, Name=@"open", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<string> open
    {
      get { return _open; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
