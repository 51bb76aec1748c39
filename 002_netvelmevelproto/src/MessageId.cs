/*
 * Gives every protocol message kind a fixed integer identifier and registers the set with
 * protobuf-net, so a message kind can be stored in a protobuf field as a number. Members are
 * declared in strictly ascending numeric order and fall into bands that share a name prefix, such
 * as the combat members in 3–75, the alliance members in 970–1015 and the test members from 99004
 * up. Inside a band most members end in _REQ, _RSP or _NTY, and every _RSP that has a matching
 * _REQ sits exactly one above it. The numbers are sparse, so many integers inside a band belong to
 * no member.
 */
namespace net.velmevel.proto
{
    /// <summary>
    /// The contract name repeats the C# type name. No member has the value 0, so
    /// default(MessageId), a fresh field of this type, or a cast from 0 matches no member, and
    /// Enum.IsDefined returns false for it. Code that reads this type cannot treat 0 as a known
    /// message.
    /// </summary>
    [global::ProtoBuf.ProtoContract(Name = @"MessageId")]
    public enum MessageId
    {
            
        /// <summary>
        /// Each ProtoEnum attribute repeats its member's name and number exactly, and keeping the
        /// two equal is the rule every member here follows. Protobuf stores an enum as a varint of
        /// its number, so 3 takes a single byte on the wire.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_INIT_REQ", Value = 3)]
        MSG_COMBAT_INIT_REQ = 3,
            
        /// <summary>
        /// This is the first request/reply pair: the reply is the request's number plus one, here 3
        /// + 1 = 4. The same +1 step links every _RSP to a _REQ with the same stem, apart from the
        /// two _RSP members at 10000 and 10001.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_INIT_RSP", Value = 4)]
        MSG_COMBAT_INIT_RSP = 4,
            
        /// <summary>
        /// The numbers 5 and 6 are skipped. A cast such as (MessageId)5 still compiles and runs,
        /// but it names no member, so ToString on it returns the digits "5" and not a name.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_START_REQ", Value = 7)]
        MSG_COMBAT_START_REQ = 7,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_START_RSP", Value = 8)]
        MSG_COMBAT_START_RSP = 8,
            
        /// <summary>
        /// The combat pairs up to here use an odd request and an even reply: 3/4, 7/8 and 11/12.
        /// Later bands do not keep that parity, so the name suffix, not whether the number is odd
        /// or even, shows which side a member is.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_OPPONENT_LIST_REQ", Value = 11)]
        MSG_COMBAT_OPPONENT_LIST_REQ = 11,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_OPPONENT_LIST_RSP", Value = 12)]
        MSG_COMBAT_OPPONENT_LIST_RSP = 12,
            
        /// <summary>
        /// The numbers jump from 12 to 25 and then from 26 to 51. Changing any number here changes
        /// the bytes that get sent, so both ends of a connection need the same table.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_SURRENDER_REQ", Value = 25)]
        MSG_COMBAT_SURRENDER_REQ = 25,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_SURRENDER_RSP", Value = 26)]
        MSG_COMBAT_SURRENDER_RSP = 26,
            
        /// <summary>
        /// The end pair sits at 51/52, and the campaign raid pair follows straight after at 53/54.
        /// That puts a member with a different prefix inside the numeric run of the combat band.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_END_REQ", Value = 51)]
        MSG_COMBAT_END_REQ = 51,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_END_RSP", Value = 52)]
        MSG_COMBAT_END_RSP = 52,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CAMPAIGN_RAID_REQ", Value = 53)]
        MSG_CAMPAIGN_RAID_REQ = 53,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CAMPAIGN_RAID_RSP", Value = 54)]
        MSG_CAMPAIGN_RAID_RSP = 54,
            
