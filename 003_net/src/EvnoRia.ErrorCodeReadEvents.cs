/*
 * Serializes and deserializes several protobuf messages and enums through hand-written
 * protobuf-net overloads on a partial TypeModel. Each method is chosen by the static type of its
 * first parameter. Enum readers and writers map members to fixed wire integers with explicit
 * switches, so an unmapped number or member goes to ThrowEnumException instead of being cast.
 * Message writers reject subtypes, emit fields in ascending field-number order and then append
 * stored extension data. Message readers loop over field headers and create the target object on
 * first need, registering it with NoteObject. They send unknown fields to extension data and
 * return a new empty instance when the stream holds no fields. EventInfo nests EventRewardRecord
 * entries as length-delimited sub-items by calling that type's Read and Write overloads.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

using net.velmevel.proto;

	public sealed partial class EvnoRia : TypeModel
	{


		/// <summary>
		/// Maps each wire integer through an explicit table rather than a cast, so a number with no
		/// member goes to ThrowEnumException. For example, 9 through 51, 62 and 1718 have no
		/// member. The value argument is never read and only selects this overload. Example: a
		/// varint of 1725 produces ALLIANCE_PLAYER_RATING_TOO_LOW.
		/// </summary>
		private static ErrorCode Read(ErrorCode value, ProtoReader reader)
		{
			// Only returned if ThrowEnumException somehow returns. That makes NONE (the
			// default) the fallback rather than a meaningful decode.
			ErrorCode result = default(ErrorCode);
			// Consumes the enum's varint from the current field. The caller must already have read
			// that field's header.
			int num = reader.ReadInt32();
			switch (num)
			{
			// Cases below 1000 break out to the final return, while cases from 1001 up return
			// directly. Both paths hand back the same assigned value.
			case 0:
				result = ErrorCode.NONE;
				break;
			case 1:
				result = ErrorCode.SYSTEM;
				break;
			case 2:
				result = ErrorCode.INCOMPLETE_REQUEST;
				break;
			case 3:
				result = ErrorCode.INCOMPLETE_CONFIG;
				break;
			case 4:
				result = ErrorCode.EXCEPTION;
				break;
			case 5:
				result = ErrorCode.SESSION_EXP;
				break;
			case 6:
				result = ErrorCode.UNKNOWN_EXCEPTION;
				break;
			case 7:
				result = ErrorCode.DB_ERROR;
				break;
			case 8:
				result = ErrorCode.RETRY_REQUIRED;
				break;
			case 52:
				result = ErrorCode.USER_ALREADY_EXIST;
				break;
			case 53:
				result = ErrorCode.USER_NOT_EXIST;
				break;
			case 54:
				result = ErrorCode.PLAYER_NOT_EXIST;
				break;
			case 55:
				result = ErrorCode.PLAYER_HERO_NOT_EXIST;
				break;
			case 56:
				result = ErrorCode.PLAYER_GEM_CURRENCY_NOT_ENOUGH;
				break;
			case 57:
				result = ErrorCode.NOT_ENOUGH_FOOD;
				break;
			case 58:
				result = ErrorCode.NOT_ENOUGH_GOLD;
				break;
			case 59:
				result = ErrorCode.NOT_ENOUGH_SPACE;
				break;
			case 60:
				result = ErrorCode.NOT_ENOUGH_ABILITY_CURRENCY;
				break;
			case 61:
				result = ErrorCode.PLAYER_NAME_EXIST;
				break;
			// There is no case for 62, so a wire value of 62 falls into the default branch and
			// throws.
			case 63:
				result = ErrorCode.PLAYER_TIMEZONE_CHANGED_FREQUENTLY;
				break;
			case 64:
				result = ErrorCode.PLAYER_NAME_VALUE_INVAILD;
				break;
			case 65:
				result = ErrorCode.PLAYER_NAME_TOO_LONG;
				break;
			case 66:
				result = ErrorCode.PLAYER_NAME_EXISTS;
				break;
			case 67:
				result = ErrorCode.PLAYER_NAME_SAME_AS_OLD;
				break;
			case 68:
				result = ErrorCode.PLAYER_SET_NAME_FAILED;
				break;
			case 151:
				result = ErrorCode.BATTLE_NOT_EXIST;
				break;
			case 152:
				result = ErrorCode.BATTLE_STARTED;
				break;
			case 153:
				result = ErrorCode.BATTLE_NOT_STARTED;
				break;
			case 154:
				result = ErrorCode.BATTLE_ALREADY_FINISHED;
				break;
			case 155:
				result = ErrorCode.BATTLE_INFO_NOT_EXIST;
				break;
			case 156:
				result = ErrorCode.BATTLE_MODE_DONT_SUPPORT_GUARDIAN;
				break;
			case 161:
				result = ErrorCode.CAMPAIGN_NOT_EXIST;
				break;
			case 162:
				result = ErrorCode.CAMPAIGN_TIME_RUN_OUT;
				break;
			case 163:
				result = ErrorCode.CAMPAIGN_RECORD_NOT_EXIST;
				break;
			case 164:
				result = ErrorCode.CAMPAIGN_RECORD_NOT_SUPPORT_RAID;
				break;
			case 165:
				result = ErrorCode.CAMPAIGN_PRE_NODE_NOT_ALLOW;
				break;
			case 166:
				result = ErrorCode.ENCOUNTER_NOT_EXIST;
				break;
			case 167:
				result = ErrorCode.CAMPAIGN_PLAYER_LV_NOT_ENOUGH;
				break;
			case 301:
				result = ErrorCode.MANOR_BUILD_WRONG_REQUEST;
				break;
			case 302:
				result = ErrorCode.MANOR_BUILD_RATING_REACH_MAX;
				break;
			case 303:
				result = ErrorCode.MANOR_BUILD_BUILD_RES_NOT_ENOUGH;
				break;
			case 311:
				result = ErrorCode.ARMORY_EQUIP_UPGRADE_WRONG_RATING;
				break;
			case 312:
				result = ErrorCode.ARMORY_EQUIP_UPGRADE_TABLETS_NOT_ENOUGH;
				break;
			case 313:
				result = ErrorCode.ARMORY_EQUIP_UPGRADE_REACH_MAX;
				break;
			case 551:
				result = ErrorCode.CRUSADER_RESTART_TIME_ERROR;
				break;
			case 552:
				result = ErrorCode.CRUSADER_CHEST_NOT_EXIST;
				break;
			case 553:
				result = ErrorCode.CRUSADER_NOT_EXIST;
				break;
			case 561:
				result = ErrorCode.DUNGEON_INSTANCE_NOT_EXIST;
				break;
			case 562:
				result = ErrorCode.DUNGEON_END_BUT_REQ_NEXT_TIER;
				break;
			case 563:
				result = ErrorCode.DUNGEON_RES_NOT_EXIST;
				break;
			case 564:
				result = ErrorCode.DUNGEON_TRY_CHANCE_RUN_OUT;
				break;
			case 651:
				result = ErrorCode.STORE_NOT_FOUND;
				break;
			case 652:
				result = ErrorCode.STORE_GOODS_NOT_FOUND;
				break;
			case 653:
				result = ErrorCode.STORE_GOODS_BEEN_SOLD;
				break;
			case 654:
				result = ErrorCode.STORE_GOODS_NOT_ENOUGH_CURRENCY;
				break;
			case 655:
				result = ErrorCode.STORE_GOODS_WRONG_PRICE;
				break;
			case 661:
				result = ErrorCode.PREMIUM_SHOP_PACKAGE_NOT_FOUND;
				break;
			case 662:
				result = ErrorCode.PREMIUM_SHOP_CURRENCY_NOT_ENOUGH;
				break;
			case 663:
				result = ErrorCode.PREMIUM_SHOP_PACKAGE_SOLD_OUT;
				break;
			case 664:
				result = ErrorCode.PREMIUM_SHOP_BUY_CONDITION_NOT_LEGAL;
				break;
			// The default branch catches every number without its own case. It still accepts 1000
			// as HERO_NOT_FOUND and rejects anything else, such as 9 or 1718.
			default:
				if (num != 1000)
				{
					reader.ThrowEnumException(typeof(ErrorCode), num);
					return result;
				}
				result = ErrorCode.HERO_NOT_FOUND;
				return result;
			case 1001:
				result = ErrorCode.HERO_NOT_ENOUGH_STONE;
				return result;
			case 1002:
				result = ErrorCode.HERO_NOT_INGREDIENTS_LEVELED;
				return result;
			case 1003:
				result = ErrorCode.HERO_INGREDIENT_GET_ERROR;
				return result;
			case 1004:
				result = ErrorCode.HERO_ALREADY_MAX_STAR;
				return result;
			case 1005:
				result = ErrorCode.HERO_GET_EXP_CHECK_FAILED;
				return result;
			case 1006:
				result = ErrorCode.HERO_RUNE_EXIST_IN_SLOT;
				return result;
			case 1007:
				result = ErrorCode.HERO_RUNE_NOT_EXIST_IN_SLOT;
				return result;
			case 1008:
				result = ErrorCode.HERO_RUNE_NOT_RIGHT_SLOT;
				return result;
			case 1009:
				result = ErrorCode.BATTLE_TEAM_NOT_EXIST;
				return result;
			case 1010:
				result = ErrorCode.HERO_ABILITY_LEVEL_CANT_BEYOND_HERO_LEVEL;
				return result;
			case 1100:
				result = ErrorCode.PVP_LEVEL_TOO_LOW;
				return result;
			case 1101:
				result = ErrorCode.PVP_USER_ALREADY_IN_POOL;
				return result;
			case 1102:
				result = ErrorCode.PVP_GET_REWARD_TIME_OUT;
				return result;
			case 1103:
				result = ErrorCode.PVP_NOT_ENOUGH_TICKET_TO_START;
				return result;
			case 1104:
				result = ErrorCode.PVP_OPPONENT_NOT_EXIST;
				return result;
			case 1105:
				result = ErrorCode.PVP_REVENGE_BATTLE_NOT_FOUND;
				return result;
			case 1106:
				result = ErrorCode.PVP_BATTLE_ALREADY_REVENGED;
				return result;
			case 1107:
				result = ErrorCode.PVP_LIST_RANGE_EXCEED;
				return result;
			case 1200:
				result = ErrorCode.FORTUNE_TELLER_COUNT_NOT_ENOUGH;
				return result;
			case 1500:
				result = ErrorCode.NOT_ENOUGH_ITEM;
				return result;
			case 1501:
				result = ErrorCode.ITEM_NOT_ENOUGH_TO_COMBINE;
				return result;
			case 1502:
				result = ErrorCode.ITEM_NOT_FORMULA_ERROR;
				return result;
			case 1503:
				result = ErrorCode.ITEM_SELL_ITEM_DATA_ERROR;
				return result;
			case 1504:
				result = ErrorCode.ITEM_SELL_NOT_ENOUGH_ITEM;
				return result;
			case 1505:
				result = ErrorCode.RUNE_NOT_EXIST_IN_PLAYER;
				return result;
			case 1506:
				result = ErrorCode.RUNE_MAX_COLOR_LEVEL;
				return result;
			case 1507:
				result = ErrorCode.CHEST_NOT_EXIST;
				return result;
			case 1508:
				result = ErrorCode.CHEST_PLAYER_LEVEL_OUT_OF_RANGE;
				return result;
			case 1509:
				result = ErrorCode.CHEST_KEY_NOT_ENOUGH;
				return result;
			case 1510:
				result = ErrorCode.CHEST_FREE_CHANCE_NULL;
				return result;
			case 1551:
				result = ErrorCode.TOWER_TYPE_NOT_EXIST;
				return result;
			case 1552:
				result = ErrorCode.TOWER_TYPE_LOCKED;
				return result;
			case 1601:
				result = ErrorCode.QUEST_NOT_COMPLETE;
				return result;
			case 1602:
				result = ErrorCode.QUEST_NOT_INPROGRESS;
				return result;
			case 1701:
				result = ErrorCode.ALLIANCE_ALREADY_IN;
				return result;
			case 1702:
				result = ErrorCode.ALLIANCE_ALREADY_EXIST;
				return result;
			case 1703:
				result = ErrorCode.ALLIANCE_CREATE_FAILED;
				return result;
			case 1704:
				result = ErrorCode.ALLIANCE_CANT_FIND;
				return result;
			case 1705:
				result = ErrorCode.ALLIANCE_NOT_MEMBER;
				return result;
			case 1706:
				result = ErrorCode.ALLIANCE_NOT_ENOUGH_PERMISSION;
				return result;
			case 1707:
				result = ErrorCode.ALLIANCE_DISMISS_FAILED;
				return result;
			case 1708:
				result = ErrorCode.ALLIANCE_JOIN_FAILED;
				return result;
			case 1709:
				result = ErrorCode.ALLIANCE_QUIT_FAILED;
				return result;
			case 1710:
				result = ErrorCode.ALLIANCE_LEADER_CANT_QUIT;
				return result;
			case 1711:
				result = ErrorCode.ALLIANCE_KICK_FAILED;
				return result;
			case 1712:
				result = ErrorCode.ALLIANCE_REPOSITION_FAILED;
				return result;
			case 1713:
				result = ErrorCode.ALLIANCE_CLOSED;
				return result;
			case 1714:
				result = ErrorCode.ALLIANCE_FULLED;
				return result;
			case 1715:
				result = ErrorCode.ALLIANCE_APPLICATION_FULLED;
				return result;
			case 1716:
				result = ErrorCode.ALLIANCE_APPLICATION_NOT_EXIST;
				return result;
			case 1717:
				result = ErrorCode.ALLIANCE_APPLICATION_ALREADY_IN;
				return result;
			// 1718 is skipped between these cases, so it is rejected by the default branch.
			case 1719:
				result = ErrorCode.ALLIANCE_GUARDIAN_NUM_LIMIT;
				return result;
			case 1720:
				result = ErrorCode.ALLIANCE_GUARDIAN_NOT_FOUND;
				return result;
			case 1721:
				result = ErrorCode.ALLIANCE_GURADIAN_CANT_HIRE;
				return result;
			case 1722:
				result = ErrorCode.ALLIANCE_PLAYER_LEVEL_TOO_LOW;
				return result;
			case 1723:
				result = ErrorCode.ALLIANCE_POINT_NOT_ENOUGH;
				return result;
			case 1724:
				result = ErrorCode.ALLIANCE_NAME_INVAILD;
				return result;
			case 1725:
				result = ErrorCode.ALLIANCE_PLAYER_RATING_TOO_LOW;
				return result;
			case 1726:
				result = ErrorCode.ALLIANCE_RAIDS_STILL_IN_PROCESS;
				return result;
			case 1727:
				result = ErrorCode.ALLIANCE_RAIDS_NOT_STARTED;
				return result;
			case 1728:
				result = ErrorCode.ALLIANCE_RAIDS_ITEM_NOT_IN_CHAPTER_LOOT;
				return result;
			case 1729:
				result = ErrorCode.ALLIANCE_RAIDS_CANT_REQUEST_MORE_LOOT;
				return result;
			case 1730:
				result = ErrorCode.ALLIANCE_RAIDS_CAMPAIGN_HAS_BEEN_DONE;
				return result;
			case 1731:
				result = ErrorCode.ALLIANCE_RAIDS_CHAPTER_SPECIFIC_DIFFICULTY_NOT_DONE;
				return result;
			case 1732:
				result = ErrorCode.ALLIANCE_RAIDS_CHPATER_INFO_NOT_FOUND;
				return result;
			case 1733:
				result = ErrorCode.ALLIANCE_RAIDS_PRE_CHAPTER_UNFINISHED;
				return result;
			case 1734:
				result = ErrorCode.ALLIANCE_RAIDS_CAMPAIGN_STILL_IN_BATTLE;
				return result;
			case 1735:
				result = ErrorCode.ALLIANCE_RAIDS_RECORD_NOT_FOUND;
				return result;
			case 1801:
				result = ErrorCode.RTM_INVALID_WORLD_CHANNEL;
				return result;
			case 1851:
				result = ErrorCode.MAIL_NOT_FOUND;
				return result;
			case 1852:
				result = ErrorCode.MAIL_TITLE_TOO_LONG;
				return result;
			case 1853:
				result = ErrorCode.MAIL_TEXT_TOO_LONG;
				return result;
			case 1854:
				result = ErrorCode.MAIL_ATTACHMENT_EXISTS;
				return result;
			case 1901:
				result = ErrorCode.TOURNAMENT_EXIST;
				return result;
			case 1902:
				result = ErrorCode.TOURNAMENT_NOT_EXIST;
				return result;
			case 1903:
				result = ErrorCode.TOURNAMENT_PLAYER_ALREADY_IN;
				return result;
			case 1904:
				result = ErrorCode.TOURNAMENT_ALREADY_END;
				return result;
			case 1905:
				result = ErrorCode.TOURNAMENT_OPPONENT_NOT_EXIST;
				return result;
			case 1906:
				result = ErrorCode.TOURNAMENT_CURRENT_STAGE_END_ACTION;
				return result;
			case 1907:
				result = ErrorCode.TOURNAMENT_JOIN_ACCESS_CLOSED;
				return result;
			case 1911:
				result = ErrorCode.CLAIM_DATE_ERROR;
				return result;
			case 1912:
				result = ErrorCode.DEBUG_OPTION_DISABLE;
				return result;
			case 1920:
				result = ErrorCode.NOT_PVE_RESET_INFO;
				return result;
			case 1921:
				result = ErrorCode.NOT_ROL_RESET_INFO;
				return result;
			}
			// Reached only by the cases that use break, all of which are below 1000.
			return result;
		}

		/// <summary>
		/// Writes fields 1 to 4 in order. The exact-type check makes serializing a derived class
		/// throw, because this writer only knows EventInfo's own fields and would drop any others.
		/// </summary>
		private static void Write(EventInfo obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(EventInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(EventInfo), obj.GetType());
			}
			// A null eventId is left out entirely. On read, field 1 is then absent and the
			// target's existing eventId is left untouched.
			if (obj.eventId != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(obj.eventId, writer);
			}
			// endTime and eventPoint are written even when zero, so the stream always carries
			// them. Example: an endTime of 0 still emits the field-2 header followed by a single
			// 0x00 byte.
			int endTime = obj.endTime;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(endTime, writer);
			int eventPoint = obj.eventPoint;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(eventPoint, writer);
			// Each record becomes its own field-4 length-delimited entry rather than a packed
			// block. A null list and an empty list both produce no field-4 entries at all.
			if (obj.eventRecords != null)
			{
				List<EventRewardRecord> eventRecords = obj.eventRecords;
				foreach (EventRewardRecord current in eventRecords)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					// StartSubItem opens a length-prefixed region and returns a token. EndSubItem
					// then closes that region once the nested record has been written, so the two
					// calls must stay paired and in this order around the nested Write.
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					EvnoRia.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Re-emits any unknown fields captured when this object was read, so values from
			// fields this code does not know survive a read-then-write round trip.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Merges into obj when the caller passes one, or builds a new EventInfo when obj is null.
		/// The loop ends when ReadFieldHeader returns 0, which happens at the end of the stream or
		/// of the enclosing sub-item.
		/// </summary>
		private static EventInfo Read(EventInfo obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				switch (field)
				{
				case 1:
				{
					// The instance is created lazily on the first field, and NoteObject registers
					// it with the reader before any value is stored. Every branch repeats this
					// step so that obj is non-null before it is dereferenced.
					if (obj == null)
					{
						EventInfo eventInfo = new EventInfo();
						ProtoReader.NoteObject(eventInfo, reader);
						obj = eventInfo;
					}
					string text = reader.ReadString();
					// Assigns only a non-null string, so an existing eventId is not cleared by the
					// read.
					if (text != null)
					{
						obj.eventId = text;
					}
					continue;
				}
				case 2:
					if (obj == null)
					{
						EventInfo eventInfo2 = new EventInfo();
						ProtoReader.NoteObject(eventInfo2, reader);
						obj = eventInfo2;
					}
					// If field 2 appears more than once, each read overwrites the previous one, so
					// the last occurrence wins.
					obj.endTime = reader.ReadInt32();
					continue;
				case 3:
					if (obj == null)
					{
						EventInfo eventInfo3 = new EventInfo();
						ProtoReader.NoteObject(eventInfo3, reader);
						obj = eventInfo3;
					}
					obj.eventPoint = reader.ReadInt32();
					continue;
				case 4:
				{
					if (obj == null)
					{
						EventInfo eventInfo4 = new EventInfo();
						ProtoReader.NoteObject(eventInfo4, reader);
						obj = eventInfo4;
					}
					// When eventRecords already holds a list, new records are added to it. Reading
					// into an existing object therefore extends its records instead of replacing
					// them.
					List<EventRewardRecord> list = obj.eventRecords;
					if (list == null)
					{
						list = new List<EventRewardRecord>();
					}
					// Saves the current field number so the do/while can take consecutive field-4
					// entries in one pass. TryReadFieldHeader consumes the next header only when
					// it matches this number. Example: three back-to-back field-4 entries are all
					// read before control returns to the outer while.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<EventRewardRecord> records = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the nested reader allocate a fresh record for each
						// entry instead of reusing one.
						EventRewardRecord item = EvnoRia.Read((EventRewardRecord)null, reader);
						ProtoReader.EndSubItem(token, reader);
						records.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				}
				// Only field numbers other than 1 to 4 reach this point, because every known case
				// ends with continue. Those fields are kept as extension data instead of being
				// discarded.
				if (obj == null)
				{
					EventInfo eventInfo5 = new EventInfo();
					ProtoReader.NoteObject(eventInfo5, reader);
					obj = eventInfo5;
				}
				reader.AppendExtensionData(obj);
			}
			// A message with no fields, such as an empty sub-item, still returns a non-null
			// instance registered with the reader.
			if (obj == null)
			{
				EventInfo eventInfo6 = new EventInfo();
				ProtoReader.NoteObject(eventInfo6, reader);
				obj = eventInfo6;
			}
			return obj;
		}

		/// <summary>
		/// Field 1 is written only when rewardStr is non-null, while field 2 is always written,
		/// even when count is 0. EventInfo's writer calls this method inside an open sub-item, so
		/// the output here forms the body of one field-4 entry.
		/// </summary>
		private static void Write(EventRewardRecord obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(EventRewardRecord))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(EventRewardRecord), obj.GetType());
			}
			if (obj.rewardStr != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(obj.rewardStr, writer);
			}
			int count = obj.count;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(count, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// The nested if/else chain dispatches on the field number. Field 1 sets rewardStr, field 2
		/// sets count, and any other field goes to extension data. When called from EventInfo's
		/// reader, the loop stops at the end of the current sub-item rather than at the end of the
		/// whole stream.
		/// </summary>
		private static EventRewardRecord Read(EventRewardRecord obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (field != 2)
					{
						if (obj == null)
						{
							EventRewardRecord eventRewardRecord = new EventRewardRecord();
							ProtoReader.NoteObject(eventRewardRecord, reader);
							obj = eventRewardRecord;
						}
						reader.AppendExtensionData(obj);
					}
					else
					{
						if (obj == null)
						{
							EventRewardRecord eventRewardRecord2 = new EventRewardRecord();
							ProtoReader.NoteObject(eventRewardRecord2, reader);
							obj = eventRewardRecord2;
						}
						obj.count = reader.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						EventRewardRecord eventRewardRecord3 = new EventRewardRecord();
						ProtoReader.NoteObject(eventRewardRecord3, reader);
						obj = eventRewardRecord3;
					}
					// A null string leaves the current rewardStr unchanged.
					string text = reader.ReadString();
					if (text != null)
					{
						obj.rewardStr = text;
					}
				}
			}
			// An entry with no fields still yields an empty, registered record, so EventInfo's
			// list never receives null from this path.
			if (obj == null)
			{
				EventRewardRecord eventRewardRecord4 = new EventRewardRecord();
				ProtoReader.NoteObject(eventRewardRecord4, reader);
				obj = eventRewardRecord4;
			}
			return obj;
		}

		/// <summary>
		/// The value is written as field 1 with the varint wire type. DayOfWeek through End map to
		/// 0 through 4. Any other value, such as an int cast to the enum, reaches
		/// ThrowEnumException.
		/// </summary>
		private static void Write(EventStartType value, ProtoWriter writer)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (value)
			{
			case EventStartType.DayOfWeek:
				ProtoWriter.WriteInt32(0, writer);
				return;
			case EventStartType.DayOfMonth:
				ProtoWriter.WriteInt32(1, writer);
				return;
			case EventStartType.Date:
				ProtoWriter.WriteInt32(2, writer);
				return;
			case EventStartType.Random:
				ProtoWriter.WriteInt32(3, writer);
				return;
			case EventStartType.End:
				ProtoWriter.WriteInt32(4, writer);
				return;
			default:
				ProtoWriter.ThrowEnumException(writer, value);
				return;
			}
		}

		/// <summary>
		/// This is the inverse of the writer above: 0 to 3 have explicit cases, and 4 is accepted
		/// inside the default branch as End. Other numbers are rejected, and the default member is
		/// returned only if ThrowEnumException returns.
		/// </summary>
		private static EventStartType Read(EventStartType value, ProtoReader reader)
		{
			EventStartType result = default(EventStartType);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = EventStartType.DayOfWeek;
				break;
			case 1:
				result = EventStartType.DayOfMonth;
				break;
			case 2:
				result = EventStartType.Date;
				break;
			case 3:
				result = EventStartType.Random;
				break;
			default:
				if (num != 4)
				{
					reader.ThrowEnumException(typeof(EventStartType), num);
					return result;
				}
				result = EventStartType.End;
				break;
			}
			return result;
		}

		/// <summary>
		/// Wire numbers are 0 FLANK_BONUS_NONE, 1 FLANK_BONUS_FLANK, 2 FLANK_BONUS_PREEMPTIVE_STRIKE. Adding a new member needs a matching
		/// case in both this method and Read, or it throws.
		/// </summary>
		private static void Write(FlankBonus value, ProtoWriter writer)
		{
			// The field header goes out before the switch, so the reader must consume this same
			// single field-1 varint.
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (value)
			{
			case FlankBonus.FLANK_BONUS_NONE:
				ProtoWriter.WriteInt32(0, writer);
				return;
			case FlankBonus.FLANK_BONUS_FLANK:
				ProtoWriter.WriteInt32(1, writer);
				return;
			case FlankBonus.FLANK_BONUS_PREEMPTIVE_STRIKE:
				ProtoWriter.WriteInt32(2, writer);
				return;
			default:
				ProtoWriter.ThrowEnumException(writer, value);
				return;
			}
		}

		/// <summary>
		/// 0 and 1 have their own cases, and 2 is accepted inside the default branch. Example: a
		/// varint of 3 reaches ThrowEnumException instead of producing a member.
		/// </summary>
		private static FlankBonus Read(FlankBonus value, ProtoReader reader)
		{
			FlankBonus result = default(FlankBonus);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = FlankBonus.FLANK_BONUS_NONE;
				break;
			case 1:
				result = FlankBonus.FLANK_BONUS_FLANK;
				break;
			default:
				if (num != 2)
				{
					reader.ThrowEnumException(typeof(FlankBonus), num);
					return result;
				}
				result = FlankBonus.FLANK_BONUS_PREEMPTIVE_STRIKE;
				break;
			}
			return result;
		}

		/// <summary>
		/// Writes three long timestamps as fields 1 to 3 and lastBronzeCount as field 4, all
		/// unconditionally. WriteInt64 uses plain varints, so a negative timestamp takes ten bytes
		/// on the wire.
		/// </summary>
		private static void Write(FreeChestInfo obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(FreeChestInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(FreeChestInfo), obj.GetType());
			}
			long lastBronzeTime = obj.lastBronzeTime;
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastBronzeTime, writer);
			long lastSilverTime = obj.lastSilverTime;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastSilverTime, writer);
			long lastGoldTime = obj.lastGoldTime;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(lastGoldTime, writer);
			int lastBronzeCount = obj.lastBronzeCount;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(lastBronzeCount, writer);
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// The nested if chain is a field dispatch: 1 to 3 read int64 values into the three time
		/// fields, 4 reads the int32 count, and anything else becomes extension data. Fields may
		/// arrive in any order, and a repeated field keeps its last value.
		/// </summary>
		private static FreeChestInfo Read(FreeChestInfo obj, ProtoReader reader)
		{
			int field;
			while ((field = reader.ReadFieldHeader()) > 0)
			{
				if (field != 1)
				{
					if (field != 2)
					{
						if (field != 3)
						{
							if (field != 4)
							{
								if (obj == null)
								{
									FreeChestInfo freeChestInfo = new FreeChestInfo();
									ProtoReader.NoteObject(freeChestInfo, reader);
									obj = freeChestInfo;
								}
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									FreeChestInfo freeChestInfo2 = new FreeChestInfo();
									ProtoReader.NoteObject(freeChestInfo2, reader);
									obj = freeChestInfo2;
								}
								obj.lastBronzeCount = reader.ReadInt32();
							}
						}
						else
						{
							if (obj == null)
							{
								FreeChestInfo freeChestInfo3 = new FreeChestInfo();
								ProtoReader.NoteObject(freeChestInfo3, reader);
								obj = freeChestInfo3;
							}
							obj.lastGoldTime = reader.ReadInt64();
						}
					}
					else
					{
						if (obj == null)
						{
							FreeChestInfo freeChestInfo4 = new FreeChestInfo();
							ProtoReader.NoteObject(freeChestInfo4, reader);
							obj = freeChestInfo4;
						}
						obj.lastSilverTime = reader.ReadInt64();
					}
				}
				else
				{
					if (obj == null)
					{
						FreeChestInfo freeChestInfo5 = new FreeChestInfo();
						ProtoReader.NoteObject(freeChestInfo5, reader);
						obj = freeChestInfo5;
					}
					obj.lastBronzeTime = reader.ReadInt64();
				}
			}
			// A FreeChestInfo with no fields on the wire comes back as a new registered instance
			// rather than null.
			if (obj == null)
			{
				FreeChestInfo freeChestInfo6 = new FreeChestInfo();
				ProtoReader.NoteObject(freeChestInfo6, reader);
				obj = freeChestInfo6;
			}
			return obj;
		}
	}

