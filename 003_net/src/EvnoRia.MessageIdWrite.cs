/*
 * Serializes a MessageId value into a protobuf stream as field 1, encoded as a varint, using a
 * fixed table of wire numbers. The one private static Write method takes the value and a
 * ProtoWriter. It first emits the field header, then finds the wire number by comparing the value
 * against each known member in turn. Because the header comes first, the writer must already be
 * positioned where field 1 of the enclosing message belongs. A value with no matching branch, such
 * as an integer cast to MessageId that names no listed member, ends in protobuf-net's enum
 * exception instead of a written number.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;


public sealed partial class EvnoRia : TypeModel
{
    /// <summary>
    /// Writes obj as field 1 of the message currently being written to dest, and leaves dest
    /// positioned just after that field. The integer on the wire comes from the branch that matches
    /// obj, never from casting obj to int. That makes this method the single place where each
    /// member's wire number is fixed. A reader must map the same numbers back for a round trip to
    /// work. Being private and static, it keeps no state of its own, so repeated calls with the
    /// same value always write the same bytes.
    /// </summary>
    private static void Write(MessageId obj, ProtoWriter dest)
    {
        // ProtoWriter needs a field header before any scalar value, and the wire type given here
        // must match the WriteInt32 calls that follow, which write varints. Under standard
        // protobuf encoding the tag for field 1 with wire type varint is (1 << 3) | 0 = 8, which
        // fits in a single byte. The header is written unconditionally, before the value is
        // checked. Changing the field number here changes what every decoder of this message must
        // expect.
        ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);

        // This is a linear chain of equality tests; the first match wins, and each member appears
        // once, so the order only affects speed. A value near the end, such as
        // TEST_MSG_PVP_ROBOT_RSP, is compared against nearly every branch before it is written. The
        // numbers are grouped by feature and leave gaps, so 5, 6 or 1166 never appear, and nothing
        // here depends on them being contiguous. Each number is written as a varint with seven
        // bits per byte. For example, 3 takes one byte, 1000 takes two (128 ≤ 1000 < 16384), and
        // 99004 takes three (16384 ≤ 99004 < 2097152). A new MessageId member needs its own branch
        // here, or writing it will reach the exception at the end of the chain.
        if (obj == MessageId.MSG_COMBAT_INIT_REQ)
            ProtoWriter.WriteInt32(3, dest);
        else if (obj == MessageId.MSG_COMBAT_INIT_RSP)
            ProtoWriter.WriteInt32(4, dest);
        else if (obj == MessageId.MSG_COMBAT_START_REQ)
            ProtoWriter.WriteInt32(7, dest);
        else if (obj == MessageId.MSG_COMBAT_START_RSP)
            ProtoWriter.WriteInt32(8, dest);
        else if (obj == MessageId.MSG_COMBAT_OPPONENT_LIST_REQ)
            ProtoWriter.WriteInt32(11, dest);
        else if (obj == MessageId.MSG_COMBAT_OPPONENT_LIST_RSP)
            ProtoWriter.WriteInt32(12, dest);
        else if (obj == MessageId.MSG_COMBAT_SURRENDER_REQ)
            ProtoWriter.WriteInt32(25, dest);
        else if (obj == MessageId.MSG_COMBAT_SURRENDER_RSP)
            ProtoWriter.WriteInt32(26, dest);
        else if (obj == MessageId.MSG_COMBAT_END_REQ)
            ProtoWriter.WriteInt32(51, dest);
        else if (obj == MessageId.MSG_COMBAT_END_RSP)
            ProtoWriter.WriteInt32(52, dest);
        else if (obj == MessageId.MSG_CAMPAIGN_RAID_REQ)
            ProtoWriter.WriteInt32(53, dest);
        else if (obj == MessageId.MSG_CAMPAIGN_RAID_RSP)
            ProtoWriter.WriteInt32(54, dest);
        else if (obj == MessageId.MSG_COMBAT_BATTLE_LIST_REQ)
            ProtoWriter.WriteInt32(70, dest);
        else if (obj == MessageId.MSG_COMBAT_BATTLE_LIST_RSP)
            ProtoWriter.WriteInt32(71, dest);
        else if (obj == MessageId.MSG_COMBAT_REPLAY_REQ)
            ProtoWriter.WriteInt32(72, dest);
        else if (obj == MessageId.MSG_COMBAT_REPLAY_RSP)
            ProtoWriter.WriteInt32(73, dest);
        else if (obj == MessageId.MSG_COMBAT_REPLAY_SUMMARY_REQ)
            ProtoWriter.WriteInt32(74, dest);
        else if (obj == MessageId.MSG_COMBAT_REPLAY_SUMMARY_RSP)
            ProtoWriter.WriteInt32(75, dest);
        else if (obj == MessageId.MSG_BI_LOG)
            ProtoWriter.WriteInt32(99, dest);
        else if (obj == MessageId.MSG_CRUSADER_RESTART_REQ)
            ProtoWriter.WriteInt32(301, dest);
        else if (obj == MessageId.MSG_CRUSADER_NTY)
            ProtoWriter.WriteInt32(302, dest);
        else if (obj == MessageId.MSG_CRUSADER_OPEN_CHEST)
            ProtoWriter.WriteInt32(303, dest);
        else if (obj == MessageId.MSG_DUNGEON_QUERY_REQ)
            ProtoWriter.WriteInt32(311, dest);
        else if (obj == MessageId.MSG_DUNGEON_NTY)
            ProtoWriter.WriteInt32(312, dest);
        else if (obj == MessageId.MSG_MANOR_ENTER_REQ)
            ProtoWriter.WriteInt32(403, dest);
        else if (obj == MessageId.MSG_MANOR_ENTER_RSP)
            ProtoWriter.WriteInt32(404, dest);
        else if (obj == MessageId.MSG_MANOR_BUILD_REQ)
            ProtoWriter.WriteInt32(405, dest);
        else if (obj == MessageId.MSG_MANOR_BUILD_COMPLETE_REQ)
            ProtoWriter.WriteInt32(407, dest);
        else if (obj == MessageId.MSG_MANOR_GATHER_REQ)
            ProtoWriter.WriteInt32(409, dest);
        else if (obj == MessageId.MSG_MANOR_GATHER_RSP)
            ProtoWriter.WriteInt32(410, dest);
        else if (obj == MessageId.MSG_MANOR_BUILD_CANCEL_REQ)
            ProtoWriter.WriteInt32(417, dest);
        else if (obj == MessageId.MSG_MANOR_BUILD_CANCEL_RSP)
            ProtoWriter.WriteInt32(418, dest);
        else if (obj == MessageId.MSG_MANOR_BUILDING_INFO_NTY)
            ProtoWriter.WriteInt32(430, dest);
        else if (obj == MessageId.MSG_PLAYER_DATA_REQ)
            ProtoWriter.WriteInt32(801, dest);
        else if (obj == MessageId.MSG_PLAYER_DATA_RSP)
            ProtoWriter.WriteInt32(802, dest);
        else if (obj == MessageId.MSG_GAME_DATA_UPDATE_NTY)
            ProtoWriter.WriteInt32(803, dest);
        else if (obj == MessageId.MSG_PLAYER_SET_NAME_REQ)
            ProtoWriter.WriteInt32(806, dest);
        else if (obj == MessageId.MSG_PLAYER_SET_NAME_RSP)
            ProtoWriter.WriteInt32(807, dest);
        else if (obj == MessageId.MSG_PLAYER_PUSH_EVENT_NTY)
            ProtoWriter.WriteInt32(808, dest);
        else if (obj == MessageId.MSG_PLAYER_UPDATE_ICON_REQ)
            ProtoWriter.WriteInt32(811, dest);
        else if (obj == MessageId.MSG_PLAYER_UPDATE_ICON_RSP)
            ProtoWriter.WriteInt32(812, dest);
        else if (obj == MessageId.MSG_PLAYER_UPDATE_TIME_ZONE_REQ)
            ProtoWriter.WriteInt32(813, dest);
        else if (obj == MessageId.MSG_PLAYER_UPDATE_TIME_ZONE_RSP)
            ProtoWriter.WriteInt32(814, dest);
        else if (obj == MessageId.MSG_PLAYER_BEHAVIOUR_INFO_REQ)
            ProtoWriter.WriteInt32(815, dest);
        else if (obj == MessageId.MSG_PLAYER_BEHAVIOUR_INFO_RSP)
            ProtoWriter.WriteInt32(816, dest);
        else if (obj == MessageId.MSG_PLAYER_BUFFS_NTY)
            ProtoWriter.WriteInt32(817, dest);
        else if (obj == MessageId.MSG_PVP_LEADER_BOARD_REQ)
            ProtoWriter.WriteInt32(820, dest);
        else if (obj == MessageId.MSG_PVP_LEADER_BOARD_RSP)
            ProtoWriter.WriteInt32(821, dest);
        else if (obj == MessageId.MSG_PVP_HISTORY_REQ)
            ProtoWriter.WriteInt32(822, dest);
        else if (obj == MessageId.MSG_PVP_HISTORY_RSP)
            ProtoWriter.WriteInt32(823, dest);
        else if (obj == MessageId.MSG_PVP_REFILL_REQ)
            ProtoWriter.WriteInt32(826, dest);
        else if (obj == MessageId.MSG_PVP_REFILL_RSP)
            ProtoWriter.WriteInt32(827, dest);
        else if (obj == MessageId.MSG_PVP_LEVEL_CHANGED_NTY)
            ProtoWriter.WriteInt32(828, dest);
        else if (obj == MessageId.MSG_ITEM_COMBINE_REQ)
            ProtoWriter.WriteInt32(871, dest);
        else if (obj == MessageId.MSG_ITEM_SELL_REQ)
            ProtoWriter.WriteInt32(872, dest);
        else if (obj == MessageId.MSG_ITEM_UPDATE)
            ProtoWriter.WriteInt32(873, dest);
        else if (obj == MessageId.MSG_RUNE_POWER_UP_REQ)
            ProtoWriter.WriteInt32(874, dest);
        else if (obj == MessageId.MSG_RUNE_POWER_UP_RSP)
            ProtoWriter.WriteInt32(875, dest);
        else if (obj == MessageId.MSG_OPEN_CHEST_REQ)
            ProtoWriter.WriteInt32(876, dest);
        else if (obj == MessageId.MSG_OPEN_CHEST_RSP)
            ProtoWriter.WriteInt32(877, dest);
        else if (obj == MessageId.MSG_CHEST_KEY_PURCHASE)
            ProtoWriter.WriteInt32(878, dest);
        else if (obj == MessageId.MSG_RUNE_UPDATE)
            ProtoWriter.WriteInt32(879, dest);
        else if (obj == MessageId.MSG_TOWER_CAHNGE_REQ)
            ProtoWriter.WriteInt32(881, dest);
        else if (obj == MessageId.MSG_QUEST_COMMIT_REQ)
            ProtoWriter.WriteInt32(905, dest);
        else if (obj == MessageId.MSG_QUEST_UPDATE_REQ)
            ProtoWriter.WriteInt32(906, dest);
        else if (obj == MessageId.MSG_QUEST_UPDATE_RSP)
            ProtoWriter.WriteInt32(907, dest);
        else if (obj == MessageId.MSG_QUEST_COMPLETE_REQ)
            ProtoWriter.WriteInt32(908, dest);
        else if (obj == MessageId.MSG_ALLIANCE_LIST_REQ)
            ProtoWriter.WriteInt32(970, dest);
        else if (obj == MessageId.MSG_ALLIANCE_LIST_RSP)
            ProtoWriter.WriteInt32(971, dest);
        else if (obj == MessageId.MSG_ALLIANCE_FIND_REQ)
            ProtoWriter.WriteInt32(972, dest);
        else if (obj == MessageId.MSG_ALLIANCE_FIND_RSP)
            ProtoWriter.WriteInt32(973, dest);
        else if (obj == MessageId.MSG_ALLIANCE_CREATE_REQ)
            ProtoWriter.WriteInt32(974, dest);
        else if (obj == MessageId.MSG_ALLIANCE_CREATE_RSP)
            ProtoWriter.WriteInt32(975, dest);
        else if (obj == MessageId.MSG_ALLIANCE_JOIN_REQ)
            ProtoWriter.WriteInt32(976, dest);
        else if (obj == MessageId.MSG_ALLIANCE_JOIN_RSP)
            ProtoWriter.WriteInt32(977, dest);
        else if (obj == MessageId.MSG_ALLIANCE_QUIT_REQ)
            ProtoWriter.WriteInt32(978, dest);
        else if (obj == MessageId.MSG_ALLIANCE_QUIT_RSP)
            ProtoWriter.WriteInt32(979, dest);
        else if (obj == MessageId.MSG_ALLIANCE_DISMISS_REQ)
            ProtoWriter.WriteInt32(980, dest);
        else if (obj == MessageId.MSG_ALLIANCE_DISMISS_RSP)
            ProtoWriter.WriteInt32(981, dest);
        else if (obj == MessageId.MSG_ALLIANCE_DETAIL_REQ)
            ProtoWriter.WriteInt32(982, dest);
        else if (obj == MessageId.MSG_ALLIANCE_DETAIL_RSP)
            ProtoWriter.WriteInt32(983, dest);
        else if (obj == MessageId.MSG_ALLIANCE_KICK_REQ)
            ProtoWriter.WriteInt32(984, dest);
        else if (obj == MessageId.MSG_ALLIANCE_KICK_RSP)
            ProtoWriter.WriteInt32(985, dest);
        else if (obj == MessageId.MSG_ALLIANCE_REPOSITION_REQ)
            ProtoWriter.WriteInt32(986, dest);
        else if (obj == MessageId.MSG_ALLIANCE_REPOSITION_RSP)
            ProtoWriter.WriteInt32(987, dest);
        else if (obj == MessageId.MSG_ALLIANCE_APPLICATIONS_REQ)
            ProtoWriter.WriteInt32(988, dest);
        else if (obj == MessageId.MSG_ALLIANCE_APPLICATIONS_RSP)
            ProtoWriter.WriteInt32(989, dest);
        else if (obj == MessageId.MSG_ALLIANCE_APPLICATION_OP_REQ)
            ProtoWriter.WriteInt32(990, dest);
        else if (obj == MessageId.MSG_ALLIANCE_APPLICATION_OP_RSP)
            ProtoWriter.WriteInt32(991, dest);
        else if (obj == MessageId.MSG_ALLIANCE_CHANGE_SETTING_REQ)
            ProtoWriter.WriteInt32(992, dest);
        else if (obj == MessageId.MSG_ALLIANCE_CHANGE_SETTING_RSP)
            ProtoWriter.WriteInt32(993, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GROUP_MAIL_REQ)
            ProtoWriter.WriteInt32(994, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GROUP_MAIL_RSP)
            ProtoWriter.WriteInt32(995, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GUARDIANS_REQ)
            ProtoWriter.WriteInt32(996, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GUARDIANS_RSP)
            ProtoWriter.WriteInt32(997, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GUARDIAN_DISPATCH_REQ)
            ProtoWriter.WriteInt32(998, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GUARDIAN_DISPATCH_RSP)
            ProtoWriter.WriteInt32(999, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GUARDIAN_RECALL_REQ)
            ProtoWriter.WriteInt32(1000, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GUARDIAN_RECALL_RSP)
            ProtoWriter.WriteInt32(1001, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GUARDIANS_HIREABLE_REQ)
            ProtoWriter.WriteInt32(1002, dest);
        else if (obj == MessageId.MSG_ALLIANCE_GUARDIANS_HIREABLE_RSP)
            ProtoWriter.WriteInt32(1003, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_BRIEF_REQ)
            ProtoWriter.WriteInt32(1004, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_BRIEF_RSP)
            ProtoWriter.WriteInt32(1005, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_REQ)
            ProtoWriter.WriteInt32(1006, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_RSP)
            ProtoWriter.WriteInt32(1007, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_LOOT_DETAIL_REQ)
            ProtoWriter.WriteInt32(1008, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_LOOT_DETAIL_RSP)
            ProtoWriter.WriteInt32(1009, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_LOOT_REQUEST_REQ)
            ProtoWriter.WriteInt32(1010, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_LOOT_REQUEST_RSP)
            ProtoWriter.WriteInt32(1011, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_RESET_REQ)
            ProtoWriter.WriteInt32(1012, dest);
        else if (obj == MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_RESET_RSP)
            ProtoWriter.WriteInt32(1013, dest);
        else if (obj == MessageId.MSG_ALLIANCE_WITHDRAW_REQ)
            ProtoWriter.WriteInt32(1014, dest);
        else if (obj == MessageId.MSG_ALLIANCE_WITHDRAW_RSP)
            ProtoWriter.WriteInt32(1015, dest);
        else if (obj == MessageId.MSG_HERO_EXP_REQ)
            ProtoWriter.WriteInt32(1100, dest);
        else if (obj == MessageId.MSG_HERO_COLORRANK_REQ)
            ProtoWriter.WriteInt32(1101, dest);
        else if (obj == MessageId.MSG_HERO_IMPROVE_COLORRANK_REQ)
            ProtoWriter.WriteInt32(1102, dest);
        else if (obj == MessageId.MSG_HERO_IMPROVE_STAR_REQ)
            ProtoWriter.WriteInt32(1103, dest);
        else if (obj == MessageId.MSG_SAVE_BATTLE_TEAM_REQ)
            ProtoWriter.WriteInt32(1104, dest);
        else if (obj == MessageId.MSG_SAVE_DEFENDER_TEAM_REQ)
            ProtoWriter.WriteInt32(1105, dest);
        else if (obj == MessageId.MSG_HERO_LEVEL_ABILITY_REQ)
            ProtoWriter.WriteInt32(1106, dest);
        else if (obj == MessageId.MSG_HERO_CHANGE_RUNE_REQ)
            ProtoWriter.WriteInt32(1107, dest);
        else if (obj == MessageId.MSG_HERO_SUMMON_REQ)
            ProtoWriter.WriteInt32(1108, dest);
        else if (obj == MessageId.MSG_HERO_POWER_CHANGED_NTY)
            ProtoWriter.WriteInt32(1109, dest);
        else if (obj == MessageId.MSG_DEFENDER_TEAM_NTY)
            ProtoWriter.WriteInt32(1110, dest);
        else if (obj == MessageId.MSG_STORE_UPDATE_REQ)
            ProtoWriter.WriteInt32(1151, dest);
        else if (obj == MessageId.MSG_STORE_UPDATE_RSP)
            ProtoWriter.WriteInt32(1152, dest);
        else if (obj == MessageId.MSG_STORE_REFRESH_REQ)
            ProtoWriter.WriteInt32(1153, dest);
        else if (obj == MessageId.MSG_STORE_REFRESH_RSP)
            ProtoWriter.WriteInt32(1154, dest);
        else if (obj == MessageId.MSG_STORE_BUY_REQ)
            ProtoWriter.WriteInt32(1155, dest);
        else if (obj == MessageId.MSG_STORE_BUY_RSP)
            ProtoWriter.WriteInt32(1156, dest);
        else if (obj == MessageId.MSG_PREMIUM_SHOP_UPDATE_REQ)
            ProtoWriter.WriteInt32(1161, dest);
        else if (obj == MessageId.MSG_PREMIUM_SHOP_UPDATE_RSP)
            ProtoWriter.WriteInt32(1162, dest);
        else if (obj == MessageId.MSG_PREMIUM_SHOP_BUY_REQ)
            ProtoWriter.WriteInt32(1163, dest);
        else if (obj == MessageId.MSG_PREMIUM_SHOP_BUY_RSP)
            ProtoWriter.WriteInt32(1164, dest);
        else if (obj == MessageId.MSG_PREMIUM_SHOP_CONFIRM_REQ)
            ProtoWriter.WriteInt32(1165, dest);
        else if (obj == MessageId.MSG_PREMIUM_SHOP_PREBUY_REQ)
            ProtoWriter.WriteInt32(1167, dest);
        else if (obj == MessageId.MSG_PREMIUM_SHOP_PREBUY_RSP)
            ProtoWriter.WriteInt32(1168, dest);
        else if (obj == MessageId.MSG_MAIL_LIST_REQ)
            ProtoWriter.WriteInt32(1201, dest);
        else if (obj == MessageId.MSG_MAIL_LIST_RSP)
            ProtoWriter.WriteInt32(1202, dest);
        else if (obj == MessageId.MSG_MAIL_OP_REQ)
            ProtoWriter.WriteInt32(1203, dest);
        else if (obj == MessageId.MSG_MAIL_OP_RSP)
            ProtoWriter.WriteInt32(1204, dest);
        else if (obj == MessageId.MSG_MAIL_SEND_REQ)
            ProtoWriter.WriteInt32(1207, dest);
        else if (obj == MessageId.MSG_MAIL_SEND_RSP)
            ProtoWriter.WriteInt32(1208, dest);
        else if (obj == MessageId.MSG_USER_OPTION_SETTINGS_CHANGE_REQ)
            ProtoWriter.WriteInt32(1301, dest);
        else if (obj == MessageId.MSG_USER_OPTION_SETTINGS_CHANGE_RSP)
            ProtoWriter.WriteInt32(1302, dest);
        else if (obj == MessageId.MSG_USER_UPDATE_ACCOUNT_INFO_REQ)
            ProtoWriter.WriteInt32(1303, dest);
        else if (obj == MessageId.MSG_USER_UPDATE_ACCOUNT_INFO_RSP)
            ProtoWriter.WriteInt32(1304, dest);
        else if (obj == MessageId.MSG_QUERY_USER_INFO_BY_SNS_REQ)
            ProtoWriter.WriteInt32(1305, dest);
        else if (obj == MessageId.MSG_QUERY_USER_INFO_BY_SNS_RSP)
            ProtoWriter.WriteInt32(1306, dest);
        else if (obj == MessageId.MSG_TUTORIAL_LESSON_UPDATE)
            ProtoWriter.WriteInt32(1400, dest);
        else if (obj == MessageId.MSG_TUTORIAL_LESSON_COMPLETE)
            ProtoWriter.WriteInt32(1401, dest);
        else if (obj == MessageId.MSG_TUTORIAL_RESET)
            ProtoWriter.WriteInt32(1402, dest);
        else if (obj == MessageId.MSG_FORTUNE_TELLER_INFO_REQ)
            ProtoWriter.WriteInt32(1500, dest);
        else if (obj == MessageId.MSG_FORTUNE_TELLER_INFO_RSP)
            ProtoWriter.WriteInt32(1501, dest);
        else if (obj == MessageId.MSG_FORTUNE_TELLER_DOREWARD_REQ)
            ProtoWriter.WriteInt32(1502, dest);
        else if (obj == MessageId.MSG_FORTUNE_TELLER_DOREWARD_RSP)
            ProtoWriter.WriteInt32(1503, dest);
        else if (obj == MessageId.MSG_EVENT_DATA_REQ)
            ProtoWriter.WriteInt32(1600, dest);
        else if (obj == MessageId.MSG_EVENT_DATA_RSP)
            ProtoWriter.WriteInt32(1601, dest);
        else if (obj == MessageId.MSG_EVENT_CAMPAIGN_TRIGGER)
            ProtoWriter.WriteInt32(1602, dest);
        else if (obj == MessageId.MSG_DAILY_REWARD_REQ)
            ProtoWriter.WriteInt32(1621, dest);
        else if (obj == MessageId.MSG_DAILY_REWARD_RSP)
            ProtoWriter.WriteInt32(1622, dest);
        else if (obj == MessageId.MSG_TOURNAMENT_CREATE_REQ)
            ProtoWriter.WriteInt32(1651, dest);
        else if (obj == MessageId.MSG_TOURNAMENT_JOIN_REQ)
            ProtoWriter.WriteInt32(1652, dest);
        else if (obj == MessageId.MSG_TOURNAMENT_STAGE_REQ)
            ProtoWriter.WriteInt32(1653, dest);
        else if (obj == MessageId.MSG_TOURNAMENT_QUERY_REQ)
            ProtoWriter.WriteInt32(1654, dest);
        else if (obj == MessageId.MSG_TOURNAMENT_QUERY_RSP)
            ProtoWriter.WriteInt32(1655, dest);
        else if (obj == MessageId.MSG_PVE_RESET_REQ)
            ProtoWriter.WriteInt32(1700, dest);
        else if (obj == MessageId.MSG_ROL_RESET_REQ)
            ProtoWriter.WriteInt32(1701, dest);
        else if (obj == MessageId.MSG_RTM_INFO_REQ)
            ProtoWriter.WriteInt32(5001, dest);
        else if (obj == MessageId.MSG_RTM_INFO_RSP)
            ProtoWriter.WriteInt32(5002, dest);
        else if (obj == MessageId.MSG_CHANGE_WORLD_CHANNEL_REQ)
            ProtoWriter.WriteInt32(5003, dest);
        else if (obj == MessageId.MSG_CHANGE_WORLD_CHANNEL_RSP)
            ProtoWriter.WriteInt32(5004, dest);
        else if (obj == MessageId.MSG_ID_NAME_MAPPING_REQ)
            ProtoWriter.WriteInt32(5005, dest);
        else if (obj == MessageId.MSG_ID_NAME_MAPPING_RSP)
            ProtoWriter.WriteInt32(5006, dest);
        else if (obj == MessageId.MSG_CLIENT_ERROR)
            ProtoWriter.WriteInt32(5007, dest);
        else if (obj == MessageId.MSG_EXCEPTION_RSP)
            ProtoWriter.WriteInt32(10000, dest);
        else if (obj == MessageId.MSG_PRE_CALC_RSP)
            ProtoWriter.WriteInt32(10001, dest);
        else if (obj == MessageId.TEST_MSG_SIMPLE_REQ)
            ProtoWriter.WriteInt32(99004, dest);
        else if (obj == MessageId.TEST_MSG_SIMPLE_RSP)
            ProtoWriter.WriteInt32(99005, dest);
        else if (obj == MessageId.TEST_MSG_PVP_ROBOT_REQ)
            ProtoWriter.WriteInt32(99006, dest);
        else if (obj == MessageId.TEST_MSG_PVP_ROBOT_RSP)
            ProtoWriter.WriteInt32(99007, dest);
        else
            ProtoWriter.ThrowEnumException(dest, obj);
    }
}
