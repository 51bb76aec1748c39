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
        // MAINTENANCE_OFF_RES, is compared against nearly every branch before it is written. The
        // numbers are grouped by feature and leave gaps, so 5, 6 or 1166 never appear, and nothing
        // here depends on them being contiguous. Each number is written as a varint with seven
        // bits per byte. For example, 3 takes one byte, 1000 takes two (128 ≤ 1000 < 16384), and
        // 99004 takes three (16384 ≤ 99004 < 2097152). A new MessageId member needs its own branch
        // here, or writing it will reach the exception at the end of the chain.
        if (obj == MessageId.ASK_UUID_REQ)
            ProtoWriter.WriteInt32(3, dest);
        else if (obj == MessageId.ASK_UUID_RES)
            ProtoWriter.WriteInt32(4, dest);
        else if (obj == MessageId.USER_AUTH_REQ)
            ProtoWriter.WriteInt32(7, dest);
        else if (obj == MessageId.USER_AUTH_RES)
            ProtoWriter.WriteInt32(8, dest);
        else if (obj == MessageId.USER_LOGIN_REQ)
            ProtoWriter.WriteInt32(11, dest);
        else if (obj == MessageId.USER_LOGIN_RES)
            ProtoWriter.WriteInt32(12, dest);
        else if (obj == MessageId.USER_ANOTHER_LOGIN_REQ)
            ProtoWriter.WriteInt32(25, dest);
        else if (obj == MessageId.USER_ANOTHER_LOGIN_RES)
            ProtoWriter.WriteInt32(26, dest);
        else if (obj == MessageId.USER_ALLOW_REQ)
            ProtoWriter.WriteInt32(51, dest);
        else if (obj == MessageId.USER_ALLOW_RES)
            ProtoWriter.WriteInt32(52, dest);
        else if (obj == MessageId.USER_DISCONNECT_NTF)
            ProtoWriter.WriteInt32(53, dest);
        else if (obj == MessageId.USER_CLOSED_ROOM_REQ)
            ProtoWriter.WriteInt32(54, dest);
        else if (obj == MessageId.INMATE_LIST_INFO_REQ)
            ProtoWriter.WriteInt32(70, dest);
        else if (obj == MessageId.INMATE_LIST_INFO_RES)
            ProtoWriter.WriteInt32(71, dest);
        else if (obj == MessageId.INMATE_ENTER_ROOM_REQ)
            ProtoWriter.WriteInt32(72, dest);
        else if (obj == MessageId.INMATE_ENTER_ROOM_RES)
            ProtoWriter.WriteInt32(73, dest);
        else if (obj == MessageId.INMATE_EXIT_ROOM_REQ)
            ProtoWriter.WriteInt32(74, dest);
        else if (obj == MessageId.INMATE_CLOSED_ROOM_RES)
            ProtoWriter.WriteInt32(75, dest);
        else if (obj == MessageId.INMATE_ERROR_NTF)
            ProtoWriter.WriteInt32(99, dest);
        else if (obj == MessageId.CHAT_JOIN_ROOM_RES)
            ProtoWriter.WriteInt32(301, dest);
        else if (obj == MessageId.CHAT_LEAVE_ROOM_RES)
            ProtoWriter.WriteInt32(302, dest);
        else if (obj == MessageId.CHAT_JOIN_ROOM_NTF)
            ProtoWriter.WriteInt32(303, dest);
        else if (obj == MessageId.CHAT_OPEN_ROOM_RES)
            ProtoWriter.WriteInt32(311, dest);
        else if (obj == MessageId.CHAT_CLOSE_ROOM_RES)
            ProtoWriter.WriteInt32(312, dest);
        else if (obj == MessageId.CHAT_TALK_REQ)
            ProtoWriter.WriteInt32(403, dest);
        else if (obj == MessageId.CHAT_TALK_RES)
            ProtoWriter.WriteInt32(404, dest);
        else if (obj == MessageId.CHAT_TALK_NTF)
            ProtoWriter.WriteInt32(405, dest);
        else if (obj == MessageId.CHAT_CLOSE_ROOM_REQ)
            ProtoWriter.WriteInt32(407, dest);
        else if (obj == MessageId.CHAT_RELAY_TALK_REQ)
            ProtoWriter.WriteInt32(409, dest);
        else if (obj == MessageId.CHAT_RELAY_TALK_RES)
            ProtoWriter.WriteInt32(410, dest);
        else if (obj == MessageId.CHAT_GET_ROOM_REQ)
            ProtoWriter.WriteInt32(417, dest);
        else if (obj == MessageId.CHAT_GET_ROOM_RES)
            ProtoWriter.WriteInt32(418, dest);
        else if (obj == MessageId.CHAT_JOIN_ALARM_NTF)
            ProtoWriter.WriteInt32(430, dest);
        else if (obj == MessageId.FAVORITE_ADD_REQ)
            ProtoWriter.WriteInt32(801, dest);
        else if (obj == MessageId.FAVORITE_ADD_RES)
            ProtoWriter.WriteInt32(802, dest);
        else if (obj == MessageId.FAVORITE_DELETE_REQ)
            ProtoWriter.WriteInt32(803, dest);
        else if (obj == MessageId.FAVORITE_GET_LIST_REQ)
            ProtoWriter.WriteInt32(806, dest);
        else if (obj == MessageId.FAVORITE_GET_LIST_RES)
            ProtoWriter.WriteInt32(807, dest);
        else if (obj == MessageId.FAVORITE_LOGIN_ALARM_NTF)
            ProtoWriter.WriteInt32(808, dest);
        else if (obj == MessageId.BLOCK_ADD_REQ)
            ProtoWriter.WriteInt32(811, dest);
        else if (obj == MessageId.BLOCK_ADD_RES)
            ProtoWriter.WriteInt32(812, dest);
        else if (obj == MessageId.BLOCK_DELETE_REQ)
            ProtoWriter.WriteInt32(813, dest);
        else if (obj == MessageId.BLOCK_GET_LIST_REQ)
            ProtoWriter.WriteInt32(814, dest);
        else if (obj == MessageId.BLOCK_GET_LIST_RES)
            ProtoWriter.WriteInt32(815, dest);
        else if (obj == MessageId.FRIEND_ADD_REQ)
            ProtoWriter.WriteInt32(816, dest);
        else if (obj == MessageId.FRIEND_ADD_RES)
            ProtoWriter.WriteInt32(817, dest);
        else if (obj == MessageId.FRIEND_DELETE_REQ)
            ProtoWriter.WriteInt32(820, dest);
        else if (obj == MessageId.FRIEND_GET_LIST_REQ)
            ProtoWriter.WriteInt32(821, dest);
        else if (obj == MessageId.FRIEND_GET_LIST_RES)
            ProtoWriter.WriteInt32(822, dest);
        else if (obj == MessageId.FRIEND_LOGIN_ALARM_NTF)
            ProtoWriter.WriteInt32(823, dest);
        else if (obj == MessageId.FRIEND_CHECK_ID_REQ)
            ProtoWriter.WriteInt32(826, dest);
        else if (obj == MessageId.FRIEND_CHECK_ID_RES)
            ProtoWriter.WriteInt32(827, dest);
        else if (obj == MessageId.FRIEND_GET_INFO)
            ProtoWriter.WriteInt32(828, dest);
        else if (obj == MessageId.VCOIN_INSERT_NTF)
            ProtoWriter.WriteInt32(871, dest);
        else if (obj == MessageId.VCOIN_INSERT_REQ)
            ProtoWriter.WriteInt32(872, dest);
        else if (obj == MessageId.VCOIN_INSERT_RES)
            ProtoWriter.WriteInt32(873, dest);
        else if (obj == MessageId.VCOIN_DELETE_REQ)
            ProtoWriter.WriteInt32(874, dest);
        else if (obj == MessageId.VCOIN_DELETE_RES)
            ProtoWriter.WriteInt32(875, dest);
        else if (obj == MessageId.VCOIN_GIFT_NTF)
            ProtoWriter.WriteInt32(876, dest);
        else if (obj == MessageId.VCOIN_GIFT_REQ)
            ProtoWriter.WriteInt32(877, dest);
        else if (obj == MessageId.VCOIN_GIFT_RES)
            ProtoWriter.WriteInt32(878, dest);
        else if (obj == MessageId.VCOIN_HISTORY_GET_REQ)
            ProtoWriter.WriteInt32(879, dest);
        else if (obj == MessageId.POINT_HISTORY_GET_REQ)
            ProtoWriter.WriteInt32(881, dest);
        else if (obj == MessageId.PIMP_BAN_REQ)
            ProtoWriter.WriteInt32(905, dest);
        else if (obj == MessageId.PIMP_BAN_RES)
            ProtoWriter.WriteInt32(906, dest);
        else if (obj == MessageId.PIMP_UNBAN_REQ)
            ProtoWriter.WriteInt32(907, dest);
        else if (obj == MessageId.PIMP_UNBAN_RES)
            ProtoWriter.WriteInt32(908, dest);
        else if (obj == MessageId.ROULETTE_GET_SCORE_REQ)
            ProtoWriter.WriteInt32(970, dest);
        else if (obj == MessageId.ROULETTE_GET_SCORE_RES)
            ProtoWriter.WriteInt32(971, dest);
        else if (obj == MessageId.ROULETTE_GET_CHALLENGEABLE_LIST_REQ)
            ProtoWriter.WriteInt32(972, dest);
        else if (obj == MessageId.ROULETTE_GET_CHALLENGEABLE_LIST_RES)
            ProtoWriter.WriteInt32(973, dest);
        else if (obj == MessageId.ROULETTE_GET_RECORD_LIST_REQ)
            ProtoWriter.WriteInt32(974, dest);
        else if (obj == MessageId.ROULETTE_GET_RECORD_LIST_RES)
            ProtoWriter.WriteInt32(975, dest);
        else if (obj == MessageId.ROULETTE_GET_DAY_EARN_REQ)
            ProtoWriter.WriteInt32(976, dest);
        else if (obj == MessageId.ROULETTE_GET_DAY_EARN_RES)
            ProtoWriter.WriteInt32(977, dest);
        else if (obj == MessageId.ROULETTE_GET_MONTH_EARN_REQ)
            ProtoWriter.WriteInt32(978, dest);
        else if (obj == MessageId.ROULETTE_GET_MONTH_EARN_RES)
            ProtoWriter.WriteInt32(979, dest);
        else if (obj == MessageId.ROULETTE_GET_RANK_REQ)
            ProtoWriter.WriteInt32(980, dest);
        else if (obj == MessageId.ROULETTE_GET_RANK_RES)
            ProtoWriter.WriteInt32(981, dest);
        else if (obj == MessageId.ROULETTE_GET_CURRENT_CHANCE_REQ)
            ProtoWriter.WriteInt32(982, dest);
        else if (obj == MessageId.ROULETTE_GET_CURRENT_CHANCE_RES)
            ProtoWriter.WriteInt32(983, dest);
        else if (obj == MessageId.ROULETTE_GET_CHANCE_PARAM_REQ)
            ProtoWriter.WriteInt32(984, dest);
        else if (obj == MessageId.ROULETTE_GET_CHANCE_PARAM_RES)
            ProtoWriter.WriteInt32(985, dest);
        else if (obj == MessageId.ROULETTE_GET_CHANCE_HISTORY_REQ)
            ProtoWriter.WriteInt32(986, dest);
        else if (obj == MessageId.ROULETTE_GET_CHANCE_HISTORY_RES)
            ProtoWriter.WriteInt32(987, dest);
        else if (obj == MessageId.ROULETTE_CHALLENGE_REQ)
            ProtoWriter.WriteInt32(988, dest);
        else if (obj == MessageId.ROULETTE_CHALLENGE_RES)
            ProtoWriter.WriteInt32(989, dest);
        else if (obj == MessageId.ROULETTE_ACCEPT_NTF)
            ProtoWriter.WriteInt32(990, dest);
        else if (obj == MessageId.ROULETTE_GET_SHOW_TIMER_REQ)
            ProtoWriter.WriteInt32(991, dest);
        else if (obj == MessageId.ROULETTE_GET_SHOW_TIMER_RES)
            ProtoWriter.WriteInt32(992, dest);
        else if (obj == MessageId.ROULETTE_SHOW_TIMER_ON_NTF)
            ProtoWriter.WriteInt32(993, dest);
        else if (obj == MessageId.ROULETTE_SHOW_TIMER_OFF_NTF)
            ProtoWriter.WriteInt32(994, dest);
        else if (obj == MessageId.ROULETTE_REQUEST_NTF)
            ProtoWriter.WriteInt32(995, dest);
        else if (obj == MessageId.ROULETTE_ACCEPT_REQ)
            ProtoWriter.WriteInt32(996, dest);
        else if (obj == MessageId.ROULETTE_ACCEPT_RES)
            ProtoWriter.WriteInt32(997, dest);
        else if (obj == MessageId.ROULETTE_ACCEPT_CANCEL_NTF)
            ProtoWriter.WriteInt32(998, dest);
        else if (obj == MessageId.ROULETTE_GET_ID_REQ)
            ProtoWriter.WriteInt32(999, dest);
        else if (obj == MessageId.ROULETTE_GET_ID_RES)
            ProtoWriter.WriteInt32(1000, dest);
        else if (obj == MessageId.ROULETTE_READY_REQ)
            ProtoWriter.WriteInt32(1001, dest);
        else if (obj == MessageId.ROULETTE_READY_RES)
            ProtoWriter.WriteInt32(1002, dest);
        else if (obj == MessageId.ROULETTE_ALL_READY_NTF)
            ProtoWriter.WriteInt32(1003, dest);
        else if (obj == MessageId.ROULETTE_START_ROULETTE_NTF)
            ProtoWriter.WriteInt32(1004, dest);
        else if (obj == MessageId.ROULETTE_GET_RESULT_REQ)
            ProtoWriter.WriteInt32(1005, dest);
        else if (obj == MessageId.ROULETTE_GET_RESULT_RES)
            ProtoWriter.WriteInt32(1006, dest);
        else if (obj == MessageId.ROULETTE_LEAVE_ROULETTE_REQ)
            ProtoWriter.WriteInt32(1007, dest);
        else if (obj == MessageId.ROULETTE_LEAVE_ROULETTE_RES)
            ProtoWriter.WriteInt32(1008, dest);
        else if (obj == MessageId.ROULETTE_END_ROULETTE_NTF)
            ProtoWriter.WriteInt32(1009, dest);
        else if (obj == MessageId.ROULETTE_SET_STATE_REQ)
            ProtoWriter.WriteInt32(1010, dest);
        else if (obj == MessageId.ROULETTE_SET_STATE_RES)
            ProtoWriter.WriteInt32(1011, dest);
        else if (obj == MessageId.ROULETTE_RECORD_ALL_DELETE_REQ)
            ProtoWriter.WriteInt32(1012, dest);
        else if (obj == MessageId.ROULETTE_RECORD_ALL_DELETE_RES)
            ProtoWriter.WriteInt32(1013, dest);
        else if (obj == MessageId.ROULETTE_RECORD_DELETE_REQ)
            ProtoWriter.WriteInt32(1014, dest);
        else if (obj == MessageId.ROULETTE_RECORD_DELETE_RES)
            ProtoWriter.WriteInt32(1015, dest);
        else if (obj == MessageId.VOICE_REQ)
            ProtoWriter.WriteInt32(1100, dest);
        else if (obj == MessageId.VOICE_RES)
            ProtoWriter.WriteInt32(1101, dest);
        else if (obj == MessageId.VOICE_OFF_REQ)
            ProtoWriter.WriteInt32(1102, dest);
        else if (obj == MessageId.VOICE_OFF_RES)
            ProtoWriter.WriteInt32(1103, dest);
        else if (obj == MessageId.VOICE_ON_REQ)
            ProtoWriter.WriteInt32(1104, dest);
        else if (obj == MessageId.VOICE_ON_RES)
            ProtoWriter.WriteInt32(1105, dest);
        else if (obj == MessageId.VOICE_BAN_REQ)
            ProtoWriter.WriteInt32(1106, dest);
        else if (obj == MessageId.VOICE_BAN_RES)
            ProtoWriter.WriteInt32(1107, dest);
        else if (obj == MessageId.VOICE_QUIZ_COLLECTION_REQ)
            ProtoWriter.WriteInt32(1108, dest);
        else if (obj == MessageId.VOICE_QUIZ_COLLECTION_RES)
            ProtoWriter.WriteInt32(1109, dest);
        else if (obj == MessageId.VOICE_ARCHIVE_START_NTF)
            ProtoWriter.WriteInt32(1110, dest);
        else if (obj == MessageId.NEW_CHAT_STATUS_NTF)
            ProtoWriter.WriteInt32(1151, dest);
        else if (obj == MessageId.NEW_CHAT_IS_CHATABLE_REQ)
            ProtoWriter.WriteInt32(1152, dest);
        else if (obj == MessageId.NEW_CHAT_IS_CHATABLE_RES)
            ProtoWriter.WriteInt32(1153, dest);
        else if (obj == MessageId.NEW_CHAT_FRIEND_REQ)
            ProtoWriter.WriteInt32(1154, dest);
        else if (obj == MessageId.NEW_CHAT_FRIEND_RES)
            ProtoWriter.WriteInt32(1155, dest);
        else if (obj == MessageId.NEW_CHAT_TALK_NTF)
            ProtoWriter.WriteInt32(1156, dest);
        else if (obj == MessageId.NEW_CHAT_GROUP_CREATE_REQ)
            ProtoWriter.WriteInt32(1161, dest);
        else if (obj == MessageId.NEW_CHAT_GROUP_CREATE_RES)
            ProtoWriter.WriteInt32(1162, dest);
        else if (obj == MessageId.NEW_CHAT_GROUP_INVITE_REQ)
            ProtoWriter.WriteInt32(1163, dest);
        else if (obj == MessageId.NEW_CHAT_GROUP_INVITE_RES)
            ProtoWriter.WriteInt32(1164, dest);
        else if (obj == MessageId.NEW_CHAT_GROUP_JOIN_NTF)
            ProtoWriter.WriteInt32(1165, dest);
        else if (obj == MessageId.NEW_CHAT_GROUP_EXIST_REQ)
            ProtoWriter.WriteInt32(1167, dest);
        else if (obj == MessageId.NEW_CHAT_GROUP_EXIST_RES)
            ProtoWriter.WriteInt32(1168, dest);
        else if (obj == MessageId.FREEZE_CHANGE_STATUS_REQ)
            ProtoWriter.WriteInt32(1201, dest);
        else if (obj == MessageId.FREEZE_CHANGE_STATUS_RES)
            ProtoWriter.WriteInt32(1202, dest);
        else if (obj == MessageId.FREEZE_SET_TIMER_REQ)
            ProtoWriter.WriteInt32(1203, dest);
        else if (obj == MessageId.FREEZE_SET_TIMER_RES)
            ProtoWriter.WriteInt32(1204, dest);
        else if (obj == MessageId.FREEZE_EXPEL_REQ)
            ProtoWriter.WriteInt32(1207, dest);
        else if (obj == MessageId.FREEZE_EXPEL_RES)
            ProtoWriter.WriteInt32(1208, dest);
        else if (obj == MessageId.SCRATCH_START_NTF)
            ProtoWriter.WriteInt32(1301, dest);
        else if (obj == MessageId.SCRATCH_RESULT_REQ)
            ProtoWriter.WriteInt32(1302, dest);
        else if (obj == MessageId.SCRATCH_RESULT_RES)
            ProtoWriter.WriteInt32(1303, dest);
        else if (obj == MessageId.SCRATCH_RESULT_NTF)
            ProtoWriter.WriteInt32(1304, dest);
        else if (obj == MessageId.SCRATCH_SET_INVALID_REQ)
            ProtoWriter.WriteInt32(1305, dest);
        else if (obj == MessageId.SCRATCH_SET_INVALID_RES)
            ProtoWriter.WriteInt32(1306, dest);
        else if (obj == MessageId.AUTHORING_WRITING_NTF)
            ProtoWriter.WriteInt32(1400, dest);
        else if (obj == MessageId.AUTHORING_WRITE_REQ)
            ProtoWriter.WriteInt32(1401, dest);
        else if (obj == MessageId.AUTHORING_WRITE_RES)
            ProtoWriter.WriteInt32(1402, dest);
        else if (obj == MessageId.CONGRATULATION_MESSAGE_SET_REQ)
            ProtoWriter.WriteInt32(1500, dest);
        else if (obj == MessageId.CONGRATULATION_MESSAGE_SET_RES)
            ProtoWriter.WriteInt32(1501, dest);
        else if (obj == MessageId.CONGRATULATION_MESSAGE_PROCEED_REQ)
            ProtoWriter.WriteInt32(1502, dest);
        else if (obj == MessageId.CONGRATULATION_MESSAGE_PROCEED_RES)
            ProtoWriter.WriteInt32(1503, dest);
        else if (obj == MessageId.CONGRATULATION_MESSAGE_BREAK_NTF)
            ProtoWriter.WriteInt32(1600, dest);
        else if (obj == MessageId.INMATE_BULLETIN_NTF)
            ProtoWriter.WriteInt32(1601, dest);
        else if (obj == MessageId.INMATE_DELIVERY_REQ)
            ProtoWriter.WriteInt32(1602, dest);
        else if (obj == MessageId.INMATE_DELIVERY_RES)
            ProtoWriter.WriteInt32(1621, dest);
        else if (obj == MessageId.INMATE_DELIVERY_NTF)
            ProtoWriter.WriteInt32(1622, dest);
        else if (obj == MessageId.ATTENDANCE_IN_REQ)
            ProtoWriter.WriteInt32(1651, dest);
        else if (obj == MessageId.ATTENDANCE_IN_RES)
            ProtoWriter.WriteInt32(1652, dest);
        else if (obj == MessageId.ATTENDANCE_OUT_REQ)
            ProtoWriter.WriteInt32(1653, dest);
        else if (obj == MessageId.ATTENDANCE_OUT_RES)
            ProtoWriter.WriteInt32(1654, dest);
        else if (obj == MessageId.ATTENDANCE_EVALUATION_REQ)
            ProtoWriter.WriteInt32(1655, dest);
        else if (obj == MessageId.POINT_CARD_INIT_NTF)
            ProtoWriter.WriteInt32(1700, dest);
        else if (obj == MessageId.POINT_CARD_POINT_NTF)
            ProtoWriter.WriteInt32(1701, dest);
        else if (obj == MessageId.DEBUG_TOOL_LOGIN_REQ)
            ProtoWriter.WriteInt32(5001, dest);
        else if (obj == MessageId.DEBUG_TOOL_LOGIN_RES)
            ProtoWriter.WriteInt32(5002, dest);
        else if (obj == MessageId.DEBUG_TOOL_GRANT_REQ)
            ProtoWriter.WriteInt32(5003, dest);
        else if (obj == MessageId.DEBUG_TOOL_GRANT_RES)
            ProtoWriter.WriteInt32(5004, dest);
        else if (obj == MessageId.DEBUG_TOOL_LOG_REQ)
            ProtoWriter.WriteInt32(5005, dest);
        else if (obj == MessageId.DEBUG_TOOL_LOG_MESSAGE_REQ)
            ProtoWriter.WriteInt32(5006, dest);
        else if (obj == MessageId.DEBUG_TOOL_MESSAGE_PASS_REQ)
            ProtoWriter.WriteInt32(5007, dest);
        else if (obj == MessageId.OPERATION_MESSAGE_NTF)
            ProtoWriter.WriteInt32(10000, dest);
        else if (obj == MessageId.SCHEDULE_PUSH_NTF)
            ProtoWriter.WriteInt32(10001, dest);
        else if (obj == MessageId.MAINTENANCE_REQ)
            ProtoWriter.WriteInt32(99004, dest);
        else if (obj == MessageId.MAINTENANCE_RES)
            ProtoWriter.WriteInt32(99005, dest);
        else if (obj == MessageId.MAINTENANCE_OFF_REQ)
            ProtoWriter.WriteInt32(99006, dest);
        else if (obj == MessageId.MAINTENANCE_OFF_RES)
            ProtoWriter.WriteInt32(99007, dest);
        else
            ProtoWriter.ThrowEnumException(dest, obj);
    }
}
