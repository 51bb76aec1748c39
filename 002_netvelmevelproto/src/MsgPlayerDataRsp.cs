/*
 * Holds a player's full state as one protobuf-net message: profile values, currency, heroes,
 * quests, items, alliance, timers and event data, each bound to a fixed wire tag that must not
 * change. Scalars follow two patterns. Required ones are written on every encode, while optional
 * ones keep a nullable backing field plus a Specified flag and private ShouldSerialize and Reset
 * methods that the serializer finds by name. Nested messages are left out when null. Repeated
 * fields are getter-only lists, created with the object, that decoding fills by appending. Fields
 * this class doesn't declare are kept in an extension object.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;

namespace net.velmevel.proto {
    [ProtoContract(Name="MsgPlayerDataRsp")]
    [Serializable]
    public class MsgPlayerDataRsp : global::ProtoBuf.IExtensible {
        public MsgPlayerDataRsp() {}

        /// <summary>
        /// IsRequired makes the serializer write userId on every encode instead of treating it as
        /// optional, and the getter substitutes nothing, so an unset userId reads as null.
        /// </summary>
        private string _userId;

        [ProtoMember(1, IsRequired = true, Name="userId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string userId {
            get { return _userId; }
            set { _userId = value; }
        }

        private string _name;

        [ProtoMember(2, IsRequired = false, Name="name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string name {
            // An absent name reads as string.Empty, so reading name can't tell absent from empty;
            // nameSpecified is the test for presence.
            get { return _name ?? string.Empty; }
            set { _name = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool nameSpecified {
            get { return _name != null; }
            // Acts only on a change of state: true on an absent name stores string.Empty through
            // the getter, and false clears a present name to null. A request that matches the
            // current state does nothing.
            set { if (value == (_name == null)) _name = value ? this.name : null; }
        }

        /// <summary>
        /// protobuf-net calls this by its name pattern, and when it returns false, tag 2 is left
        /// off the wire entirely.
        /// </summary>
        private bool ShouldSerializename() {
            return nameSpecified;
        }

        private void Resetname() {
            nameSpecified = false;
        }

        private int _exp;

        /// <summary>
        /// exp, level and title are required ints, written on every encode including 0, as varints
        /// under TwosComplement, where a negative value takes ten bytes.
        /// </summary>
        [ProtoMember(3, IsRequired = true, Name="exp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int exp {
            get { return _exp; }
            set { _exp = value; }
        }

        private int _level;

        [ProtoMember(4, IsRequired = true, Name="level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int level {
            get { return _level; }
            set { _level = value; }
        }

        private int _title;

        [ProtoMember(5, IsRequired = true, Name="title", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int title {
            get { return _title; }
            set { _title = value; }
        }

        private string _portrait;

        /// <summary>
        /// Required like userId, and likewise returned as stored with no empty-string fallback.
        /// </summary>
        [ProtoMember(6, IsRequired = true, Name="portrait", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string portrait {
            get { return _portrait; }
            set { _portrait = value; }
        }

        /// <summary>
        /// Required int on tag 7, written even when it is 0.
        /// </summary>
        private int _gemCurrency;

        [ProtoMember(7, IsRequired = true, Name="gemCurrency", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int gemCurrency {
            get { return _gemCurrency; }
            set { _gemCurrency = value; }
        }

        private readonly List<int> _resources = new List<int>();
        /// <summary>
        /// No IsPacked, so each element goes out as its own tag-8 varint; decoding keeps order and
        /// duplicates and appends to whatever the list already holds.
        /// </summary>
        [ProtoMember(8, Name="resources", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public List<int> resources {
            get { return _resources; }
        }

        private PlayerBuffs _buffs = null;

        /// <summary>
        /// DefaultValue(null) marks null as the unset state of this nested message: a null buffs
        /// writes nothing under tag 9 and stays null if the tag is absent on decode.
        /// </summary>
        [ProtoMember(9, IsRequired = false, Name="buffs", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public PlayerBuffs buffs {
            get { return _buffs; }
            set { _buffs = value; }
        }

        /// <summary>
        /// A null here means rating is absent. The public getter hides that by returning 0, so
        /// check ratingSpecified before treating 0 as a real rating.
        /// </summary>
        private int? _rating;

        [ProtoMember(10, IsRequired = false, Name="rating", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int rating {
            get { return _rating ?? default(int); }
            set { _rating = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool ratingSpecified {
            get { return _rating != null; }
            set {
                // Example: with _rating null, setting ratingSpecified to true compares true with
                // true and stores this.rating, which is 0. With _rating 1500, setting true
                // compares true with false and leaves 1500 in place, while setting false stores
                // null.
                if (value == (_rating == null))
                _rating = value ? this.rating : (int?)null;
            }
        }

        /// <summary>
        /// Found by name by protobuf-net. Tag 10 is written only while _rating holds a value, and
        /// assigning rating, even 0, makes it present.
        /// </summary>
        private bool ShouldSerializerating() {
            return ratingSpecified;
        }

        private void Resetrating() {
            ratingSpecified = false;
        }

        /// <summary>
        /// Same nullable, Specified, ShouldSerialize and Reset pattern as rating, bound to tag 11.
        /// </summary>
        private int? _pvpLevel;

        [ProtoMember(11, IsRequired = false, Name="pvpLevel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pvpLevel {
            get { return _pvpLevel ?? default(int); }
            set { _pvpLevel = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool pvpLevelSpecified {
            get { return _pvpLevel != null; }
            set {
                if (value == (_pvpLevel == null))
                    _pvpLevel = value ? this.pvpLevel : (int?)null;
            }
        }

        private bool ShouldSerializepvpLevel() {
            return pvpLevelSpecified;
        }

        private void ResetpvpLevel() {
            pvpLevelSpecified = false;
        }

        private readonly List<MsgHeroInfo> _heroInfo = new List<MsgHeroInfo>();
        /// <summary>
        /// Each hero is a nested message written length-delimited under tag 12; quests and
        /// questHistory below use the same list layout on tags 13 and 14.
        /// </summary>
        [ProtoMember(12, Name="heroInfo", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MsgHeroInfo> heroInfo {
            get { return _heroInfo; }
        }

        private readonly List<QuestNode> _quests = new List<QuestNode>();
        [ProtoMember(13, Name="quests", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<QuestNode> quests {
            get { return _quests; }
        }

        private readonly List<QuestHistoryNode> _questHistory = new List<QuestHistoryNode>();

        [ProtoMember(14, Name="questHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<QuestHistoryNode> questHistory {
            get { return _questHistory; }
        }

        private UserSettings _settings = null;

        /// <summary>
        /// Optional nested message like buffs: null means not sent, and nothing here creates a
        /// default instance.
        /// </summary>
        [ProtoMember(17, IsRequired = false, Name="settings", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public UserSettings settings {
            get { return _settings; }
            set { _settings = value; }
        }


        /// <summary>
        /// Optional int on tag 18 following the rating pattern; an absent serverTime reads as 0,
        /// which only serverTimeSpecified can tell apart from a sent 0.
        /// </summary>
        private int? _serverTime;
        [ProtoMember(18, IsRequired = false, Name="serverTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int serverTime {
            get { return _serverTime ?? default(int); }
            set { _serverTime = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool serverTimeSpecified {
            get { return _serverTime != null; }
            set {
                if (value == (_serverTime == null))
                    _serverTime = value ? this.serverTime : (int?)null;
            }
        }

        private bool ShouldSerializeserverTime() {
            return serverTimeSpecified;
        }

        private void ResetserverTime() {
            serverTimeSpecified = false;
        }

        private readonly List<CampaignRecord> _campaignHistory = new List<CampaignRecord>();
        /// <summary>
        /// campaignHistory, items, battleTeam and runes are repeated nested messages on tags 19 to
        /// 22, with each decoded element appended in wire order.
        /// </summary>
        [ProtoMember(19, Name="campaignHistory", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CampaignRecord> campaignHistory {
            get { return _campaignHistory; }
        }

        private readonly List<PropertyItem> _items = new List<PropertyItem>();
        [ProtoMember(20, Name="items", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<PropertyItem> items {
            get { return _items; }
        }

        private readonly List<MemBattleTeam> _battleTeam = new List<MemBattleTeam>();
        [ProtoMember(21, Name="battleTeam", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<MemBattleTeam> battleTeam {
            get { return _battleTeam; }
        }

        private readonly List<Rune> _runes = new List<Rune>();
        [ProtoMember(22, Name="runes", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Rune> runes {
            get { return _runes; }
        }

        private Crusader _crusader = null;

        [ProtoMember(23, IsRequired = false, Name="crusader", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public Crusader crusader {
            get { return _crusader; }
            set { _crusader = value; }
        }
        /// <summary>
        /// Required nested message with no DefaultValue, unlike buffs, settings and crusader; the
        /// field starts null because the constructor creates nothing.
        /// </summary>
        private DefenderInfo _defenders;

        [ProtoMember(24, IsRequired = true, Name="defenders", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public DefenderInfo defenders {
            get { return _defenders; }
            set { _defenders = value; }
        }

        /// <summary>
        /// Optional long on tag 25. The getter gives 0 for an absent alliance id, so
        /// allianceIdSpecified is the presence test, and its TwosComplement varint takes up to ten
        /// bytes.
        /// </summary>
        private long? _allianceId;

        [ProtoMember(25, IsRequired = false, Name="allianceId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public long allianceId {
            get { return _allianceId ?? default(long); }
            set { _allianceId = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool allianceIdSpecified {
            get { return _allianceId != null; }
            set {
                if (value == (_allianceId == null))
                    _allianceId = value ? this.allianceId : (long?)null;
            }
        }

        private bool ShouldSerializeallianceId() {
            return allianceIdSpecified;
        }

        private void ResetallianceId() {
            allianceIdSpecified = false;
        }

        /// <summary>
        /// Optional int on tag 26, with the same presence pattern as rating.
        /// </summary>
        private int? _worldChannel;
        [ProtoMember(26, IsRequired = false, Name="worldChannel", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int worldChannel {
            get { return _worldChannel ?? default(int); }
            set { _worldChannel = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool worldChannelSpecified {
            get { return _worldChannel != null; }
            set {
                if (value == (_worldChannel == null))
                    _worldChannel = value ? this.worldChannel : (int?)null;
            }
        }

        private bool ShouldSerializeworldChannel() {
            return worldChannelSpecified;
        }

        private void ResetworldChannel() {
            worldChannelSpecified = false;
        }

        /// <summary>
        /// Repeated strings on tag 27, one length-delimited entry per id, with order and duplicates
        /// kept.
        /// </summary>
        private readonly List<string> _opponentUserId = new List<string>();

        [ProtoMember(27, Name="opponentUserId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<string> opponentUserId {
            get { return _opponentUserId; }
        }

        private int _pvpTicketProductTime;

        /// <summary>
        /// These are the same two production times as in MsgPlayerChangeGameModeRsp, which puts
        /// them on tags 2 and 3. Here they sit on 28 and 29, so each message must be decoded with
        /// its own contract.
        /// </summary>
        [ProtoMember(28, IsRequired = true, Name="pvpTicketProductTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int pvpTicketProductTime {
            get { return _pvpTicketProductTime; }
            set { _pvpTicketProductTime = value; }
        }

        private int _foodProductTime;

        [ProtoMember(29, IsRequired = true, Name="foodProductTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int foodProductTime {
            get { return _foodProductTime; }
            set { _foodProductTime = value; }
        }

        private readonly List<Dungeon> _dungeons = new List<Dungeon>();
        [ProtoMember(30, Name="dungeons", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Dungeon> dungeons {
            get { return _dungeons; }
        }

        private int _fortuneTellerCount;

        /// <summary>
        /// fortuneTellerCount and fortuneTellerRefreshedTime are required ints, written even when
        /// they are 0.
        /// </summary>
        [ProtoMember(31, IsRequired = true, Name="fortuneTellerCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fortuneTellerCount {
            get { return _fortuneTellerCount; }
            set { _fortuneTellerCount = value; }
        }

        private int _fortuneTellerRefreshedTime;

        [ProtoMember(32, IsRequired = true, Name="fortuneTellerRefreshedTime", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int fortuneTellerRefreshedTime {
            get { return _fortuneTellerRefreshedTime; }
            set { _fortuneTellerRefreshedTime = value; }
        }

        private string _fortuneTellerLootStr;

        /// <summary>
        /// Required string passed through as stored; this class does not parse or check its
        /// contents.
        /// </summary>
        [ProtoMember(33, IsRequired = true, Name="fortuneTellerLootStr", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string fortuneTellerLootStr {
            get { return _fortuneTellerLootStr; }
            set { _fortuneTellerLootStr = value; }
        }

        private readonly List<EventInfo> _eventList = new List<EventInfo>();
        /// <summary>
        /// eventList and timeMerchant are repeated nested messages on tags 34 and 35.
        /// </summary>
        [ProtoMember(34, Name="eventList", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<EventInfo> eventList {
            get { return _eventList; }
        }

        private readonly List<Store> _timeMerchant = new List<Store>();
        [ProtoMember(35, Name="timeMerchant", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<Store> timeMerchant {
            get { return _timeMerchant; }
        }


        private int _timeZoneOffset;

        /// <summary>
        /// Required int written on every encode; as a TwosComplement varint, a negative offset
        /// costs ten bytes on the wire.
        /// </summary>
        [ProtoMember(36, IsRequired = true, Name="timeZoneOffset", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int timeZoneOffset {
            get { return _timeZoneOffset; }
            set { _timeZoneOffset = value; }
        }

        private ODate _lastCampaignRefreshDate = null;

        /// <summary>
        /// lastCampaignRefreshDate, lastDailyLoginClaimDate and lastDungeonReset are optional ODate
        /// messages, where null means not sent.
        /// </summary>
        [ProtoMember(37, IsRequired = false, Name="lastCampaignRefreshDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ODate lastCampaignRefreshDate {
            get { return _lastCampaignRefreshDate; }
            set { _lastCampaignRefreshDate = value; }
        }

        /// <summary>
        /// Optional int on tag 38, following the rating pattern, so an absent value reads as 0.
        /// </summary>
        private int? _lastDailyLoginClaimCount;
        [ProtoMember(38, IsRequired = false, Name="lastDailyLoginClaimCount", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int lastDailyLoginClaimCount {
            get { return _lastDailyLoginClaimCount ?? default(int); }
            set { _lastDailyLoginClaimCount = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool lastDailyLoginClaimCountSpecified {
            get { return _lastDailyLoginClaimCount != null; }
            set {
                if (value == (_lastDailyLoginClaimCount == null))
                    _lastDailyLoginClaimCount = value ? this.lastDailyLoginClaimCount : (int?)null;
            }
        }

        private bool ShouldSerializelastDailyLoginClaimCount() {
            return lastDailyLoginClaimCountSpecified;
        }

        private void ResetlastDailyLoginClaimCount() {
            lastDailyLoginClaimCountSpecified = false;
        }

        private ODate _lastDailyLoginClaimDate = null;

        [ProtoMember(39, IsRequired = false, Name="lastDailyLoginClaimDate", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ODate lastDailyLoginClaimDate {
            get { return _lastDailyLoginClaimDate; }
            set { _lastDailyLoginClaimDate = value; }
        }

        private ODate _lastDungeonReset = null;

        [ProtoMember(40, IsRequired = false, Name="lastDungeonReset", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public ODate lastDungeonReset {
            get { return _lastDungeonReset; }
            set { _lastDungeonReset = value; }
        }

        private string _allianceName;
        /// <summary>
        /// Optional string with the same shape as name: an absent value reads as string.Empty, and
        /// the one-line helpers below act like ShouldSerializename and Resetname.
        /// </summary>
        [ProtoMember(41, IsRequired = false, Name="allianceName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string allianceName {
            get { return _allianceName ?? string.Empty; }
            set { _allianceName = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool allianceNameSpecified {
            get { return _allianceName != null; }
            // Same state-change rule as nameSpecified, so setting true on an absent alliance name
            // stores string.Empty.
            set { if (value == (_allianceName == null)) _allianceName = value ? this.allianceName : null; }
        }
        private bool ShouldSerializeallianceName() { return allianceNameSpecified; }
        private void ResetallianceName() { allianceNameSpecified = false; }

        private FreeChestSnapshot _freeChest = null;

        /// <summary>
        /// Optional nested message on tag 42; a null value leaves it out.
        /// </summary>
        [ProtoMember(42, IsRequired = false, Name="freeChest", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(null)]
        public FreeChestSnapshot freeChest {
            get { return _freeChest; }
            set { _freeChest = value; }
        }
        private int? _timeZoneClientTOServer;
        /// <summary>
        /// Optional int on tag 43 in the rating pattern; the getter returns 0 both when the value
        /// is absent and when 0 was sent.
        /// </summary>
        [ProtoMember(43, IsRequired = false, Name="timeZoneClientTOServer", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int timeZoneClientTOServer {
            get { return _timeZoneClientTOServer ?? default(int); }
            set { _timeZoneClientTOServer = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool timeZoneClientTOServerSpecified {
            get { return _timeZoneClientTOServer != null; }
            set {
                if (value == (_timeZoneClientTOServer == null))
                    _timeZoneClientTOServer = value ? this.timeZoneClientTOServer : (int?)null;
            }
        }

        private bool ShouldSerializetimeZoneClientTOServer() {
            return timeZoneClientTOServerSpecified;
        }

        private void ResettimeZoneClientTOServer() {
            timeZoneClientTOServerSpecified = false;
        }

        private string _vipLevel;
        /// <summary>
        /// Optional string on tag 44 rather than an int; an absent value reads as string.Empty, so
        /// vipLevelSpecified is the presence test.
        /// </summary>
        [ProtoMember(44, IsRequired = false, Name="vipLevel", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public string vipLevel {
            get { return _vipLevel ?? string.Empty; }
            set { _vipLevel = value; }
        }
        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool vipLevelSpecified {
            get { return _vipLevel != null; }
            // Setting true on an absent vipLevel stores string.Empty, which is then written as an
            // empty string under tag 44.
            set { if (value == (_vipLevel == null)) _vipLevel = value ? this.vipLevel : null; }
        }
        private bool ShouldSerializevipLevel() { return vipLevelSpecified; }
        private void ResetvipLevel() { vipLevelSpecified = false; }

        private int? _cashSpent;
        /// <summary>
        /// Optional int on tag 45 in the rating pattern.
        /// </summary>
        [ProtoMember(45, IsRequired = false, Name="cashSpent", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        public int cashSpent {
            get { return _cashSpent ?? default(int); }
            set { _cashSpent = value; }
        }

        [global::System.Xml.Serialization.XmlIgnore]
        [global::System.ComponentModel.Browsable(false)]
        public bool cashSpentSpecified {
            get { return _cashSpent != null; }
            set {
                if (value == (_cashSpent == null))
                    _cashSpent = value ? this.cashSpent : (int?)null;
            }
        }

        private bool ShouldSerializecashSpent() {
            return cashSpentSpecified;
        }

        private void ResetcashSpent() {
            cashSpentSpecified = false;
        }

        private readonly List<CampaignTriggerRecord> _campaignFinishTriggers = new List<CampaignTriggerRecord>();
        /// <summary>
        /// Repeated nested messages on tag 46, filled by appending on decode.
        /// </summary>
        [ProtoMember(46, Name="campaignFinishTriggers", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public List<CampaignTriggerRecord> campaignFinishTriggers {
            get { return _campaignFinishTriggers; }
        }

        /// <summary>
        /// Holds fields on the wire that this class doesn't declare, so a decode followed by a
        /// re-encode keeps them; GetExtensionObject creates the store only when called with
        /// createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
