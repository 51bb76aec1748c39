/*
 * Snapshot of one raid chapter as a protobuf message: three required scalars (chapter number, end
 * time, state), four repeated lists of nested messages for drops, records, tries and request
 * queues, and two optional values for an attacking battle id and an ever-finished flag. The lists
 * are get-only and created up front, so deserialization fills them in place and they are never
 * null. The optional values sit in nullable backing fields behind Specified properties, which the
 * ShouldSerialize and Reset methods hand to protobuf-net, so each is written only when set.
 */
namespace net.velmevel.proto {
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsChapter")]
  public class AllianceRaidsChapter : global::ProtoBuf.IExtensible {
    private int _chapter;
    private long _endTime;
    private AllianceRaidsState _state;
    /// <summary>
    /// Each list maps to one repeated field number, 4 through 7, and each element is written as its
    /// own length-prefixed sub-message under that number, in list order.
    /// </summary>
    private readonly global::System.Collections.Generic.List<GameThingInfo> _drops = new global::System.Collections.Generic.List<GameThingInfo>();
    private readonly global::System.Collections.Generic.List<AllianceRaidsRecord> _records = new global::System.Collections.Generic.List<AllianceRaidsRecord>();
    private readonly global::System.Collections.Generic.List<AllianceRaidsTry> _tries = new global::System.Collections.Generic.List<AllianceRaidsTry>();
    private readonly global::System.Collections.Generic.List<AllianceRaidsRequestQueue> _requestQueues = new global::System.Collections.Generic.List<AllianceRaidsRequestQueue>();
    /// <summary>
    /// Null means no battle id was given; attackingBattleId then reads 0, so callers must check
    /// attackingBattleIdSpecified to tell an absent id from a real id of 0.
    /// </summary>
    private long? _attackingBattleId;
    /// <summary>
    /// Has three states on the backing side (null, false, true); the getter folds null into false,
    /// so only everFinishedSpecified shows whether the sender included the flag.
    /// </summary>
    private bool? _everFinished;
    [global::ProtoBuf.ProtoMember(1, IsRequired = true, Name=@"chapter", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public int chapter {
      get { return _chapter; }
      set { _chapter = value; }
    }

    [global::ProtoBuf.ProtoMember(2, IsRequired = true, Name=@"endTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long endTime {
      get { return _endTime; }
      set { _endTime = value; }
    }

    [global::ProtoBuf.ProtoMember(3, IsRequired = true, Name=@"state", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public AllianceRaidsState state {
      get { return _state; }
      set { _state = value; }
    }

    [global::ProtoBuf.ProtoMember(4, Name=@"drops", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<GameThingInfo> drops {
      get { return _drops; }
    }

    [global::ProtoBuf.ProtoMember(5, Name=@"records", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceRaidsRecord> records {
      get { return _records; }
    }

    [global::ProtoBuf.ProtoMember(6, Name=@"tries", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceRaidsTry> tries {
      get { return _tries; }
    }

    [global::ProtoBuf.ProtoMember(7, Name=@"requestQueues", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public global::System.Collections.Generic.List<AllianceRaidsRequestQueue> requestQueues {
      get { return _requestQueues; }
    }

    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"attackingBattleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
    public long attackingBattleId {
      get { return _attackingBattleId ?? default(long); }
      set { _attackingBattleId = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool attackingBattleIdSpecified {
      get { return _attackingBattleId != null; }
      // Switching on while null stores the getter's default, so setting attackingBattleIdSpecified
      // = true on a fresh object leaves attackingBattleId at 0 and makes field 8 be written as 0.
      set { if (value == (_attackingBattleId == null)) _attackingBattleId = value ? attackingBattleId : (long?)null; }
    }
    private bool ShouldSerializeattackingBattleId() { return attackingBattleIdSpecified; }
    private void ResetattackingBattleId() { attackingBattleIdSpecified = false; }

    [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"everFinished", DataFormat = global::ProtoBuf.DataFormat.Default)]
    public bool everFinished {
      get { return _everFinished ?? default(bool); }
      set { _everFinished = value; }
    }
    [global::System.Xml.Serialization.XmlIgnore]
    [global::System.ComponentModel.Browsable(false)]
    public bool everFinishedSpecified {
      get { return _everFinished != null; }
      set { if (value == (_everFinished == null)) _everFinished = value ? everFinished : (bool?)null; }
    }
    private bool ShouldSerializeeverFinished() { return everFinishedSpecified; }
    private void ReseteverFinished() { everFinishedSpecified = false; }

    private global::ProtoBuf.IExtension extensionObject;
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
