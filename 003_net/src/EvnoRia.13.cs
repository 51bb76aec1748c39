/*
 * Converts game messages and enums to the protobuf binary format and back, using paired static
 * Write and Read overloads on the EvnoRia type model, one pair per type. Message writers emit
 * only the fields whose Specified flag is set. They nest each Broadcast as a length-prefixed
 * sub-message and finish with any unknown fields kept from an earlier read. Message readers loop
 * over field headers, create the instance lazily and set the matching flags. Enum overloads map
 * each member to a fixed integer under field 1 and throw on any value outside that table.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel
{
	/// <summary>
	/// Emits the three chest timers as int64 varint fields 1 to 3, each only when its Specified
	/// flag is true, so a timer of 0 with its flag set is still written while an unset one leaves
	/// no bytes. Field 2 holding 5, for example, becomes header byte 0x10, which is (2 &lt;&lt; 3)
	/// | 0, followed by 0x05.
	/// </summary>
	private static void Write(FreeChestSnapshot obj, ProtoWriter writer)
	{
		// Only the exact type is accepted, because members added by a subclass would be dropped
		// without notice by this fixed field list; ThrowUnexpectedSubtype raises instead.
		if (obj.GetType() != typeof(FreeChestSnapshot))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FreeChestSnapshot), obj.GetType());
		}
		if (obj.nextFreeBronzeSpecified)
		{
			long id = obj.nextFreeBronze;
			ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
			ProtoWriter.WriteInt64(id, writer);
		}
		if (obj.nextFreeSilverSpecified)
		{
			long id = obj.nextFreeSilver;
			ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
			ProtoWriter.WriteInt64(id, writer);
		}
		if (obj.nextFreeGoldenSpecified)
		{
			long id = obj.nextFreeGolden;
			ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
			ProtoWriter.WriteInt64(id, writer);
		}
		// Re-emits fields that were not recognised when the object was read, after the known
		// fields, so unknown data survives a read-then-write round trip.
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Reads field headers until ReadFieldHeader returns 0 at the end of the message or sub-item.
	/// Each known field also sets its Specified flag, so a later Write reproduces exactly the
	/// fields that were present. If a field number appears twice, the later value overwrites the
	/// earlier one.
	/// </summary>
	private static FreeChestSnapshot Read(FreeChestSnapshot obj, ProtoReader reader)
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
					obj = new FreeChestSnapshot();
					// NoteObject registers the fresh instance with the reader as soon as it
					// exists, before any field value is stored on it.
					ProtoReader.NoteObject(obj, reader);
				}
				long value = reader.ReadInt64();
				obj.nextFreeBronze = value;
				obj.nextFreeBronzeSpecified = true;
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new FreeChestSnapshot();
					ProtoReader.NoteObject(obj, reader);
				}
				long value = reader.ReadInt64();
				obj.nextFreeSilver = value;
				obj.nextFreeSilverSpecified = true;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new FreeChestSnapshot();
					ProtoReader.NoteObject(obj, reader);
				}
				long value = reader.ReadInt64();
				obj.nextFreeGolden = value;
				obj.nextFreeGoldenSpecified = true;
				break;
			}
			// Any other field number is kept as extension data on the object rather than
			// discarded; this is what AppendExtensionData writes back out.
			default:
			{
				if (obj == null)
				{
					obj = new FreeChestSnapshot();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		// A message with no fields never enters the switch, so this yields a default instance with
		// every Specified flag false rather than null.
		if (obj == null)
		{
			obj = new FreeChestSnapshot();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Encodes the enum as an int32 varint under field 1, mapping STAFF_CTRL through
	/// SERVER_CONTROL_SET_LEVEL to 0 to 6. The header is written before the member is checked, so
	/// for a value outside this table the header is already in the output when ThrowEnumException
	/// raises.
	/// </summary>
	private static void Write(GameAdmin obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		if (obj == GameAdmin.STAFF_CTRL)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameAdmin.SERVER_CONTROL_GMT)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameAdmin.SERVER_CONTROL_ARENA)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (obj == GameAdmin.SERVER_CONTROL_PVP_DUNGEON)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == GameAdmin.SERVER_CONTROL_FARM)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == GameAdmin.SERVER_CONTROL_CHATBAN)
		{
			ProtoWriter.WriteInt32(5, writer);
		}
		else if (obj == GameAdmin.SERVER_CONTROL_SET_LEVEL)
		{
			ProtoWriter.WriteInt32(6, writer);
		}
		else
		{
			ProtoWriter.ThrowEnumException(writer, obj);
		}
	}

	/// <summary>
	/// Maps the varint back with the same 0 to 6 table, and the incoming obj is not consulted. A
	/// value such as 7 reaches ThrowEnumException; result, set to the member for 0, exists only
	/// because C# requires a return on that path.
	/// </summary>
	private static GameAdmin Read(GameAdmin obj, ProtoReader reader)
	{
		GameAdmin result = GameAdmin.STAFF_CTRL;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameAdmin.STAFF_CTRL;
		case 1:
			return GameAdmin.SERVER_CONTROL_GMT;
		case 2:
			return GameAdmin.SERVER_CONTROL_ARENA;
		case 3:
			return GameAdmin.SERVER_CONTROL_PVP_DUNGEON;
		case 4:
			return GameAdmin.SERVER_CONTROL_FARM;
		case 5:
			return GameAdmin.SERVER_CONTROL_CHATBAN;
		case 6:
			return GameAdmin.SERVER_CONTROL_SET_LEVEL;
		default:
			reader.ThrowEnumException(typeof(GameAdmin), value);
			return result;
		}
	}

	/// <summary>
	/// Writes resource as unpacked repeated int32 field 1 with one header per element, so [3, 5]
	/// becomes 08 03 08 05. The scalar fields 2 to 7 follow, each gated by its Specified flag. Then
	/// each broadcast is written as its own field 8 entry, and finally any retained unknown fields.
	/// </summary>
	private static void Write(GameDataSync obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GameDataSync))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GameDataSync), obj.GetType());
		}
		// A null list writes nothing, the same as an empty one.
		if (obj.resource != null)
		{
			foreach (int item in obj.resource)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		if (obj.gemCurrencySpecified)
		{
			// A negative int32 written as a protobuf varint takes ten bytes, so negative values in
			// these fields cost far more than small positive ones.
			int gemCurrency = obj.gemCurrency;
			ProtoWriter.WriteFieldHeader(2, WireType.Varint, writer);
			ProtoWriter.WriteInt32(gemCurrency, writer);
		}
		if (obj.expSpecified)
		{
			int exp = obj.exp;
			ProtoWriter.WriteFieldHeader(3, WireType.Varint, writer);
			ProtoWriter.WriteInt32(exp, writer);
		}
		if (obj.levelSpecified)
		{
			int level = obj.level;
			ProtoWriter.WriteFieldHeader(4, WireType.Varint, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		if (obj.newMailSpecified)
		{
			bool newMail = obj.newMail;
			ProtoWriter.WriteFieldHeader(5, WireType.Varint, writer);
			ProtoWriter.WriteBoolean(newMail, writer);
		}
		if (obj.foodProductTimeSpecified)
		{
			int foodProductTime = obj.foodProductTime;
			ProtoWriter.WriteFieldHeader(6, WireType.Varint, writer);
			ProtoWriter.WriteInt32(foodProductTime, writer);
		}
		if (obj.pvpTicketProductTimeSpecified)
		{
			int pvpTicketProductTime = obj.pvpTicketProductTime;
			ProtoWriter.WriteFieldHeader(7, WireType.Varint, writer);
			ProtoWriter.WriteInt32(pvpTicketProductTime, writer);
		}
		if (obj.broadcasts != null)
		{
			foreach (Broadcast broadcast in obj.broadcasts)
			{
				ProtoWriter.WriteFieldHeader(8, WireType.String, writer);
				// Field 8 is length-delimited. StartSubItem and EndSubItem bracket the nested
				// Broadcast, written by its own Write overload, so that its byte length is
				// prefixed. Each token must be ended in the order it was started.
				SubItemToken token = ProtoWriter.StartSubItem(broadcast, writer);
				Write(broadcast, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}

	/// <summary>
	/// Follows the same lazy-creation and Specified-flag pattern as the FreeChestSnapshot reader,
	/// with the two repeated fields read in loops of their own.
	/// </summary>
	private static GameDataSync Read(GameDataSync obj, ProtoReader reader)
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
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				List<int> list = obj.resource;
				if (list == null)
				{
					list = new List<int>();
				}
				// A repeated int32 may arrive packed, as one length-delimited block of
				// back-to-back varints, or unpacked, with one header per value. Both encodings are
				// accepted, although Write always produces the unpacked form.
				if (reader.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					// HasSubValue returns false at the end of the block, so a zero-length block
					// adds no values.
					while (ProtoReader.HasSubValue(WireType.Varint, reader))
					{
						list.Add(reader.ReadInt32());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				else
				{
					// The current value is read first. TryReadFieldHeader then consumes the next
					// header only if it carries the same field number, so a run like 08 03 08 05
					// is read in one pass and any other header is left for the outer loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt32());
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
				break;
			}
			case 2:
			{
				if (obj == null)
				{
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				int value = reader.ReadInt32();
				obj.gemCurrency = value;
				obj.gemCurrencySpecified = true;
				break;
			}
			case 3:
			{
				if (obj == null)
				{
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				int value = reader.ReadInt32();
				obj.exp = value;
				obj.expSpecified = true;
				break;
			}
			case 4:
			{
				if (obj == null)
				{
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				int value = reader.ReadInt32();
				obj.level = value;
				obj.levelSpecified = true;
				break;
			}
			case 5:
			{
				if (obj == null)
				{
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				bool value = reader.ReadBoolean();
				obj.newMail = value;
				obj.newMailSpecified = true;
				break;
			}
			case 6:
			{
				if (obj == null)
				{
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				int value = reader.ReadInt32();
				obj.foodProductTime = value;
				obj.foodProductTimeSpecified = true;
				break;
			}
			case 7:
			{
				if (obj == null)
				{
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				int value = reader.ReadInt32();
				obj.pvpTicketProductTime = value;
				obj.pvpTicketProductTimeSpecified = true;
				break;
			}
			case 8:
			{
				if (obj == null)
				{
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				List<Broadcast> list = obj.broadcasts;
				if (list == null)
				{
					list = new List<Broadcast>();
				}
				// Each broadcast is its own length-delimited entry. The loop keeps reading while
				// the next header is field 8 again, calling the Broadcast Read overload with null
				// so that each entry gets a new instance.
				int fieldNumber = reader.FieldNumber;
				do
				{
					// StartSubItem limits reading to this entry's declared length, so the nested
					// read stops at the entry's end instead of running into the following fields.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					Broadcast broadcast = Read((Broadcast)null, reader);
					ProtoReader.EndSubItem(token, reader);
					list.Add(broadcast);
				}
				while (reader.TryReadFieldHeader(fieldNumber));
				break;
			}
			default:
			{
				if (obj == null)
				{
					obj = new GameDataSync();
					ProtoReader.NoteObject(obj, reader);
				}
				reader.AppendExtensionData(obj);
				break;
			}
			}
		}
		if (obj == null)
		{
			obj = new GameDataSync();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Encodes as a field 1 varint, from EVENT_MAKE_PEOPLE_FULL as 0 to EVENT_LOTERRY_OPEN as 3.
	/// Any other value throws after the header has already been written.
	/// </summary>
	private static void Write(GameDate obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		if (obj == GameDate.EVENT_MAKE_PEOPLE_FULL)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameDate.EVENT_CHUCK)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameDate.EVENT_BIRTHDAY_TOAST_MAINLAND)
		{
			ProtoWriter.WriteInt32(2, writer);
		}
		else if (obj == GameDate.EVENT_LOTERRY_OPEN)
		{
			ProtoWriter.WriteInt32(3, writer);
		}
		else
		{
			ProtoWriter.ThrowEnumException(writer, obj);
		}
	}

	/// <summary>
	/// Decodes 0 to 3 back to the same members; 4 or any negative number goes to
	/// ThrowEnumException.
	/// </summary>
	private static GameDate Read(GameDate obj, ProtoReader reader)
	{
		GameDate result = GameDate.EVENT_MAKE_PEOPLE_FULL;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameDate.EVENT_MAKE_PEOPLE_FULL;
		case 1:
			return GameDate.EVENT_CHUCK;
		case 2:
			return GameDate.EVENT_BIRTHDAY_TOAST_MAINLAND;
		case 3:
			return GameDate.EVENT_LOTERRY_OPEN;
		default:
			reader.ThrowEnumException(typeof(GameDate), value);
			return result;
		}
	}

	/// <summary>
	/// The numbering has gaps: 0 to 8, then 202, then 301 to 314. The writer and reader must keep
	/// identical tables, since a number written here but missing from the reader's switch cannot be
	/// read back.
	/// </summary>
	private static void Write(GameEventType obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		if (obj == GameEventType.LOGIN_LOGOUT)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameEventType.ITEM_COLLECTION)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameEventType.ITEM_REGISTER)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (obj == GameEventType.ITEM_COMPOSE)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == GameEventType.GEM_COST)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == GameEventType.GEM_REMAIN)
		{
			ProtoWriter.WriteInt32(5, writer);
			return;
		}
		if (obj == GameEventType.PACKET_ERROR_CLINT)
		{
			ProtoWriter.WriteInt32(6, writer);
			return;
		}
		if (obj == GameEventType.PACKET_ERROR_SERVER)
		{
			ProtoWriter.WriteInt32(7, writer);
			return;
		}
		if (obj == GameEventType.PACKET_ERROR_OTHER)
		{
			ProtoWriter.WriteInt32(8, writer);
			return;
		}
		if (obj == GameEventType.APLLICATION_EXIT)
		{
			ProtoWriter.WriteInt32(202, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_JOIN)
		{
			ProtoWriter.WriteInt32(301, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_KICK)
		{
			ProtoWriter.WriteInt32(302, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_ACCEPT)
		{
			ProtoWriter.WriteInt32(303, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_APPOINT)
		{
			ProtoWriter.WriteInt32(304, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_WITHDRAW)
		{
			ProtoWriter.WriteInt32(305, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_DESTROY)
		{
			ProtoWriter.WriteInt32(306, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_DONATION)
		{
			ProtoWriter.WriteInt32(307, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_LEVELUP)
		{
			ProtoWriter.WriteInt32(308, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_COLLECT)
		{
			ProtoWriter.WriteInt32(309, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_APPLY)
		{
			ProtoWriter.WriteInt32(310, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_COMMANDER_CHANGE)
		{
			ProtoWriter.WriteInt32(311, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_BATTLE_ATTACK)
		{
			ProtoWriter.WriteInt32(312, writer);
			return;
		}
		if (obj == GameEventType.USER_GUILD_BATTLE_DEFENCE)
		{
			ProtoWriter.WriteInt32(313, writer);
		}
		else if (obj == GameEventType.USER_GUILD_REFUSE)
		{
			ProtoWriter.WriteInt32(314, writer);
		}
		else
		{
			ProtoWriter.ThrowEnumException(writer, obj);
		}
	}

	/// <summary>
	/// Anything in the gaps, for example 9, 200 or 315, is rejected by ThrowEnumException rather
	/// than mapped to a nearby member.
	/// </summary>
	private static GameEventType Read(GameEventType obj, ProtoReader reader)
	{
		GameEventType result = GameEventType.LOGIN_LOGOUT;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameEventType.LOGIN_LOGOUT;
		case 1:
			return GameEventType.ITEM_COLLECTION;
		case 2:
			return GameEventType.ITEM_REGISTER;
		case 3:
			return GameEventType.ITEM_COMPOSE;
		case 4:
			return GameEventType.GEM_COST;
		case 5:
			return GameEventType.GEM_REMAIN;
		case 6:
			return GameEventType.PACKET_ERROR_CLINT;
		case 7:
			return GameEventType.PACKET_ERROR_SERVER;
		case 8:
			return GameEventType.PACKET_ERROR_OTHER;
		case 202:
			return GameEventType.APLLICATION_EXIT;
		case 301:
			return GameEventType.USER_GUILD_JOIN;
		case 302:
			return GameEventType.USER_GUILD_KICK;
		case 303:
			return GameEventType.USER_GUILD_ACCEPT;
		case 304:
			return GameEventType.USER_GUILD_APPOINT;
		case 305:
			return GameEventType.USER_GUILD_WITHDRAW;
		case 306:
			return GameEventType.USER_GUILD_DESTROY;
		case 307:
			return GameEventType.USER_GUILD_DONATION;
		case 308:
			return GameEventType.USER_GUILD_LEVELUP;
		case 309:
			return GameEventType.USER_GUILD_COLLECT;
		case 310:
			return GameEventType.USER_GUILD_APPLY;
		case 311:
			return GameEventType.USER_GUILD_COMMANDER_CHANGE;
		case 312:
			return GameEventType.USER_GUILD_BATTLE_ATTACK;
		case 313:
			return GameEventType.USER_GUILD_BATTLE_DEFENCE;
		case 314:
			return GameEventType.USER_GUILD_REFUSE;
		default:
			reader.ThrowEnumException(typeof(GameEventType), value);
			return result;
		}
	}

	/// <summary>
	/// Writes STORY as 0 through LOOP_TOWER as 5 under field 1. Every matched branch returns, so
	/// reaching the final call means the value has no wire number.
	/// </summary>
	private static void Write(GameMode obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		if (obj == GameMode.STORY)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameMode.ARENA)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameMode.DUNGEON)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if( obj == GameMode.FARM)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == GameMode.PVP)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == GameMode.LOOP_TOWER)
		{
			ProtoWriter.WriteInt32(5, writer);
			return;
		}
		ProtoWriter.ThrowEnumException(writer, obj);
	}

	/// <summary>
	/// Inverse of the GameMode writer. STORY stands as result only to give the required return
	/// after ThrowEnumException.
	/// </summary>
	private static GameMode Read(GameMode obj, ProtoReader reader)
	{
		GameMode result = GameMode.STORY;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameMode.STORY;
		case 1:
			return GameMode.ARENA;
		case 2:
			return GameMode.DUNGEON;
		case 3:
			return GameMode.FARM;
		case 4:
			return GameMode.PVP;
		case 5:
			return GameMode.LOOP_TOWER;
		default:
			reader.ThrowEnumException(typeof(GameMode), value);
			return result;
		}
	}

	/// <summary>
	/// Numbers run from 0 to 9 for GOLD through MINE_BUY_TICKET and from 21 to 30 for
	/// STAR_GUARDIAN_BLESSING through PVP_TICKET, leaving 10 to 20 unassigned. A new member needs a
	/// branch here and a case with the same number in the reader.
	/// </summary>
	private static void Write(GameThing obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Varint, writer);
		if (obj == GameThing.GOLD)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameThing.WOOD)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameThing.STAR_STONE)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (obj == GameThing.STAR_POINT)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == GameThing.FOOD)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == GameThing.TRAINING_CUP)
		{
			ProtoWriter.WriteInt32(5, writer);
			return;
		}
		if (obj == GameThing.BLANK_ITEM)
		{
			ProtoWriter.WriteInt32(6, writer);
			return;
		}
		if (obj == GameThing.FREE_CHEST)
		{
			ProtoWriter.WriteInt32(7, writer);
			return;
		}
		if (obj == GameThing.MINE_ADVANCED_TICKET)
		{
			ProtoWriter.WriteInt32(8, writer);
			return;
		}
		if (obj == GameThing.MINE_BUY_TICKET)
		{
			ProtoWriter.WriteInt32(9, writer);
			return;
		}
		if (obj == GameThing.STAR_GUARDIAN_BLESSING)
		{
			ProtoWriter.WriteInt32(21, writer);
			return;
		}
		if (obj == GameThing.LOOP_TOWER_KEY)
		{
			ProtoWriter.WriteInt32(22, writer);
			return;
		}
		if (obj == GameThing.GUILD_BATTLE_TICKET)
		{
			ProtoWriter.WriteInt32(23, writer);
			return;
		}
		if (obj == GameThing.COLORFUL)
		{
			ProtoWriter.WriteInt32(24, writer);
			return;
		}
		if (obj == GameThing.NAME_CHANGE_CARD)
		{
			ProtoWriter.WriteInt32(25, writer);
			return;
		}
		if (obj == GameThing.PERSONAL_UPGRADE_MATERIAL)
		{
			ProtoWriter.WriteInt32(26, writer);
			return;
		}
		if (obj == GameThing.GUILD_DONATION_TICKET)
		{
			ProtoWriter.WriteInt32(27, writer);
			return;
		}
		if (obj == GameThing.SUMMON_ALL_YOU_NEED)
		{
			ProtoWriter.WriteInt32(28, writer);
			return;
		}
		if (obj == GameThing.PERSONAL_UPGRADE_MATERIAL_KIRITO)
		{
			ProtoWriter.WriteInt32(29, writer);
			return;
		}
		if (obj == GameThing.PVP_TICKET)
		{
			ProtoWriter.WriteInt32(30, writer);
			return;
		}
		ProtoWriter.ThrowEnumException(writer, obj);
	}

	/// <summary>
	/// A wire value of 15 falls inside the unassigned 10 to 20 range, so it reaches the default
	/// case and throws.
	/// </summary>
	private static GameThing Read(GameThing obj, ProtoReader reader)
	{
		GameThing result = GameThing.GOLD;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameThing.GOLD;
		case 1:
			return GameThing.WOOD;
		case 2:
			return GameThing.STAR_STONE;
		case 3:
			return GameThing.STAR_POINT;
		case 4:
			return GameThing.FOOD;
		case 5:
			return GameThing.TRAINING_CUP;
		case 6:
			return GameThing.BLANK_ITEM;
		case 7:
			return GameThing.FREE_CHEST;
		case 8:
			return GameThing.MINE_ADVANCED_TICKET;
		case 9:
			return GameThing.MINE_BUY_TICKET;
		case 21:
			return GameThing.STAR_GUARDIAN_BLESSING;
		case 22:
			return GameThing.LOOP_TOWER_KEY;
		case 23:
			return GameThing.GUILD_BATTLE_TICKET;
		case 24:
			return GameThing.COLORFUL;
		case 25:
			return GameThing.NAME_CHANGE_CARD;
		case 26:
			return GameThing.PERSONAL_UPGRADE_MATERIAL;
		case 27:
			return GameThing.GUILD_DONATION_TICKET;
		case 28:
			return GameThing.SUMMON_ALL_YOU_NEED;
		case 29:
			return GameThing.PERSONAL_UPGRADE_MATERIAL_KIRITO;
		case 30:
			return GameThing.PVP_TICKET;
		default:
			reader.ThrowEnumException(typeof(GameThing), value);
			return result;
		}
	}
}
