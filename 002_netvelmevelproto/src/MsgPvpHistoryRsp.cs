/*
 * Protobuf-net response holding two repeated MatchRecord lists, attackHistory in tag 1 and
 * defendHistory in tag 2, both created with the message and filled in place.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgPvpHistoryRsp")]
  public class MsgPvpHistoryRsp : global::ProtoBuf.IExtensible {
    private readonly global::System.Collections.Generic.List<MatchRecord> _attackHistory = new global::System.Collections.Generic.List<MatchRecord>();
    private readonly global::System.Collections.Generic.List<MatchRecord> _defendHistory = new global::System.Collections.Generic.List<MatchRecord>();
    /// <summary>
    /// The two lists share an element type and are kept apart by tag number alone; swapping the
    /// tags would silently swap the lists between sender and receiver.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1, Name=@"attackHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchRecord> attackHistory {
      get { return _attackHistory; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"defendHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<MatchRecord> defendHistory {
      get { return _defendHistory; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