        /// <summary>
        /// The three pairs 70/71, 72/73 and 74/75 run back to back with even requests and odd
        /// replies. This is the reverse of the parity used for 3/4 through 51/52 in the same band.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_BATTLE_LIST_REQ", Value = 70)]
        MSG_COMBAT_BATTLE_LIST_REQ = 70,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_BATTLE_LIST_RSP", Value = 71)]
        MSG_COMBAT_BATTLE_LIST_RSP = 71,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_REPLAY_REQ", Value = 72)]
        MSG_COMBAT_REPLAY_REQ = 72,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_REPLAY_RSP", Value = 73)]
        MSG_COMBAT_REPLAY_RSP = 73,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_REPLAY_SUMMARY_REQ", Value = 74)]
        MSG_COMBAT_REPLAY_SUMMARY_REQ = 74,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_COMBAT_REPLAY_SUMMARY_RSP", Value = 75)]
        MSG_COMBAT_REPLAY_SUMMARY_RSP = 75,
            
        /// <summary>
        /// This member has no _REQ, _RSP or _NTY suffix and no partner. At 99 it is the last value
        /// below 128, so it is the last member that fits in a one-byte varint; every value from 301
        /// on needs at least two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_BI_LOG", Value = 99)]
        MSG_BI_LOG = 99,
            
        /// <summary>
        /// Worked varint: 301 is 2 × 128 + 45, so it is written as the two bytes 0xAD 0x02. That is
        /// the low seven bits 45 with the continuation bit set, followed by 2. None of the three
        /// members in 301–303 is a _RSP.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CRUSADER_RESTART_REQ", Value = 301)]
        MSG_CRUSADER_RESTART_REQ = 301,
            
        /// <summary>
        /// Value 302 sits one above a _REQ but ends in _NTY, so "request + 1" does not by itself
        /// mean "reply". Only a _RSP suffix together with a matching stem marks a reply.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CRUSADER_NTY", Value = 302)]
        MSG_CRUSADER_NTY = 302,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CRUSADER_OPEN_CHEST", Value = 303)]
        MSG_CRUSADER_OPEN_CHEST = 303,
            
        /// <summary>
        /// The query request at 311 is followed by the _NTY member at 312, not by a _RSP. This band
        /// holds no reply members at all.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_DUNGEON_QUERY_REQ", Value = 311)]
        MSG_DUNGEON_QUERY_REQ = 311,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_DUNGEON_NTY", Value = 312)]
        MSG_DUNGEON_NTY = 312,
            
        /// <summary>
        /// The manor band runs from 403 to 430. Only the enter, gather and build-cancel requests
        /// have replies, at 404, 410 and 418.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_ENTER_REQ", Value = 403)]
        MSG_MANOR_ENTER_REQ = 403,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_ENTER_RSP", Value = 404)]
        MSG_MANOR_ENTER_RSP = 404,
            
        /// <summary>
        /// No member uses 406. A reply numbered by the +1 step for this request would collide with
        /// nothing already defined, but the enum as written has none.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_BUILD_REQ", Value = 405)]
        MSG_MANOR_BUILD_REQ = 405,
            
        /// <summary>
        /// The value 408 is unused as well, so this request, like 405, stands without a reply
        /// member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_BUILD_COMPLETE_REQ", Value = 407)]
        MSG_MANOR_BUILD_COMPLETE_REQ = 407,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_GATHER_REQ", Value = 409)]
        MSG_MANOR_GATHER_REQ = 409,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_GATHER_RSP", Value = 410)]
        MSG_MANOR_GATHER_RSP = 410,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_BUILD_CANCEL_REQ", Value = 417)]
        MSG_MANOR_BUILD_CANCEL_REQ = 417,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_BUILD_CANCEL_RSP", Value = 418)]
        MSG_MANOR_BUILD_CANCEL_RSP = 418,
            
        /// <summary>
        /// The manor _NTY member sits at 430, away from the pairs that end at 418. That leaves 419
        /// through 429 free inside the band.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MANOR_BUILDING_INFO_NTY", Value = 430)]
        MSG_MANOR_BUILDING_INFO_NTY = 430,
            
