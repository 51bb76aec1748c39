/*
 * Serializes and deserializes quest, rune, team and connection-info protobuf messages through
 * static Write and Read overloads on a partial TypeModel, with the overload chosen by the
 * message's parameter type. Each Write emits its known fields in ascending field-number order and
 * skips null references and unset optional fields. It then appends any unknown fields kept from an
 * earlier read. Each Read loops over field headers until the reader reports none left, creating
 * the target instance on the first field or after the loop, so the result is never null. Nested
 * messages call the overload for the child type inside a StartSubItem/EndSubItem pair.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
public sealed partial class EvnoRia : TypeModel {
	/// <summary>
	/// Writes questId as field 1. Its tag byte is 0x0A, which is field 1 shifted left three bits
	/// and ORed with wire type 2. A null questId produces no bytes, so a reader leaves questId at
	/// its default.
	/// </summary>
	private static void Write(net.velmevel.proto.MsgQuestCompleteReq obj, ProtoWriter writer) {
		// Only the exact type passes; a derived instance goes to ThrowUnexpectedSubtype instead of
		// being written as its base type.
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgQuestCompleteReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgQuestCompleteReq), obj.GetType());
		string questId = obj.questId;
		if(questId != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(questId, writer);
		}
		// Re-emits fields this overload does not recognise, which Read stored through
		// AppendExtensionData, so an unknown field survives a read-then-write round trip.
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Reads into obj when the caller passes one, merging into it; otherwise it creates a fresh
	/// instance. A header value of zero or less ends the loop, which is how the end of the message
	/// or sub-item is signalled.
	/// </summary>
	private static net.velmevel.proto.MsgQuestCompleteReq Read(net.velmevel.proto.MsgQuestCompleteReq obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					// The instance is created lazily and registered with NoteObject before any of
					// its fields are set.
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestCompleteReq()), reader);}
					string newVal = reader.ReadString();
					// A null result keeps the existing questId instead of overwriting it.
					if(newVal!=null) {obj.questId = newVal;}
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestCompleteReq()), reader);}
					// An unrecognised field number is stored as extension data on obj rather than
					// discarded.
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		// Reached when the payload had no fields at all, e.g. a zero-length message, so callers
		// always get an instance back.
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestCompleteReq()), reader);}
		return obj;
	}
	/// <summary>
	/// MsgQuestUpdateReq has no known fields here, so the only output is whatever extension data it
	/// carries; an instance with none writes zero bytes.
	/// </summary>
	private static void Write(net.velmevel.proto.MsgQuestUpdateReq obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgQuestUpdateReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgQuestUpdateReq), obj.GetType());
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	private static net.velmevel.proto.MsgQuestUpdateReq Read(net.velmevel.proto.MsgQuestUpdateReq obj, ProtoReader reader) {
		int field;
		// Every field number falls to default, so all incoming fields end up as extension data.
		while ((field = reader.ReadFieldHeader()) > 0) {switch (field) {
			default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestUpdateReq()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestUpdateReq()), reader);}
		return obj;
	}
	private static void Write(net.velmevel.proto.MsgQuestUpdateRsp obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgQuestUpdateRsp)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgQuestUpdateRsp), obj.GetType());
		List<net.velmevel.proto.QuestNode> quests = obj.quests;
		// Each quest is written as its own field-1 record rather than packed, so three quests
		// produce three consecutive length-prefixed entries with the same tag. A null list writes
		// nothing.
		if(quests != null) { List<net.velmevel.proto.QuestNode>.Enumerator enumerator = quests.GetEnumerator(); while(enumerator.MoveNext()) { net.velmevel.proto.QuestNode quest=enumerator.Current;
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			// StartSubItem reserves the nested message's length prefix and EndSubItem fills it in
			// after Write(quest) has run; the token ties the two calls together, so they must stay
			// paired.
			SubItemToken token = ProtoWriter.StartSubItem((object)quest, writer);
			Write(quest, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		List<net.velmevel.proto.QuestHistoryNode> questHistory = obj.questHistory;
		if(questHistory != null) { List<net.velmevel.proto.QuestHistoryNode>.Enumerator enumerator = questHistory.GetEnumerator(); while(enumerator.MoveNext()) { net.velmevel.proto.QuestHistoryNode historyNode=enumerator.Current;
			// History nodes go out as field 2 after all field-1 quests, but the reader accepts the
			// two fields in any order.
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem((object)historyNode, writer);
			Write(historyNode, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	private static net.velmevel.proto.MsgQuestUpdateRsp Read(net.velmevel.proto.MsgQuestUpdateRsp obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestUpdateRsp()), reader);}
					List<net.velmevel.proto.QuestNode> quests = obj.quests;
					if(quests==null) {quests = new List<net.velmevel.proto.QuestNode>();}
					// Keeps this field number so the do-while below keeps reading elements while
					// the next header repeats it. For tags 1,1,1,2, one pass reads three quests
					// and leaves the 2 for the outer loop.
					int questsField = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the QuestNode overload build a fresh node for each
						// element instead of merging into an earlier one.
						net.velmevel.proto.QuestNode quest = Read((net.velmevel.proto.QuestNode)null, reader);
						ProtoReader.EndSubItem(token, reader);
						quests.Add(quest);
					} while(reader.TryReadFieldHeader(questsField));
					break;
				case 2:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestUpdateRsp()), reader);}
					List<net.velmevel.proto.QuestHistoryNode> questHistory = obj.questHistory;
					if(questHistory==null) {questHistory = new List<net.velmevel.proto.QuestHistoryNode>();}
					// Same run-reading pattern as for quests: consecutive field-2 headers are
					// drained here, each read as a new QuestHistoryNode.
					int historyField = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						net.velmevel.proto.QuestHistoryNode historyNode = Read((net.velmevel.proto.QuestHistoryNode)null, reader);
						ProtoReader.EndSubItem(token, reader);
						questHistory.Add(historyNode);
					} while(reader.TryReadFieldHeader(historyField));
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestUpdateRsp()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgQuestUpdateRsp()), reader);}
		return obj;
	}
	/// <summary>
	/// Same layout as MsgQuestCompleteReq: a single string in field 1, written only when non-null.
	/// </summary>
	private static void Write(net.velmevel.proto.MsgRolResetReq obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgRolResetReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgRolResetReq), obj.GetType());
		string id = obj.id;
		if(id != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(id, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	private static net.velmevel.proto.MsgRolResetReq Read(net.velmevel.proto.MsgRolResetReq obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRolResetReq()), reader);}
					string newVal = reader.ReadString();
					if(newVal!=null) {obj.id = newVal;}
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRolResetReq()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRolResetReq()), reader);}
		return obj;
	}
	private static void Write(net.velmevel.proto.MsgRtmInfoRsp obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgRtmInfoRsp)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgRtmInfoRsp), obj.GetType());
		// retry is written unconditionally, even when false, so every serialized message starts
		// with field 1; false encodes as bytes 0x08 0x00.
		bool val = obj.retry;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteBoolean(val, writer);
		// Optional fields 2 to 6 are gated by their Specified flags. The string ones also need a
		// non-null value, so hostSpecified true with host null writes nothing.
		if(obj.hostSpecified) {
			string host = obj.host;
			if(host != null) {
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				ProtoWriter.WriteString(host, writer);
			}
		}
		if(obj.portSpecified) {
			int val2 = obj.port;
			// Once portSpecified is set, port is written as a plain Int32 varint even when it is
			// 0, because presence comes from the flag and not from the value.
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(val2, writer);
		}
		if(obj.projectIdSpecified) {
			int val3 = obj.projectId;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(val3, writer);
		}
		if(obj.projectKeySpecified) {
			string projectKey = obj.projectKey;
			if(projectKey != null) {
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				ProtoWriter.WriteString(projectKey, writer);
			}
		}
		if(obj.authTokenSpecified) {
			string authToken = obj.authToken;
			if(authToken != null) {
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				ProtoWriter.WriteString(authToken, writer);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	/// <summary>
	/// Each case sets both the value and its Specified flag, so a message read here and written
	/// again keeps the same set of optional fields.
	/// </summary>
	private static net.velmevel.proto.MsgRtmInfoRsp Read(net.velmevel.proto.MsgRtmInfoRsp obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			
			switch (field) {
				case 1:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRtmInfoRsp()), reader);}
					bool vretry = reader.ReadBoolean();
					obj.retry = vretry;
					break;
				case 2:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRtmInfoRsp()), reader);}
					string vhost = reader.ReadString();
					if(vhost != null) {obj.host = vhost;}
					// The flag is set whenever field 2 arrives, even if ReadString returned null;
					// Write still emits host only when it is non-null.
					obj.hostSpecified = true;
					break;
				case 3:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRtmInfoRsp()), reader);}
					int vport = reader.ReadInt32();
					obj.port = vport;
					// Recording presence lets Write reproduce port even for the value 0.
					obj.portSpecified = true;
					break;
				case 4:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRtmInfoRsp()), reader);}
					int vprojectId = reader.ReadInt32();
					obj.projectId = vprojectId;
					obj.projectIdSpecified = true;
					break;
				case 5:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRtmInfoRsp()), reader);}
					string vprojectKey = reader.ReadString();
					if(vprojectKey != null) {obj.projectKey = vprojectKey;}
					obj.projectKeySpecified = true;
					break;
				case 6:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRtmInfoRsp()), reader);}
					string vauthToken = reader.ReadString();
					if(vauthToken != null) {obj.authToken = vauthToken;}
					obj.authTokenSpecified = true;
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRtmInfoRsp()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRtmInfoRsp()), reader);}
		return obj;
	}
	private static void Write(net.velmevel.proto.MsgRunePowerUpReq obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgRunePowerUpReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgRunePowerUpReq), obj.GetType());
		// id is always written as a field-1 varint, even when zero; id 5 encodes as 0x08 0x05.
		int val = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(val, writer);
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	private static net.velmevel.proto.MsgRunePowerUpReq Read(net.velmevel.proto.MsgRunePowerUpReq obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRunePowerUpReq()), reader);}
					int vid = reader.ReadInt32();
					obj.id = vid;
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRunePowerUpReq()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRunePowerUpReq()), reader);}
		return obj;
	}
	private static void Write(net.velmevel.proto.MsgRunePowerUpRsp obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgRunePowerUpRsp)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgRunePowerUpRsp), obj.GetType());
		int val = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(val, writer);
		// rune is a nested message in field 2 with tag byte 0x12, written only when it is not
		// null.
		net.velmevel.proto.Rune rune = obj.rune;
		if(rune != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem((object)rune, writer);
			Write(rune, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	private static net.velmevel.proto.MsgRunePowerUpRsp Read(net.velmevel.proto.MsgRunePowerUpRsp obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRunePowerUpRsp()), reader);}
					int vid = reader.ReadInt32();
					obj.id = vid;
					break;
				case 2:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRunePowerUpRsp()), reader);}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Passing the current obj.rune means a second field 2 in the same payload
					// merges into the rune already read instead of replacing it.
					net.velmevel.proto.Rune readRune = Read(obj.rune, reader);
					ProtoReader.EndSubItem(token, reader);
					net.velmevel.proto.Rune vrune = readRune;
					// Only a non-null result replaces obj.rune.
					if(vrune != null) {obj.rune = vrune;}
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRunePowerUpRsp()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRunePowerUpRsp()), reader);}
		return obj;
	}
	/// <summary>
	/// Same wire layout as MsgRunePowerUpRsp: id in field 1 and an optional nested rune in field 2.
	/// </summary>
	private static void Write(net.velmevel.proto.MsgRuneUpdate obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgRuneUpdate)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgRuneUpdate), obj.GetType());
		int val = obj.id;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(val, writer);
		net.velmevel.proto.Rune rune = obj.rune;
		if(rune != null) {
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem((object)rune, writer);
			Write(rune, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	private static net.velmevel.proto.MsgRuneUpdate Read(net.velmevel.proto.MsgRuneUpdate obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRuneUpdate()), reader);}
					int vid = reader.ReadInt32();
					obj.id = vid;
					break;
				case 2:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRuneUpdate()), reader);}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					net.velmevel.proto.Rune readRune = Read(obj.rune, reader);
					ProtoReader.EndSubItem(token, reader);
					net.velmevel.proto.Rune vrune = readRune;
					if(vrune != null) {obj.rune = vrune;}
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRuneUpdate()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgRuneUpdate()), reader);}
		return obj;
	}
	private static void Write(net.velmevel.proto.MsgSaveBattleTeamReq obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgSaveBattleTeamReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgSaveBattleTeamReq), obj.GetType());
		net.velmevel.proto.BattleTeamType val = obj.type;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		// The wire value comes from this table rather than from the enum's underlying number, e.g.
		// BattleTeam_Pvp writes 2. Any value not listed goes to ThrowEnumException and is not
		// written.
		switch (val) {
			case net.velmevel.proto.BattleTeamType.BattleTeam_None: ProtoWriter.WriteInt32(0, writer); break;
			case net.velmevel.proto.BattleTeamType.BattleTeam_Campaign: ProtoWriter.WriteInt32(1, writer); break;
			case net.velmevel.proto.BattleTeamType.BattleTeam_Pvp: ProtoWriter.WriteInt32(2, writer); break;
			case net.velmevel.proto.BattleTeamType.BattleTeam_Crusader: ProtoWriter.WriteInt32(3, writer); break;
			case net.velmevel.proto.BattleTeamType.BattleTeam_Dungeon: ProtoWriter.WriteInt32(4, writer); break;
			case net.velmevel.proto.BattleTeamType.BattleTeam_Raids: ProtoWriter.WriteInt32(5, writer); break;
			case net.velmevel.proto.BattleTeamType.BattleTeam_Tutorial: ProtoWriter.WriteInt32(6, writer); break;
			case net.velmevel.proto.BattleTeamType.BattleTeam_Max: ProtoWriter.WriteInt32(7, writer); break;
			default: ProtoWriter.ThrowEnumException(writer, val); break;
		}
		List<net.velmevel.proto.BattleTeamHero> heroes = obj.heroes;
		// Heroes repeat as separate field-2 records, one length-prefixed BattleTeamHero each, in
		// list order.
		if(heroes != null) { List<net.velmevel.proto.BattleTeamHero>.Enumerator enumerator = heroes.GetEnumerator(); while(enumerator.MoveNext()) { net.velmevel.proto.BattleTeamHero hero=enumerator.Current;
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem((object)hero, writer);
			Write(hero, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		}
		// secondaryType needs both its flag and a non-null value before field 3 is written.
		if(obj.secondaryTypeSpecified) {
			string secondaryType = obj.secondaryType;
			if(secondaryType != null) {
				ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
				ProtoWriter.WriteString(secondaryType, writer);
			}
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	private static net.velmevel.proto.MsgSaveBattleTeamReq Read(net.velmevel.proto.MsgSaveBattleTeamReq obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			
			switch (field) {
				case 1:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgSaveBattleTeamReq()), reader);}
					int vtype = reader.ReadInt32();
					// Inverse of the Write table: 3 becomes BattleTeam_Crusader, and an
					// out-of-range value such as 8 or -1 reaches ThrowEnumException instead of
					// being stored.
					switch (vtype) {
						case 0: obj.type = net.velmevel.proto.BattleTeamType.BattleTeam_None; break;
						case 1: obj.type = net.velmevel.proto.BattleTeamType.BattleTeam_Campaign; break;
						case 2: obj.type = net.velmevel.proto.BattleTeamType.BattleTeam_Pvp; break;
						case 3: obj.type = net.velmevel.proto.BattleTeamType.BattleTeam_Crusader; break;
						case 4: obj.type = net.velmevel.proto.BattleTeamType.BattleTeam_Dungeon; break;
						case 5: obj.type = net.velmevel.proto.BattleTeamType.BattleTeam_Raids; break;
						case 6: obj.type = net.velmevel.proto.BattleTeamType.BattleTeam_Tutorial; break;
						case 7: obj.type = net.velmevel.proto.BattleTeamType.BattleTeam_Max; break;
						default: reader.ThrowEnumException(typeof(net.velmevel.proto.BattleTeamType), vtype); break;
					}
					break;
				case 2:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgSaveBattleTeamReq()), reader);}
					List<net.velmevel.proto.BattleTeamHero> heroes = obj.heroes;
					if(heroes==null) {heroes = new List<net.velmevel.proto.BattleTeamHero>();}
					// Consecutive field-2 headers are drained in one pass, each read as a fresh
					// BattleTeamHero through the null argument below.
					int heroesField = reader.FieldNumber;
					do {
						SubItemToken token = ProtoReader.StartSubItem(reader);
						net.velmevel.proto.BattleTeamHero hero = Read((net.velmevel.proto.BattleTeamHero)null, reader);
						ProtoReader.EndSubItem(token, reader);
						heroes.Add(hero);
					} while(reader.TryReadFieldHeader(heroesField));
					break;
				case 3:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgSaveBattleTeamReq()), reader);}
					string vsecondaryType = reader.ReadString();
					if(vsecondaryType != null) {obj.secondaryType = vsecondaryType;}
					// The flag marks that field 3 was present even when the string read as null.
					obj.secondaryTypeSpecified = true;
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgSaveBattleTeamReq()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgSaveBattleTeamReq()), reader);}
		return obj;
	}
	private static void Write(net.velmevel.proto.MsgSaveDefenderTeamReq obj, ProtoWriter writer) {
		if(obj.GetType()!=typeof(net.velmevel.proto.MsgSaveDefenderTeamReq)) ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgSaveDefenderTeamReq), obj.GetType());
		// defenders is a single nested message in field 1, written only when not null.
		net.velmevel.proto.DefenderInfo defenders = obj.defenders;
		if(defenders != null) {
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem((object)defenders, writer);
			Write(defenders, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
		ProtoWriter.AppendExtensionData((IExtensible)obj, writer);
	}
	private static net.velmevel.proto.MsgSaveDefenderTeamReq Read(net.velmevel.proto.MsgSaveDefenderTeamReq obj, ProtoReader reader) {
		int field;
		while ((field = reader.ReadFieldHeader()) > 0) {
			switch (field) {
				case 1:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgSaveDefenderTeamReq()), reader);}
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// Reads into the existing obj.defenders so a repeated field 1 merges, and
					// keeps the old value if the read yields null.
					net.velmevel.proto.DefenderInfo readDefenders = Read(obj.defenders, reader);
					ProtoReader.EndSubItem(token, reader);
					net.velmevel.proto.DefenderInfo vdefenders = readDefenders;
					if(vdefenders != null) {obj.defenders = vdefenders;}
					break;
				default:
					if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgSaveDefenderTeamReq()), reader);}
					reader.AppendExtensionData((IExtensible)obj);
					break;
			}
		}
		if(obj==null) {ProtoReader.NoteObject((object)(obj = new net.velmevel.proto.MsgSaveDefenderTeamReq()), reader);}
		return obj;
	}
}
