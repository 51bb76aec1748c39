using ProtoBuf;
using ProtoBuf.Meta;
using System;
using System.Collections.Generic;

namespace net.velmevel.proto
{

	public sealed partial class EvnoRia : TypeModel
	{


		/// <summary>
		/// Maps a wire integer to an ErrorCode. The codes are sparse (0-8, 52-68, 151-167, 301-313,
		/// 551-564, 651-664, 1000-1921), so any integer between or outside those ranges reaches the
		/// default branch and throws instead of becoming an undefined enum value.
		/// </summary>
		private static ErrorCode Read(ErrorCode value, ProtoReader reader)
		{
			// Only returned if ThrowEnumException somehow returns. That makes ERR_None (the
			// default) the fallback rather than a meaningful decode.
			ErrorCode result = default(ErrorCode);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = ErrorCode.ERR_None;
				break;
			case 1:
				result = ErrorCode.ERR_InvalidParam;
				break;
			case 2:
				result = ErrorCode.ERR_SDK_NotSupport;
				break;
			case 3:
				result = ErrorCode.ERR_SDK_NotInstall;
				break;
			case 4:
				result = ErrorCode.ERR_NoPermission;
				break;
			case 5:
				result = ErrorCode.ERR_UserCanceled;
				break;
			case 6:
				result = ErrorCode.ERR_SDK_SerViceNotEnabled;
				break;
			case 7:
				result = ErrorCode.ERR_PERMISSIONGRANTFAIL;
				break;
			case 8:
				result = ErrorCode.ERR_INVALID_PARAM;
				break;
			case 52:
				result = ErrorCode.ERR_GameLaunch;
				break;
			case 53:
				result = ErrorCode.ERR_GAME_GVERSION;
				break;
			case 54:
				result = ErrorCode.ERR_GAME_FILE_SIZE;
				break;
			case 55:
				result = ErrorCode.ERR_GAME_VIEWINFO;
				break;
			case 56:
				result = ErrorCode.ERR_GAME_RES_CREATE;
				break;
			case 57:
				result = ErrorCode.ERR_GAME_RES_COUNT_NULL;
				break;
			case 58:
				result = ErrorCode.ERR_GAME_RES_INDEX_NULL;
				break;
			case 59:
				result = ErrorCode.ERR_GAME_RES_INDEX_ERROR;
				break;
			case 60:
				result = ErrorCode.ERR_GAME_RES_FILE_ERROR;
				break;
			case 61:
				result = ErrorCode.ERR_GAME_SERVER_ERROR;
				break;
			case 63:
				result = ErrorCode.ERR_NET_WORK_ERROR;
				break;
			case 64:
				result = ErrorCode.ERR_GAME_RES_INFO;
				break;
			case 65:
				result = ErrorCode.ERR_FIND_SERVER;
				break;
			case 66:
				result = ErrorCode.ERR_CONNECT_SERVER;
				break;
			case 67:
				result = ErrorCode.ERR_SERVER_NOT_FIND;
				break;
			case 68:
				result = ErrorCode.ERR_FIND_SERVER_ERROR;
				break;
			case 151:
				result = ErrorCode.ERR_SERVER_ERROR;
				break;
			case 152:
				result = ErrorCode.ERR_SERVER_NET_ERROR;
				break;
			case 153:
				result = ErrorCode.ERR_SERVER_NOT_EXIST;
				break;
			case 154:
				result = ErrorCode.ERR_SERVER_NOT_MAINTAIN;
				break;
			case 155:
				result = ErrorCode.ERR_SERVER_MAINTAIN;
				break;
			case 156:
				result = ErrorCode.ERR_SERVER_REJECT_LOGIN;
				break;
			case 161:
				result = ErrorCode.ERR_SERVER_NOT_ACTIVE;
				break;
			case 162:
				result = ErrorCode.ERR_SERVER_END;
				break;
			case 163:
				result = ErrorCode.ERR_SERVER_IS_FULL;
				break;
			case 164:
				result = ErrorCode.ERR_SERVER_BLOCK;
				break;
			case 165:
				result = ErrorCode.ERR_SERVER_NO_MATCH;
				break;
			case 166:
				result = ErrorCode.ERR_SERVER_NO_CHOOSE;
				break;
			case 167:
				result = ErrorCode.ERR_Not_Update;
				break;
			case 301:
				result = ErrorCode.ERR_GAME_UID_OR_TOKEN_EMPTY;
				break;
			case 302:
				result = ErrorCode.ERR_GAME_UID_OR_TOKEN_ERROR;
				break;
			case 303:
				result = ErrorCode.ERR_GAME_LOGIN_INVALID_PARAM;
				break;
			case 311:
				result = ErrorCode.ERR_GAME_OTHER_ACCOUNTS_LOGIN;
				break;
			case 312:
				result = ErrorCode.ERR_GAME_KICK_USER;
				break;
			case 313:
				result = ErrorCode.ERR_GAME_DISK_FULL;
				break;
			case 551:
				result = ErrorCode.ERR_GAME_RECEIPT_VERIFY_FAIL;
				break;
			case 552:
				result = ErrorCode.ERR_GAME_RECEIPT_VERIFY_EXCEPT;
				break;
			case 553:
				result = ErrorCode.ERR_GAME_RECEIPT_INVALID;
				break;
			case 561:
				result = ErrorCode.ERR_GAME_DIALOG_SET;
				break;
			case 562:
				result = ErrorCode.ERR_GAME_DIALOG_RELEASE;
				break;
			case 563:
				result = ErrorCode.ERR_GAME_DIALOG_FIRST_SHOW;
				break;
			case 564:
				result = ErrorCode.ERR_GAME_RECEIPT_VERIFY_ERR;
				break;
			case 651:
				result = ErrorCode.ERR_GAME_REGISTER_PUSH_NOT_FOUND;
				break;
			case 652:
				result = ErrorCode.ERR_GAME_REGISTER_PUSH_FAIL;
				break;
			case 653:
				result = ErrorCode.ERR_GAME_REGISTER_PUSH_TIMEOUT;
				break;
			case 654:
				result = ErrorCode.ERR_GAME_REGISTER_PUSH_NET_ERROR;
				break;
			case 655:
				result = ErrorCode.ERR_GAME_REGISTER_PUSH_SERVER_ERROR;
				break;
			case 661:
				result = ErrorCode.ERR_GAME_PUSH_SDK_FAIL;
				break;
			case 662:
				result = ErrorCode.ERR_GAME_PUSH_SDK_TIMEOUT;
				break;
			case 663:
				result = ErrorCode.ERR_GAME_PUSH_SDK_NET_ERROR;
				break;
			case 664:
				result = ErrorCode.ERR_GAME_PUSH_SDK_SERVER_ERROR;
				break;
			// Code 1000 is matched here rather than as its own case; every other unlisted number
			// throws. Cases after this label still match normally, because case order does not
			// affect C# switch dispatch.
			default:
				if (num != 1000)
				{
					reader.ThrowEnumException(typeof(ErrorCode), num);
					return result;
				}
				result = ErrorCode.ERR_GAME_INIT_FAIL_ON_INITING;
				return result;
			case 1001:
				result = ErrorCode.ERR_GAME_REQ_ANNOUCNEMENT_DATA_ERROR;
				return result;
			case 1002:
				result = ErrorCode.ERR_GAME_REQ_ANNOUCNEMENT_NET_ERROR;
				return result;
			case 1003:
				result = ErrorCode.ERR_GAME_REQ_ANNOUCNEMENT_REQ_ERROR;
				return result;
			case 1004:
				result = ErrorCode.ERR_GAME_REQ_ADVERTISEMENT_DATA_EEROR;
				return result;
			case 1005:
				result = ErrorCode.ERR_GAME_REQ_ADVERTISEMENT_NET_ERROR;
				return result;
			case 1006:
				result = ErrorCode.ERR_GAME_REQ_ADVERTISEMENT_REQ_ERROR;
				return result;
			case 1007:
				result = ErrorCode.ERR_GAME_REQ_UPDATE_FORCE_ERROR;
				return result;
			case 1008:
				result = ErrorCode.ERR_GAME_REQ_UPDATE_NET_ERROR;
				return result;
			case 1009:
				result = ErrorCode.ERR_GAME_REQ_UPDATE_REQ_ERROR;
				return result;
			case 1010:
				result = ErrorCode.ERR_GAME_INIT_FAIL_APPID_NULL;
				return result;
			case 1100:
				result = ErrorCode.ERR_GAME_ENTER_SERVER_NEED_LOGIN;
				return result;
			case 1101:
				result = ErrorCode.ERR_GAME_REFUSE_ENTER_SERVER;
				return result;
			case 1102:
				result = ErrorCode.ERR_GAME_ENTER_SERVER_ACTIVE;
				return result;
			case 1103:
				result = ErrorCode.ERR_GAME_ENTER_SERVER_END;
				return result;
			case 1104:
				result = ErrorCode.ERR_GAME_ENTER_SERVER_MAINTENACE;
				return result;
			case 1105:
				result = ErrorCode.ERR_GAME_ENTER_SERVER_FULL;
				return result;
			case 1106:
				result = ErrorCode.ERR_GAME_ENTER_SERVER_TIMEOUT;
				return result;
			case 1107:
				result = ErrorCode.ERR_GAME_ENTER_SERVER_CLOSE;
				return result;
			case 1200:
				result = ErrorCode.ERR_ShowAD;
				return result;
			case 1500:
				result = ErrorCode.ERR_Install;
				return result;
			case 1501:
				result = ErrorCode.ERR_Install_Uid_Vcode_Empty;
				return result;
			case 1502:
				result = ErrorCode.ERR_Install_InvalidParam;
				return result;
			case 1503:
				result = ErrorCode.ERR_Install_Fail_Expired;
				return result;
			case 1504:
				result = ErrorCode.ERR_Install_Fail_LoginFirst;
				return result;
			case 1505:
				result = ErrorCode.ERR_Install_BlackList;
				return result;
			case 1506:
				result = ErrorCode.ERR_Install_Fail_PaymentNotSupportNewUser;
				return result;
			case 1507:
				result = ErrorCode.ERR_Install_Fail_PaymentNotSupportOldUser;
				return result;
			case 1508:
				result = ErrorCode.ERR_Install_Fail_ConversionGMTimeLess24hour;
				return result;
			case 1509:
				result = ErrorCode.ERR_Install_Fail_UserNotEligible;
				return result;
			case 1510:
				result = ErrorCode.ERR_Install_Fail_KickOutSpecialUser;
				return result;
			case 1551:
				result = ErrorCode.ERR_Install_Response_Error;
				return result;
			case 1552:
				result = ErrorCode.ERR_Install_Response_Success;
				return result;
			case 1601:
				result = ErrorCode.ERR_Install_Net_Error;
				return result;
			case 1602:
				result = ErrorCode.ERR_Install_Net_TimeOut;
				return result;
			case 1701:
				result = ErrorCode.ERR_Install_Query_System_SAM;
				return result;
			case 1702:
				result = ErrorCode.ERR_Install_Query_System_Role_Level;
				return result;
			case 1703:
				result = ErrorCode.ERR_Install_Query_System_Vip;
				return result;
			case 1704:
				result = ErrorCode.ERR_Install_Query_System_GooglePayment;
				return result;
			case 1705:
				result = ErrorCode.ERR_Install_Query_System_Country;
				return result;
			case 1706:
				result = ErrorCode.ERR_Install_Query_System_Token;
				return result;
			case 1707:
				result = ErrorCode.ERR_Install_Query_System_AndroidId;
				return result;
			case 1708:
				result = ErrorCode.ERR_Install_Query_System_ConversionData;
				return result;
			case 1709:
				result = ErrorCode.ERR_Install_Query_System_LastGMTime;
				return result;
			case 1710:
				result = ErrorCode.ERR_Install_Query_System_ConversionTime;
				return result;
			case 1711:
				result = ErrorCode.ERR_Install_Query_System_SimpleAttribution;
				return result;
			case 1712:
				result = ErrorCode.ERR_Install_Query_System_Currency;
				return result;
			case 1713:
				result = ErrorCode.ERR_Install_Query_System_Pay;
				return result;
			case 1714:
				result = ErrorCode.ERR_Install_Query_System_ValueToDetermine;
				return result;
			case 1715:
				result = ErrorCode.ERR_Install_Query_System_PacketID;
				return result;
			case 1716:
				result = ErrorCode.ERR_Install_Query_System_Gold;
				return result;
			case 1717:
				result = ErrorCode.ERR_Install_Query_System_FunctionBuilding;
				return result;
			case 1719:
				result = ErrorCode.ERR_Install_Query_System_SystemOS;
				return result;
			case 1720:
				result = ErrorCode.ERR_Install_Query_System_SystemUnlock;
				return result;
			case 1721:
				result = ErrorCode.ERR_Install_Query_System_ArchetypeStatistics;
				return result;
			case 1722:
				result = ErrorCode.ERR_Install_Query_System_Participate;
				return result;
			case 1723:
				result = ErrorCode.ERR_Install_Query_System_GuildTotalStrength;
				return result;
			case 1724:
				result = ErrorCode.ERR_Install_Query_System_MercenaryState;
				return result;
			case 1725:
				result = ErrorCode.ERR_Install_Query_System_BossDamageStatistics;
				return result;
			case 1726:
				result = ErrorCode.ERR_Install_Query_System_BossChallengeTimes;
				return result;
			case 1727:
				result = ErrorCode.ERR_Install_Query_System_Pow;
				return result;
			case 1728:
				result = ErrorCode.ERR_Install_Query_System_HighestFloor;
				return result;
			case 1729:
				result = ErrorCode.ERR_Install_Query_System_FormattedSystemTime;
				return result;
			case 1730:
				result = ErrorCode.ERR_Install_Query_System_CurrentTime;
				return result;
			case 1731:
				result = ErrorCode.ERR_Install_Query_System_InstallDays;
				return result;
			case 1732:
				result = ErrorCode.ERR_Install_Query_System_PaydOrderNumber;
				return result;
			case 1733:
				result = ErrorCode.ERR_Install_Query_System_InstalledApps;
				return result;
			case 1734:
				result = ErrorCode.ERR_Install_Query_System_InAppTransactions;
				return result;
			case 1735:
				result = ErrorCode.ERR_Install_Query_System_ExchangeRateToUsd;
				return result;
			case 1801:
				result = ErrorCode.ERR_Install_Fail_AfStatus;
				return result;
			case 1851:
				result = ErrorCode.ERR_Install_LocalCache_Create;
				return result;
			case 1852:
				result = ErrorCode.ERR_Install_LocalCache_Read;
				return result;
			case 1853:
				result = ErrorCode.ERR_Install_LocalCache_Write;
				return result;
			case 1854:
				result = ErrorCode.ERR_Install_LocalCache_Update;
				return result;
			case 1901:
				result = ErrorCode.ERR_Message;
				return result;
			case 1902:
				result = ErrorCode.ERR_Message_Net;
				return result;
			case 1903:
				result = ErrorCode.ERR_Message_Server;
				return result;
			case 1904:
				result = ErrorCode.ERR_Message_GetAccounts;
				return result;
			case 1905:
				result = ErrorCode.ERR_Message_AccountNull;
				return result;
			case 1906:
				result = ErrorCode.ERR_Message_AppId;
				return result;
			case 1907:
				result = ErrorCode.ERR_Message_CacheFileReadWrite;
				return result;
			case 1911:
				result = ErrorCode.ERR_Message_SendFail;
				return result;
			case 1912:
				result = ErrorCode.ERR_Message_SendFailAboveLimit;
				return result;
			case 1920:
				result = ErrorCode.ERR_Message_GetDeviceAndGoogleInfoFail;
				return result;
			case 1921:
				result = ErrorCode.ERR_Message_GetCommonInfoFail;
				return result;
			}
			return result;
		}

