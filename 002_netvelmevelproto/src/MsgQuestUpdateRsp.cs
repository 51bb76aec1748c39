/*
 * Protobuf-net response returning two repeated lists: QuestNode entries in tag 1 and
 * QuestHistoryNode entries in tag 2.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgQuestUpdateRsp")]
  public class MsgQuestUpdateRsp : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Both lists are readonly fields built with the message; decoding appends to them, so merging
    /// a second payload into one instance adds to the entries already there. Empty lists write
    /// nothing.
    /// </summary>
    private readonly global::System.Collections.Generic.List<QuestNode> _quests = new global::System.Collections.Generic.List<QuestNode>();
    private readonly global::System.Collections.Generic.List<QuestHistoryNode> _questHistory = new global::System.Collections.Generic.List<QuestHistoryNode>();
    [global::ProtoBuf.ProtoMember(1, Name=@"quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestNode> quests {
      get { return _quests; }
    }

    [global::ProtoBuf.ProtoMember(2, Name=@"questHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<QuestHistoryNode> questHistory {
      get { return _questHistory; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
