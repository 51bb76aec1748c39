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
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(id, writer);
		}
		if (obj.nextFreeSilverSpecified)
		{
			long id = obj.nextFreeSilver;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt64(id, writer);
		}
		if (obj.nextFreeGoldenSpecified)
		{
			long id = obj.nextFreeGolden;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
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
	/// Encodes the enum as an int32 varint under field 1, mapping GAMEADMIN_NONE through
	/// GAMEADMIN_END to 0 to 6. The header is written before the member is checked, so
	/// for a value outside this table the header is already in the output when ThrowEnumException
	/// raises.
	/// </summary>
	private static void Write(GameAdmin obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (obj == GameAdmin.GAMEADMIN_NONE)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameAdmin.GAMEADMIN_ANNOUNCEMENT)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameAdmin.GAMEADMIN_GM)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (obj == GameAdmin.GAMEADMIN_PREMIUM_SHOP)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == GameAdmin.GAMEADMIN_ALLIANCE)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == GameAdmin.GAMEADMIN_PVP)
		{
			ProtoWriter.WriteInt32(5, writer);
		}
		else if (obj == GameAdmin.GAMEADMIN_END)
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
		GameAdmin result = GameAdmin.GAMEADMIN_NONE;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameAdmin.GAMEADMIN_NONE;
		case 1:
			return GameAdmin.GAMEADMIN_ANNOUNCEMENT;
		case 2:
			return GameAdmin.GAMEADMIN_GM;
		case 3:
			return GameAdmin.GAMEADMIN_PREMIUM_SHOP;
		case 4:
			return GameAdmin.GAMEADMIN_ALLIANCE;
		case 5:
			return GameAdmin.GAMEADMIN_PVP;
		case 6:
			return GameAdmin.GAMEADMIN_END;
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
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(item, writer);
			}
		}
		if (obj.gemCurrencySpecified)
		{
			// A negative int32 written as a protobuf varint takes ten bytes, so negative values in
			// these fields cost far more than small positive ones.
			int gemCurrency = obj.gemCurrency;
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(gemCurrency, writer);
		}
		if (obj.expSpecified)
		{
			int exp = obj.exp;
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(exp, writer);
		}
		if (obj.levelSpecified)
		{
			int level = obj.level;
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		if (obj.newMailSpecified)
		{
			bool newMail = obj.newMail;
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(newMail, writer);
		}
		if (obj.foodProductTimeSpecified)
		{
			int foodProductTime = obj.foodProductTime;
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(foodProductTime, writer);
		}
		if (obj.pvpTicketProductTimeSpecified)
		{
			int pvpTicketProductTime = obj.pvpTicketProductTime;
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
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
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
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
	/// Encodes as a field 1 varint, from Day as 0 to Year as 3.
	/// Any other value throws after the header has already been written.
	/// </summary>
	private static void Write(GameDate obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (obj == GameDate.Day)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameDate.Week)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameDate.Month)
		{
			ProtoWriter.WriteInt32(2, writer);
		}
		else if (obj == GameDate.Year)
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
		GameDate result = GameDate.Day;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameDate.Day;
		case 1:
			return GameDate.Week;
		case 2:
			return GameDate.Month;
		case 3:
			return GameDate.Year;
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
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (obj == GameEventType.GAME_EVENT_TYPE_INVALID)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_ALL)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_UPGRADEBUILDING)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_GATHER)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_GETITEM)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_USEITEM)
		{
			ProtoWriter.WriteInt32(5, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_UPGRADERUNE)
		{
			ProtoWriter.WriteInt32(6, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_GETRUNE)
		{
			ProtoWriter.WriteInt32(7, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_SETPLAYERNAME)
		{
			ProtoWriter.WriteInt32(8, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_QUESTCOMPLETE)
		{
			ProtoWriter.WriteInt32(202, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_PVPMATCH)
		{
			ProtoWriter.WriteInt32(301, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_HEROSKILL)
		{
			ProtoWriter.WriteInt32(302, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_EVOLVEHEROES)
		{
			ProtoWriter.WriteInt32(303, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_ACQUIREHEROES)
		{
			ProtoWriter.WriteInt32(304, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_PLAYERLEVEL)
		{
			ProtoWriter.WriteInt32(305, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_CAMPAIGN)
		{
			ProtoWriter.WriteInt32(306, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_MAPUNLOCK)
		{
			ProtoWriter.WriteInt32(307, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_PROMOTEHEROES)
		{
			ProtoWriter.WriteInt32(308, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_EQUIPHEROITEM)
		{
			ProtoWriter.WriteInt32(309, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_EQUIPRUNE)
		{
			ProtoWriter.WriteInt32(310, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_TOC)
		{
			ProtoWriter.WriteInt32(311, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_TRAIN)
		{
			ProtoWriter.WriteInt32(312, writer);
			return;
		}
		if (obj == GameEventType.GAME_EVENT_TYPE_AUTOCOMPLETE)
		{
			ProtoWriter.WriteInt32(313, writer);
		}
		else if (obj == GameEventType.GAME_EVENT_TYPE_QUESTIONNAIRE)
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
		GameEventType result = GameEventType.GAME_EVENT_TYPE_INVALID;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameEventType.GAME_EVENT_TYPE_INVALID;
		case 1:
			return GameEventType.GAME_EVENT_TYPE_ALL;
		case 2:
			return GameEventType.GAME_EVENT_TYPE_UPGRADEBUILDING;
		case 3:
			return GameEventType.GAME_EVENT_TYPE_GATHER;
		case 4:
			return GameEventType.GAME_EVENT_TYPE_GETITEM;
		case 5:
			return GameEventType.GAME_EVENT_TYPE_USEITEM;
		case 6:
			return GameEventType.GAME_EVENT_TYPE_UPGRADERUNE;
		case 7:
			return GameEventType.GAME_EVENT_TYPE_GETRUNE;
		case 8:
			return GameEventType.GAME_EVENT_TYPE_SETPLAYERNAME;
		case 202:
			return GameEventType.GAME_EVENT_TYPE_QUESTCOMPLETE;
		case 301:
			return GameEventType.GAME_EVENT_TYPE_PVPMATCH;
		case 302:
			return GameEventType.GAME_EVENT_TYPE_HEROSKILL;
		case 303:
			return GameEventType.GAME_EVENT_TYPE_EVOLVEHEROES;
		case 304:
			return GameEventType.GAME_EVENT_TYPE_ACQUIREHEROES;
		case 305:
			return GameEventType.GAME_EVENT_TYPE_PLAYERLEVEL;
		case 306:
			return GameEventType.GAME_EVENT_TYPE_CAMPAIGN;
		case 307:
			return GameEventType.GAME_EVENT_TYPE_MAPUNLOCK;
		case 308:
			return GameEventType.GAME_EVENT_TYPE_PROMOTEHEROES;
		case 309:
			return GameEventType.GAME_EVENT_TYPE_EQUIPHEROITEM;
		case 310:
			return GameEventType.GAME_EVENT_TYPE_EQUIPRUNE;
		case 311:
			return GameEventType.GAME_EVENT_TYPE_TOC;
		case 312:
			return GameEventType.GAME_EVENT_TYPE_TRAIN;
		case 313:
			return GameEventType.GAME_EVENT_TYPE_AUTOCOMPLETE;
		case 314:
			return GameEventType.GAME_EVENT_TYPE_QUESTIONNAIRE;
		default:
			reader.ThrowEnumException(typeof(GameEventType), value);
			return result;
		}
	}

	/// <summary>
	/// Writes GAMEMODE_NONE as 0 through GAMEMODE_CRUSADER as 5 under field 1. Every matched branch returns, so
	/// reaching the final call means the value has no wire number.
	/// </summary>
	private static void Write(GameMode obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (obj == GameMode.GAMEMODE_NONE)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameMode.GAMEMODE_MANOR)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameMode.GAMEMODE_BATTLE)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if( obj == GameMode.GAMEMODE_CAMPAIGN)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == GameMode.GAMEMODE_REPLAY)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == GameMode.GAMEMODE_CRUSADER)
		{
			ProtoWriter.WriteInt32(5, writer);
			return;
		}
		ProtoWriter.ThrowEnumException(writer, obj);
	}

	/// <summary>
	/// Inverse of the GameMode writer. GAMEMODE_NONE stands as result only to give the required return
	/// after ThrowEnumException.
	/// </summary>
	private static GameMode Read(GameMode obj, ProtoReader reader)
	{
		GameMode result = GameMode.GAMEMODE_NONE;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameMode.GAMEMODE_NONE;
		case 1:
			return GameMode.GAMEMODE_MANOR;
		case 2:
			return GameMode.GAMEMODE_BATTLE;
		case 3:
			return GameMode.GAMEMODE_CAMPAIGN;
		case 4:
			return GameMode.GAMEMODE_REPLAY;
		case 5:
			return GameMode.GAMEMODE_CRUSADER;
		default:
			reader.ThrowEnumException(typeof(GameMode), value);
			return result;
		}
	}

	/// <summary>
	/// Numbers run from 0 to 9 for GameNone through GameAllianceCurrency and from 21 to 30 for
	/// GameExp through GameRuneGen, leaving 10 to 20 unassigned. A new member needs a
	/// branch here and a case with the same number in the reader.
	/// </summary>
	private static void Write(GameThing obj, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		if (obj == GameThing.GameNone)
		{
			ProtoWriter.WriteInt32(0, writer);
			return;
		}
		if (obj == GameThing.GameCashCurrency)
		{
			ProtoWriter.WriteInt32(1, writer);
			return;
		}
		if (obj == GameThing.GameGemCurrency)
		{
			ProtoWriter.WriteInt32(2, writer);
			return;
		}
		if (obj == GameThing.GameGoldCurrency)
		{
			ProtoWriter.WriteInt32(3, writer);
			return;
		}
		if (obj == GameThing.GameFoodCurrency)
		{
			ProtoWriter.WriteInt32(4, writer);
			return;
		}
		if (obj == GameThing.GameAbilityCurrency)
		{
			ProtoWriter.WriteInt32(5, writer);
			return;
		}
		if (obj == GameThing.GamePvpTicket)
		{
			ProtoWriter.WriteInt32(6, writer);
			return;
		}
		if (obj == GameThing.GamePvpCurrency)
		{
			ProtoWriter.WriteInt32(7, writer);
			return;
		}
		if (obj == GameThing.GameTocCurrency)
		{
			ProtoWriter.WriteInt32(8, writer);
			return;
		}
		if (obj == GameThing.GameAllianceCurrency)
		{
			ProtoWriter.WriteInt32(9, writer);
			return;
		}
		if (obj == GameThing.GameExp)
		{
			ProtoWriter.WriteInt32(21, writer);
			return;
		}
		if (obj == GameThing.GameHeroExp)
		{
			ProtoWriter.WriteInt32(22, writer);
			return;
		}
		if (obj == GameThing.GameItem)
		{
			ProtoWriter.WriteInt32(23, writer);
			return;
		}
		if (obj == GameThing.GameRune)
		{
			ProtoWriter.WriteInt32(24, writer);
			return;
		}
		if (obj == GameThing.GameLoot)
		{
			ProtoWriter.WriteInt32(25, writer);
			return;
		}
		if (obj == GameThing.GameHero)
		{
			ProtoWriter.WriteInt32(26, writer);
			return;
		}
		if (obj == GameThing.GameEventPoint)
		{
			ProtoWriter.WriteInt32(27, writer);
			return;
		}
		if (obj == GameThing.GameMonthlyPackage)
		{
			ProtoWriter.WriteInt32(28, writer);
			return;
		}
		if (obj == GameThing.GamePlayerBuff)
		{
			ProtoWriter.WriteInt32(29, writer);
			return;
		}
		if (obj == GameThing.GameRuneGen)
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
		GameThing result = GameThing.GameCashCurrency;
		int value = reader.ReadInt32();
		switch (value)
		{
		case 0:
			return GameThing.GameNone;
		case 1:
			return GameThing.GameCashCurrency;
		case 2:
			return GameThing.GameGemCurrency;
		case 3:
			return GameThing.GameGoldCurrency;
		case 4:
			return GameThing.GameFoodCurrency;
		case 5:
			return GameThing.GameAbilityCurrency;
		case 6:
			return GameThing.GamePvpTicket;
		case 7:
			return GameThing.GamePvpCurrency;
		case 8:
			return GameThing.GameTocCurrency;
		case 9:
			return GameThing.GameAllianceCurrency;
		case 21:
			return GameThing.GameExp;
		case 22:
			return GameThing.GameHeroExp;
		case 23:
			return GameThing.GameItem;
		case 24:
			return GameThing.GameRune;
		case 25:
			return GameThing.GameLoot;
		case 26:
			return GameThing.GameHero;
		case 27:
			return GameThing.GameEventPoint;
		case 28:
			return GameThing.GameMonthlyPackage;
		case 29:
			return GameThing.GamePlayerBuff;
		case 30:
			return GameThing.GameRuneGen;
		default:
			reader.ThrowEnumException(typeof(GameThing), value);
			return result;
		}
	}
}
