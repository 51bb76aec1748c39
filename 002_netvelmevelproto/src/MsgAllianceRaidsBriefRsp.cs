/*
 * Response message combining a required integer alliancePoint at field number 1 with a repeated
 * list of AllianceRaidsChapterBrief sub-messages at field number 2. The integer is written even
 * when zero, while the list contributes one nested message per element and nothing when empty.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MsgAllianceRaidsBriefRsp")]
  public class MsgAllianceRaidsBriefRsp : global::ProtoBuf.IExtensible {
    private int _alliancePoint;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"alliancePoint", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int alliancePoint {
      get { return _alliancePoint; }
      set { _alliancePoint = value; }
    }
    /// <summary>
    /// Readonly and getter-only, so protobuf-net adds decoded entries to this existing list instead
    /// of replacing it.
    /// </summary>
    private readonly global::System.Collections.Generic.List<AllianceRaidsChapterBrief> _chapters = new global::System.Collections.Generic.List<AllianceRaidsChapterBrief>();
    [global::ProtoBuf.ProtoMember(2, Name=@"chapters", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceRaidsChapterBrief> chapters {
      get { return _chapters; }
    }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing) {
      return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
  }

}
