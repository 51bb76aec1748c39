/*
 * Hand-written protobuf-net readers and writers for player messages, all members of one TypeModel
 * partial class. Each Read loops over field headers and creates the target object only when the
 * first field arrives. It then switches on the field number and hands each nested message to the
 * matching Read overload between a StartSubItem/EndSubItem pair; unrecognized numbers go to
 * extension data. Each Write rejects subclasses, emits the known fields and then appends the
 * stored extension data, so unknown fields survive a read-then-write pass. Every StartSubItem must
 * be closed with its own token before the next header is read, or the reader and writer lose their
 * place in the stream.
 */
#pragma warning disable 219
#pragma warning disable 162
using System.Collections.Generic;

public sealed partial class EvnoRia : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Fills the given instance, or a new one when null, from a MsgPlayerDataRsp body; nested
	/// single messages merge into existing values and repeated elements are always read fresh.
	/// </summary>
	static net.velmevel.proto.MsgPlayerDataRsp Read(net.velmevel.proto.MsgPlayerDataRsp instance, global::ProtoBuf.ProtoReader source)
	{
		// Holds the current field number; ReadFieldHeader returns 0 or less at the end of the
		// message or sub-item, which stops the loop.
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// The instance is created lazily and registered with the reader through NoteObject
			// before any field is stored on it.
			if (instance == null)
			{
				net.velmevel.proto.MsgPlayerDataRsp created = new net.velmevel.proto.MsgPlayerDataRsp();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				instance = created;
			}
			// Scratch locals shared by all cases, declared once outside the switch so each case
			// can reuse them.
			string text;
			int fieldNumber;
			global::ProtoBuf.SubItemToken token;
			switch (num)
			{
				case 1:
					// Only a non-null string replaces the current userId; otherwise the previous
					// value stays.
					text = source.ReadString();
					if (text != null)
					{
						instance.userId = text;
					}
					break;
				case 2:
					text = source.ReadString();
					if (text != null)
					{
						instance.name = text;
					}
					// The Specified flag is set even when no text was stored, so presence is
					// recorded separately from the value; an empty name still counts as sent.
					instance.nameSpecified = true;
					break;
				case 3:
					instance.exp = source.ReadInt32();
					break;
				case 4:
					instance.level = source.ReadInt32();
					break;
				case 5:
					instance.title = source.ReadInt32();
					break;
				case 6:
					text = source.ReadString();
					if (text != null)
					{
						instance.portrait = text;
					}
					break;
				case 7:
					instance.gemCurrency = source.ReadInt32();
					break;
				case 8:
				{
					List<int> resources = instance.resources;
					if (resources == null)
					{
						resources = new List<int>();
					}
					// Repeated ints come in two encodings. Packed (wire type String) is one
					// length-delimited block of varints, for example a block holding 5 and 300
					// adds both in one pass. Otherwise each value has its own field-8 header.
					if (source.WireType == global::ProtoBuf.WireType.String)
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						while (global::ProtoBuf.ProtoReader.HasSubValue(global::ProtoBuf.WireType.Variant, source))
						{
							resources.Add(source.ReadInt32());
						}
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					}
					else
					{
						// Unpacked form: the first value's header is already consumed, so read it
						// and then keep reading while the next header has the same number. Two
						// field-8 entries 5 and 300 give Add(5), TryReadFieldHeader(8) true,
						// Add(300), then false.
						fieldNumber = source.FieldNumber;
						do
						{
							resources.Add(source.ReadInt32());
						}
						while (source.TryReadFieldHeader(fieldNumber));
					}
					break;
				}
				case 9:
				{
					// The current buffs object is passed in so the incoming data merges into it; a
					// null result leaves the field unchanged.
					net.velmevel.proto.PlayerBuffs buffs = instance.buffs;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					buffs = Read(buffs, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (buffs != null)
					{
						instance.buffs = buffs;
					}
					break;
				}
				// The Specified flag marks that rating was present even when its value is 0.
				case 10:
					instance.rating = source.ReadInt32();
					instance.ratingSpecified = true;
					break;
				case 11:
					instance.pvpLevel = source.ReadInt32();
					instance.pvpLevelSpecified = true;
					break;
				case 12:
				{
					List<net.velmevel.proto.MsgHeroInfo> heroInfo = instance.heroInfo;
					if (heroInfo == null)
					{
						heroInfo = new List<net.velmevel.proto.MsgHeroInfo>();
					}
					// The field number is captured so that consecutive entries with the same
					// number are gathered into one pass; each entry is its own length-delimited
					// sub-message.
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						// A null instance is passed, so every element is a new object rather than
						// a merge into an earlier entry.
						net.velmevel.proto.MsgHeroInfo hero = Read((net.velmevel.proto.MsgHeroInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						heroInfo.Add(hero);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 13:
				{
					List<net.velmevel.proto.QuestNode> quests = instance.quests;
					if (quests == null)
					{
						quests = new List<net.velmevel.proto.QuestNode>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.QuestNode quest = Read((net.velmevel.proto.QuestNode)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						quests.Add(quest);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 14:
				{
					List<net.velmevel.proto.QuestHistoryNode> questHistory = instance.questHistory;
					if (questHistory == null)
					{
						questHistory = new List<net.velmevel.proto.QuestHistoryNode>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.QuestHistoryNode historyNode = Read((net.velmevel.proto.QuestHistoryNode)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						questHistory.Add(historyNode);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				// Field numbers 15 and 16 have no case here and fall through to the default branch
				// as extension data.
				case 17:
				{
					net.velmevel.proto.UserSettings settings = instance.settings;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					settings = Read(settings, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (settings != null)
					{
						instance.settings = settings;
					}
					break;
				}
				case 18:
					// serverTime is read as a plain 32-bit varint and flagged as present.
					instance.serverTime = source.ReadInt32();
					instance.serverTimeSpecified = true;
					break;
				case 19:
				{
					List<net.velmevel.proto.CampaignRecord> campaignHistory = instance.campaignHistory;
					if (campaignHistory == null)
					{
						campaignHistory = new List<net.velmevel.proto.CampaignRecord>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.CampaignRecord record = Read((net.velmevel.proto.CampaignRecord)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						campaignHistory.Add(record);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 20:
				{
					List<net.velmevel.proto.PropertyItem> items = instance.items;
					if (items == null)
					{
						items = new List<net.velmevel.proto.PropertyItem>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.PropertyItem item = Read((net.velmevel.proto.PropertyItem)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						items.Add(item);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 21:
				{
					List<net.velmevel.proto.MemBattleTeam> battleTeam = instance.battleTeam;
					if (battleTeam == null)
					{
						battleTeam = new List<net.velmevel.proto.MemBattleTeam>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.MemBattleTeam team = Read((net.velmevel.proto.MemBattleTeam)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						battleTeam.Add(team);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 22:
				{
					List<net.velmevel.proto.Rune> runes = instance.runes;
					if (runes == null)
					{
						runes = new List<net.velmevel.proto.Rune>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.Rune rune = Read((net.velmevel.proto.Rune)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						runes.Add(rune);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 23:
				{
					net.velmevel.proto.Crusader crusader = instance.crusader;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					crusader = Read(crusader, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (crusader != null)
					{
						instance.crusader = crusader;
					}
					break;
				}
				case 24:
				{
					// defenders follows the same merge pattern as buffs: existing object in,
					// non-null result kept.
					net.velmevel.proto.DefenderInfo defenders = instance.defenders;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					defenders = Read(defenders, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (defenders != null)
					{
						instance.defenders = defenders;
					}
					break;
				}
				case 25:
					// allianceId is the only 64-bit field in this message.
					instance.allianceId = source.ReadInt64();
					instance.allianceIdSpecified = true;
					break;
				case 26:
					instance.worldChannel = source.ReadInt32();
					instance.worldChannelSpecified = true;
					break;
				case 27:
				{
					List<string> opponentUserId = instance.opponentUserId;
					if (opponentUserId == null)
					{
						opponentUserId = new List<string>();
					}
					// Repeated strings are never packed, so only the header-per-entry loop is
					// needed.
					fieldNumber = source.FieldNumber;
					do
					{
						opponentUserId.Add(source.ReadString());
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 28:
					instance.pvpTicketProductTime = source.ReadInt32();
					break;
				case 29:
					instance.foodProductTime = source.ReadInt32();
					break;
				case 30:
				{
					List<net.velmevel.proto.Dungeon> dungeons = instance.dungeons;
					if (dungeons == null)
					{
						dungeons = new List<net.velmevel.proto.Dungeon>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.Dungeon dungeon = Read((net.velmevel.proto.Dungeon)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						dungeons.Add(dungeon);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 31:
					instance.fortuneTellerCount = source.ReadInt32();
					break;
				case 32:
					instance.fortuneTellerRefreshedTime = source.ReadInt32();
					break;
				case 33:
					text = source.ReadString();
					if (text != null)
					{
						instance.fortuneTellerLootStr = text;
					}
					break;
				case 34:
				{
					List<net.velmevel.proto.EventInfo> eventList = instance.eventList;
					if (eventList == null)
					{
						eventList = new List<net.velmevel.proto.EventInfo>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.EventInfo eventInfo = Read((net.velmevel.proto.EventInfo)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						eventList.Add(eventInfo);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 35:
				{
					List<net.velmevel.proto.Store> timeMerchant = instance.timeMerchant;
					if (timeMerchant == null)
					{
						timeMerchant = new List<net.velmevel.proto.Store>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.Store store = Read((net.velmevel.proto.Store)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						timeMerchant.Add(store);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				case 36:
					instance.timeZoneOffset = source.ReadInt32();
					break;
				case 37:
				{
					// Each date field reads into its current ODate, so a partial date in the
					// stream updates only the parts it carries.
					net.velmevel.proto.ODate lastCampaignRefreshDate = instance.lastCampaignRefreshDate;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					lastCampaignRefreshDate = Read(lastCampaignRefreshDate, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (lastCampaignRefreshDate != null)
					{
						instance.lastCampaignRefreshDate = lastCampaignRefreshDate;
					}
					break;
				}
				case 38:
					instance.lastDailyLoginClaimCount = source.ReadInt32();
					instance.lastDailyLoginClaimCountSpecified = true;
					break;
				case 39:
				{
					net.velmevel.proto.ODate lastDailyLoginClaimDate = instance.lastDailyLoginClaimDate;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					lastDailyLoginClaimDate = Read(lastDailyLoginClaimDate, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (lastDailyLoginClaimDate != null)
					{
						instance.lastDailyLoginClaimDate = lastDailyLoginClaimDate;
					}
					break;
				}
				case 40:
				{
					net.velmevel.proto.ODate lastDungeonReset = instance.lastDungeonReset;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					lastDungeonReset = Read(lastDungeonReset, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (lastDungeonReset != null)
					{
						instance.lastDungeonReset = lastDungeonReset;
					}
					break;
				}
				case 41:
					text = source.ReadString();
					if (text != null)
					{
						instance.allianceName = text;
					}
					// Like name, the flag is set even when ReadString gave no text.
					instance.allianceNameSpecified = true;
					break;
				case 42:
				{
					net.velmevel.proto.FreeChestSnapshot freeChest = instance.freeChest;
					token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					freeChest = Read(freeChest, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					if (freeChest != null)
					{
						instance.freeChest = freeChest;
					}
					break;
				}
				case 43:
					instance.timeZoneClientTOServer = source.ReadInt32();
					instance.timeZoneClientTOServerSpecified = true;
					break;
				case 44:
					text = source.ReadString();
					if (text != null)
					{
						// vipLevel is carried as a string on the wire, not a number.
						instance.vipLevel = text;
					}
					instance.vipLevelSpecified = true;
					break;
				case 45:
					instance.cashSpent = source.ReadInt32();
					instance.cashSpentSpecified = true;
					break;
				case 46:
				{
					List<net.velmevel.proto.CampaignTriggerRecord> campaignFinishTriggers = instance.campaignFinishTriggers;
					if (campaignFinishTriggers == null)
					{
						campaignFinishTriggers = new List<net.velmevel.proto.CampaignTriggerRecord>();
					}
					fieldNumber = source.FieldNumber;
					do
					{
						token = global::ProtoBuf.ProtoReader.StartSubItem(source);
						net.velmevel.proto.CampaignTriggerRecord trigger = Read((net.velmevel.proto.CampaignTriggerRecord)null, source);
						global::ProtoBuf.ProtoReader.EndSubItem(token, source);
						campaignFinishTriggers.Add(trigger);
					}
					while (source.TryReadFieldHeader(fieldNumber));
					break;
				}
				// Unknown fields are copied into the instance's extension storage so a later Write
				// can emit them again.
				default:
					source.AppendExtensionData(instance);
					break;
			}
		}
		// A message with no fields at all still yields a new, registered instance rather than
		// null.
		if (instance == null)
		{
			net.velmevel.proto.MsgPlayerDataRsp created = new net.velmevel.proto.MsgPlayerDataRsp();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}
	/// <summary>
	/// Writes a push-event notification: each list entry becomes one length-delimited field 1, and
	/// the stored extension data follows.
	/// </summary>
	static void Write(net.velmevel.proto.MsgPlayerPushEventNty instance, global::ProtoBuf.ProtoWriter dest)
	{
		// Only the exact type is accepted; a derived object would lose its extra members on the
		// wire, so the model throws instead.
		if (instance.GetType() != typeof(net.velmevel.proto.MsgPlayerPushEventNty))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerPushEventNty), instance.GetType());
		}
		List<net.velmevel.proto.PushEvent> pushEvents = instance.pushEvents;
		// A null list writes nothing for field 1, which a reader sees as an empty list.
		if (pushEvents != null)
		{
			List<net.velmevel.proto.PushEvent>.Enumerator enumerator = pushEvents.GetEnumerator();
			while (enumerator.MoveNext())
			{
				net.velmevel.proto.PushEvent current = enumerator.Current;
				// Each element gets its own header, the unpacked repeated form matched by the
				// TryReadFieldHeader loop in the reader.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				// StartSubItem takes the object being written and returns a token that EndSubItem
				// uses to close this element's length prefix.
				global::ProtoBuf.SubItemToken value = global::ProtoBuf.ProtoWriter.StartSubItem(current, dest);
				Write(current, dest);
				global::ProtoBuf.ProtoWriter.EndSubItem(value, dest);
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
	/// <summary>
	/// Reads a push-event notification, in which field 1 is the only known field.
	/// </summary>
	static net.velmevel.proto.MsgPlayerPushEventNty Read(net.velmevel.proto.MsgPlayerPushEventNty instance, global::ProtoBuf.ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			// Any number other than 1 is kept as extension data, with the instance created first
			// so that data has somewhere to go.
			if (num != 1)
			{
				if (instance == null)
				{
					net.velmevel.proto.MsgPlayerPushEventNty created = new net.velmevel.proto.MsgPlayerPushEventNty();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				source.AppendExtensionData(instance);
			}
			else
			{
				if (instance == null)
				{
					net.velmevel.proto.MsgPlayerPushEventNty created = new net.velmevel.proto.MsgPlayerPushEventNty();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				List<net.velmevel.proto.PushEvent> pushEvents = instance.pushEvents;
				if (pushEvents == null)
				{
					pushEvents = new List<net.velmevel.proto.PushEvent>();
				}
				// Consecutive field-1 entries are read in one pass; each PushEvent is read fresh
				// with a null instance.
				int fieldNumber = source.FieldNumber;
				do
				{
					global::ProtoBuf.SubItemToken token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					net.velmevel.proto.PushEvent value = Read((net.velmevel.proto.PushEvent)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					pushEvents.Add(value);
				}
				while (source.TryReadFieldHeader(fieldNumber));
			}
		}
		// An empty body still returns a new, registered instance.
		if (instance == null)
		{
			net.velmevel.proto.MsgPlayerPushEventNty created = new net.velmevel.proto.MsgPlayerPushEventNty();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}
	/// <summary>
	/// Writes a name-change request with the name as field 1.
	/// </summary>
	static void Write(net.velmevel.proto.MsgPlayerSetNameReq instance, global::ProtoBuf.ProtoWriter dest)
	{
		if (instance.GetType() != typeof(net.velmevel.proto.MsgPlayerSetNameReq))
		{
			global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerSetNameReq), instance.GetType());
		}
		string name = instance.name;
		// A null name omits field 1 entirely; an empty string is still written as a zero-length
		// field.
		if (name != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			global::ProtoBuf.ProtoWriter.WriteString(name, dest);
		}
		// Extension data goes last, after the known field.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(instance, dest);
	}
}
#pragma warning restore 0162
#pragma warning restore 0219