        /// <summary>
        /// The player band covers 801–817. Its pairs step as 801/802, 806/807, 811/812, 813/814 and
        /// 815/816, and the unpaired _NTY members sit at 803, 808 and 817.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_DATA_REQ", Value = 801)]
        MSG_PLAYER_DATA_REQ = 801,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_DATA_RSP", Value = 802)]
        MSG_PLAYER_DATA_RSP = 802,
            
        /// <summary>
        /// The update _NTY member at 803 follows the 801/802 pair directly, and 804 and 805 are
        /// unused before the set-name pair at 806/807.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_GAME_DATA_UPDATE_NTY", Value = 803)]
        MSG_GAME_DATA_UPDATE_NTY = 803,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_SET_NAME_REQ", Value = 806)]
        MSG_PLAYER_SET_NAME_REQ = 806,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_SET_NAME_RSP", Value = 807)]
        MSG_PLAYER_SET_NAME_RSP = 807,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_PUSH_EVENT_NTY", Value = 808)]
        MSG_PLAYER_PUSH_EVENT_NTY = 808,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_UPDATE_ICON_REQ", Value = 811)]
        MSG_PLAYER_UPDATE_ICON_REQ = 811,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_UPDATE_ICON_RSP", Value = 812)]
        MSG_PLAYER_UPDATE_ICON_RSP = 812,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_UPDATE_TIME_ZONE_REQ", Value = 813)]
        MSG_PLAYER_UPDATE_TIME_ZONE_REQ = 813,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_UPDATE_TIME_ZONE_RSP", Value = 814)]
        MSG_PLAYER_UPDATE_TIME_ZONE_RSP = 814,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_BEHAVIOUR_INFO_REQ", Value = 815)]
        MSG_PLAYER_BEHAVIOUR_INFO_REQ = 815,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_BEHAVIOUR_INFO_RSP", Value = 816)]
        MSG_PLAYER_BEHAVIOUR_INFO_RSP = 816,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PLAYER_BUFFS_NTY", Value = 817)]
        MSG_PLAYER_BUFFS_NTY = 817,
            
        /// <summary>
        /// The PVP band covers 820–828 with three pairs, 820/821, 822/823 and 826/827, and one _NTY
        /// member at 828. The values 824 and 825 are unused.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PVP_LEADER_BOARD_REQ", Value = 820)]
        MSG_PVP_LEADER_BOARD_REQ = 820,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PVP_LEADER_BOARD_RSP", Value = 821)]
        MSG_PVP_LEADER_BOARD_RSP = 821,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PVP_HISTORY_REQ", Value = 822)]
        MSG_PVP_HISTORY_REQ = 822,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PVP_HISTORY_RSP", Value = 823)]
        MSG_PVP_HISTORY_RSP = 823,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PVP_REFILL_REQ", Value = 826)]
        MSG_PVP_REFILL_REQ = 826,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PVP_REFILL_RSP", Value = 827)]
        MSG_PVP_REFILL_RSP = 827,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PVP_LEVEL_CHANGED_NTY", Value = 828)]
        MSG_PVP_LEVEL_CHANGED_NTY = 828,
            
        /// <summary>
        /// The members from 871 to 881 mix prefixes. Only 874/875 and 876/877 form request/reply
        /// pairs, while 873, 878 and 879 carry no suffix at all.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ITEM_COMBINE_REQ", Value = 871)]
        MSG_ITEM_COMBINE_REQ = 871,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ITEM_SELL_REQ", Value = 872)]
        MSG_ITEM_SELL_REQ = 872,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ITEM_UPDATE", Value = 873)]
        MSG_ITEM_UPDATE = 873,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_RUNE_POWER_UP_REQ", Value = 874)]
        MSG_RUNE_POWER_UP_REQ = 874,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_RUNE_POWER_UP_RSP", Value = 875)]
        MSG_RUNE_POWER_UP_RSP = 875,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_OPEN_CHEST_REQ", Value = 876)]
        MSG_OPEN_CHEST_REQ = 876,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_OPEN_CHEST_RSP", Value = 877)]
        MSG_OPEN_CHEST_RSP = 877,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CHEST_KEY_PURCHASE", Value = 878)]
        MSG_CHEST_KEY_PURCHASE = 878,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_RUNE_UPDATE", Value = 879)]
        MSG_RUNE_UPDATE = 879,
            