		/// <summary>
		/// Serializes EventInfo as field 1 eventId, 2 endTime, 3 eventPoint and 4 repeated
		/// eventRecords. Field numbers must stay in step with the Read method below.
		/// </summary>
		private static void Write(EventInfo obj, ProtoWriter writer)
		{
			// Only the exact EventInfo type is accepted; a derived instance throws rather than
			// being written with its extra members lost.
			if (obj.GetType() != typeof(EventInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(EventInfo), obj.GetType());
			}
			// A null eventId writes no field at all, so on reading it stays at whatever the
			// constructor sets rather than becoming null or an empty string.
			if (obj.eventId != null)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				ProtoWriter.WriteString(obj.eventId, writer);
			}
			// endTime and eventPoint are always written, even when zero, so a round trip never
			// loses them.
			int endTime = obj.endTime;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(endTime, writer);
			int eventPoint = obj.eventPoint;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(eventPoint, writer);
			// Each record goes out as its own length-delimited field 4 (not packed). A null list
			// and an empty list both produce no field 4 entries, so they cannot be told apart
			// after a round trip.
			if (obj.eventRecords != null)
			{
				List<EventRewardRecord> eventRecords = obj.eventRecords;
				foreach (EventRewardRecord current in eventRecords)
				{
					ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(current, writer);
					EvnoRia.Write(current, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
			// Unknown fields captured on read are echoed back, which keeps data from newer senders
			// when the object is re-sent.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Passing null for obj makes the reader create the instance lazily. NoteObject registers
		/// the new object with the reader right after creation, before any field is applied.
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
					if (obj == null)
					{
						EventInfo eventInfo = new EventInfo();
						ProtoReader.NoteObject(eventInfo, reader);
						obj = eventInfo;
					}
					string text = reader.ReadString();
					// A null string leaves the existing eventId untouched instead of clearing it.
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
					// Records are appended to any existing list. Reading into an already populated
					// EventInfo therefore merges entries rather than replacing them.
					List<EventRewardRecord> list = obj.eventRecords;
					// A freshly created list is only held locally here and is never assigned to
					// obj.eventRecords in the shown code.
					if (list == null)
					{
						list = new List<EventRewardRecord>();
					}
					// Consecutive field 4 headers are consumed in one loop; TryReadFieldHeader
					// stops at the first header with a different number.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<EventRewardRecord> records = list;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Each record is read into a fresh object (null target), so records never
						// share state with each other.
						EventRewardRecord item = EvnoRia.Read(null, reader);
						ProtoReader.EndSubItem(token, reader);
						records.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					continue;
				}
				}
				// Any field number other than 1-4 is kept as extension data rather than dropped,
				// so Write can emit it again.
				if (obj == null)
				{
					EventInfo eventInfo5 = new EventInfo();
					ProtoReader.NoteObject(eventInfo5, reader);
					obj = eventInfo5;
				}
				reader.AppendExtensionData(obj);
			}
			// An empty message still yields a non-null EventInfo with default values.
			if (obj == null)
			{
				EventInfo eventInfo6 = new EventInfo();
				ProtoReader.NoteObject(eventInfo6, reader);
				obj = eventInfo6;
			}
			return obj;
		}

		/// <summary>
		/// Serializes EventRewardRecord as field 1 rewardStr and field 2 count. count is always
		/// written; rewardStr only when non-null.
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
		/// Same lazy-creation pattern as EventInfo. Unknown fields go to extension data, and an
		/// empty payload returns a new default record.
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
					string text = reader.ReadString();
					// A null string keeps the previous rewardStr.
					if (text != null)
					{
						obj.rewardStr = text;
					}
				}
			}
			if (obj == null)
			{
				EventRewardRecord eventRewardRecord4 = new EventRewardRecord();
				ProtoReader.NoteObject(eventRewardRecord4, reader);
				obj = eventRewardRecord4;
			}
			return obj;
		}

		/// <summary>
		/// Writes the enum as field 1 with explicit wire numbers 0-4, independent of the C# enum's
		/// numeric values. Any value outside those five throws instead of writing a raw number.
		/// </summary>
		private static void Write(EventStartType value, ProtoWriter writer)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (value)
			{
			case EventStartType.EST_EventPoint:
				ProtoWriter.WriteInt32(0, writer);
				return;
			case EventStartType.EST_EventScore:
				ProtoWriter.WriteInt32(1, writer);
				return;
			case EventStartType.EST_EventTask:
				ProtoWriter.WriteInt32(2, writer);
				return;
			case EventStartType.EST_EventQuest:
				ProtoWriter.WriteInt32(3, writer);
				return;
			case EventStartType.EST_EventCombo:
				ProtoWriter.WriteInt32(4, writer);
				return;
			default:
				ProtoWriter.ThrowEnumException(writer, value);
				return;
			}
		}

		/// <summary>
		/// Inverse of the writer above: wire values 0-4 map back to the five start types, and
		/// anything else throws.
		/// </summary>
		private static EventStartType Read(EventStartType value, ProtoReader reader)
		{
			EventStartType result = default(EventStartType);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = EventStartType.EST_EventPoint;
				break;
			case 1:
				result = EventStartType.EST_EventScore;
				break;
			case 2:
				result = EventStartType.EST_EventTask;
				break;
			case 3:
				result = EventStartType.EST_EventQuest;
				break;
			default:
				if (num != 4)
				{
					reader.ThrowEnumException(typeof(EventStartType), num);
					return result;
				}
				result = EventStartType.EST_EventCombo;
				break;
			}
			return result;
		}

		/// <summary>
		/// Wire numbers are 0 FB_Level, 1 FB_Exp, 2 FB_Silver. Adding a new member needs a matching
		/// case in both this method and Read, or it throws.
		/// </summary>
		private static void Write(FlankBonus value, ProtoWriter writer)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			switch (value)
			{
			case FlankBonus.FB_Level:
				ProtoWriter.WriteInt32(0, writer);
				return;
			case FlankBonus.FB_Exp:
				ProtoWriter.WriteInt32(1, writer);
				return;
			case FlankBonus.FB_Silver:
				ProtoWriter.WriteInt32(2, writer);
				return;
			default:
				ProtoWriter.ThrowEnumException(writer, value);
				return;
			}
		}

		/// <summary>
		/// Only 0-2 decode; every other integer raises an enum exception.
		/// </summary>
		private static FlankBonus Read(FlankBonus value, ProtoReader reader)
		{
			FlankBonus result = default(FlankBonus);
			int num = reader.ReadInt32();
			switch (num)
			{
			case 0:
				result = FlankBonus.FB_Level;
				break;
			case 1:
				result = FlankBonus.FB_Exp;
				break;
			default:
				if (num != 2)
				{
					reader.ThrowEnumException(typeof(FlankBonus), num);
					return result;
				}
				result = FlankBonus.FB_Silver;
				break;
			}
			return result;
		}

		/// <summary>
		/// All four FreeChestInfo fields are always written, zeros included. The three times are
		/// written as 64-bit values and the count as 32-bit.
		/// </summary>
		private static void Write(FreeChestInfo obj, ProtoWriter writer)
		{
			if (obj.GetType() != typeof(FreeChestInfo))
			{
				TypeModel.ThrowUnexpectedSubtype(typeof(FreeChestInfo), obj.GetType());
			}
			// Field order 1 bronze time, 2 silver time, 3 gold time, 4 bronze count must match the
			// Read method.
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
		/// The nested if chain dispatches fields 1-4; any other number is kept as extension data.
		/// An empty payload returns a new FreeChestInfo with all fields at their defaults.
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
								// Read as 32-bit, matching WriteInt32 in the writer. Changing the
								// width on only one side would break the round trip for this
								// field.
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
							// The time fields use ReadInt64, matching WriteInt64 in the writer.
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
			if (obj == null)
			{
				FreeChestInfo freeChestInfo6 = new FreeChestInfo();
				ProtoReader.NoteObject(freeChestInfo6, reader);
				obj = freeChestInfo6;
			}
			return obj;
		}
	}
}
