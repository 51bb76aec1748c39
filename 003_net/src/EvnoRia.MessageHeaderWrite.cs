/*
 * Encodes one MessageHeader into a protobuf-net ProtoWriter through explicit per-field calls, as a
 * private static Write overload on a partial TypeModel subclass. After checking the runtime type,
 * it always emits the header of field 1 and then turns the kind enum member into a fixed wire
 * number through a switch. Each optional field is then written according to its Specified flag or
 * a non-null reference. The two nested messages are each framed by StartSubItem, a Write call for
 * that object and EndSubItem on the same writer, so those three calls share the writer's framing
 * state and must stay paired and in order. The error code is turned into its wire number by a
 * second switch, and extension data captured on the instance is appended last.
 */
using System;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel {

	/// <summary>
	/// Serializes one MessageHeader into the current protobuf stream. Fields go out in ascending
	/// tag order: 1, 2, 3, 4, 5, 6, then 101, followed by any extension data. Field 1 (the message
	/// kind) is always written. Each of the other fields is written only when its presence flag or
	/// reference says so.
	/// </summary>
	private static void Write(net.velmevel.proto.MessageHeader o, ProtoBuf.ProtoWriter writer) {
		// Only the exact MessageHeader type is accepted here. A derived instance raises an error
		// rather than being written with this field layout, because any members it adds would be
		// silently dropped.
		if((object)o.GetType() != (object)typeof (net.velmevel.proto.MessageHeader))
			TypeModel.ThrowUnexpectedSubtype(typeof (net.velmevel.proto.MessageHeader), o.GetType());
		// The kind is read once into a local, so the value that is switched on is the same one
		// that was chosen before the field header went out.
		net.velmevel.proto.MessageId id = o.id;
		// The tag for field 1 goes out before its value, so the switch below must emit exactly one
		// varint for every kind it accepts. With tag 1 and varint wire type the key is (1 << 3) |
		// 0 = 8, a single byte 0x08.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		// Each kind maps to an explicit wire number rather than to the enum's ordinal. The numbers
		// have gaps and jump between groups (3, 4, 7, 8, 11, then 99004 and up), so no value can
		// be derived by offset or position. Reordering or inserting enum members leaves the wire
		// unchanged, but editing a number here changes what every peer decodes.
		switch(id) {
			// Header is sent as 3. Keep each number in step with the reader's mapping for the same
			// kind, or the peer will decode a different kind or reject the message.
			case net.velmevel.proto.MessageId.MSG_COMBAT_INIT_REQ:
				// The case label is the enum member and the argument is the number that goes on
				// the wire. Nothing else in this method ties the two together, so this pairing
				// alone decides the output. Here the field becomes the two bytes 0x08 0x03. A null
				// o never gets this far, because the GetType call above fails with a
				// NullReferenceException before anything is written.
				ProtoBuf.ProtoWriter.WriteInt32(3, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_INIT_RSP:
				// In this combat group, each request and its response take consecutive numbers
				// with the response one higher: 3/4, 7/8, 11/12, 25/26 and 51/52. The field here
				// is 0x08 0x04.
				ProtoBuf.ProtoWriter.WriteInt32(4, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_START_REQ:
				// The jump from 4 to 7 means no case in this switch emits 5 or 6 as a kind. A peer
				// that receives one of those numbers gets a value this mapping never produces.
				ProtoBuf.ProtoWriter.WriteInt32(7, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_START_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(8, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_OPPONENT_LIST_REQ:
				// 11 is written as the single byte 0x0B after the key, so the whole field is two
				// bytes.
				ProtoBuf.ProtoWriter.WriteInt32(11, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_OPPONENT_LIST_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(12, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_SURRENDER_REQ:
				// 25 and 26 are below 128, so each still fits in one varint byte (0x19 and 0x1A).
				ProtoBuf.ProtoWriter.WriteInt32(25, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_SURRENDER_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(26, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_END_REQ:
				// 51 and 52 close the combat request/response pairs that start below 64. The
				// campaign raid pair that follows takes the very next numbers, 53 and 54.
				ProtoBuf.ProtoWriter.WriteInt32(51, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_END_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(52, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CAMPAIGN_RAID_REQ:
				// Number ranges do not follow the name prefixes strictly. This campaign pair sits
				// between combat numbers 52 and 70, so a range test on the wire number cannot be
				// used to tell combat kinds from others.
				ProtoBuf.ProtoWriter.WriteInt32(53, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CAMPAIGN_RAID_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(54, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_BATTLE_LIST_REQ:
				// From here, 70 through 75 form an unbroken run of six numbers: three
				// request/response pairs, each with the response one above its request.
				ProtoBuf.ProtoWriter.WriteInt32(70, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_BATTLE_LIST_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(71, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_REPLAY_REQ:
				// 72 becomes the byte 0x48 after the 0x08 key.
				ProtoBuf.ProtoWriter.WriteInt32(72, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_REPLAY_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(73, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_REPLAY_SUMMARY_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(74, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_COMBAT_REPLAY_SUMMARY_RSP:
				// 75 is the last number in the 70 to 75 run. Nothing in this switch emits 76
				// through 98.
				ProtoBuf.ProtoWriter.WriteInt32(75, writer);
				break;
			// Error is 99. It is a single varint byte because it is below 128.
			case net.velmevel.proto.MessageId.MSG_BI_LOG:
				// 99 goes out as 0x08 0x63. It is the largest kind number in this switch that
				// still fits in one varint byte, because the next number used is 301.
				ProtoBuf.ProtoWriter.WriteInt32(99, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CRUSADER_RESTART_REQ:
				// From here the numbers reach 128 and above, so each takes two varint bytes. For
				// example, 301 is written as 0xAD 0x02: the low seven bits 0x2D with the
				// continuation bit set, then 301 >> 7 = 2.
				ProtoBuf.ProtoWriter.WriteInt32(301, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CRUSADER_NTY:
				// 302 is written as 0xAE 0x02. The low seven bits are 46 (0x2E), with the
				// continuation bit added, and 302 >> 7 = 2.
				ProtoBuf.ProtoWriter.WriteInt32(302, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CRUSADER_OPEN_CHEST:
				ProtoBuf.ProtoWriter.WriteInt32(303, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_DUNGEON_QUERY_REQ:
				// 311 is written as 0xB7 0x02: 311 - 256 = 55, which is 0x37, with the high bit
				// set, then 2.
				ProtoBuf.ProtoWriter.WriteInt32(311, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_DUNGEON_NTY:
				ProtoBuf.ProtoWriter.WriteInt32(312, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_ENTER_REQ:
				// 403 is written as 0x93 0x03. 403 & 127 = 19 (0x13), plus the continuation bit,
				// and 403 >> 7 = 3.
				ProtoBuf.ProtoWriter.WriteInt32(403, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_ENTER_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(404, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_BUILD_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(405, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_BUILD_COMPLETE_REQ:
				// The build and build-complete requests use 405 and 407, and gather uses 409 and
				// 410. No case emits 406 or 408, so those two numbers never appear in this field.
				ProtoBuf.ProtoWriter.WriteInt32(407, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_GATHER_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(409, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_GATHER_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(410, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_BUILD_CANCEL_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(417, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_BUILD_CANCEL_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(418, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MANOR_BUILDING_INFO_NTY:
				// 430 stands alone, well apart from the 403 to 418 manor numbers above it.
				ProtoBuf.ProtoWriter.WriteInt32(430, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_DATA_REQ:
				// 801 is written as 0xA1 0x06: 801 - 768 = 33 (0x21), with the high bit set, and
				// 801 >> 7 = 6.
				ProtoBuf.ProtoWriter.WriteInt32(801, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_DATA_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(802, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_GAME_DATA_UPDATE_NTY:
				// 803 is written as 0xA3 0x06. It has no paired number at 804, because the next
				// case maps to 806.
				ProtoBuf.ProtoWriter.WriteInt32(803, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_SET_NAME_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(806, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_SET_NAME_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(807, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_PUSH_EVENT_NTY:
				ProtoBuf.ProtoWriter.WriteInt32(808, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_UPDATE_ICON_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(811, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_UPDATE_ICON_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(812, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_UPDATE_TIME_ZONE_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(813, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_UPDATE_TIME_ZONE_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(814, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_BEHAVIOUR_INFO_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(815, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_BEHAVIOUR_INFO_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(816, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PLAYER_BUFFS_NTY:
				ProtoBuf.ProtoWriter.WriteInt32(817, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PVP_LEADER_BOARD_REQ:
				// The numbers in this group run from 820 to 828, but no case emits 824 or 825.
				ProtoBuf.ProtoWriter.WriteInt32(820, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PVP_LEADER_BOARD_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(821, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PVP_HISTORY_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(822, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PVP_HISTORY_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(823, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PVP_REFILL_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(826, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PVP_REFILL_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(827, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PVP_LEVEL_CHANGED_NTY:
				ProtoBuf.ProtoWriter.WriteInt32(828, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ITEM_COMBINE_REQ:
				// From 871 through 879 the numbers are unbroken and cover item, rune and chest
				// kinds. After that, 880 is skipped and the next case maps to 881.
				ProtoBuf.ProtoWriter.WriteInt32(871, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ITEM_SELL_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(872, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ITEM_UPDATE:
				ProtoBuf.ProtoWriter.WriteInt32(873, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_RUNE_POWER_UP_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(874, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_RUNE_POWER_UP_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(875, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_OPEN_CHEST_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(876, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_OPEN_CHEST_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(877, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CHEST_KEY_PURCHASE:
				ProtoBuf.ProtoWriter.WriteInt32(878, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_RUNE_UPDATE:
				ProtoBuf.ProtoWriter.WriteInt32(879, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TOWER_CAHNGE_REQ:
				// The member name is used exactly as the enum declares it. Only the number 881
				// reaches the wire, so the name has no effect on what peers receive.
				ProtoBuf.ProtoWriter.WriteInt32(881, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_QUEST_COMMIT_REQ:
				// The quest group uses 905 through 908. Update has a response at 907, while the
				// commit and complete requests have no response kind in this switch.
				ProtoBuf.ProtoWriter.WriteInt32(905, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_QUEST_UPDATE_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(906, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_QUEST_UPDATE_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(907, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_QUEST_COMPLETE_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(908, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_LIST_REQ:
				// From 970 through 1015 every number is mapped, 46 values in all. Each still takes
				// two varint bytes, for example 970 becomes 0xCA 0x07.
				ProtoBuf.ProtoWriter.WriteInt32(970, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_LIST_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(971, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_FIND_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(972, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_FIND_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(973, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_CREATE_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(974, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_CREATE_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(975, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_JOIN_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(976, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_JOIN_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(977, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_QUIT_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(978, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_QUIT_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(979, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_DISMISS_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(980, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_DISMISS_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(981, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_DETAIL_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(982, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_DETAIL_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(983, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_KICK_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(984, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_KICK_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(985, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_REPOSITION_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(986, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_REPOSITION_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(987, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_APPLICATIONS_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(988, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_APPLICATIONS_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(989, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_APPLICATION_OP_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(990, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_APPLICATION_OP_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(991, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_CHANGE_SETTING_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(992, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_CHANGE_SETTING_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(993, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GROUP_MAIL_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(994, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GROUP_MAIL_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(995, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GUARDIANS_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(996, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GUARDIANS_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(997, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GUARDIAN_DISPATCH_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(998, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GUARDIAN_DISPATCH_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(999, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GUARDIAN_RECALL_REQ:
				// 1000 becomes 0xE8 0x07. Field 101 below also maps an error code to 1000. A
				// reader can tell the two apart only by the field tag that precedes the value.
				ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GUARDIAN_RECALL_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GUARDIANS_HIREABLE_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_GUARDIANS_HIREABLE_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_BRIEF_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1004, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_BRIEF_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1005, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1006, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1007, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_LOOT_DETAIL_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1008, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_LOOT_DETAIL_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1009, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_LOOT_REQUEST_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1010, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_LOOT_REQUEST_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1011, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_RESET_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1012, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_RESET_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1013, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_WITHDRAW_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1014, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ALLIANCE_WITHDRAW_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1015, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_HERO_EXP_REQ:
				// The numbers 1100 to 1110 are unbroken here. Field 101 also uses 1100 to 1107 for
				// error codes, which again shows why the tag, not the number, decides the meaning.
				ProtoBuf.ProtoWriter.WriteInt32(1100, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_HERO_COLORRANK_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1101, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_HERO_IMPROVE_COLORRANK_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1102, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_HERO_IMPROVE_STAR_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1103, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_SAVE_BATTLE_TEAM_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1104, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_SAVE_DEFENDER_TEAM_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1105, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_HERO_LEVEL_ABILITY_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1106, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_HERO_CHANGE_RUNE_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1107, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_HERO_SUMMON_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1108, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_HERO_POWER_CHANGED_NTY:
				ProtoBuf.ProtoWriter.WriteInt32(1109, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_DEFENDER_TEAM_NTY:
				ProtoBuf.ProtoWriter.WriteInt32(1110, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_STORE_UPDATE_REQ:
				// The store uses 1151 to 1156 and the premium shop uses 1161 to 1168. Between
				// those groups 1157 to 1160 are unmapped.
				ProtoBuf.ProtoWriter.WriteInt32(1151, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_STORE_UPDATE_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1152, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_STORE_REFRESH_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1153, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_STORE_REFRESH_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1154, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_STORE_BUY_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1155, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_STORE_BUY_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1156, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PREMIUM_SHOP_UPDATE_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1161, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PREMIUM_SHOP_UPDATE_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1162, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PREMIUM_SHOP_BUY_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1163, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PREMIUM_SHOP_BUY_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1164, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PREMIUM_SHOP_CONFIRM_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1165, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PREMIUM_SHOP_PREBUY_REQ:
				// No case emits 1166, so the confirm request at 1165 has no response number next
				// to it.
				ProtoBuf.ProtoWriter.WriteInt32(1167, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PREMIUM_SHOP_PREBUY_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1168, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MAIL_LIST_REQ:
				// Mail uses 1201 to 1204 and 1207 to 1208. No case emits 1205 or 1206.
				ProtoBuf.ProtoWriter.WriteInt32(1201, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MAIL_LIST_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1202, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MAIL_OP_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1203, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MAIL_OP_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1204, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MAIL_SEND_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1207, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_MAIL_SEND_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1208, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_USER_OPTION_SETTINGS_CHANGE_REQ:
				// User option and account kinds take 1301 to 1306, three request/response pairs in
				// order.
				ProtoBuf.ProtoWriter.WriteInt32(1301, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_USER_OPTION_SETTINGS_CHANGE_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1302, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_USER_UPDATE_ACCOUNT_INFO_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1303, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_USER_UPDATE_ACCOUNT_INFO_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1304, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_QUERY_USER_INFO_BY_SNS_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1305, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_QUERY_USER_INFO_BY_SNS_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1306, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TUTORIAL_LESSON_UPDATE:
				// These three tutorial kinds, 1400 to 1402, carry no request or response suffix
				// and have no paired numbers.
				ProtoBuf.ProtoWriter.WriteInt32(1400, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TUTORIAL_LESSON_COMPLETE:
				ProtoBuf.ProtoWriter.WriteInt32(1401, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TUTORIAL_RESET:
				ProtoBuf.ProtoWriter.WriteInt32(1402, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_FORTUNE_TELLER_INFO_REQ:
				// 1500 is written as 0xDC 0x0B: 1500 & 127 = 92 (0x5C), with the high bit set, and
				// 1500 >> 7 = 11.
				ProtoBuf.ProtoWriter.WriteInt32(1500, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_FORTUNE_TELLER_INFO_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1501, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_FORTUNE_TELLER_DOREWARD_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1502, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_FORTUNE_TELLER_DOREWARD_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1503, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_EVENT_DATA_REQ:
				// The event group is 1600 to 1602, and the daily reward pair after it jumps to
				// 1621 and 1622.
				ProtoBuf.ProtoWriter.WriteInt32(1600, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_EVENT_DATA_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1601, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_EVENT_CAMPAIGN_TRIGGER:
				ProtoBuf.ProtoWriter.WriteInt32(1602, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_DAILY_REWARD_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1621, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_DAILY_REWARD_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1622, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TOURNAMENT_CREATE_REQ:
				// The tournament numbers run 1651 to 1655. Only the query request has a response
				// kind, at 1655.
				ProtoBuf.ProtoWriter.WriteInt32(1651, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TOURNAMENT_JOIN_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1652, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TOURNAMENT_STAGE_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1653, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TOURNAMENT_QUERY_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1654, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_TOURNAMENT_QUERY_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(1655, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PVE_RESET_REQ:
				// 1700 and 1701 are the last numbers below 5000 that this switch emits.
				ProtoBuf.ProtoWriter.WriteInt32(1700, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ROL_RESET_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(1701, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_RTM_INFO_REQ:
				// 5001 is written as 0x89 0x27: 5001 - 39 * 128 = 9, with the high bit set, then
				// 39 (0x27).
				ProtoBuf.ProtoWriter.WriteInt32(5001, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_RTM_INFO_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(5002, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CHANGE_WORLD_CHANNEL_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(5003, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CHANGE_WORLD_CHANNEL_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(5004, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ID_NAME_MAPPING_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(5005, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_ID_NAME_MAPPING_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(5006, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_CLIENT_ERROR:
				// 5007 closes the 5001 to 5007 run. The next number emitted is 10000.
				ProtoBuf.ProtoWriter.WriteInt32(5007, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_EXCEPTION_RSP:
				// 10000 is still below 16384, so it takes two bytes, 0x90 0x4E: the remainder 16
				// with the high bit set, then 78.
				ProtoBuf.ProtoWriter.WriteInt32(10000, writer);
				break;
			case net.velmevel.proto.MessageId.MSG_PRE_CALC_RSP:
				// 10001 differs from 10000 only in its first byte, giving 0x91 0x4E.
				ProtoBuf.ProtoWriter.WriteInt32(10001, writer);
				break;
			// Values from 16384 upward need three varint bytes. For example, 99004 is written as
			// three bytes after the 0x08 key.
			case net.velmevel.proto.MessageId.TEST_MSG_SIMPLE_REQ:
				// 99004 goes out as 0xBC 0x85 0x06. 99004 & 127 = 60 (0x3C) with the high bit set,
				// then 773 & 127 = 5 with the high bit set, then 773 >> 7 = 6.
				ProtoBuf.ProtoWriter.WriteInt32(99004, writer);
				break;
			case net.velmevel.proto.MessageId.TEST_MSG_SIMPLE_RSP:
				ProtoBuf.ProtoWriter.WriteInt32(99005, writer);
				break;
			case net.velmevel.proto.MessageId.TEST_MSG_PVP_ROBOT_REQ:
				ProtoBuf.ProtoWriter.WriteInt32(99006, writer);
				break;
			case net.velmevel.proto.MessageId.TEST_MSG_PVP_ROBOT_RSP:
				// 99007 encodes as 0xBF 0x85 0x06. It is the largest number this switch writes, so
				// field 1 never needs more than four bytes including the key.
				ProtoBuf.ProtoWriter.WriteInt32(99007, writer);
				break;
			// A kind with no mapping raises an error through the writer. The tag for field 1 has
			// already been emitted at that point, so the partly written output should be treated
			// as unusable.
			default:
				// This case is reached by any id value that has no case above, including an
				// integer cast to the enum that matches no declared member. The compiler cannot
				// know the call does not return, so C# still requires the break that follows it.
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)id);
				break;
		}
		// The user id is written only when the presence flag is set and the string is non-null;
		// both conditions are required. An empty string still goes out, as a zero-length value.
		if(o.useridSpecified) {
			// The string is read once into a local, so the null test and the write both see the
			// same reference. If the flag is set but the reference is null, field 2 is left out
			// with no error.
			string userid = o.userid;
			if(userid != null) {
				// The key for tag 2 with length-delimited wire type is (2 << 3) | 2 = 18, the byte
				// 0x12. The UTF-8 byte length precedes the text.
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				// WriteString emits a varint byte count followed by the UTF-8 bytes. For example,
				// the text "ab" makes the whole field 0x12 0x02 0x61 0x62, and a null string never
				// reaches this call.
				ProtoBuf.ProtoWriter.WriteString(userid, writer);
			}
		}
		// Same rule as the user id: the session id needs both the flag and a non-null value. An
		// empty string is written with length 0.
		if(o.sessionidSpecified) {
			// The local copy here serves the same purpose as for the user id. A set flag with a
			// null value writes nothing for tag 3.
			string sessionid = o.sessionid;
			if(sessionid != null) {
				// The key for tag 3 with length-delimited wire type is (3 << 3) | 2 = 26, the byte
				// 0x1A.
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				// The length prefix counts encoded bytes, not characters. A string whose
				// characters take more than one byte each in UTF-8 therefore gets a prefix larger
				// than its Length.
				ProtoBuf.ProtoWriter.WriteString(sessionid, writer);
			}
		}
		// The sequence index is gated only by its flag. A value of zero is still written when the
		// flag is set, because presence comes from the flag and not from the value.
		if(o.messageIndexSpecified) {
			// This field is an int, so there is no null case. Presence depends only on the flag
			// read above.
			int messageIndex = o.messageIndex;
			// The value is written as a plain int32 varint, not zigzag. Under the protobuf rules a
			// negative index therefore sign-extends to ten bytes, while 0 to 127 take one byte.
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			// With the flag set, an index of 5 becomes 0x20 0x05, and 300 becomes 0x20 0xAC 0x02
			// (300 & 127 = 44 with the high bit set, then 2). The key 0x20 is (4 << 3) | 0.
			ProtoBuf.ProtoWriter.WriteInt32(messageIndex, writer);
		}
		// The version has no separate flag; a null reference alone means it is absent.
		net.velmevel.proto.MessageVersion version = o.version;
		// Casting to object makes this a pure reference comparison, so any equality operator the
		// type may declare is not used. An empty but non-null version is still framed and written,
		// even if its body adds no bytes.
		if((object)version != null) {
			// Tag 5 with length-delimited wire type gives the key (5 << 3) | 2 = 42, the byte
			// 0x2A. The nested message is framed by a length prefix.
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			// StartSubItem opens the length-prefixed frame and returns a token. That token must be
			// passed to the matching EndSubItem, and nested frames must be closed in the reverse
			// order they were opened, or the length prefixes will not line up.
			ProtoBuf.SubItemToken versionToken = ProtoBuf.ProtoWriter.StartSubItem((object)version, writer);
			// This resolves by overload to the MessageVersion writer in this class, not to this
			// method.
			EvnoRia.Write(version, writer);
			// Closing the frame fixes the length of the nested message. Nothing belonging to field
			// 5 may be written after this call.
			ProtoBuf.ProtoWriter.EndSubItem(versionToken, writer);
		}
		// The asset follows the same null-means-absent rule as the version.
		net.velmevel.proto.MessageAsset asset = o.asset;
		// The asset is checked and written only after the version frame has been closed. This
		// keeps the two nested frames one after the other rather than one inside the other, and
		// preserves tag 6 after tag 5.
		if((object)asset != null) {
			// Tag 6 with length-delimited wire type gives the key (6 << 3) | 2 = 50, the byte
			// 0x32.
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			// This is a separate token for the asset's own frame. It must not be reused for, or
			// interleaved with, the version frame.
			ProtoBuf.SubItemToken assetToken = ProtoBuf.ProtoWriter.StartSubItem((object)asset, writer);
			// This resolves by overload to the MessageAsset writer in this class.
			EvnoRia.Write(asset, writer);
			// EndSubItem closes the asset frame and fixes its length prefix. The next byte the
			// writer emits belongs to field 101 or to the extension data.
			ProtoBuf.ProtoWriter.EndSubItem(assetToken, writer);
		}
		// The error code is written only when its flag is set. With the flag set, even Unknown (0)
		// goes out explicitly, so a reader can tell a sent zero from an absent field.
		if(o.errSpecified) {
			// The local copy fixes the value before the key goes out, in the same way as the kind
			// above. With the flag clear, nothing for field 101 is written whatever err holds.
			net.velmevel.proto.ErrorCode err = o.err;
			// Tag 101 needs a two-byte key: (101 << 3) | 0 = 808, written as 0xA8 0x06.
			ProtoBuf.ProtoWriter.WriteFieldHeader(101, ProtoBuf.WireType.Variant, writer);
			// As with the kind, each code maps to a fixed wire number with gaps between groups (8
			// then 52, 68 then 151, 1717 then 1719). Changing a number alters the meaning for
			// every receiver.
			switch(err) {
				// Unknown maps to 0, which encodes as the single byte 0x00 after the key.
				case net.velmevel.proto.ErrorCode.NONE:
					// With the flag set and this value, field 101 takes three bytes in all: the
					// key 0xA8 0x06 and then 0x00.
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case net.velmevel.proto.ErrorCode.SYSTEM:
					// Codes 1 through 8 form an unbroken run. Each fits in one byte after the
					// two-byte key.
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case net.velmevel.proto.ErrorCode.INCOMPLETE_REQUEST:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				case net.velmevel.proto.ErrorCode.INCOMPLETE_CONFIG:
					ProtoBuf.ProtoWriter.WriteInt32(3, writer);
					break;
				case net.velmevel.proto.ErrorCode.EXCEPTION:
					ProtoBuf.ProtoWriter.WriteInt32(4, writer);
					break;
				case net.velmevel.proto.ErrorCode.SESSION_EXP:
					ProtoBuf.ProtoWriter.WriteInt32(5, writer);
					break;
				case net.velmevel.proto.ErrorCode.UNKNOWN_EXCEPTION:
					ProtoBuf.ProtoWriter.WriteInt32(6, writer);
					break;
				case net.velmevel.proto.ErrorCode.DB_ERROR:
					ProtoBuf.ProtoWriter.WriteInt32(7, writer);
					break;
				case net.velmevel.proto.ErrorCode.RETRY_REQUIRED:
					ProtoBuf.ProtoWriter.WriteInt32(8, writer);
					break;
				case net.velmevel.proto.ErrorCode.USER_ALREADY_EXIST:
					// Numbers 52 through 68 are used here, except 62, which no case emits.
					ProtoBuf.ProtoWriter.WriteInt32(52, writer);
					break;
				case net.velmevel.proto.ErrorCode.USER_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(53, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(54, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_HERO_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(55, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_GEM_CURRENCY_NOT_ENOUGH:
					ProtoBuf.ProtoWriter.WriteInt32(56, writer);
					break;
				case net.velmevel.proto.ErrorCode.NOT_ENOUGH_FOOD:
					ProtoBuf.ProtoWriter.WriteInt32(57, writer);
					break;
				case net.velmevel.proto.ErrorCode.NOT_ENOUGH_GOLD:
					ProtoBuf.ProtoWriter.WriteInt32(58, writer);
					break;
				case net.velmevel.proto.ErrorCode.NOT_ENOUGH_SPACE:
					ProtoBuf.ProtoWriter.WriteInt32(59, writer);
					break;
				case net.velmevel.proto.ErrorCode.NOT_ENOUGH_ABILITY_CURRENCY:
					ProtoBuf.ProtoWriter.WriteInt32(60, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_NAME_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(61, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_TIMEZONE_CHANGED_FREQUENTLY:
					// 63 follows 61 directly in this switch. A reader that receives 62 gets a
					// number this mapping never writes.
					ProtoBuf.ProtoWriter.WriteInt32(63, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_NAME_VALUE_INVAILD:
					ProtoBuf.ProtoWriter.WriteInt32(64, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_NAME_TOO_LONG:
					ProtoBuf.ProtoWriter.WriteInt32(65, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_NAME_EXISTS:
					ProtoBuf.ProtoWriter.WriteInt32(66, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_NAME_SAME_AS_OLD:
					ProtoBuf.ProtoWriter.WriteInt32(67, writer);
					break;
				case net.velmevel.proto.ErrorCode.PLAYER_SET_NAME_FAILED:
					ProtoBuf.ProtoWriter.WriteInt32(68, writer);
					break;
				case net.velmevel.proto.ErrorCode.BATTLE_NOT_EXIST:
					// 151 is written as 0x97 0x01. Battle codes take 151 to 156, and campaign
					// codes follow at 161 to 167.
					ProtoBuf.ProtoWriter.WriteInt32(151, writer);
					break;
				case net.velmevel.proto.ErrorCode.BATTLE_STARTED:
					ProtoBuf.ProtoWriter.WriteInt32(152, writer);
					break;
				case net.velmevel.proto.ErrorCode.BATTLE_NOT_STARTED:
					ProtoBuf.ProtoWriter.WriteInt32(153, writer);
					break;
				case net.velmevel.proto.ErrorCode.BATTLE_ALREADY_FINISHED:
					ProtoBuf.ProtoWriter.WriteInt32(154, writer);
					break;
				case net.velmevel.proto.ErrorCode.BATTLE_INFO_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(155, writer);
					break;
				case net.velmevel.proto.ErrorCode.BATTLE_MODE_DONT_SUPPORT_GUARDIAN:
					ProtoBuf.ProtoWriter.WriteInt32(156, writer);
					break;
				case net.velmevel.proto.ErrorCode.CAMPAIGN_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(161, writer);
					break;
				case net.velmevel.proto.ErrorCode.CAMPAIGN_TIME_RUN_OUT:
					ProtoBuf.ProtoWriter.WriteInt32(162, writer);
					break;
				case net.velmevel.proto.ErrorCode.CAMPAIGN_RECORD_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(163, writer);
					break;
				case net.velmevel.proto.ErrorCode.CAMPAIGN_RECORD_NOT_SUPPORT_RAID:
					ProtoBuf.ProtoWriter.WriteInt32(164, writer);
					break;
				case net.velmevel.proto.ErrorCode.CAMPAIGN_PRE_NODE_NOT_ALLOW:
					ProtoBuf.ProtoWriter.WriteInt32(165, writer);
					break;
				case net.velmevel.proto.ErrorCode.ENCOUNTER_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(166, writer);
					break;
				case net.velmevel.proto.ErrorCode.CAMPAIGN_PLAYER_LV_NOT_ENOUGH:
					ProtoBuf.ProtoWriter.WriteInt32(167, writer);
					break;
				case net.velmevel.proto.ErrorCode.MANOR_BUILD_WRONG_REQUEST:
					// These three manor codes, 301 to 303, share their numbers with crusader kinds
					// in field 1. The tag in front of each value keeps them apart.
					ProtoBuf.ProtoWriter.WriteInt32(301, writer);
					break;
				case net.velmevel.proto.ErrorCode.MANOR_BUILD_RATING_REACH_MAX:
					ProtoBuf.ProtoWriter.WriteInt32(302, writer);
					break;
				case net.velmevel.proto.ErrorCode.MANOR_BUILD_BUILD_RES_NOT_ENOUGH:
					ProtoBuf.ProtoWriter.WriteInt32(303, writer);
					break;
				case net.velmevel.proto.ErrorCode.ARMORY_EQUIP_UPGRADE_WRONG_RATING:
					// The armory codes are 311 to 313. 311 and 312 are also kind numbers in field
					// 1.
					ProtoBuf.ProtoWriter.WriteInt32(311, writer);
					break;
				case net.velmevel.proto.ErrorCode.ARMORY_EQUIP_UPGRADE_TABLETS_NOT_ENOUGH:
					ProtoBuf.ProtoWriter.WriteInt32(312, writer);
					break;
				case net.velmevel.proto.ErrorCode.ARMORY_EQUIP_UPGRADE_REACH_MAX:
					ProtoBuf.ProtoWriter.WriteInt32(313, writer);
					break;
				case net.velmevel.proto.ErrorCode.CRUSADER_RESTART_TIME_ERROR:
					// The crusader codes take 551 to 553, and the dungeon codes follow at 561 to
					// 564.
					ProtoBuf.ProtoWriter.WriteInt32(551, writer);
					break;
				case net.velmevel.proto.ErrorCode.CRUSADER_CHEST_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(552, writer);
					break;
				case net.velmevel.proto.ErrorCode.CRUSADER_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(553, writer);
					break;
				case net.velmevel.proto.ErrorCode.DUNGEON_INSTANCE_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(561, writer);
					break;
				case net.velmevel.proto.ErrorCode.DUNGEON_END_BUT_REQ_NEXT_TIER:
					ProtoBuf.ProtoWriter.WriteInt32(562, writer);
					break;
				case net.velmevel.proto.ErrorCode.DUNGEON_RES_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(563, writer);
					break;
				case net.velmevel.proto.ErrorCode.DUNGEON_TRY_CHANCE_RUN_OUT:
					ProtoBuf.ProtoWriter.WriteInt32(564, writer);
					break;
				case net.velmevel.proto.ErrorCode.STORE_NOT_FOUND:
					// 651 is written as 0x8B 0x05: 651 - 640 = 11 (0x0B), with the high bit set,
					// then 5.
					ProtoBuf.ProtoWriter.WriteInt32(651, writer);
					break;
				case net.velmevel.proto.ErrorCode.STORE_GOODS_NOT_FOUND:
					ProtoBuf.ProtoWriter.WriteInt32(652, writer);
					break;
				// Wire numbers are reused across the two enums, so the field tag decides how a
				// number is read. For example, 301 here is a module error, while 301 in field 1 is
				// a runtime state kind.
				case net.velmevel.proto.ErrorCode.STORE_GOODS_BEEN_SOLD:
					ProtoBuf.ProtoWriter.WriteInt32(653, writer);
					break;
				case net.velmevel.proto.ErrorCode.STORE_GOODS_NOT_ENOUGH_CURRENCY:
					ProtoBuf.ProtoWriter.WriteInt32(654, writer);
					break;
				case net.velmevel.proto.ErrorCode.STORE_GOODS_WRONG_PRICE:
					ProtoBuf.ProtoWriter.WriteInt32(655, writer);
					break;
				case net.velmevel.proto.ErrorCode.PREMIUM_SHOP_PACKAGE_NOT_FOUND:
					// The premium shop codes are 661 to 664, directly after the 651 to 655 store
					// run.
					ProtoBuf.ProtoWriter.WriteInt32(661, writer);
					break;
				case net.velmevel.proto.ErrorCode.PREMIUM_SHOP_CURRENCY_NOT_ENOUGH:
					ProtoBuf.ProtoWriter.WriteInt32(662, writer);
					break;
				case net.velmevel.proto.ErrorCode.PREMIUM_SHOP_PACKAGE_SOLD_OUT:
					ProtoBuf.ProtoWriter.WriteInt32(663, writer);
					break;
				case net.velmevel.proto.ErrorCode.PREMIUM_SHOP_BUY_CONDITION_NOT_LEGAL:
					ProtoBuf.ProtoWriter.WriteInt32(664, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_NOT_FOUND:
					// The hero codes run from 1000 to 1010 with no gaps, including a battle-team
					// code at 1009.
					ProtoBuf.ProtoWriter.WriteInt32(1000, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_NOT_ENOUGH_STONE:
					ProtoBuf.ProtoWriter.WriteInt32(1001, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_NOT_INGREDIENTS_LEVELED:
					ProtoBuf.ProtoWriter.WriteInt32(1002, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_INGREDIENT_GET_ERROR:
					ProtoBuf.ProtoWriter.WriteInt32(1003, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_ALREADY_MAX_STAR:
					ProtoBuf.ProtoWriter.WriteInt32(1004, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_GET_EXP_CHECK_FAILED:
					ProtoBuf.ProtoWriter.WriteInt32(1005, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_RUNE_EXIST_IN_SLOT:
					ProtoBuf.ProtoWriter.WriteInt32(1006, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_RUNE_NOT_EXIST_IN_SLOT:
					ProtoBuf.ProtoWriter.WriteInt32(1007, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_RUNE_NOT_RIGHT_SLOT:
					ProtoBuf.ProtoWriter.WriteInt32(1008, writer);
					break;
				case net.velmevel.proto.ErrorCode.BATTLE_TEAM_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(1009, writer);
					break;
				case net.velmevel.proto.ErrorCode.HERO_ABILITY_LEVEL_CANT_BEYOND_HERO_LEVEL:
					ProtoBuf.ProtoWriter.WriteInt32(1010, writer);
					break;
				case net.velmevel.proto.ErrorCode.PVP_LEVEL_TOO_LOW:
					// The PVP codes take 1100 to 1107, and the next case jumps to 1200.
					ProtoBuf.ProtoWriter.WriteInt32(1100, writer);
					break;
				case net.velmevel.proto.ErrorCode.PVP_USER_ALREADY_IN_POOL:
					ProtoBuf.ProtoWriter.WriteInt32(1101, writer);
					break;
				case net.velmevel.proto.ErrorCode.PVP_GET_REWARD_TIME_OUT:
					ProtoBuf.ProtoWriter.WriteInt32(1102, writer);
					break;
				case net.velmevel.proto.ErrorCode.PVP_NOT_ENOUGH_TICKET_TO_START:
					ProtoBuf.ProtoWriter.WriteInt32(1103, writer);
					break;
				case net.velmevel.proto.ErrorCode.PVP_OPPONENT_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(1104, writer);
					break;
				case net.velmevel.proto.ErrorCode.PVP_REVENGE_BATTLE_NOT_FOUND:
					ProtoBuf.ProtoWriter.WriteInt32(1105, writer);
					break;
				case net.velmevel.proto.ErrorCode.PVP_BATTLE_ALREADY_REVENGED:
					ProtoBuf.ProtoWriter.WriteInt32(1106, writer);
					break;
				case net.velmevel.proto.ErrorCode.PVP_LIST_RANGE_EXCEED:
					ProtoBuf.ProtoWriter.WriteInt32(1107, writer);
					break;
				case net.velmevel.proto.ErrorCode.FORTUNE_TELLER_COUNT_NOT_ENOUGH:
					ProtoBuf.ProtoWriter.WriteInt32(1200, writer);
					break;
				case net.velmevel.proto.ErrorCode.NOT_ENOUGH_ITEM:
					// The item, rune and chest codes form one unbroken run from 1500 to 1510.
					ProtoBuf.ProtoWriter.WriteInt32(1500, writer);
					break;
				case net.velmevel.proto.ErrorCode.ITEM_NOT_ENOUGH_TO_COMBINE:
					ProtoBuf.ProtoWriter.WriteInt32(1501, writer);
					break;
				case net.velmevel.proto.ErrorCode.ITEM_NOT_FORMULA_ERROR:
					ProtoBuf.ProtoWriter.WriteInt32(1502, writer);
					break;
				case net.velmevel.proto.ErrorCode.ITEM_SELL_ITEM_DATA_ERROR:
					ProtoBuf.ProtoWriter.WriteInt32(1503, writer);
					break;
				case net.velmevel.proto.ErrorCode.ITEM_SELL_NOT_ENOUGH_ITEM:
					ProtoBuf.ProtoWriter.WriteInt32(1504, writer);
					break;
				case net.velmevel.proto.ErrorCode.RUNE_NOT_EXIST_IN_PLAYER:
					ProtoBuf.ProtoWriter.WriteInt32(1505, writer);
					break;
				case net.velmevel.proto.ErrorCode.RUNE_MAX_COLOR_LEVEL:
					ProtoBuf.ProtoWriter.WriteInt32(1506, writer);
					break;
				case net.velmevel.proto.ErrorCode.CHEST_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(1507, writer);
					break;
				case net.velmevel.proto.ErrorCode.CHEST_PLAYER_LEVEL_OUT_OF_RANGE:
					ProtoBuf.ProtoWriter.WriteInt32(1508, writer);
					break;
				case net.velmevel.proto.ErrorCode.CHEST_KEY_NOT_ENOUGH:
					ProtoBuf.ProtoWriter.WriteInt32(1509, writer);
					break;
				case net.velmevel.proto.ErrorCode.CHEST_FREE_CHANCE_NULL:
					ProtoBuf.ProtoWriter.WriteInt32(1510, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOWER_TYPE_NOT_EXIST:
					// The tower codes are 1551 and 1552, and the quest codes follow at 1601 and
					// 1602.
					ProtoBuf.ProtoWriter.WriteInt32(1551, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOWER_TYPE_LOCKED:
					ProtoBuf.ProtoWriter.WriteInt32(1552, writer);
					break;
				case net.velmevel.proto.ErrorCode.QUEST_NOT_COMPLETE:
					ProtoBuf.ProtoWriter.WriteInt32(1601, writer);
					break;
				case net.velmevel.proto.ErrorCode.QUEST_NOT_INPROGRESS:
					ProtoBuf.ProtoWriter.WriteInt32(1602, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_ALREADY_IN:
					// The alliance codes start at 1701 and run to 1735. 1718 is the only number in
					// that range with no case.
					ProtoBuf.ProtoWriter.WriteInt32(1701, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_ALREADY_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(1702, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_CREATE_FAILED:
					ProtoBuf.ProtoWriter.WriteInt32(1703, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_CANT_FIND:
					ProtoBuf.ProtoWriter.WriteInt32(1704, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_NOT_MEMBER:
					ProtoBuf.ProtoWriter.WriteInt32(1705, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_NOT_ENOUGH_PERMISSION:
					ProtoBuf.ProtoWriter.WriteInt32(1706, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_DISMISS_FAILED:
					ProtoBuf.ProtoWriter.WriteInt32(1707, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_JOIN_FAILED:
					ProtoBuf.ProtoWriter.WriteInt32(1708, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_QUIT_FAILED:
					ProtoBuf.ProtoWriter.WriteInt32(1709, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_LEADER_CANT_QUIT:
					ProtoBuf.ProtoWriter.WriteInt32(1710, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_KICK_FAILED:
					ProtoBuf.ProtoWriter.WriteInt32(1711, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_REPOSITION_FAILED:
					ProtoBuf.ProtoWriter.WriteInt32(1712, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_CLOSED:
					ProtoBuf.ProtoWriter.WriteInt32(1713, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_FULLED:
					ProtoBuf.ProtoWriter.WriteInt32(1714, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_APPLICATION_FULLED:
					ProtoBuf.ProtoWriter.WriteInt32(1715, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_APPLICATION_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(1716, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_APPLICATION_ALREADY_IN:
					ProtoBuf.ProtoWriter.WriteInt32(1717, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_GUARDIAN_NUM_LIMIT:
					// 1719 is written as 0xB7 0x0D: 1719 - 13 * 128 = 55, with the high bit set,
					// then 13.
					ProtoBuf.ProtoWriter.WriteInt32(1719, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_GUARDIAN_NOT_FOUND:
					ProtoBuf.ProtoWriter.WriteInt32(1720, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_GURADIAN_CANT_HIRE:
					ProtoBuf.ProtoWriter.WriteInt32(1721, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_PLAYER_LEVEL_TOO_LOW:
					ProtoBuf.ProtoWriter.WriteInt32(1722, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_POINT_NOT_ENOUGH:
					ProtoBuf.ProtoWriter.WriteInt32(1723, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_NAME_INVAILD:
					ProtoBuf.ProtoWriter.WriteInt32(1724, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_PLAYER_RATING_TOO_LOW:
					ProtoBuf.ProtoWriter.WriteInt32(1725, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_STILL_IN_PROCESS:
					ProtoBuf.ProtoWriter.WriteInt32(1726, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_NOT_STARTED:
					ProtoBuf.ProtoWriter.WriteInt32(1727, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_ITEM_NOT_IN_CHAPTER_LOOT:
					ProtoBuf.ProtoWriter.WriteInt32(1728, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_CANT_REQUEST_MORE_LOOT:
					ProtoBuf.ProtoWriter.WriteInt32(1729, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_CAMPAIGN_HAS_BEEN_DONE:
					ProtoBuf.ProtoWriter.WriteInt32(1730, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_CHAPTER_SPECIFIC_DIFFICULTY_NOT_DONE:
					ProtoBuf.ProtoWriter.WriteInt32(1731, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_CHPATER_INFO_NOT_FOUND:
					ProtoBuf.ProtoWriter.WriteInt32(1732, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_PRE_CHAPTER_UNFINISHED:
					ProtoBuf.ProtoWriter.WriteInt32(1733, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_CAMPAIGN_STILL_IN_BATTLE:
					ProtoBuf.ProtoWriter.WriteInt32(1734, writer);
					break;
				case net.velmevel.proto.ErrorCode.ALLIANCE_RAIDS_RECORD_NOT_FOUND:
					ProtoBuf.ProtoWriter.WriteInt32(1735, writer);
					break;
				case net.velmevel.proto.ErrorCode.RTM_INVALID_WORLD_CHANNEL:
					// 1801 is the only code in the 1800s below 1851.
					ProtoBuf.ProtoWriter.WriteInt32(1801, writer);
					break;
				case net.velmevel.proto.ErrorCode.MAIL_NOT_FOUND:
					// The mail codes use 1851 to 1854.
					ProtoBuf.ProtoWriter.WriteInt32(1851, writer);
					break;
				case net.velmevel.proto.ErrorCode.MAIL_TITLE_TOO_LONG:
					ProtoBuf.ProtoWriter.WriteInt32(1852, writer);
					break;
				case net.velmevel.proto.ErrorCode.MAIL_TEXT_TOO_LONG:
					ProtoBuf.ProtoWriter.WriteInt32(1853, writer);
					break;
				case net.velmevel.proto.ErrorCode.MAIL_ATTACHMENT_EXISTS:
					ProtoBuf.ProtoWriter.WriteInt32(1854, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOURNAMENT_EXIST:
					// The tournament codes take 1901 to 1907. 1911 and 1912 follow after a gap of
					// three numbers.
					ProtoBuf.ProtoWriter.WriteInt32(1901, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOURNAMENT_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(1902, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOURNAMENT_PLAYER_ALREADY_IN:
					ProtoBuf.ProtoWriter.WriteInt32(1903, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOURNAMENT_ALREADY_END:
					ProtoBuf.ProtoWriter.WriteInt32(1904, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOURNAMENT_OPPONENT_NOT_EXIST:
					ProtoBuf.ProtoWriter.WriteInt32(1905, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOURNAMENT_CURRENT_STAGE_END_ACTION:
					ProtoBuf.ProtoWriter.WriteInt32(1906, writer);
					break;
				case net.velmevel.proto.ErrorCode.TOURNAMENT_JOIN_ACCESS_CLOSED:
					ProtoBuf.ProtoWriter.WriteInt32(1907, writer);
					break;
				case net.velmevel.proto.ErrorCode.CLAIM_DATE_ERROR:
					ProtoBuf.ProtoWriter.WriteInt32(1911, writer);
					break;
				case net.velmevel.proto.ErrorCode.DEBUG_OPTION_DISABLE:
					ProtoBuf.ProtoWriter.WriteInt32(1912, writer);
					break;
				case net.velmevel.proto.ErrorCode.NOT_PVE_RESET_INFO:
					// 1920 and 1921 are the largest error numbers this switch writes. 1921 encodes
					// as 0x81 0x0F, so field 101 never exceeds four bytes including its key.
					ProtoBuf.ProtoWriter.WriteInt32(1920, writer);
					break;
				case net.velmevel.proto.ErrorCode.NOT_ROL_RESET_INFO:
					ProtoBuf.ProtoWriter.WriteInt32(1921, writer);
					break;
				// An unmapped code raises an error after the tag for field 101 has already been
				// emitted. Earlier fields are already in the output as well.
				default:
					// Any err value without a case arrives here, including an integer cast to the
					// enum. At that point fields 1 to 6 and the key 0xA8 0x06 are already in the
					// writer, and AppendExtensionData below is not reached if this call throws.
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, (object)err);
					break;
			}
		}
		// Extension data held by the instance is appended after all known fields. This keeps
		// unrecognized fields that were captured when the message was read, so a read-then-write
		// round trip does not lose them.
		ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)o, writer);
	}
}