        /// <summary>
        /// Value 881 stands alone after 880 is skipped and has no reply member. The next used
        /// number is 905.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TOWER_CAHNGE_REQ", Value = 881)]
        MSG_TOWER_CAHNGE_REQ = 881,
            
        /// <summary>
        /// The quest band covers 905–908, and only 906/907 is a pair. The commit request at 905 and
        /// the complete request at 908 have no _RSP member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_QUEST_COMMIT_REQ", Value = 905)]
        MSG_QUEST_COMMIT_REQ = 905,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_QUEST_UPDATE_REQ", Value = 906)]
        MSG_QUEST_UPDATE_REQ = 906,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_QUEST_UPDATE_RSP", Value = 907)]
        MSG_QUEST_UPDATE_RSP = 907,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_QUEST_COMPLETE_REQ", Value = 908)]
        MSG_QUEST_COMPLETE_REQ = 908,
            
        /// <summary>
        /// The alliance band fills 970–1015 without a gap, giving 23 consecutive pairs, each with
        /// an even request and an odd reply. The values 1016 through 1099 are not used by any
        /// member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_LIST_REQ", Value = 970)]
        MSG_ALLIANCE_LIST_REQ = 970,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_LIST_RSP", Value = 971)]
        MSG_ALLIANCE_LIST_RSP = 971,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_FIND_REQ", Value = 972)]
        MSG_ALLIANCE_FIND_REQ = 972,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_FIND_RSP", Value = 973)]
        MSG_ALLIANCE_FIND_RSP = 973,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_CREATE_REQ", Value = 974)]
        MSG_ALLIANCE_CREATE_REQ = 974,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_CREATE_RSP", Value = 975)]
        MSG_ALLIANCE_CREATE_RSP = 975,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_JOIN_REQ", Value = 976)]
        MSG_ALLIANCE_JOIN_REQ = 976,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_JOIN_RSP", Value = 977)]
        MSG_ALLIANCE_JOIN_RSP = 977,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_QUIT_REQ", Value = 978)]
        MSG_ALLIANCE_QUIT_REQ = 978,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_QUIT_RSP", Value = 979)]
        MSG_ALLIANCE_QUIT_RSP = 979,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_DISMISS_REQ", Value = 980)]
        MSG_ALLIANCE_DISMISS_REQ = 980,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_DISMISS_RSP", Value = 981)]
        MSG_ALLIANCE_DISMISS_RSP = 981,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_DETAIL_REQ", Value = 982)]
        MSG_ALLIANCE_DETAIL_REQ = 982,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_DETAIL_RSP", Value = 983)]
        MSG_ALLIANCE_DETAIL_RSP = 983,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_KICK_REQ", Value = 984)]
        MSG_ALLIANCE_KICK_REQ = 984,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_KICK_RSP", Value = 985)]
        MSG_ALLIANCE_KICK_RSP = 985,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_REPOSITION_REQ", Value = 986)]
        MSG_ALLIANCE_REPOSITION_REQ = 986,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_REPOSITION_RSP", Value = 987)]
        MSG_ALLIANCE_REPOSITION_RSP = 987,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_APPLICATIONS_REQ", Value = 988)]
        MSG_ALLIANCE_APPLICATIONS_REQ = 988,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_APPLICATIONS_RSP", Value = 989)]
        MSG_ALLIANCE_APPLICATIONS_RSP = 989,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_APPLICATION_OP_REQ", Value = 990)]
        MSG_ALLIANCE_APPLICATION_OP_REQ = 990,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_APPLICATION_OP_RSP", Value = 991)]
        MSG_ALLIANCE_APPLICATION_OP_RSP = 991,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_CHANGE_SETTING_REQ", Value = 992)]
        MSG_ALLIANCE_CHANGE_SETTING_REQ = 992,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_CHANGE_SETTING_RSP", Value = 993)]
        MSG_ALLIANCE_CHANGE_SETTING_RSP = 993,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GROUP_MAIL_REQ", Value = 994)]
        MSG_ALLIANCE_GROUP_MAIL_REQ = 994,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GROUP_MAIL_RSP", Value = 995)]
        MSG_ALLIANCE_GROUP_MAIL_RSP = 995,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GUARDIANS_REQ", Value = 996)]
        MSG_ALLIANCE_GUARDIANS_REQ = 996,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GUARDIANS_RSP", Value = 997)]
        MSG_ALLIANCE_GUARDIANS_RSP = 997,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GUARDIAN_DISPATCH_REQ", Value = 998)]
        MSG_ALLIANCE_GUARDIAN_DISPATCH_REQ = 998,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GUARDIAN_DISPATCH_RSP", Value = 999)]
        MSG_ALLIANCE_GUARDIAN_DISPATCH_RSP = 999,
            
