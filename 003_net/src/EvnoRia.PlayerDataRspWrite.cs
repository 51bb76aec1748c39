/*
 * Reads and writes three protobuf messages by hand through protobuf-net's ProtoReader and
 * ProtoWriter, inside a custom TypeModel. Each Read overload loops over field headers and fills an
 * instance that it creates only when needed. It routes any field number it does not know into the
 * instance's extension data, so unknown fields survive a decode and re-encode. Each Write overload
 * first rejects subtypes, then writes fields in ascending field-number order. It skips null
 * references and fields whose Specified flag is false, and wraps nested messages in
 * StartSubItem/EndSubItem pairs around the Write overload for the nested type. Both directions
 * finish by passing extension data to protobuf-net, which needs each message handled here to
 * implement IExtensible.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;

	public sealed partial class EvnoRia : TypeModel 
	{    
        
		/// <summary>
		/// Decodes a MsgPlayerChangeGameModeRsp. When instance is non-null, the decoded fields are
		/// merged into that object and the same object is returned; when it is null, a new object
		/// is created on demand.
		/// </summary>
		private static net.velmevel.proto.MsgPlayerChangeGameModeRsp Read(net.velmevel.proto.MsgPlayerChangeGameModeRsp instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			// ReadFieldHeader returns the next field number and yields zero or less at the end of
			// the current message or sub-item, which is the only way this loop ends.
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					// In this message pvpTicketProductTime is field 2, while MsgPlayerDataRsp
					// writes a value of the same name as field 28. Field numbers belong to each
					// message and must not be copied across.
					case 2:
						// The object is created only when a field actually arrives, and NoteObject
						// registers it with the reader before any field is assigned.
						if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.MsgPlayerChangeGameModeRsp(), source);
						// If field 2 occurs more than once in the stream, each ReadInt32
						// overwrites the previous value, so the last occurrence wins.
						instance.pvpTicketProductTime = source.ReadInt32();
						break;
					case 3:
						if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.MsgPlayerChangeGameModeRsp(), source);
						instance.foodProductTime = source.ReadInt32();
						break;
					default:
						if(instance == null) {
                            ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.MsgPlayerChangeGameModeRsp(), source);
                        }
                        // Unrecognised field numbers are stored in the instance's extension data
                        // instead of being discarded, so a later Write re-emits them. The cast
                        // throws if the type does not implement IExtensible.
                        source.AppendExtensionData((IExtensible)instance);
                        break;
				}
			}
			// The instance is still null here only when no field was read at all, as with a
			// zero-length payload. Creating it here means the method never returns null.
			if(instance == null) {
                ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.MsgPlayerChangeGameModeRsp(), source);
            }
            return instance;
		}
        
		/// <summary>
		/// Encodes a MsgPlayerDataReq. The instance must be non-null, because GetType is called on
		/// it before anything is written.
		/// </summary>
		private static void Write(net.velmevel.proto.MsgPlayerDataReq instance, ProtoBuf.ProtoWriter dest)
		{
			// Only the exact type passes. A derived object makes ThrowUnexpectedSubtype raise an
			// exception rather than silently dropping whatever the subtype adds.
			if(instance.GetType() != typeof(net.velmevel.proto.MsgPlayerDataReq)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerDataReq), instance.GetType());
			int num1 = instance.dataMask;
			// Both ints are written even when they are zero, so fields 1 and 2 always appear. The
			// tag for field 1 with wire type Variant is (1 << 3) | 0 = 8, a single byte.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
			int num2 = instance.timeZoneOffset;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
			// On the Variant wire type a negative int32 is sign-extended to 64 bits, so a value of
			// -1 takes ten bytes on the wire instead of one.
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
            // Extension data collected by an earlier Read is written after the known fields, so
            // fields this code does not model are passed through.
            ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
		}
        
		/// <summary>
		/// Mirrors the reader above for MsgPlayerDataReq: field 1 fills dataMask, field 2 fills
		/// timeZoneOffset, and every other number goes to extension data.
		/// </summary>
		private static net.velmevel.proto.MsgPlayerDataReq Read(net.velmevel.proto.MsgPlayerDataReq instance, ProtoBuf.ProtoReader source)
		{
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader()) > 0)
			{
				switch (fieldNumber)
				{
					case 1:
						if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.MsgPlayerDataReq(), source);
						// dataMask is stored as the raw integer; none of its bits are examined
						// here.
						instance.dataMask = source.ReadInt32();
						break;
					case 2:
						if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.MsgPlayerDataReq(), source);
						instance.timeZoneOffset = source.ReadInt32();
						break;
					default:
						if(instance == null) {
                            ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.MsgPlayerDataReq(), source);
                        }
                        source.AppendExtensionData((IExtensible)instance);
                        break;
				}
			}
			if(instance == null) {
                ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.MsgPlayerDataReq(), source);
            }
            return instance;
		}
        
		/// <summary>
		/// Encodes MsgPlayerDataRsp in ascending field number from 1 to 46. Protobuf readers accept
		/// fields in any order, but keeping this order makes the output predictable when fields are
		/// added.
		/// </summary>
		private static void Write(net.velmevel.proto.MsgPlayerDataRsp instance, ProtoBuf.ProtoWriter dest)
		{
			// Same exact-type rule as the request writer: a subclass instance throws before any
			// byte is written.
			if(instance.GetType() != typeof(net.velmevel.proto.MsgPlayerDataRsp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgPlayerDataRsp), instance.GetType());
			string str1 = instance.userId;
            // A null userId leaves field 1 out entirely, so a reader keeps whatever default its
            // object already has.
            if(str1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str1, dest);
            }
            // name needs both nameSpecified to be true and a non-null value. If either check
            // fails, field 2 is absent, which is how this optional field is told apart from a
            // default.
            if (instance.nameSpecified)
            {
			    string str2 = instance.name;
                if(str2 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str2, dest);
                }
            }
			// exp, level, title and gemCurrency have no Specified flag and are written even when
			// zero.
			int num1 = instance.exp;
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num1, dest);
			int num2 = instance.level;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num2, dest);
			int num3 = instance.title;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num3, dest);
			string str3 = instance.portrait;
            if(str3 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(str3, dest);
            }
			int num4 = instance.gemCurrency;
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(num4, dest);
			// resources is written unpacked. Each element gets its own Variant header for field 8,
			// tag (8 << 3) | 0 = 64, so a list {5, 7} becomes 64, 5, 64, 7. A null or empty list
			// writes nothing.
			List<int> list1 = instance.resources;
            if(list1 != null)
            {
                foreach(int num5 in list1)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(num5, dest);
                }
            }
            net.velmevel.proto.PlayerBuffs buffs1 = instance.buffs;
            if(buffs1 != null)
            {
                // Nested messages use the length-delimited wire type. StartSubItem reserves room
                // for the length, and EndSubItem fills it in once the nested Write has run, so the
                // two calls must stay paired in this order around it.
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, WireType.String, dest);
                ProtoBuf.SubItemToken token1 = ProtoBuf.ProtoWriter.StartSubItem((object)buffs1, dest);
                // The overload is chosen at compile time from the static type PlayerBuffs, not
                // from the object's runtime type.
                Write(buffs1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token1, dest);
            }
            // rating, pvpLevel and the later Specified-guarded ints are optional. When the flag is
            // false, nothing is written, even if the field holds a non-zero value.
            if (instance.ratingSpecified)
            {
                int rating1 = instance.rating;
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(rating1, dest);
            }
            if (instance.pvpLevelSpecified)
            {
			    int num7 = instance.pvpLevel;
			    ProtoBuf.ProtoWriter.WriteFieldHeader(11, WireType.Variant, dest);
			    ProtoBuf.ProtoWriter.WriteInt32(num7, dest);
            }
			List<net.velmevel.proto.MsgHeroInfo> list2 = instance.heroInfo;
            if(list2 != null)
            {
                foreach(net.velmevel.proto.MsgHeroInfo msgHeroInfo1 in list2)
                {
                    // Each hero becomes its own field 12 entry with its own token. Every element's
                    // sub-item is closed before the next one starts, which keeps the length
                    // prefixes correct.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(12, WireType.String, dest);
                    ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem((object)msgHeroInfo1, dest);
                    Write(msgHeroInfo1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token2, dest);
                }
            }
			List<net.velmevel.proto.QuestNode> list3 = instance.quests;
            if(list3 != null)
            {
                foreach(net.velmevel.proto.QuestNode questNode1 in list3)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(13, WireType.String, dest);
                    ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoWriter.StartSubItem((object)questNode1, dest);
                    Write(questNode1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token3, dest);
                }
            }
			List<net.velmevel.proto.QuestHistoryNode> list4 = instance.questHistory;
            if(list4 != null)
            {
                foreach(net.velmevel.proto.QuestHistoryNode questHistoryNode1 in list4)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(14, WireType.String, dest);
                    ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoWriter.StartSubItem((object)questHistoryNode1, dest);
                    Write(questHistoryNode1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token4, dest);
                }
            }
            net.velmevel.proto.UserSettings settings1 = instance.settings;
            if(settings1 != null)
            {
                // From field 16 upward a tag needs two varint bytes. For example, (17 << 3) | 2 =
                // 138, which is above 127.
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, WireType.String, dest);
                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoWriter.StartSubItem((object)settings1, dest);
                Write(settings1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token5, dest);
            }
            if (instance.serverTimeSpecified)
            {
			    int serverTime1 = instance.serverTime;
			    ProtoBuf.ProtoWriter.WriteFieldHeader(18, WireType.Variant, dest);
			    ProtoBuf.ProtoWriter.WriteInt32(serverTime1, dest);
            }
			List<net.velmevel.proto.CampaignRecord> list5 = instance.campaignHistory;
            if(list5 != null)
            {
                foreach(net.velmevel.proto.CampaignRecord campaignRecord1 in list5)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(19, WireType.String, dest);
                    ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoWriter.StartSubItem((object)campaignRecord1, dest);
                    Write(campaignRecord1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token6, dest);
                }
            }
			List<net.velmevel.proto.PropertyItem> items1 = instance.items;
            if(items1 != null)
            {
                foreach(net.velmevel.proto.PropertyItem propertyItem1 in items1)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, WireType.String, dest);
                    ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoWriter.StartSubItem((object)propertyItem1, dest);
                    Write(propertyItem1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token7, dest);
                }
            }
			List<net.velmevel.proto.MemBattleTeam> battleTeam1 = instance.battleTeam;
            if(battleTeam1 != null)
            {
                foreach(net.velmevel.proto.MemBattleTeam memBattleTeam1 in battleTeam1)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(21, WireType.String, dest);
                    ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoWriter.StartSubItem((object)memBattleTeam1, dest);
                    Write(memBattleTeam1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token8, dest);
                }
            }
			List<net.velmevel.proto.Rune> list6 = instance.runes;
            if(list6 != null)
            {
                foreach(net.velmevel.proto.Rune rune1 in list6)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(22, WireType.String, dest);
                    ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoWriter.StartSubItem((object)rune1, dest);
                    Write(rune1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token9, dest);
                }
            }
            net.velmevel.proto.Crusader crusader1 = instance.crusader;
            if(crusader1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(23, WireType.String, dest);
                ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoWriter.StartSubItem((object)crusader1, dest);
                Write(crusader1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token10, dest);
            }
            net.velmevel.proto.DefenderInfo defenders1 = instance.defenders;
            if(defenders1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(24, WireType.String, dest);
                ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoWriter.StartSubItem((object)defenders1, dest);
                Write(defenders1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token11, dest);
            }
            if (instance.allianceIdSpecified)
            {
			    long allianceId1 = instance.allianceId;
			    ProtoBuf.ProtoWriter.WriteFieldHeader(25, WireType.Variant, dest);
			    // allianceId is a long and is written through WriteInt64, still with the Variant
			    // wire type.
			    ProtoBuf.ProtoWriter.WriteInt64(allianceId1, dest);
            }
            if (instance.worldChannelSpecified)
            {
                int worldChannel1 = instance.worldChannel;
                ProtoBuf.ProtoWriter.WriteFieldHeader(26, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(worldChannel1, dest);
            }
			List<string> opponentUserId1 = instance.opponentUserId;
            if(opponentUserId1 != null)
            {
                foreach(string str5 in opponentUserId1)
                {
                    // Each opponent id is written as a separate field 27 string, one header per
                    // element, in list order.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(27, WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(str5, dest);
                }
            }
			int pvpTicketProductTime1 = instance.pvpTicketProductTime;
			// Fields 28 and 29 are written unconditionally, unlike the Specified-guarded ints
			// around them.
			ProtoBuf.ProtoWriter.WriteFieldHeader(28, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(pvpTicketProductTime1, dest);
			int foodProductTime1 = instance.foodProductTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(29, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(foodProductTime1, dest);
			List<net.velmevel.proto.Dungeon> dungeons1 = instance.dungeons;
            if(dungeons1 != null)
            {
                foreach(net.velmevel.proto.Dungeon dungeon1 in dungeons1)
                {
                    // Dungeons are a repeated length-delimited field 30 and follow the same
                    // per-element token pattern as the other nested lists.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(30, WireType.String, dest);
                    ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoWriter.StartSubItem((object)dungeon1, dest);
                    Write(dungeon1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token12, dest);
                }
            }
			int fortuneTellerCount1 = instance.fortuneTellerCount;
			// fortuneTellerCount and fortuneTellerRefreshedTime are always written, even when
			// zero.
			ProtoBuf.ProtoWriter.WriteFieldHeader(31, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(fortuneTellerCount1, dest);
			int fortuneTellerRefreshedTime1 = instance.fortuneTellerRefreshedTime;
			ProtoBuf.ProtoWriter.WriteFieldHeader(32, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(fortuneTellerRefreshedTime1, dest);
			string fortuneTellerLootStr1 = instance.fortuneTellerLootStr;
            if(fortuneTellerLootStr1 != null)
            {
                // fortuneTellerLootStr is written only when non-null, and it carries no Specified
                // flag.
                ProtoBuf.ProtoWriter.WriteFieldHeader(33, WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(fortuneTellerLootStr1, dest);
            }
			List<net.velmevel.proto.EventInfo> eventList1 = instance.eventList;
            if(eventList1 != null)
            {
                foreach(net.velmevel.proto.EventInfo eventInfo1 in eventList1)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(34, WireType.String, dest);
                    ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoWriter.StartSubItem((object)eventInfo1, dest);
                    Write(eventInfo1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token13, dest);
                }
            }
			List<net.velmevel.proto.Store> timeMerchant1 = instance.timeMerchant;
            if(timeMerchant1 != null)
            {
                foreach(net.velmevel.proto.Store store1 in timeMerchant1)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(35, WireType.String, dest);
                    ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoWriter.StartSubItem((object)store1, dest);
                    Write(store1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token14, dest);
                }
            }
			int timeZoneOffset1 = instance.timeZoneOffset;
			// timeZoneOffset here is field 36, while MsgPlayerDataReq uses field 2 for a member of
			// the same name.
			ProtoBuf.ProtoWriter.WriteFieldHeader(36, WireType.Variant, dest);
			ProtoBuf.ProtoWriter.WriteInt32(timeZoneOffset1, dest);
            net.velmevel.proto.ODate lastCampaignRefreshDate1 = instance.lastCampaignRefreshDate;
            if(lastCampaignRefreshDate1 != null)
            {
                // ODate is used for three fields (37, 39 and 40), each one a separate
                // length-delimited sub-item written by the same ODate overload.
                ProtoBuf.ProtoWriter.WriteFieldHeader(37, WireType.String, dest);
                ProtoBuf.SubItemToken token15 = ProtoBuf.ProtoWriter.StartSubItem((object)lastCampaignRefreshDate1, dest);
                Write(lastCampaignRefreshDate1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token15, dest);
            }
            // lastDailyLoginClaimCount is written only when its flag is set. The ODate that
            // follows is written whenever it is non-null, regardless of that flag.
            if (instance.lastDailyLoginClaimCountSpecified)
            {
                int lastDailyLoginClaimCount1 = instance.lastDailyLoginClaimCount;
                ProtoBuf.ProtoWriter.WriteFieldHeader(38, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(lastDailyLoginClaimCount1, dest);
            }
            net.velmevel.proto.ODate lastDailyLoginClaimDate1 = instance.lastDailyLoginClaimDate;
            if(lastDailyLoginClaimDate1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(39, WireType.String, dest);
                ProtoBuf.SubItemToken token16 = ProtoBuf.ProtoWriter.StartSubItem((object)lastDailyLoginClaimDate1, dest);
                Write(lastDailyLoginClaimDate1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token16, dest);
            }
            net.velmevel.proto.ODate lastDungeonReset1 = instance.lastDungeonReset;
            if(lastDungeonReset1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(40, WireType.String, dest);
                ProtoBuf.SubItemToken token17 = ProtoBuf.ProtoWriter.StartSubItem((object)lastDungeonReset1, dest);
                Write(lastDungeonReset1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token17, dest);
            }
            if (instance.allianceNameSpecified)
            {
                // allianceName uses the same double guard as name: the Specified flag must be true
                // and the string must be non-null.
                string allianceName1 = instance.allianceName;
                if(allianceName1 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(41, WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(allianceName1, dest);
                }
            }
            net.velmevel.proto.FreeChestSnapshot freeChest1 = instance.freeChest;
            if(freeChest1 != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(42, WireType.String, dest);
                ProtoBuf.SubItemToken token18 = ProtoBuf.ProtoWriter.StartSubItem((object)freeChest1, dest);
                Write(freeChest1, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token18, dest);
            }
            if (instance.timeZoneClientTOServerSpecified)
            {
			    int timeZoneClientTOServer1 = instance.timeZoneClientTOServer;
			    ProtoBuf.ProtoWriter.WriteFieldHeader(43, WireType.Variant, dest);
			    ProtoBuf.ProtoWriter.WriteInt32(timeZoneClientTOServer1, dest);
            }
            if (instance.vipLevelSpecified)
            {
                // vipLevel is a string, so field 44 is length-delimited rather than Variant, and
                // it is written only when flagged and non-null.
                string vipLevel1 = instance.vipLevel;
                if(vipLevel1 != null)
                {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(44, WireType.String, dest);
                    ProtoBuf.ProtoWriter.WriteString(vipLevel1, dest);
                }
            }
            if (instance.cashSpentSpecified)
            {
			    int num10 = instance.cashSpent;
			    ProtoBuf.ProtoWriter.WriteFieldHeader(45, WireType.Variant, dest);
			    ProtoBuf.ProtoWriter.WriteInt32(num10, dest);
            }
			List<net.velmevel.proto.CampaignTriggerRecord> list7 = instance.campaignFinishTriggers;
            if(list7 != null)
            {
                foreach(net.velmevel.proto.CampaignTriggerRecord campaignTriggerRecord1 in list7)
                {
                    // campaignFinishTriggers is the highest field number this writer emits, 46.
                    // Its tag, (46 << 3) | 2 = 370, also needs two bytes.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(46, WireType.String, dest);
                    ProtoBuf.SubItemToken token19 = ProtoBuf.ProtoWriter.StartSubItem((object)campaignTriggerRecord1, dest);
                    Write(campaignTriggerRecord1, dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token19, dest);
                }
            }
            // Extension data is appended last, after field 46, so any unknown fields carried over
            // from decoding follow all known fields in the output.
            ProtoBuf.ProtoWriter.AppendExtensionData((IExtensible)instance, dest);
		}
        
	}
