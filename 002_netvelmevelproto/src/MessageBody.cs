/*
 * Defines the envelope that carries payload messages for the protocol. Each property holds an
 * optional nested message, and protobuf-net maps each one to a fixed field number. Serializing
 * writes every non-null property as a length-delimited sub-message under its number. Deserializing
 * fills in whichever numbers arrive and leaves the others null. Numbers this class does not
 * declare are kept in the extension object, so they survive a read-then-write round trip. Nothing
 * in the class limits how many properties are set at once, so callers decide which ones to fill
 * and which to inspect.
 */
namespace net.velmevel.proto {
  /// <summary>
  /// The contract name is used only when protobuf-net describes the schema. The binary encoding
  /// carries field numbers alone, so this name never appears in the bytes. Serializable is a
  /// separate marker for .NET runtime serialization and does not change the protobuf format.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MessageBody")]
  public class MessageBody : global::ProtoBuf.IExtensible {
    /// <summary>
    /// Deserialization creates a fresh instance through this parameterless constructor before
    /// reading fields into it, because the contract does not ask protobuf-net to skip constructors.
    /// A new instance has every body property null and no extension data, so serializing it
    /// unchanged produces zero bytes.
    /// </summary>
    public MessageBody() {}

    /// <summary>
    /// Null is what marks field 3 as absent. Every backing field below starts the same way, so a
    /// new envelope carries no payload until a property is assigned.
    /// </summary>
    private MsgCombatInitReq _combatInitReq = null;
    /// <summary>
    /// Field 3 with the length-delimited wire type gives a key of 3 × 8 + 2 = 26, one byte. An
    /// instance that writes no fields of its own still costs two bytes here, 26 and a zero length,
    /// while null costs nothing, so a receiver can tell an empty payload from an absent one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"combatInitReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatInitReq combatInitReq {
      // The getter returns the stored reference itself. Edits made to the returned object change
      // what this envelope will serialize.
      get { return _combatInitReq; }
      // The setter does no validation and has no exclusivity check. Assigning here leaves every
      // other property as it was, and assigning null drops field 3 from the next serialization.
      set { _combatInitReq = value; }
    }
    private MsgCombatInitRsp _combatInitRsp = null;
    /// <summary>
    /// The key is 4 × 8 + 2 = 34. IsRequired = false lets a decoded envelope lack this number
    /// without error, and the property then stays null. Nothing in the class ties this member to
    /// the one at 3 beyond the neighbouring number and name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"combatInitRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatInitRsp combatInitRsp {
      // The getter returns null both when field 4 never arrived and when it was cleared by
      // assigning null. The two cases cannot be told apart from here.
      get { return _combatInitRsp; }
      set { _combatInitRsp = value; }
    }
    private MsgCombatStartReq _combatStartReq = null;
    /// <summary>
    /// No member is declared for numbers 5 and 6. On read, fields with those numbers go to the
    /// extension object, and on write they come back out of it unchanged. The key for 7 is 58.
    /// </summary>
    [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"combatStartReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatStartReq combatStartReq {
      get { return _combatStartReq; }
      // Assigning one instance to two envelopes makes them share it. A later change to that
      // instance shows up in both when each is serialized.
      set { _combatStartReq = value; }
    }
    private MsgCombatStartRsp _combatStartRsp = null;
    /// <summary>
    /// The key for 8 is 66. If field 8 occurs twice in the input, protobuf merge rules fold the
    /// second occurrence into the instance built from the first rather than replacing it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"combatStartRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatStartRsp combatStartRsp {
      get { return _combatStartRsp; }
      set { _combatStartRsp = value; }
    }
    private MsgCombatOpponentListReq _combatOpponentListReq = null;
    /// <summary>
    /// The key for 11 is 90, and 9 and 10 are free. The length written after a key is a varint: a
    /// sub-message body of up to 127 bytes takes one length byte, and 128 to 16383 bytes take two.
    /// </summary>
    [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name=@"combatOpponentListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatOpponentListReq combatOpponentListReq {
      get { return _combatOpponentListReq; }
      set { _combatOpponentListReq = value; }
    }
    private MsgCombatOpponentListRsp _combatOpponentListRsp = null;
    /// <summary>
    /// The key for 12 is 98. Numbers 13 to 15 would still give one-byte keys, but the next declared
    /// number is 25.
    /// </summary>
    [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"combatOpponentListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatOpponentListRsp combatOpponentListRsp {
      get { return _combatOpponentListRsp; }
      set { _combatOpponentListRsp = value; }
    }
    private MsgCombatSurrenderReq _combatSurrenderReq = null;
    /// <summary>
    /// Above 15 a key no longer fits in one byte. Here 25 × 8 + 2 = 202 is written as the varint
    /// bytes 0xCA 0x01. Numbers 13 through 24 are unused in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(25, IsRequired = false, Name=@"combatSurrenderReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatSurrenderReq combatSurrenderReq {
      get { return _combatSurrenderReq; }
      set { _combatSurrenderReq = value; }
    }
    private MsgCombatBattleListReq _combatBattleListReq = null;
    /// <summary>
    /// The key 210 encodes as 0xD2 0x01. The list response that shares this name stem sits at 71,
    /// not 27, so a member's number cannot be inferred from its partner's; it has to be read from
    /// the attribute.
    /// </summary>
    [global::ProtoBuf.ProtoMember(26, IsRequired = false, Name=@"combatBattleListReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatBattleListReq combatBattleListReq {
      get { return _combatBattleListReq; }
      set { _combatBattleListReq = value; }
    }
    private MsgCombatEndReq _combatEndReq = null;
    /// <summary>
    /// The key 410 encodes as 0x9A 0x03. Numbers 27 through 50 are free, and any of them arriving
    /// on the wire is kept as extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(51, IsRequired = false, Name=@"combatEndReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatEndReq combatEndReq {
      get { return _combatEndReq; }
      set { _combatEndReq = value; }
    }
    private MsgCombatEndRsp _combatEndRsp = null;
    /// <summary>
    /// The key is 418, written as 0xA2 0x03. Changing the number on this attribute changes the
    /// bytes, so peers that still use 52 would stop recognising the field.
    /// </summary>
    [global::ProtoBuf.ProtoMember(52, IsRequired = false, Name=@"combatEndRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatEndRsp combatEndRsp {
      get { return _combatEndRsp; }
      set { _combatEndRsp = value; }
    }
    private MsgCampaignRaidReq _campaignRaidReq = null;
    /// <summary>
    /// The campaign members take 53 and 54, inside the run of combat numbers, so name prefixes do
    /// not mark number ranges. The key 426 encodes as 0xAA 0x03.
    /// </summary>
    [global::ProtoBuf.ProtoMember(53, IsRequired = false, Name=@"campaignRaidReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCampaignRaidReq campaignRaidReq {
      get { return _campaignRaidReq; }
      set { _campaignRaidReq = value; }
    }
    private MsgCampaignRaidRsp _campaignRaidRsp = null;
    /// <summary>
    /// Renaming this property or its Name value leaves the binary encoding untouched, because only
    /// 54 travels on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(54, IsRequired = false, Name=@"campaignRaidRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCampaignRaidRsp campaignRaidRsp {
      get { return _campaignRaidRsp; }
      set { _campaignRaidRsp = value; }
    }
    private MsgCombatBattleListRsp _combatBattleListRsp = null;
    /// <summary>
    /// Members are listed in ascending number order rather than grouped by name, which is why this
    /// follows the raid members. protobuf-net rejects a type in which two members share a number
    /// when it builds its model, so a reused number fails at that point and not silently.
    /// </summary>
    [global::ProtoBuf.ProtoMember(71, IsRequired = false, Name=@"combatBattleListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatBattleListRsp combatBattleListRsp {
      get { return _combatBattleListRsp; }
      set { _combatBattleListRsp = value; }
    }
    private MsgCombatReplayReq _combatReplayReq = null;
    /// <summary>
    /// The key 578 encodes as 0xC2 0x04. Numbers 55 through 70 are free.
    /// </summary>
    [global::ProtoBuf.ProtoMember(72, IsRequired = false, Name=@"combatReplayReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatReplayReq combatReplayReq {
      get { return _combatReplayReq; }
      set { _combatReplayReq = value; }
    }
    private MsgCombatReplayRsp _combatReplayRsp = null;
    /// <summary>
    /// Number 73 is written only when this property is non-null. Setting it together with the
    /// property at 72 sends both in one envelope.
    /// </summary>
    [global::ProtoBuf.ProtoMember(73, IsRequired = false, Name=@"combatReplayRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatReplayRsp combatReplayRsp {
      get { return _combatReplayRsp; }
      set { _combatReplayRsp = value; }
    }
    private MsgCombatReplaySummaryReq _combatReplaySummaryReq = null;
    /// <summary>
    /// The summary members take 74 and 75, directly after the replay members at 72 and 73.
    /// </summary>
    [global::ProtoBuf.ProtoMember(74, IsRequired = false, Name=@"combatReplaySummaryReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatReplaySummaryReq combatReplaySummaryReq {
      get { return _combatReplaySummaryReq; }
      set { _combatReplaySummaryReq = value; }
    }
    private MsgCombatReplaySummaryRsp _combatReplaySummaryRsp = null;
    /// <summary>
    /// Null here and a zero-length sub-message at 75 are different on the wire. The first produces
    /// no bytes, and the second produces a key followed by a length of 0.
    /// </summary>
    [global::ProtoBuf.ProtoMember(75, IsRequired = false, Name=@"combatReplaySummaryRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombatReplaySummaryRsp combatReplaySummaryRsp {
      // Reading never allocates. Code that dereferences the result needs a null check first,
      // because absence is the normal state.
      get { return _combatReplaySummaryRsp; }
      set { _combatReplaySummaryRsp = value; }
    }
    private MsgBiLog _biLog = null;
    /// <summary>
    /// The key 794 encodes as 0x9A 0x06. Its first byte matches the first byte for 51, because both
    /// keys leave 26 after dividing by 128; the bytes differ only in the high part.
    /// </summary>
    [global::ProtoBuf.ProtoMember(99, IsRequired = false, Name=@"biLog", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgBiLog biLog {
      get { return _biLog; }
      // Assigning this does not clear whichever payload was set before. Reusing an envelope for a
      // second send therefore needs the earlier property set back to null, or it is sent again
      // alongside.
      set { _biLog = value; }
    }
    private MsgCrusaderRestartReq _crusaderRestartReq = null;
    /// <summary>
    /// The key 2410 encodes as 0xEA 0x12. Numbers 100 to 300 are unused, and the crusader members
    /// start here at 301.
    /// </summary>
    [global::ProtoBuf.ProtoMember(301, IsRequired = false, Name=@"crusaderRestartReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCrusaderRestartReq crusaderRestartReq {
      get { return _crusaderRestartReq; }
      set { _crusaderRestartReq = value; }
    }
    private MsgCrusaderNty _crusaderNty = null;
    /// <summary>
    /// The property name and contract Name both end in Nty. Like every other member, it is decoded
    /// the same way as the request and response members; no code here treats it differently by
    /// suffix.
    /// </summary>
    [global::ProtoBuf.ProtoMember(302, IsRequired = false, Name=@"crusaderNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCrusaderNty crusaderNty {
      get { return _crusaderNty; }
      set { _crusaderNty = value; }
    }
    private MsgCrusaderChestOpenReq _crusaderOpenChestReq = null;
    /// <summary>
    /// The property and contract Name put the words in a different order from the type
    /// MsgCrusaderChestOpenReq. The difference affects schema text and reflection-based lookups
    /// only, since the wire carries 303.
    /// </summary>
    [global::ProtoBuf.ProtoMember(303, IsRequired = false, Name=@"crusaderOpenChestReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCrusaderChestOpenReq crusaderOpenChestReq {
      get { return _crusaderOpenChestReq; }
      set { _crusaderOpenChestReq = value; }
    }
    private MsgDungeonQueryReq _dungeonQueryReq = null;
    /// <summary>
    /// The key 2490 encodes as 0xBA 0x13. Numbers 304 to 310 are not declared.
    /// </summary>
    [global::ProtoBuf.ProtoMember(311, IsRequired = false, Name=@"dungeonQueryReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgDungeonQueryReq dungeonQueryReq {
      get { return _dungeonQueryReq; }
      set { _dungeonQueryReq = value; }
    }
    private MsgDungeonNty _dungeonNty = null;
    /// <summary>
    /// The dungeon members take 311 and 312, directly adjacent.
    /// </summary>
    [global::ProtoBuf.ProtoMember(312, IsRequired = false, Name=@"dungeonNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgDungeonNty dungeonNty {
      get { return _dungeonNty; }
      set { _dungeonNty = value; }
    }
    private MsgManorEnterRsp _manorEnterRsp = null;
    /// <summary>
    /// Numbers 401 to 403 are not declared here. Bytes arriving with them end up in the extension
    /// object, not in any property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(404, IsRequired = false, Name=@"manorEnterRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgManorEnterRsp manorEnterRsp {
      get { return _manorEnterRsp; }
      set { _manorEnterRsp = value; }
    }
    private MsgManorBuildReq _manorBuildReq = null;
    /// <summary>
    /// The manor members skip 406 between this one and the build-complete member at 407.
    /// </summary>
    [global::ProtoBuf.ProtoMember(405, IsRequired = false, Name=@"manorBuildReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgManorBuildReq manorBuildReq {
      get { return _manorBuildReq; }
      set { _manorBuildReq = value; }
    }
    private MsgManorBuildCompleteReq _manorBuildCompleteReq = null;
    /// <summary>
    /// The setter stores whatever reference it is given, including one still held and changed by
    /// the caller after assignment.
    /// </summary>
    [global::ProtoBuf.ProtoMember(407, IsRequired = false, Name=@"manorBuildCompleteReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgManorBuildCompleteReq manorBuildCompleteReq {
      get { return _manorBuildCompleteReq; }
      set { _manorBuildCompleteReq = value; }
    }
    private MsgManorGatherReq _manorGatherReq = null;
    /// <summary>
    /// Numbers 409 and 410 are consecutive, while 408 is unused.
    /// </summary>
    [global::ProtoBuf.ProtoMember(409, IsRequired = false, Name=@"manorGatherReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgManorGatherReq manorGatherReq {
      get { return _manorGatherReq; }
      set { _manorGatherReq = value; }
    }
    private MsgManorGatherRsp _manorGatherRsp = null;
    /// <summary>
    /// A decoded response at 410 appears here only if the sender used exactly that number; a peer
    /// that placed it elsewhere would leave this null and fill the extension object instead.
    /// </summary>
    [global::ProtoBuf.ProtoMember(410, IsRequired = false, Name=@"manorGatherRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgManorGatherRsp manorGatherRsp {
      get { return _manorGatherRsp; }
      set { _manorGatherRsp = value; }
    }
    private MsgManorBuildCancelReq _manorBuildCancelReq = null;
    /// <summary>
    /// Numbers 411 to 416 are free, so the cancel members start at 417.
    /// </summary>
    [global::ProtoBuf.ProtoMember(417, IsRequired = false, Name=@"manorBuildCancelReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgManorBuildCancelReq manorBuildCancelReq {
      get { return _manorBuildCancelReq; }
      set { _manorBuildCancelReq = value; }
    }
    private MsgManorBuildCancelRsp _manorBuildCancelRsp = null;
    /// <summary>
    /// The key 3346 stays within two varint bytes, as every number up to 2047 does.
    /// </summary>
    [global::ProtoBuf.ProtoMember(418, IsRequired = false, Name=@"manorBuildCancelRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgManorBuildCancelRsp manorBuildCancelRsp {
      get { return _manorBuildCancelRsp; }
      set { _manorBuildCancelRsp = value; }
    }
    private MsgManorBuildingInfoNty _manorBuildingInfoNty = null;
    /// <summary>
    /// Number 430 is the last manor member. Numbers 419 to 429 and 431 to 800 have no member here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(430, IsRequired = false, Name=@"manorBuildingInfoNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgManorBuildingInfoNty manorBuildingInfoNty {
      get { return _manorBuildingInfoNty; }
      set { _manorBuildingInfoNty = value; }
    }
    private MsgPlayerDataReq _playerDataReq = null;
    /// <summary>
    /// An envelope holding only an empty instance here serializes to three bytes: the key 6410 as
    /// 0x8A 0x32, then a zero length.
    /// </summary>
    [global::ProtoBuf.ProtoMember(801, IsRequired = false, Name=@"playerDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerDataReq playerDataReq {
      get { return _playerDataReq; }
      // Setting null after a send keeps this payload out of the next serialization of the same
      // envelope.
      set { _playerDataReq = value; }
    }
    private MsgPlayerDataRsp _playerDataRsp = null;
    /// <summary>
    /// The player data members take 801 and 802 as a consecutive pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(802, IsRequired = false, Name=@"playerDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerDataRsp playerDataRsp {
      get { return _playerDataRsp; }
      set { _playerDataRsp = value; }
    }
    private MsgGameDataUpdateNty _gameDataUpdateNty = null;
    /// <summary>
    /// When both this member and the one at 802 are set, both are written; protobuf-net does not
    /// pick one of them.
    /// </summary>
    [global::ProtoBuf.ProtoMember(803, IsRequired = false, Name=@"gameDataUpdateNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgGameDataUpdateNty gameDataUpdateNty {
      get { return _gameDataUpdateNty; }
      set { _gameDataUpdateNty = value; }
    }
    private MsgPlayerSetNameReq _playerSetNameReq = null;
    /// <summary>
    /// Numbers 804 and 805 are not declared between the data update member and this one.
    /// </summary>
    [global::ProtoBuf.ProtoMember(806, IsRequired = false, Name=@"playerSetNameReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerSetNameReq playerSetNameReq {
      get { return _playerSetNameReq; }
      set { _playerSetNameReq = value; }
    }
    private MsgPlayerSetNameRsp _playerSetNameRsp = null;
    /// <summary>
    /// Any content under 807 that does not parse as the declared type makes deserialization of the
    /// whole envelope fail, not just this property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(807, IsRequired = false, Name=@"playerSetNameRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerSetNameRsp playerSetNameRsp {
      get { return _playerSetNameRsp; }
      set { _playerSetNameRsp = value; }
    }
    private MsgPlayerPushEventNty _playerPushEventNty = null;
    /// <summary>
    /// The property is named with the Nty suffix and holds MsgPlayerPushEventNty, the same stem as
    /// its name.
    /// </summary>
    [global::ProtoBuf.ProtoMember(808, IsRequired = false, Name=@"playerPushEventNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerPushEventNty playerPushEventNty {
      get { return _playerPushEventNty; }
      set { _playerPushEventNty = value; }
    }
    private MsgPlayerUpdateIconReq _playerUpdateIconReq = null;
    /// <summary>
    /// Numbers 809 and 810 are unused, so the icon members begin at 811.
    /// </summary>
    [global::ProtoBuf.ProtoMember(811, IsRequired = false, Name=@"playerUpdateIconReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerUpdateIconReq playerUpdateIconReq {
      get { return _playerUpdateIconReq; }
      set { _playerUpdateIconReq = value; }
    }
    private MsgPlayerUpdateIconRsp _playerUpdateIconRsp = null;
    /// <summary>
    /// The getter returns the same reference on every call until the setter replaces it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(812, IsRequired = false, Name=@"playerUpdateIconRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerUpdateIconRsp playerUpdateIconRsp {
      get { return _playerUpdateIconRsp; }
      set { _playerUpdateIconRsp = value; }
    }
    private MsgPlayerUpdateTimeZoneReq _playerUpdateTimeZoneReq = null;
    /// <summary>
    /// The time zone members take 813 and 814.
    /// </summary>
    [global::ProtoBuf.ProtoMember(813, IsRequired = false, Name=@"playerUpdateTimeZoneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerUpdateTimeZoneReq playerUpdateTimeZoneReq {
      get { return _playerUpdateTimeZoneReq; }
      set { _playerUpdateTimeZoneReq = value; }
    }
    private MsgPlayerUpdateTimeZoneRsp _playerUpdateTimeZoneRsp = null;
    [global::ProtoBuf.ProtoMember(814, IsRequired = false, Name=@"playerUpdateTimeZoneRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerUpdateTimeZoneRsp playerUpdateTimeZoneRsp {
      get { return _playerUpdateTimeZoneRsp; }
      set { _playerUpdateTimeZoneRsp = value; }
    }
    private MsgPlayerBehaviourInfoRsp _playerBehaviourInfoRsp = null;
    /// <summary>
    /// Number 815 has no member, so this response at 816 has no neighbouring request in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(816, IsRequired = false, Name=@"playerBehaviourInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerBehaviourInfoRsp playerBehaviourInfoRsp {
      get { return _playerBehaviourInfoRsp; }
      set { _playerBehaviourInfoRsp = value; }
    }
    private MsgPlayerBuffNty _playerBuffsNotify = null;
    /// <summary>
    /// The property is named playerBuffsNotify while its type ends in Nty and uses Buff, singular.
    /// Only 817 matters on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoMember(817, IsRequired = false, Name=@"playerBuffsNotify", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPlayerBuffNty playerBuffsNotify {
      get { return _playerBuffsNotify; }
      set { _playerBuffsNotify = value; }
    }
    private MsgPvpLeaderBoardRsp _pvpLeaderBoardRsp = null;
    /// <summary>
    /// Numbers 818 to 820 are free. The pvp members use 821, 823 and 826 to 828, leaving 822, 824
    /// and 825 unused.
    /// </summary>
    [global::ProtoBuf.ProtoMember(821, IsRequired = false, Name=@"pvpLeaderBoardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPvpLeaderBoardRsp pvpLeaderBoardRsp {
      get { return _pvpLeaderBoardRsp; }
      set { _pvpLeaderBoardRsp = value; }
    }
    private MsgPvpHistoryRsp _pvpHistoryRsp = null;
    /// <summary>
    /// Fields arriving under 822 or 824 are not routed here; they are kept as extension data.
    /// </summary>
    [global::ProtoBuf.ProtoMember(823, IsRequired = false, Name=@"pvpHistoryRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPvpHistoryRsp pvpHistoryRsp {
      get { return _pvpHistoryRsp; }
      set { _pvpHistoryRsp = value; }
    }
    private MsgPvpRefillReq _pvpRefillReq = null;
    /// <summary>
    /// The refill members take the consecutive pair 826 and 827.
    /// </summary>
    [global::ProtoBuf.ProtoMember(826, IsRequired = false, Name=@"pvpRefillReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPvpRefillReq pvpRefillReq {
      get { return _pvpRefillReq; }
      set { _pvpRefillReq = value; }
    }
    private MsgPvpRefillRsp _pvpRefillRsp = null;
    /// <summary>
    /// Clearing this before reusing the envelope keeps an old response from travelling with a later
    /// request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(827, IsRequired = false, Name=@"pvpRefillRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPvpRefillRsp pvpRefillRsp {
      get { return _pvpRefillRsp; }
      set { _pvpRefillRsp = value; }
    }
    private MsgPvpLevelChangedNty _pvpLevelChangedNty = null;
    /// <summary>
    /// Number 828 closes the pvp range, and nothing is declared from 829 to 870.
    /// </summary>
    [global::ProtoBuf.ProtoMember(828, IsRequired = false, Name=@"pvpLevelChangedNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPvpLevelChangedNty pvpLevelChangedNty {
      get { return _pvpLevelChangedNty; }
      set { _pvpLevelChangedNty = value; }
    }
    private MsgCombineItemReq _combineItemReq = null;
    /// <summary>
    /// The item members start at 871 and run through 881, with 880 skipped.
    /// </summary>
    [global::ProtoBuf.ProtoMember(871, IsRequired = false, Name=@"combineItemReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCombineItemReq combineItemReq {
      get { return _combineItemReq; }
      set { _combineItemReq = value; }
    }
    private MsgSellItemReq _sellItemReq = null;
    /// <summary>
    /// Number 872 has no partner response in this class, unlike the rune and chest members after
    /// it.
    /// </summary>
    [global::ProtoBuf.ProtoMember(872, IsRequired = false, Name=@"sellItemReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgSellItemReq sellItemReq {
      get { return _sellItemReq; }
      set { _sellItemReq = value; }
    }
    private MsgItemUpdate _itemUpdate = null;
    /// <summary>
    /// The property is itemUpdate and its type MsgItemUpdate, with no suffix on either.
    /// </summary>
    [global::ProtoBuf.ProtoMember(873, IsRequired = false, Name=@"itemUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgItemUpdate itemUpdate {
      get { return _itemUpdate; }
      set { _itemUpdate = value; }
    }
    private MsgRunePowerUpReq _runePowerUpReq = null;
    /// <summary>
    /// The rune power-up members take 874 and 875.
    /// </summary>
    [global::ProtoBuf.ProtoMember(874, IsRequired = false, Name=@"runePowerUpReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgRunePowerUpReq runePowerUpReq {
      get { return _runePowerUpReq; }
      set { _runePowerUpReq = value; }
    }
    private MsgRunePowerUpRsp _runePowerUpRsp = null;
    /// <summary>
    /// A sub-message longer than 127 bytes under 875 gets a two-byte length. For example, 200 bytes
    /// are prefixed with 0xC8 0x01, so the field totals 2 + 2 + 200 = 204 bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(875, IsRequired = false, Name=@"runePowerUpRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgRunePowerUpRsp runePowerUpRsp {
      get { return _runePowerUpRsp; }
      set { _runePowerUpRsp = value; }
    }
    private MsgOpenChestReq _openChestReq = null;
    /// <summary>
    /// This member and the crusader member at 303 are distinct properties with distinct types and
    /// numbers, so each has to be set and read separately.
    /// </summary>
    [global::ProtoBuf.ProtoMember(876, IsRequired = false, Name=@"openChestReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgOpenChestReq openChestReq {
      get { return _openChestReq; }
      set { _openChestReq = value; }
    }
    private MsgOpenChestRsp _openChestRsp = null;
    /// <summary>
    /// Number 877 is written only when this holds a non-null reference.
    /// </summary>
    [global::ProtoBuf.ProtoMember(877, IsRequired = false, Name=@"openChestRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgOpenChestRsp openChestRsp {
      get { return _openChestRsp; }
      set { _openChestRsp = value; }
    }
    private MsgChestKeyPurchaseReq _chestKeyPurchase = null;
    /// <summary>
    /// The property name drops the Req suffix that its type MsgChestKeyPurchaseReq carries. Lookups
    /// by name must use chestKeyPurchase as written.
    /// </summary>
    [global::ProtoBuf.ProtoMember(878, IsRequired = false, Name=@"chestKeyPurchase", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgChestKeyPurchaseReq chestKeyPurchase {
      get { return _chestKeyPurchase; }
      // The setter stores the reference without copying it, so the caller and this envelope see
      // the same object.
      set { _chestKeyPurchase = value; }
    }
    private MsgRuneUpdate _runeUpdateNty = null;
    /// <summary>
    /// The property ends in Nty but its type is MsgRuneUpdate. The name Name value keeps the
    /// property spelling.
    /// </summary>
    [global::ProtoBuf.ProtoMember(879, IsRequired = false, Name=@"runeUpdateNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgRuneUpdate runeUpdateNty {
      get { return _runeUpdateNty; }
      set { _runeUpdateNty = value; }
    }
    private MsgChangeShootingTowerReq _towerChangeReq = null;
    /// <summary>
    /// The property is towerChangeReq while its type is MsgChangeShootingTowerReq. Number 880
    /// between this and 879 is unused.
    /// </summary>
    [global::ProtoBuf.ProtoMember(881, IsRequired = false, Name=@"towerChangeReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgChangeShootingTowerReq towerChangeReq {
      get { return _towerChangeReq; }
      set { _towerChangeReq = value; }
    }
    private MsgQuestCommitReq _questCommitReq = null;
    /// <summary>
    /// Numbers 882 to 904 are free, and the quest members run from 905 to 908.
    /// </summary>
    [global::ProtoBuf.ProtoMember(905, IsRequired = false, Name=@"questCommitReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgQuestCommitReq questCommitReq {
      get { return _questCommitReq; }
      set { _questCommitReq = value; }
    }
    private MsgQuestUpdateReq _questUpdateReq = null;
    /// <summary>
    /// The quest update members take the consecutive pair 906 and 907.
    /// </summary>
    [global::ProtoBuf.ProtoMember(906, IsRequired = false, Name=@"questUpdateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgQuestUpdateReq questUpdateReq {
      get { return _questUpdateReq; }
      set { _questUpdateReq = value; }
    }
    private MsgQuestUpdateRsp _questUpdateRsp = null;
    /// <summary>
    /// When decoding meets 907, protobuf-net builds a new instance of the declared type and stores
    /// it here, replacing the null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(907, IsRequired = false, Name=@"questUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgQuestUpdateRsp questUpdateRsp {
      get { return _questUpdateRsp; }
      set { _questUpdateRsp = value; }
    }
    private MsgQuestCompleteReq _questCompleteReq = null;
    /// <summary>
    /// Number 908 ends the quest range, and 909 to 970 have no member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(908, IsRequired = false, Name=@"questCompleteReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgQuestCompleteReq questCompleteReq {
      get { return _questCompleteReq; }
      set { _questCompleteReq = value; }
    }
    private MsgAllianceListRsp _allianceListRsp = null;
    /// <summary>
    /// The alliance members run from 971 to 1015, with gaps at 978 to 982, 988, 995, 996 and 1004.
    /// </summary>
    [global::ProtoBuf.ProtoMember(971, IsRequired = false, Name=@"allianceListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceListRsp allianceListRsp {
      get { return _allianceListRsp; }
      set { _allianceListRsp = value; }
    }
    private MsgAllianceFindReq _allianceFindReq = null;
    /// <summary>
    /// The find members take 972 and 973, directly after the list response.
    /// </summary>
    [global::ProtoBuf.ProtoMember(972, IsRequired = false, Name=@"allianceFindReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceFindReq allianceFindReq {
      get { return _allianceFindReq; }
      set { _allianceFindReq = value; }
    }
    private MsgAllianceFindRsp _allianceFindRsp = null;
    /// <summary>
    /// The getter gives back the decoded object as built during deserialization, which may have
    /// been partly merged if 973 appeared more than once.
    /// </summary>
    [global::ProtoBuf.ProtoMember(973, IsRequired = false, Name=@"allianceFindRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceFindRsp allianceFindRsp {
      get { return _allianceFindRsp; }
      set { _allianceFindRsp = value; }
    }
    private MsgAllianceCreateReq _allianceCreateReq = null;
    /// <summary>
    /// The create members take 974 and 975.
    /// </summary>
    [global::ProtoBuf.ProtoMember(974, IsRequired = false, Name=@"allianceCreateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceCreateReq allianceCreateReq {
      get { return _allianceCreateReq; }
      set { _allianceCreateReq = value; }
    }
    private MsgAllianceCreateRsp _allianceCreateRsp = null;
    /// <summary>
    /// A stale value left here from an earlier decode of the same instance stays unless it is
    /// reassigned, because reading into a fresh envelope is what resets everything to null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(975, IsRequired = false, Name=@"allianceCreateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceCreateRsp allianceCreateRsp {
      get { return _allianceCreateRsp; }
      set { _allianceCreateRsp = value; }
    }
    private MsgAllianceJoinReq _allianceJoinReq = null;
    /// <summary>
    /// The join members take 976 and 977. Nothing links them beyond the adjacent numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(976, IsRequired = false, Name=@"allianceJoinReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceJoinReq allianceJoinReq {
      get { return _allianceJoinReq; }
      set { _allianceJoinReq = value; }
    }
    private MsgAllianceJoinRsp _allianceJoinRsp = null;
    /// <summary>
    /// The key 7818 still fits in two varint bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(977, IsRequired = false, Name=@"allianceJoinRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceJoinRsp allianceJoinRsp {
      get { return _allianceJoinRsp; }
      set { _allianceJoinRsp = value; }
    }
    private MsgAllianceDetailRsp _allianceDetailRsp = null;
    /// <summary>
    /// Numbers 978 to 982 are not declared, so 983 follows them here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(983, IsRequired = false, Name=@"allianceDetailRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceDetailRsp allianceDetailRsp {
      get { return _allianceDetailRsp; }
      set { _allianceDetailRsp = value; }
    }
    private MsgAllianceKickReq _allianceKickReq = null;
    /// <summary>
    /// The kick members take 984 and 985.
    /// </summary>
    [global::ProtoBuf.ProtoMember(984, IsRequired = false, Name=@"allianceKickReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceKickReq allianceKickReq {
      get { return _allianceKickReq; }
      set { _allianceKickReq = value; }
    }
    private MsgAllianceKickRsp _allianceKickRsp = null;
    /// <summary>
    /// Number 985 is written after 984 only if both properties are set.
    /// </summary>
    [global::ProtoBuf.ProtoMember(985, IsRequired = false, Name=@"allianceKickRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceKickRsp allianceKickRsp {
      get { return _allianceKickRsp; }
      set { _allianceKickRsp = value; }
    }
    private MsgAllianceRepositionReq _allianceRepositionReq = null;
    /// <summary>
    /// The reposition members take 986 and 987.
    /// </summary>
    [global::ProtoBuf.ProtoMember(986, IsRequired = false, Name=@"allianceRepositionReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRepositionReq allianceRepositionReq {
      get { return _allianceRepositionReq; }
      set { _allianceRepositionReq = value; }
    }
    private MsgAllianceRepositionRsp _allianceRepositionRsp = null;
    /// <summary>
    /// Setting this to a new instance replaces any object assigned earlier; the earlier one is no
    /// longer reachable through this envelope.
    /// </summary>
    [global::ProtoBuf.ProtoMember(987, IsRequired = false, Name=@"allianceRepositionRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRepositionRsp allianceRepositionRsp {
      get { return _allianceRepositionRsp; }
      set { _allianceRepositionRsp = value; }
    }
    private MsgAllianceApplicationsRsp _allianceApplicationsRsp = null;
    /// <summary>
    /// Number 988 has no member, so this response at 989 stands without a neighbouring request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(989, IsRequired = false, Name=@"allianceApplicationsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceApplicationsRsp allianceApplicationsRsp {
      get { return _allianceApplicationsRsp; }
      set { _allianceApplicationsRsp = value; }
    }
    private MsgAllianceApplicationOpReq _allianceApplicationOpReq = null;
    /// <summary>
    /// The application operation members take 990 and 991.
    /// </summary>
    [global::ProtoBuf.ProtoMember(990, IsRequired = false, Name=@"allianceApplicationOpReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceApplicationOpReq allianceApplicationOpReq {
      get { return _allianceApplicationOpReq; }
      set { _allianceApplicationOpReq = value; }
    }
    private MsgAllianceApplicationOpRsp _allianceApplicationOpRsp = null;
    /// <summary>
    /// The property holds a reference of type MsgAllianceApplicationOpRsp, and assigning another
    /// type is rejected at compile time.
    /// </summary>
    [global::ProtoBuf.ProtoMember(991, IsRequired = false, Name=@"allianceApplicationOpRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceApplicationOpRsp allianceApplicationOpRsp {
      get { return _allianceApplicationOpRsp; }
      set { _allianceApplicationOpRsp = value; }
    }
    private MsgAllianceChangeSettingReq _allianceChangeSettingReq = null;
    /// <summary>
    /// The setting change members take 992 and 993.
    /// </summary>
    [global::ProtoBuf.ProtoMember(992, IsRequired = false, Name=@"allianceChangeSettingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceChangeSettingReq allianceChangeSettingReq {
      get { return _allianceChangeSettingReq; }
      set { _allianceChangeSettingReq = value; }
    }
    private MsgAllianceChangeSettingRsp _allianceChangeSettingRsp = null;
    [global::ProtoBuf.ProtoMember(993, IsRequired = false, Name=@"allianceChangeSettingRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceChangeSettingRsp allianceChangeSettingRsp {
      get { return _allianceChangeSettingRsp; }
      set { _allianceChangeSettingRsp = value; }
    }
    private MsgAllianceGroupMailReq _allianceGroupMailReq = null;
    /// <summary>
    /// Number 994 has no partner response in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(994, IsRequired = false, Name=@"allianceGroupMailReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceGroupMailReq allianceGroupMailReq {
      get { return _allianceGroupMailReq; }
      set { _allianceGroupMailReq = value; }
    }
    private MsgAllianceGuardiansRsp _allianceGuardiansRsp = null;
    /// <summary>
    /// Numbers 995 and 996 are unused, and the guardian members run from 997 to 1003.
    /// </summary>
    [global::ProtoBuf.ProtoMember(997, IsRequired = false, Name=@"allianceGuardiansRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceGuardiansRsp allianceGuardiansRsp {
      get { return _allianceGuardiansRsp; }
      set { _allianceGuardiansRsp = value; }
    }
    private MsgAllianceGuardianDispatchReq _allianceGuardianDispatchReq = null;
    /// <summary>
    /// The dispatch members take 998 and 999.
    /// </summary>
    [global::ProtoBuf.ProtoMember(998, IsRequired = false, Name=@"allianceGuardianDispatchReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceGuardianDispatchReq allianceGuardianDispatchReq {
      get { return _allianceGuardianDispatchReq; }
      set { _allianceGuardianDispatchReq = value; }
    }
    private MsgAllianceGuardianDispatchRsp _allianceGuardianDispatchRsp = null;
    [global::ProtoBuf.ProtoMember(999, IsRequired = false, Name=@"allianceGuardianDispatchRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceGuardianDispatchRsp allianceGuardianDispatchRsp {
      get { return _allianceGuardianDispatchRsp; }
      set { _allianceGuardianDispatchRsp = value; }
    }
    private MsgAllianceGuardianRecallReq _allianceGuardianRecallReq = null;
    /// <summary>
    /// The key 8002 encodes as 0xC2 0x3E. Crossing 1000 does not change the key length, which stays
    /// at two bytes up to 2047.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1000, IsRequired = false, Name=@"allianceGuardianRecallReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceGuardianRecallReq allianceGuardianRecallReq {
      get { return _allianceGuardianRecallReq; }
      set { _allianceGuardianRecallReq = value; }
    }
    private MsgAllianceGuardianRecallRsp _allianceGuardianRecallRsp = null;
    /// <summary>
    /// The recall members take 1000 and 1001.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1001, IsRequired = false, Name=@"allianceGuardianRecallRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceGuardianRecallRsp allianceGuardianRecallRsp {
      get { return _allianceGuardianRecallRsp; }
      set { _allianceGuardianRecallRsp = value; }
    }
    private MsgAllianceGuardiansHireableReq _allianceGuardiansHireableReq = null;
    /// <summary>
    /// The hireable members take 1002 and 1003.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1002, IsRequired = false, Name=@"allianceGuardiansHireableReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceGuardiansHireableReq allianceGuardiansHireableReq {
      get { return _allianceGuardiansHireableReq; }
      set { _allianceGuardiansHireableReq = value; }
    }
    private MsgAllianceGuardiansHireableRsp _allianceGuardiansHireableRsp = null;
    /// <summary>
    /// Null and an empty instance remain distinct here, as for every member of the class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1003, IsRequired = false, Name=@"allianceGuardiansHireableRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceGuardiansHireableRsp allianceGuardiansHireableRsp {
      get { return _allianceGuardiansHireableRsp; }
      set { _allianceGuardiansHireableRsp = value; }
    }
    private MsgAllianceRaidsBriefRsp _allianceRaidsBriefRsp = null;
    /// <summary>
    /// Number 1004 is free, and the raid members run from 1005 to 1013.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1005, IsRequired = false, Name=@"allianceRaidsBriefRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsBriefRsp allianceRaidsBriefRsp {
      get { return _allianceRaidsBriefRsp; }
      set { _allianceRaidsBriefRsp = value; }
    }
    private MsgAllianceRaidsChapterDetailReq _allianceRaidsChapterDetailReq = null;
    /// <summary>
    /// The chapter detail members take 1006 and 1007.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1006, IsRequired = false, Name=@"allianceRaidsChapterDetailReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsChapterDetailReq allianceRaidsChapterDetailReq {
      get { return _allianceRaidsChapterDetailReq; }
      set { _allianceRaidsChapterDetailReq = value; }
    }
    private MsgAllianceRaidsChapterDetailRsp _allianceRaidsChapterDetailRsp = null;
    /// <summary>
    /// A response at 1007 can arrive in the same envelope as others; each is decoded into its own
    /// property.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1007, IsRequired = false, Name=@"allianceRaidsChapterDetailRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsChapterDetailRsp allianceRaidsChapterDetailRsp {
      get { return _allianceRaidsChapterDetailRsp; }
      set { _allianceRaidsChapterDetailRsp = value; }
    }
    private MsgAllianceRaidsLootDetailReq _allianceRaidsLootDetailReq = null;
    /// <summary>
    /// The loot detail members take 1008 and 1009.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1008, IsRequired = false, Name=@"allianceRaidsLootDetailReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsLootDetailReq allianceRaidsLootDetailReq {
      get { return _allianceRaidsLootDetailReq; }
      set { _allianceRaidsLootDetailReq = value; }
    }
    private MsgAllianceRaidsLootDetailRsp _allianceRaidsLootDetailRsp = null;
    [global::ProtoBuf.ProtoMember(1009, IsRequired = false, Name=@"allianceRaidsLootDetailRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsLootDetailRsp allianceRaidsLootDetailRsp {
      get { return _allianceRaidsLootDetailRsp; }
      set { _allianceRaidsLootDetailRsp = value; }
    }
    private MsgAllianceRaidsLootRequestReq _allianceRaidsLootRequestReq = null;
    /// <summary>
    /// The loot request members take 1010 and 1011.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1010, IsRequired = false, Name=@"allianceRaidsLootRequestReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsLootRequestReq allianceRaidsLootRequestReq {
      get { return _allianceRaidsLootRequestReq; }
      set { _allianceRaidsLootRequestReq = value; }
    }
    private MsgAllianceRaidsLootRequestRsp _allianceRaidsLootRequestRsp = null;
    [global::ProtoBuf.ProtoMember(1011, IsRequired = false, Name=@"allianceRaidsLootRequestRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsLootRequestRsp allianceRaidsLootRequestRsp {
      get { return _allianceRaidsLootRequestRsp; }
      set { _allianceRaidsLootRequestRsp = value; }
    }
    private MsgAllianceRaidsChapterResetReq _allianceRaidsChapterResetReq = null;
    /// <summary>
    /// The chapter reset members take 1012 and 1013.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1012, IsRequired = false, Name=@"allianceRaidsChapterResetReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsChapterResetReq allianceRaidsChapterResetReq {
      get { return _allianceRaidsChapterResetReq; }
      set { _allianceRaidsChapterResetReq = value; }
    }
    private MsgAllianceRaidsChapterResetRsp _allianceRaidsChapterResetRsp = null;
    [global::ProtoBuf.ProtoMember(1013, IsRequired = false, Name=@"allianceRaidsChapterResetRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceRaidsChapterResetRsp allianceRaidsChapterResetRsp {
      get { return _allianceRaidsChapterResetRsp; }
      set { _allianceRaidsChapterResetRsp = value; }
    }
    private MsgAllianceWithdrawReq _allianceWithdrawReq = null;
    /// <summary>
    /// The withdraw members take 1014 and 1015, the last alliance numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1014, IsRequired = false, Name=@"allianceWithdrawReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceWithdrawReq allianceWithdrawReq {
      get { return _allianceWithdrawReq; }
      set { _allianceWithdrawReq = value; }
    }
    private MsgAllianceWithdrawRsp _allianceWithdrawRsp = null;
    [global::ProtoBuf.ProtoMember(1015, IsRequired = false, Name=@"allianceWithdrawRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgAllianceWithdrawRsp allianceWithdrawRsp {
      get { return _allianceWithdrawRsp; }
      set { _allianceWithdrawRsp = value; }
    }
    private MsgHeroGetExpReq _heroExpReq = null;
    /// <summary>
    /// The property heroExpReq holds MsgHeroGetExpReq. Numbers 1016 to 1099 are unused.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1100, IsRequired = false, Name=@"heroExpReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgHeroGetExpReq heroExpReq {
      get { return _heroExpReq; }
      set { _heroExpReq = value; }
    }
    private MsgHeroColorRankReq _heroColorRankReq = null;
    /// <summary>
    /// The hero members run consecutively from 1100 to 1110 with no gaps.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1101, IsRequired = false, Name=@"heroColorRankReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgHeroColorRankReq heroColorRankReq {
      get { return _heroColorRankReq; }
      set { _heroColorRankReq = value; }
    }
    private MsgHeroImproveColorRankReq _heroImproveColorRankReq = null;
    [global::ProtoBuf.ProtoMember(1102, IsRequired = false, Name=@"heroImproveColorRankReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgHeroImproveColorRankReq heroImproveColorRankReq {
      get { return _heroImproveColorRankReq; }
      set { _heroImproveColorRankReq = value; }
    }
    private MsgHeroImproveStarReq _heroImproveStarReq = null;
    /// <summary>
    /// The setter accepts null, which removes 1103 from output.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1103, IsRequired = false, Name=@"heroImproveStarReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgHeroImproveStarReq heroImproveStarReq {
      get { return _heroImproveStarReq; }
      set { _heroImproveStarReq = value; }
    }
    private MsgSaveBattleTeamReq _saveBattleTeamReq = null;
    /// <summary>
    /// The team-saving members take 1104 and 1105.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1104, IsRequired = false, Name=@"saveBattleTeamReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgSaveBattleTeamReq saveBattleTeamReq {
      get { return _saveBattleTeamReq; }
      set { _saveBattleTeamReq = value; }
    }
    private MsgSaveDefenderTeamReq _saveDefenderTeamReq = null;
    [global::ProtoBuf.ProtoMember(1105, IsRequired = false, Name=@"saveDefenderTeamReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgSaveDefenderTeamReq saveDefenderTeamReq {
      get { return _saveDefenderTeamReq; }
      set { _saveDefenderTeamReq = value; }
    }
    private MsgHeroLevelAbilityReq _heroLevelAbilityReq = null;
    /// <summary>
    /// Number 1106 is written only when this property is non-null.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1106, IsRequired = false, Name=@"heroLevelAbilityReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgHeroLevelAbilityReq heroLevelAbilityReq {
      get { return _heroLevelAbilityReq; }
      set { _heroLevelAbilityReq = value; }
    }
    private MsgHeroChangeRuneReq _heroChangeRuneReq = null;
    /// <summary>
    /// The setter stores the given reference as is.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1107, IsRequired = false, Name=@"heroChangeRuneReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgHeroChangeRuneReq heroChangeRuneReq {
      get { return _heroChangeRuneReq; }
      set { _heroChangeRuneReq = value; }
    }
    private MsgHeroSummonReq _heroSummonReq = null;
    /// <summary>
    /// The key 8866 encodes in two bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1108, IsRequired = false, Name=@"heroSummonReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgHeroSummonReq heroSummonReq {
      get { return _heroSummonReq; }
      set { _heroSummonReq = value; }
    }
    private MsgHeroPowerChangedNty _heroPowerChangedNty = null;
    /// <summary>
    /// Number 1109 ends in Nty, and the Nty member at 1110 is the last hero member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1109, IsRequired = false, Name=@"heroPowerChangedNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgHeroPowerChangedNty heroPowerChangedNty {
      get { return _heroPowerChangedNty; }
      set { _heroPowerChangedNty = value; }
    }
    private MsgDefenderTeamNty _defendTeamNty = null;
    /// <summary>
    /// The property is named defendTeamNty while its type is MsgDefenderTeamNty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1110, IsRequired = false, Name=@"defendTeamNty", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgDefenderTeamNty defendTeamNty {
      get { return _defendTeamNty; }
      set { _defendTeamNty = value; }
    }
    private MsgStoreUpdateReq _storeUpdateReq = null;
    /// <summary>
    /// Numbers 1111 to 1150 are free, and the store members run from 1151 to 1156.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1151, IsRequired = false, Name=@"storeUpdateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgStoreUpdateReq storeUpdateReq {
      get { return _storeUpdateReq; }
      set { _storeUpdateReq = value; }
    }
    private MsgStoreUpdateRsp _storeUpdateRsp = null;
    /// <summary>
    /// The update pair is 1151 and 1152.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1152, IsRequired = false, Name=@"storeUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgStoreUpdateRsp storeUpdateRsp {
      get { return _storeUpdateRsp; }
      set { _storeUpdateRsp = value; }
    }
    private MsgStoreRefreshReq _storeRefreshReq = null;
    /// <summary>
    /// The refresh pair is 1153 and 1154.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1153, IsRequired = false, Name=@"storeRefreshReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgStoreRefreshReq storeRefreshReq {
      get { return _storeRefreshReq; }
      set { _storeRefreshReq = value; }
    }
    private MsgStoreRefreshRsp _storeRefreshRsp = null;
    [global::ProtoBuf.ProtoMember(1154, IsRequired = false, Name=@"storeRefreshRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgStoreRefreshRsp storeRefreshRsp {
      get { return _storeRefreshRsp; }
      set { _storeRefreshRsp = value; }
    }
    private MsgStoreBuyReq _storeBuyReq = null;
    /// <summary>
    /// The buy pair is 1155 and 1156.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1155, IsRequired = false, Name=@"storeBuyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgStoreBuyReq storeBuyReq {
      get { return _storeBuyReq; }
      set { _storeBuyReq = value; }
    }
    private MsgStoreBuyRsp _storeBuyRsp = null;
    [global::ProtoBuf.ProtoMember(1156, IsRequired = false, Name=@"storeBuyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgStoreBuyRsp storeBuyRsp {
      get { return _storeBuyRsp; }
      set { _storeBuyRsp = value; }
    }
    private MsgPremiumShopUpdateRsp _premiumShopUpdateRsp = null;
    /// <summary>
    /// Numbers 1157 to 1161 are unused. The premium shop members take 1162 to 1165 and 1167.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1162, IsRequired = false, Name=@"premiumShopUpdateRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPremiumShopUpdateRsp premiumShopUpdateRsp {
      get { return _premiumShopUpdateRsp; }
      set { _premiumShopUpdateRsp = value; }
    }
    private MsgPremiumShopBuyReq _premiumShopBuyReq = null;
    /// <summary>
    /// The buy pair is 1163 and 1164.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1163, IsRequired = false, Name=@"premiumShopBuyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPremiumShopBuyReq premiumShopBuyReq {
      get { return _premiumShopBuyReq; }
      set { _premiumShopBuyReq = value; }
    }
    private MsgPremiumShopBuyRsp _premiumShopBuyRsp = null;
    [global::ProtoBuf.ProtoMember(1164, IsRequired = false, Name=@"premiumShopBuyRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPremiumShopBuyRsp premiumShopBuyRsp {
      get { return _premiumShopBuyRsp; }
      set { _premiumShopBuyRsp = value; }
    }
    private MsgPremiumShopConfirmReq _premiumShopConfirmReq = null;
    /// <summary>
    /// Number 1165 has no response partner here.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1165, IsRequired = false, Name=@"premiumShopConfirmReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPremiumShopConfirmReq premiumShopConfirmReq {
      get { return _premiumShopConfirmReq; }
      set { _premiumShopConfirmReq = value; }
    }
    private MsgPremiumShopPreBuyReq _premiumShopPreBuyReq = null;
    /// <summary>
    /// Number 1166 is skipped, and the pre-buy member at 1167 ends the shop range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1167, IsRequired = false, Name=@"premiumShopPreBuyReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPremiumShopPreBuyReq premiumShopPreBuyReq {
      get { return _premiumShopPreBuyReq; }
      set { _premiumShopPreBuyReq = value; }
    }
    private MsgMailListRsp _mailListRsp = null;
    /// <summary>
    /// Number 1201 has no member, so this response at 1202 lacks a neighbouring request.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1202, IsRequired = false, Name=@"mailListRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgMailListRsp mailListRsp {
      get { return _mailListRsp; }
      set { _mailListRsp = value; }
    }
    private MsgMailOpReq _mailOpReq = null;
    /// <summary>
    /// The mail operation members take 1203 and 1204.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1203, IsRequired = false, Name=@"mailOpReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgMailOpReq mailOpReq {
      get { return _mailOpReq; }
      set { _mailOpReq = value; }
    }
    private MsgMailOpRsp _mailOpRsp = null;
    [global::ProtoBuf.ProtoMember(1204, IsRequired = false, Name=@"mailOpRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgMailOpRsp mailOpRsp {
      get { return _mailOpRsp; }
      set { _mailOpRsp = value; }
    }
    private MsgMailSendReq _mailSendReq = null;
    /// <summary>
    /// Numbers 1205 and 1206 are unused.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1207, IsRequired = false, Name=@"mailSendReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgMailSendReq mailSendReq {
      get { return _mailSendReq; }
      set { _mailSendReq = value; }
    }
    private MsgUserOptionSettings _userOptionSettings = null;
    /// <summary>
    /// The type MsgUserOptionSettings carries no suffix, and 1302 is free.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1301, IsRequired = false, Name=@"userOptionSettings", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserOptionSettings userOptionSettings {
      get { return _userOptionSettings; }
      set { _userOptionSettings = value; }
    }
    private MsgUserUpdateAccountInfoReq _userUpdateAccountInfoReq = null;
    /// <summary>
    /// Number 1304 is not declared after this member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1303, IsRequired = false, Name=@"userUpdateAccountInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgUserUpdateAccountInfoReq userUpdateAccountInfoReq {
      get { return _userUpdateAccountInfoReq; }
      set { _userUpdateAccountInfoReq = value; }
    }
    private MsgQueryUserInfoBySnsReq _queryUserInfoBySnsReq = null;
    /// <summary>
    /// The sns query members take 1305 and 1306.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1305, IsRequired = false, Name=@"queryUserInfoBySnsReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgQueryUserInfoBySnsReq queryUserInfoBySnsReq {
      get { return _queryUserInfoBySnsReq; }
      set { _queryUserInfoBySnsReq = value; }
    }
    private MsgQueryUserInfoBySnsRsp _queryUserInfoBySnsRsp = null;
    [global::ProtoBuf.ProtoMember(1306, IsRequired = false, Name=@"queryUserInfoBySnsRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgQueryUserInfoBySnsRsp queryUserInfoBySnsRsp {
      get { return _queryUserInfoBySnsRsp; }
      set { _queryUserInfoBySnsRsp = value; }
    }
    private MsgTutorialLessonUpdate _tutorialLessonUpdate = null;
    /// <summary>
    /// The tutorial members take 1400 to 1402, and none of their types ends in Req, Rsp or Nty.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1400, IsRequired = false, Name=@"tutorialLessonUpdate", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgTutorialLessonUpdate tutorialLessonUpdate {
      get { return _tutorialLessonUpdate; }
      set { _tutorialLessonUpdate = value; }
    }
    private MsgTutorialLessonComplete _tutorialLessonComplete = null;
    [global::ProtoBuf.ProtoMember(1401, IsRequired = false, Name=@"tutorialLessonComplete", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgTutorialLessonComplete tutorialLessonComplete {
      get { return _tutorialLessonComplete; }
      set { _tutorialLessonComplete = value; }
    }
    private MsgTutorialReset _tutorialReset = null;
    /// <summary>
    /// Number 1402 ends the tutorial range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1402, IsRequired = false, Name=@"tutorialReset", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgTutorialReset tutorialReset {
      get { return _tutorialReset; }
      set { _tutorialReset = value; }
    }
    private MsgFortuneTellerInfoReq _fortuneTellerInfoReq = null;
    /// <summary>
    /// The fortune teller members take 1500 to 1503.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1500, IsRequired = false, Name=@"fortuneTellerInfoReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgFortuneTellerInfoReq fortuneTellerInfoReq {
      get { return _fortuneTellerInfoReq; }
      set { _fortuneTellerInfoReq = value; }
    }
    private MsgFortuneTellerInfoRsp _fortuneTellerInfoRsp = null;
    [global::ProtoBuf.ProtoMember(1501, IsRequired = false, Name=@"fortuneTellerInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgFortuneTellerInfoRsp fortuneTellerInfoRsp {
      get { return _fortuneTellerInfoRsp; }
      set { _fortuneTellerInfoRsp = value; }
    }
    private MsgFortuneTellerDoRewardReq _fortuneTellerDoRewardReq = null;
    /// <summary>
    /// The reward members take 1502 and 1503.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1502, IsRequired = false, Name=@"fortuneTellerDoRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgFortuneTellerDoRewardReq fortuneTellerDoRewardReq {
      get { return _fortuneTellerDoRewardReq; }
      set { _fortuneTellerDoRewardReq = value; }
    }
    private MsgFortuneTellerDoRewardRsp _fortuneTellerDoRewardRsp = null;
    [global::ProtoBuf.ProtoMember(1503, IsRequired = false, Name=@"fortuneTellerDoRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgFortuneTellerDoRewardRsp fortuneTellerDoRewardRsp {
      get { return _fortuneTellerDoRewardRsp; }
      set { _fortuneTellerDoRewardRsp = value; }
    }
    private MsgEventDataReq _eventDataReq = null;
    /// <summary>
    /// The event members take 1600 to 1602.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1600, IsRequired = false, Name=@"eventDataReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgEventDataReq eventDataReq {
      get { return _eventDataReq; }
      set { _eventDataReq = value; }
    }
    private MsgEventDataRsp _eventDataRsp = null;
    [global::ProtoBuf.ProtoMember(1601, IsRequired = false, Name=@"eventDataRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgEventDataRsp eventDataRsp {
      get { return _eventDataRsp; }
      set { _eventDataRsp = value; }
    }
    private MsgCampaignTrigger _eventCampaignTrigger = null;
    /// <summary>
    /// The property eventCampaignTrigger holds MsgCampaignTrigger. It is unrelated in code to the
    /// campaign raid members at 53 and 54.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1602, IsRequired = false, Name=@"eventCampaignTrigger", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgCampaignTrigger eventCampaignTrigger {
      get { return _eventCampaignTrigger; }
      set { _eventCampaignTrigger = value; }
    }
    private MsgDailyRewardReq _dailyRewardReq = null;
    /// <summary>
    /// Numbers 1603 to 1620 are free. The daily reward members take 1621 and 1622.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1621, IsRequired = false, Name=@"dailyRewardReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgDailyRewardReq dailyRewardReq {
      get { return _dailyRewardReq; }
      set { _dailyRewardReq = value; }
    }
    private MsgDailyRewardRsp _dailyRewardRsp = null;
    [global::ProtoBuf.ProtoMember(1622, IsRequired = false, Name=@"dailyRewardRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgDailyRewardRsp dailyRewardRsp {
      get { return _dailyRewardRsp; }
      set { _dailyRewardRsp = value; }
    }
    private MsgTournamentCreateReq _tournamentCreateReq = null;
    /// <summary>
    /// The tournament members take 1651 to 1655.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1651, IsRequired = false, Name=@"tournamentCreateReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgTournamentCreateReq tournamentCreateReq {
      get { return _tournamentCreateReq; }
      set { _tournamentCreateReq = value; }
    }
    private MsgTournamentJoinReq _tournamentJoinReq = null;
    [global::ProtoBuf.ProtoMember(1652, IsRequired = false, Name=@"tournamentJoinReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgTournamentJoinReq tournamentJoinReq {
      get { return _tournamentJoinReq; }
      set { _tournamentJoinReq = value; }
    }
    private MsgTournamentStageReq _tournamentStageReq = null;
    /// <summary>
    /// Number 1653 has no response partner in this class.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1653, IsRequired = false, Name=@"tournamentStageReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgTournamentStageReq tournamentStageReq {
      get { return _tournamentStageReq; }
      set { _tournamentStageReq = value; }
    }
    private MsgTournamentQueryReq _tournamentQueryReq = null;
    [global::ProtoBuf.ProtoMember(1654, IsRequired = false, Name=@"tournamentQueryReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgTournamentQueryReq tournamentQueryReq {
      get { return _tournamentQueryReq; }
      set { _tournamentQueryReq = value; }
    }
    private MsgTournamentQueryRsp _tournamentQueryRsp = null;
    /// <summary>
    /// Number 1655 ends the tournament range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1655, IsRequired = false, Name=@"tournamentQueryRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgTournamentQueryRsp tournamentQueryRsp {
      get { return _tournamentQueryRsp; }
      set { _tournamentQueryRsp = value; }
    }
    private MsgPveResetReq _pveResetReq = null;
    /// <summary>
    /// Numbers 1656 to 1699 are unused. This member and the one at 1701 are the only members in the
    /// 1700 range.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1700, IsRequired = false, Name=@"pveResetReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPveResetReq pveResetReq {
      get { return _pveResetReq; }
      set { _pveResetReq = value; }
    }
    private MsgRolResetReq _rolResetReq = null;
    /// <summary>
    /// The key 13610, written as 0xAA 0x6A, is the largest two-byte key in the class. Numbers above
    /// 2047 need three bytes.
    /// </summary>
    [global::ProtoBuf.ProtoMember(1701, IsRequired = false, Name=@"rolResetReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgRolResetReq rolResetReq {
      get { return _rolResetReq; }
      set { _rolResetReq = value; }
    }
    private MsgRtmInfoRsp _rtmInfoRsp = null;
    /// <summary>
    /// The key 40018 takes three bytes, 0xD2 0xB8 0x02. Numbers 1702 to 5001 and 5001 itself have
    /// no member.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5002, IsRequired = false, Name=@"rtmInfoRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgRtmInfoRsp rtmInfoRsp {
      get { return _rtmInfoRsp; }
      set { _rtmInfoRsp = value; }
    }
    private MsgChangeWorldChannelReq _changeWorldChannelReq = null;
    /// <summary>
    /// The channel change members take 5003 and 5004.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5003, IsRequired = false, Name=@"changeWorldChannelReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgChangeWorldChannelReq changeWorldChannelReq {
      get { return _changeWorldChannelReq; }
      set { _changeWorldChannelReq = value; }
    }
    private MsgChangeWorldChannelRsp _changeWorldChannelRsp = null;
    [global::ProtoBuf.ProtoMember(5004, IsRequired = false, Name=@"changeWorldChannelRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgChangeWorldChannelRsp changeWorldChannelRsp {
      get { return _changeWorldChannelRsp; }
      set { _changeWorldChannelRsp = value; }
    }
    private MsgIdNameMappingReq _idNameMappingReq = null;
    /// <summary>
    /// The mapping members take 5005 and 5006.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5005, IsRequired = false, Name=@"idNameMappingReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgIdNameMappingReq idNameMappingReq {
      get { return _idNameMappingReq; }
      set { _idNameMappingReq = value; }
    }
    private MsgIdNameMappingRsp _idNameMappingRsp = null;
    [global::ProtoBuf.ProtoMember(5006, IsRequired = false, Name=@"idNameMappingRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgIdNameMappingRsp idNameMappingRsp {
      get { return _idNameMappingRsp; }
      set { _idNameMappingRsp = value; }
    }
    private MsgClientError _clientError = null;
    /// <summary>
    /// Number 5007 ends this range, and nothing is declared from 5008 to 9999.
    /// </summary>
    [global::ProtoBuf.ProtoMember(5007, IsRequired = false, Name=@"clientError", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgClientError clientError {
      get { return _clientError; }
      set { _clientError = value; }
    }
    private MsgExceptionRsp _exceptionRsp = null;
    /// <summary>
    /// The key 80002 encodes as 0x82 0xF1 0x04.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10000, IsRequired = false, Name=@"exceptionRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgExceptionRsp exceptionRsp {
      get { return _exceptionRsp; }
      set { _exceptionRsp = value; }
    }
    private MsgPreCalcResponse _preCalcRsp = null;
    /// <summary>
    /// The property preCalcRsp holds MsgPreCalcResponse, spelled out in full unlike the other
    /// response types.
    /// </summary>
    [global::ProtoBuf.ProtoMember(10001, IsRequired = false, Name=@"preCalcRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPreCalcResponse preCalcRsp {
      get { return _preCalcRsp; }
      set { _preCalcRsp = value; }
    }
    private MsgSimpleTestReq _testSimpleReq = null;
    /// <summary>
    /// The key 792034 encodes as 0xE2 0xAB 0x30. These numbers lie above the range 19000 to 19999
    /// that protobuf sets aside, so they are valid field numbers.
    /// </summary>
    [global::ProtoBuf.ProtoMember(99004, IsRequired = false, Name=@"testSimpleReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgSimpleTestReq testSimpleReq {
      get { return _testSimpleReq; }
      set { _testSimpleReq = value; }
    }
    private MsgSimpleTestRsp _testSimpleRsp = null;
    /// <summary>
    /// Number 99005 follows 99004 directly.
    /// </summary>
    [global::ProtoBuf.ProtoMember(99005, IsRequired = false, Name=@"testSimpleRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgSimpleTestRsp testSimpleRsp {
      get { return _testSimpleRsp; }
      set { _testSimpleRsp = value; }
    }
    private MsgPvpRobotReq _pvpRobotReq = null;
    /// <summary>
    /// The members at 99006 and 99007 form the last consecutive pair.
    /// </summary>
    [global::ProtoBuf.ProtoMember(99006, IsRequired = false, Name=@"pvpRobotReq", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPvpRobotReq pvpRobotReq {
      get { return _pvpRobotReq; }
      set { _pvpRobotReq = value; }
    }
    private MsgPvpRobotRsp _pvpRobotRsp = null;
    /// <summary>
    /// Number 99007 is the highest declared here. Protobuf field numbers may go up to 536870911,
    /// and a new member needs a number no existing member uses.
    /// </summary>
    [global::ProtoBuf.ProtoMember(99007, IsRequired = false, Name=@"pvpRobotRsp", DataFormat = global::ProtoBuf.DataFormat.Default)]
    [global::System.ComponentModel.DefaultValue(null)]
    public MsgPvpRobotRsp pvpRobotRsp {
      get { return _pvpRobotRsp; }
      // Like every setter in the class, this one stores the reference without checks.
      set { _pvpRobotRsp = value; }
    }

    /// <summary>
    /// Holds fields read from the wire whose numbers match no property above. It starts null and is
    /// created only when needed. protobuf-net writes its contents back out on serialization, so an
    /// envelope decoded and re-encoded keeps those unknown fields.
    /// </summary>
    private global::ProtoBuf.IExtension extensionObject;
    /// <summary>
    /// The explicit interface implementation keeps this off the public surface of MessageBody, and
    /// protobuf-net reaches it through IExtensible. With createIfMissing false the call returns the
    /// existing object or null. With true it allocates one into the field through the ref argument
    /// on first use, so later calls see the same instance.
    /// </summary>
    global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
      { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
  }
}