        /// <summary>
        /// Worked varint: 1000 is 7 × 128 + 104, so it is written as the two bytes 0xE8 0x07. Every
        /// value up to 16383 fits in two bytes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GUARDIAN_RECALL_REQ", Value = 1000)]
        MSG_ALLIANCE_GUARDIAN_RECALL_REQ = 1000,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GUARDIAN_RECALL_RSP", Value = 1001)]
        MSG_ALLIANCE_GUARDIAN_RECALL_RSP = 1001,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GUARDIANS_HIREABLE_REQ", Value = 1002)]
        MSG_ALLIANCE_GUARDIANS_HIREABLE_REQ = 1002,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_GUARDIANS_HIREABLE_RSP", Value = 1003)]
        MSG_ALLIANCE_GUARDIANS_HIREABLE_RSP = 1003,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_BRIEF_REQ", Value = 1004)]
        MSG_ALLIANCE_RAIDS_BRIEF_REQ = 1004,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_BRIEF_RSP", Value = 1005)]
        MSG_ALLIANCE_RAIDS_BRIEF_RSP = 1005,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_REQ", Value = 1006)]
        MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_REQ = 1006,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_RSP", Value = 1007)]
        MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_RSP = 1007,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_LOOT_DETAIL_REQ", Value = 1008)]
        MSG_ALLIANCE_RAIDS_LOOT_DETAIL_REQ = 1008,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_LOOT_DETAIL_RSP", Value = 1009)]
        MSG_ALLIANCE_RAIDS_LOOT_DETAIL_RSP = 1009,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_LOOT_REQUEST_REQ", Value = 1010)]
        MSG_ALLIANCE_RAIDS_LOOT_REQUEST_REQ = 1010,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_LOOT_REQUEST_RSP", Value = 1011)]
        MSG_ALLIANCE_RAIDS_LOOT_REQUEST_RSP = 1011,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_CHAPTER_RESET_REQ", Value = 1012)]
        MSG_ALLIANCE_RAIDS_CHAPTER_RESET_REQ = 1012,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_RAIDS_CHAPTER_RESET_RSP", Value = 1013)]
        MSG_ALLIANCE_RAIDS_CHAPTER_RESET_RSP = 1013,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_WITHDRAW_REQ", Value = 1014)]
        MSG_ALLIANCE_WITHDRAW_REQ = 1014,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ALLIANCE_WITHDRAW_RSP", Value = 1015)]
        MSG_ALLIANCE_WITHDRAW_RSP = 1015,
            
        /// <summary>
        /// The hero band covers 1100–1110 and contains no _RSP members. The two save-team requests
        /// at 1104 and 1105 sit inside it, and it ends with the _NTY members at 1109 and 1110.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_HERO_EXP_REQ", Value = 1100)]
        MSG_HERO_EXP_REQ = 1100,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_HERO_COLORRANK_REQ", Value = 1101)]
        MSG_HERO_COLORRANK_REQ = 1101,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_HERO_IMPROVE_COLORRANK_REQ", Value = 1102)]
        MSG_HERO_IMPROVE_COLORRANK_REQ = 1102,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_HERO_IMPROVE_STAR_REQ", Value = 1103)]
        MSG_HERO_IMPROVE_STAR_REQ = 1103,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_SAVE_BATTLE_TEAM_REQ", Value = 1104)]
        MSG_SAVE_BATTLE_TEAM_REQ = 1104,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_SAVE_DEFENDER_TEAM_REQ", Value = 1105)]
        MSG_SAVE_DEFENDER_TEAM_REQ = 1105,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_HERO_LEVEL_ABILITY_REQ", Value = 1106)]
        MSG_HERO_LEVEL_ABILITY_REQ = 1106,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_HERO_CHANGE_RUNE_REQ", Value = 1107)]
        MSG_HERO_CHANGE_RUNE_REQ = 1107,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_HERO_SUMMON_REQ", Value = 1108)]
        MSG_HERO_SUMMON_REQ = 1108,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_HERO_POWER_CHANGED_NTY", Value = 1109)]
        MSG_HERO_POWER_CHANGED_NTY = 1109,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_DEFENDER_TEAM_NTY", Value = 1110)]
        MSG_DEFENDER_TEAM_NTY = 1110,
            
        /// <summary>
        /// The store band uses three pairs, 1151/1152, 1153/1154 and 1155/1156, with odd requests
        /// and even replies. The values 1157 through 1160 are unused.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_STORE_UPDATE_REQ", Value = 1151)]
        MSG_STORE_UPDATE_REQ = 1151,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_STORE_UPDATE_RSP", Value = 1152)]
        MSG_STORE_UPDATE_RSP = 1152,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_STORE_REFRESH_REQ", Value = 1153)]
        MSG_STORE_REFRESH_REQ = 1153,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_STORE_REFRESH_RSP", Value = 1154)]
        MSG_STORE_REFRESH_RSP = 1154,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_STORE_BUY_REQ", Value = 1155)]
        MSG_STORE_BUY_REQ = 1155,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_STORE_BUY_RSP", Value = 1156)]
        MSG_STORE_BUY_RSP = 1156,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PREMIUM_SHOP_UPDATE_REQ", Value = 1161)]
        MSG_PREMIUM_SHOP_UPDATE_REQ = 1161,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PREMIUM_SHOP_UPDATE_RSP", Value = 1162)]
        MSG_PREMIUM_SHOP_UPDATE_RSP = 1162,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PREMIUM_SHOP_BUY_REQ", Value = 1163)]
        MSG_PREMIUM_SHOP_BUY_REQ = 1163,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PREMIUM_SHOP_BUY_RSP", Value = 1164)]
        MSG_PREMIUM_SHOP_BUY_RSP = 1164,
            
        /// <summary>
        /// The confirm request at 1165 has no reply, and 1166 is unused. The prebuy pair at
        /// 1167/1168 then picks up the +1 pattern again.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PREMIUM_SHOP_CONFIRM_REQ", Value = 1165)]
        MSG_PREMIUM_SHOP_CONFIRM_REQ = 1165,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PREMIUM_SHOP_PREBUY_REQ", Value = 1167)]
        MSG_PREMIUM_SHOP_PREBUY_REQ = 1167,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PREMIUM_SHOP_PREBUY_RSP", Value = 1168)]
        MSG_PREMIUM_SHOP_PREBUY_RSP = 1168,
            
        /// <summary>
        /// The mail band pairs 1201/1202, 1203/1204 and 1207/1208. The values 1205 and 1206 belong
        /// to no member.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MAIL_LIST_REQ", Value = 1201)]
        MSG_MAIL_LIST_REQ = 1201,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MAIL_LIST_RSP", Value = 1202)]
        MSG_MAIL_LIST_RSP = 1202,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MAIL_OP_REQ", Value = 1203)]
        MSG_MAIL_OP_REQ = 1203,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MAIL_OP_RSP", Value = 1204)]
        MSG_MAIL_OP_RSP = 1204,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MAIL_SEND_REQ", Value = 1207)]
        MSG_MAIL_SEND_REQ = 1207,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_MAIL_SEND_RSP", Value = 1208)]
        MSG_MAIL_SEND_RSP = 1208,
            
        /// <summary>
        /// The user band covers 1301–1306 as three back-to-back pairs, each with an odd request and
        /// an even reply.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_USER_OPTION_SETTINGS_CHANGE_REQ", Value = 1301)]
        MSG_USER_OPTION_SETTINGS_CHANGE_REQ = 1301,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_USER_OPTION_SETTINGS_CHANGE_RSP", Value = 1302)]
        MSG_USER_OPTION_SETTINGS_CHANGE_RSP = 1302,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_USER_UPDATE_ACCOUNT_INFO_REQ", Value = 1303)]
        MSG_USER_UPDATE_ACCOUNT_INFO_REQ = 1303,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_USER_UPDATE_ACCOUNT_INFO_RSP", Value = 1304)]
        MSG_USER_UPDATE_ACCOUNT_INFO_RSP = 1304,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_QUERY_USER_INFO_BY_SNS_REQ", Value = 1305)]
        MSG_QUERY_USER_INFO_BY_SNS_REQ = 1305,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_QUERY_USER_INFO_BY_SNS_RSP", Value = 1306)]
        MSG_QUERY_USER_INFO_BY_SNS_RSP = 1306,
            
        /// <summary>
        /// The three tutorial members at 1400–1402 carry no suffix and no partners, so the +1 step
        /// says nothing about them.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TUTORIAL_LESSON_UPDATE", Value = 1400)]
        MSG_TUTORIAL_LESSON_UPDATE = 1400,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TUTORIAL_LESSON_COMPLETE", Value = 1401)]
        MSG_TUTORIAL_LESSON_COMPLETE = 1401,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TUTORIAL_RESET", Value = 1402)]
        MSG_TUTORIAL_RESET = 1402,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_FORTUNE_TELLER_INFO_REQ", Value = 1500)]
        MSG_FORTUNE_TELLER_INFO_REQ = 1500,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_FORTUNE_TELLER_INFO_RSP", Value = 1501)]
        MSG_FORTUNE_TELLER_INFO_RSP = 1501,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_FORTUNE_TELLER_DOREWARD_REQ", Value = 1502)]
        MSG_FORTUNE_TELLER_DOREWARD_REQ = 1502,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_FORTUNE_TELLER_DOREWARD_RSP", Value = 1503)]
        MSG_FORTUNE_TELLER_DOREWARD_RSP = 1503,
            
        /// <summary>
        /// The event band holds the pair 1600/1601, the unsuffixed member at 1602, and then the
        /// daily-reward pair at 1621/1622. That leaves 1603 through 1620 unused.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_EVENT_DATA_REQ", Value = 1600)]
        MSG_EVENT_DATA_REQ = 1600,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_EVENT_DATA_RSP", Value = 1601)]
        MSG_EVENT_DATA_RSP = 1601,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_EVENT_CAMPAIGN_TRIGGER", Value = 1602)]
        MSG_EVENT_CAMPAIGN_TRIGGER = 1602,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_DAILY_REWARD_REQ", Value = 1621)]
        MSG_DAILY_REWARD_REQ = 1621,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_DAILY_REWARD_RSP", Value = 1622)]
        MSG_DAILY_REWARD_RSP = 1622,
            
        /// <summary>
        /// Of the tournament members in 1651–1655, only the query request at 1654 has a reply, at
        /// 1655. The create, join and stage requests have none.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TOURNAMENT_CREATE_REQ", Value = 1651)]
        MSG_TOURNAMENT_CREATE_REQ = 1651,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TOURNAMENT_JOIN_REQ", Value = 1652)]
        MSG_TOURNAMENT_JOIN_REQ = 1652,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TOURNAMENT_STAGE_REQ", Value = 1653)]
        MSG_TOURNAMENT_STAGE_REQ = 1653,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TOURNAMENT_QUERY_REQ", Value = 1654)]
        MSG_TOURNAMENT_QUERY_REQ = 1654,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_TOURNAMENT_QUERY_RSP", Value = 1655)]
        MSG_TOURNAMENT_QUERY_RSP = 1655,
            
        /// <summary>
        /// The two reset requests at 1700 and 1701 have no reply members. The next used number is
        /// 5001.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PVE_RESET_REQ", Value = 1700)]
        MSG_PVE_RESET_REQ = 1700,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ROL_RESET_REQ", Value = 1701)]
        MSG_ROL_RESET_REQ = 1701,
            
        /// <summary>
        /// The band from 5001 holds three pairs, 5001/5002, 5003/5004 and 5005/5006. It is followed
        /// by the unsuffixed member at 5007.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_RTM_INFO_REQ", Value = 5001)]
        MSG_RTM_INFO_REQ = 5001,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_RTM_INFO_RSP", Value = 5002)]
        MSG_RTM_INFO_RSP = 5002,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CHANGE_WORLD_CHANNEL_REQ", Value = 5003)]
        MSG_CHANGE_WORLD_CHANNEL_REQ = 5003,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CHANGE_WORLD_CHANNEL_RSP", Value = 5004)]
        MSG_CHANGE_WORLD_CHANNEL_RSP = 5004,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ID_NAME_MAPPING_REQ", Value = 5005)]
        MSG_ID_NAME_MAPPING_REQ = 5005,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_ID_NAME_MAPPING_RSP", Value = 5006)]
        MSG_ID_NAME_MAPPING_RSP = 5006,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_CLIENT_ERROR", Value = 5007)]
        MSG_CLIENT_ERROR = 5007,
            
        /// <summary>
        /// This member and the one at 10001 are the only _RSP members with no _REQ of the same
        /// stem. Looking one below them, at 9999 and 10000, does not find a request.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_EXCEPTION_RSP", Value = 10000)]
        MSG_EXCEPTION_RSP = 10000,
            
        [global::ProtoBuf.ProtoEnum(Name = @"MSG_PRE_CALC_RSP", Value = 10001)]
        MSG_PRE_CALC_RSP = 10001,
            
        /// <summary>
        /// Worked varint: 99004 is 6 × 16384 + 5 × 128 + 60, so it takes the three bytes 0xBC 0x85
        /// 0x06. It is well within int, the default underlying type of a C# enum.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"TEST_MSG_SIMPLE_REQ", Value = 99004)]
        TEST_MSG_SIMPLE_REQ = 99004,
            
        [global::ProtoBuf.ProtoEnum(Name = @"TEST_MSG_SIMPLE_RSP", Value = 99005)]
        TEST_MSG_SIMPLE_RSP = 99005,
            
        [global::ProtoBuf.ProtoEnum(Name = @"TEST_MSG_PVP_ROBOT_REQ", Value = 99006)]
        TEST_MSG_PVP_ROBOT_REQ = 99006,
            
        /// <summary>
        /// This is the highest value, 99007, and the last member. It has no trailing comma, so
        /// adding a member after it needs one added here first.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name = @"TEST_MSG_PVP_ROBOT_RSP", Value = 99007)]
        TEST_MSG_PVP_ROBOT_RSP = 99007
    }
}
