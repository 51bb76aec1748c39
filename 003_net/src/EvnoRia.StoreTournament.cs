/*
 * Serializes and deserializes store, store goods, team, tournament, participant, seat and tutorial
 * records to and from protobuf wire format for this partial type model. Each message writer checks
 * the exact runtime type, emits its fields in ascending field-number order, wraps nested messages
 * in length-prefixed sub-items through the matching overload in this class, and finally appends
 * captured unknown fields. Each message reader loops over field headers until none remain,
 * dispatches on the field number, creates its target only when needed, and routes unrecognized
 * numbers into extension data. Nesting runs Store to StoreGoods to GameThingInfo and Tournament to
 * participants and seats. Each Write and Read pair must agree on field numbers, wire types and
 * enum wire values, or round trips break.
 */
using System;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Encodes a Store as fields 1 to 6 in ascending order. The two refresh times and the refresh
	/// count are always written, even when zero. The name, goods and merchant slot are skipped when
	/// absent.
	/// </summary>
	private static void Write(global::net.velmevel.proto.Store obj, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact Store type is accepted. A derived instance throws before any bytes are
		// written for it.
		if (obj.GetType() != typeof(global::net.velmevel.proto.Store)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.Store), obj.GetType());
		if (obj.name != null)
		{
			// Field 1 uses the length-delimited wire type. A null name emits nothing, which a
			// reader cannot tell apart from a field that was never set.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.name, writer);
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(obj.autoRefreshTime, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt64(obj.manualRefreshTime, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(obj.manualRefreshTimes, writer);
		// Each goods entry becomes its own field-5 record, not one packed block. Three items
		// produce three field-5 headers, each followed by a length-prefixed StoreGoods.
		if (obj.goods != null)
		{
			System.Collections.Generic.List<global::net.velmevel.proto.StoreGoods> goods = obj.goods;
			foreach (global::net.velmevel.proto.StoreGoods obj2 in goods)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
				// The token returned by StartSubItem must go to the matching EndSubItem after the
				// nested body is written, because that pair frames the nested message's length.
				// Interleaving or skipping either call corrupts the stream.
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
				global::EvnoRia.Write(obj2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		// The merchant slot is written only when its specified flag is set. A slot of 0 with the
		// flag cleared is omitted, while a slot of 0 with the flag set is sent explicitly.
		if (obj.merchantSlotSpecified)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(obj.merchantSlot, writer);
		}
		// Unknown fields kept from an earlier read are written last, so they survive a
		// read-modify-write cycle.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes a Store by reading headers until ReadFieldHeader returns 0 at the end of the message
	/// or sub-item, and dispatches through the nested field-number checks. If obj is passed in,
	/// incoming fields are merged onto it. If obj is null, a new Store is created as soon as the
	/// first field arrives.
	/// </summary>
	private static global::net.velmevel.proto.Store Read(global::net.velmevel.proto.Store obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									// Field numbers other than 1 to 6 are kept as extension data
									// instead of being dropped or rejected, and the writer emits
									// them again later.
									if (obj == null)
									{
										global::net.velmevel.proto.Store obj2 = new global::net.velmevel.proto.Store();
										// NoteObject registers the new instance with the reader as
										// soon as it exists, before any of its fields are filled.
										ProtoBuf.ProtoReader.NoteObject(obj2, reader);
										obj = obj2;
									}
									reader.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										global::net.velmevel.proto.Store obj3 = new global::net.velmevel.proto.Store();
										ProtoBuf.ProtoReader.NoteObject(obj3, reader);
										obj = obj3;
									}
									obj.merchantSlot = reader.ReadInt32();
									// Receiving field 6 marks the slot as specified, which matches
									// the writer's flag check. A received 0 therefore stays
									// distinct from an absent slot.
									obj.merchantSlotSpecified = true;
								}
							}
							else
							{
								if (obj == null)
								{
									global::net.velmevel.proto.Store obj4 = new global::net.velmevel.proto.Store();
									ProtoBuf.ProtoReader.NoteObject(obj4, reader);
									obj = obj4;
								}
								System.Collections.Generic.List<global::net.velmevel.proto.StoreGoods> list = obj.goods;
								if (list == null) list = new System.Collections.Generic.List<global::net.velmevel.proto.StoreGoods>();
								// The current field number is captured so TryReadFieldHeader can
								// keep consuming back-to-back field-5 records in this inner loop.
								// A field-5 record that arrives after some other field is handled
								// on a later pass of the outer loop.
								int num2 = reader.FieldNumber;
								do
								{
									System.Collections.Generic.List<global::net.velmevel.proto.StoreGoods> obj5 = list;
									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
									// Each goods record is decoded with a null target, so every
									// record yields a fresh StoreGoods bounded by its own
									// sub-item.
									global::net.velmevel.proto.StoreGoods value = global::EvnoRia.Read((global::net.velmevel.proto.StoreGoods)null, reader);
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
									obj5.Add(value);
								}
								while (reader.TryReadFieldHeader(num2));
							}
						}
						else
						{
							if (obj == null)
							{
								global::net.velmevel.proto.Store obj6 = new global::net.velmevel.proto.Store();
								ProtoBuf.ProtoReader.NoteObject(obj6, reader);
								obj = obj6;
							}
							obj.manualRefreshTimes = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							global::net.velmevel.proto.Store obj7 = new global::net.velmevel.proto.Store();
							ProtoBuf.ProtoReader.NoteObject(obj7, reader);
							obj = obj7;
						}
						obj.manualRefreshTime = reader.ReadInt64();
					}
				}
				else
				{
					if (obj == null)
					{
						global::net.velmevel.proto.Store obj8 = new global::net.velmevel.proto.Store();
						ProtoBuf.ProtoReader.NoteObject(obj8, reader);
						obj = obj8;
					}
					obj.autoRefreshTime = reader.ReadInt64();
				}
			}
			else
			{
				if (obj == null)
				{
					global::net.velmevel.proto.Store obj9 = new global::net.velmevel.proto.Store();
					ProtoBuf.ProtoReader.NoteObject(obj9, reader);
					obj = obj9;
				}
				string text = reader.ReadString();
				// A null result from ReadString leaves any existing name untouched.
				if (text != null) obj.name = text;
			}
		}
		// An empty message never enters the loop. This fallback then returns a default Store
		// rather than null when the caller supplied no target.
		if (obj == null)
		{
			global::net.velmevel.proto.Store obj10 = new global::net.velmevel.proto.Store();
			ProtoBuf.ProtoReader.NoteObject(obj10, reader);
			obj = obj10;
		}
		return obj;
	}
	/// <summary>
	/// Encodes one StoreGoods as fields 1 to 5: the sold flag, the nested goods info, the currency
	/// enum, the price and the loot records. The sold flag, currency and price are always written.
	/// </summary>
	private static void Write(global::net.velmevel.proto.StoreGoods obj, ProtoBuf.ProtoWriter writer)
	{
		// Derived StoreGoods types are rejected, as in the Store writer.
		if (obj.GetType() != typeof(global::net.velmevel.proto.StoreGoods)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.StoreGoods), obj.GetType());
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(obj.sold, writer);
		// The goods info is a nested message in field 2, serialized by the GameThingInfo overload
		// inside a length-prefixed sub-item. A null value skips the field.
		if (obj.goods != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj.goods, writer);
			global::EvnoRia.Write(obj.goods, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Currency is always written as field 3. The switch maps each GameThing member to its wire
		// number, so GameItem writes 23.
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		global::net.velmevel.proto.GameThing gameThing = obj.currency;
		switch (gameThing)
		{
		// Wire numbers run 0 to 9 and then 21 to 30. Nothing in 10 to 20 is ever produced, and the
		// Read switch below accepts exactly this same set.
		case global::net.velmevel.proto.GameThing.GameNone:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameCashCurrency:
			ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameGemCurrency:
			ProtoBuf.ProtoWriter.WriteInt32(2, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameGoldCurrency:
			ProtoBuf.ProtoWriter.WriteInt32(3, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameFoodCurrency:
			ProtoBuf.ProtoWriter.WriteInt32(4, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameAbilityCurrency:
			ProtoBuf.ProtoWriter.WriteInt32(5, writer);
			break;
		case global::net.velmevel.proto.GameThing.GamePvpTicket:
			ProtoBuf.ProtoWriter.WriteInt32(6, writer);
			break;
		case global::net.velmevel.proto.GameThing.GamePvpCurrency:
			ProtoBuf.ProtoWriter.WriteInt32(7, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameTocCurrency:
			ProtoBuf.ProtoWriter.WriteInt32(8, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameAllianceCurrency:
			ProtoBuf.ProtoWriter.WriteInt32(9, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameExp:
			ProtoBuf.ProtoWriter.WriteInt32(21, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameHeroExp:
			ProtoBuf.ProtoWriter.WriteInt32(22, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameItem:
			ProtoBuf.ProtoWriter.WriteInt32(23, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameRune:
			ProtoBuf.ProtoWriter.WriteInt32(24, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameLoot:
			ProtoBuf.ProtoWriter.WriteInt32(25, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameHero:
			ProtoBuf.ProtoWriter.WriteInt32(26, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameEventPoint:
			ProtoBuf.ProtoWriter.WriteInt32(27, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameMonthlyPackage:
			ProtoBuf.ProtoWriter.WriteInt32(28, writer);
			break;
		case global::net.velmevel.proto.GameThing.GamePlayerBuff:
			ProtoBuf.ProtoWriter.WriteInt32(29, writer);
			break;
		case global::net.velmevel.proto.GameThing.GameRuneGen:
			ProtoBuf.ProtoWriter.WriteInt32(30, writer);
			break;
		// A currency value outside the listed members, such as an arbitrary integer cast to
		// GameThing, throws instead of writing a number the reader would reject.
		default:
			ProtoBuf.ProtoWriter.ThrowEnumException(writer, gameThing);
			break;
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(obj.price, writer);
		// Loot records are written unpacked, with one field-5 header and one varint per entry, so
		// [7, 9] produces two field-5 records. A null list writes none.
		if (obj.lootRecord != null)
		{
			System.Collections.Generic.List<long> list = obj.lootRecord;
			foreach (long num in list)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
				ProtoBuf.ProtoWriter.WriteInt64(num, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes StoreGoods with the same header loop, lazy creation and extension fallback as the
	/// Store reader. It also translates currency wire numbers back to GameThing and accepts both
	/// encodings of the loot list.
	/// </summary>
	private static global::net.velmevel.proto.StoreGoods Read(global::net.velmevel.proto.StoreGoods obj, ProtoBuf.ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (fieldNumber != 1)
			{
				if (fieldNumber != 2)
				{
					if (fieldNumber != 3)
					{
						if (fieldNumber != 4)
						{
							if (fieldNumber != 5)
							{
								if (obj == null)
								{
									global::net.velmevel.proto.StoreGoods obj2 = new global::net.velmevel.proto.StoreGoods();
									ProtoBuf.ProtoReader.NoteObject(obj2, reader);
									obj = obj2;
								}
								// Any field number outside 1 to 5 is kept as extension data for
								// later re-emission.
								reader.AppendExtensionData(obj);
							}
							else
							{
								if (obj == null)
								{
									global::net.velmevel.proto.StoreGoods obj3 = new global::net.velmevel.proto.StoreGoods();
									ProtoBuf.ProtoReader.NoteObject(obj3, reader);
									obj = obj3;
								}
								System.Collections.Generic.List<long> list = obj.lootRecord;
								if (list == null) list = new System.Collections.Generic.List<long>();
								// Field 5 accepts two forms. The packed form is a length-delimited
								// block of varints read until the block ends. The unpacked form is
								// a run of separate varint records, which is what the writer above
								// produces.
								if (reader.WireType == ProtoBuf.WireType.String)
								{
									ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
									// HasSubValue reports whether another varint remains before
									// the end of the block, so an empty packed block adds no
									// entries.
									while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
									{
										list.Add(reader.ReadInt64());
									}
									ProtoBuf.ProtoReader.EndSubItem(token, reader);
								}
								else
								{
									// As with goods in Store, only consecutive unpacked field-5
									// records are consumed here. Later ones return through the
									// outer loop.
									int num = reader.FieldNumber;
									do
									{
										list.Add(reader.ReadInt64());
									}
									while (reader.TryReadFieldHeader(num));
								}
							}
						}
						else
						{
							if (obj == null)
							{
								global::net.velmevel.proto.StoreGoods obj4 = new global::net.velmevel.proto.StoreGoods();
								ProtoBuf.ProtoReader.NoteObject(obj4, reader);
								obj = obj4;
							}
							obj.price = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							global::net.velmevel.proto.StoreGoods obj5 = new global::net.velmevel.proto.StoreGoods();
							ProtoBuf.ProtoReader.NoteObject(obj5, reader);
							obj = obj5;
						}
						// Maps the wire number back to a GameThing, so 23 becomes GameItem. A
						// value such as 15, or any number outside 0 to 9 and 21 to 30, reaches the
						// default branch and throws.
						int num2 = reader.ReadInt32();
						switch (num2)
						{
						case 0:
							obj.currency = global::net.velmevel.proto.GameThing.GameNone;
							break;
						case 1:
							obj.currency = global::net.velmevel.proto.GameThing.GameCashCurrency;
							break;
						case 2:
							obj.currency = global::net.velmevel.proto.GameThing.GameGemCurrency;
							break;
						case 3:
							obj.currency = global::net.velmevel.proto.GameThing.GameGoldCurrency;
							break;
						case 4:
							obj.currency = global::net.velmevel.proto.GameThing.GameFoodCurrency;
							break;
						case 5:
							obj.currency = global::net.velmevel.proto.GameThing.GameAbilityCurrency;
							break;
						case 6:
							obj.currency = global::net.velmevel.proto.GameThing.GamePvpTicket;
							break;
						case 7:
							obj.currency = global::net.velmevel.proto.GameThing.GamePvpCurrency;
							break;
						case 8:
							obj.currency = global::net.velmevel.proto.GameThing.GameTocCurrency;
							break;
						case 9:
							obj.currency = global::net.velmevel.proto.GameThing.GameAllianceCurrency;
							break;
						case 21:
							obj.currency = global::net.velmevel.proto.GameThing.GameExp;
							break;
						case 22:
							obj.currency = global::net.velmevel.proto.GameThing.GameHeroExp;
							break;
						case 23:
							obj.currency = global::net.velmevel.proto.GameThing.GameItem;
							break;
						case 24:
							obj.currency = global::net.velmevel.proto.GameThing.GameRune;
							break;
						case 25:
							obj.currency = global::net.velmevel.proto.GameThing.GameLoot;
							break;
						case 26:
							obj.currency = global::net.velmevel.proto.GameThing.GameHero;
							break;
						case 27:
							obj.currency = global::net.velmevel.proto.GameThing.GameEventPoint;
							break;
						case 28:
							obj.currency = global::net.velmevel.proto.GameThing.GameMonthlyPackage;
							break;
						case 29:
							obj.currency = global::net.velmevel.proto.GameThing.GamePlayerBuff;
							break;
						case 30:
							obj.currency = global::net.velmevel.proto.GameThing.GameRuneGen;
							break;
						default:
							reader.ThrowEnumException(typeof(global::net.velmevel.proto.GameThing), num2);
							break;
						}
					}
				}
				else
				{
					if (obj == null)
					{
						global::net.velmevel.proto.StoreGoods obj6 = new global::net.velmevel.proto.StoreGoods();
						ProtoBuf.ProtoReader.NoteObject(obj6, reader);
						obj = obj6;
					}
					ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
					// The existing goods info is passed as the target, so a repeated field 2
					// merges into it. A null result leaves the field unchanged.
					global::net.velmevel.proto.GameThingInfo gameThingInfo = global::EvnoRia.Read(obj.goods, reader);
					ProtoBuf.ProtoReader.EndSubItem(token2, reader);
					if (gameThingInfo != null) obj.goods = gameThingInfo;
				}
			}
			else
			{
				if (obj == null)
				{
					global::net.velmevel.proto.StoreGoods obj7 = new global::net.velmevel.proto.StoreGoods();
					ProtoBuf.ProtoReader.NoteObject(obj7, reader);
					obj = obj7;
				}
				// Booleans are read as varints, matching WriteBoolean on field 1.
				obj.sold = reader.ReadBoolean();
			}
		}
		// An empty StoreGoods message still yields a default instance rather than null.
		if (obj == null)
		{
			global::net.velmevel.proto.StoreGoods obj8 = new global::net.velmevel.proto.StoreGoods();
			ProtoBuf.ProtoReader.NoteObject(obj8, reader);
			obj = obj8;
		}
		return obj;
	}
	/// <summary>
	/// Writes a Team enum as field 1 with wire numbers 0 for TEAM_UNKNOWN, 1 for TEAM_FRIEND and 2
	/// for TEAM_ENEMY. Any other value throws.
	/// </summary>
	private static void Write(global::net.velmevel.proto.Team obj, ProtoBuf.ProtoWriter writer)
	{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
		switch (obj)
		{
		case global::net.velmevel.proto.Team.TEAM_UNKNOWN:
			ProtoBuf.ProtoWriter.WriteInt32(0, writer);
			break;
		default:
			if (obj != global::net.velmevel.proto.Team.TEAM_FRIEND)
			{
				if (obj != global::net.velmevel.proto.Team.TEAM_ENEMY)
				{
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
				}
				else
				{
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				}
			}
			else
			{
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
			}
			break;
		}
	}
	/// <summary>
	/// Reads only the integer value, not a field header, and maps 0, 1 and 2 back to the three Team
	/// members. Any other number throws.
	/// </summary>
	private static global::net.velmevel.proto.Team Read(global::net.velmevel.proto.Team obj, ProtoBuf.ProtoReader reader)
	{
		int num = reader.ReadInt32();
		switch (num)
		{
		case 0:
			return global::net.velmevel.proto.Team.TEAM_UNKNOWN;
		default:
			if (num != 1)
			{
				if (num != 2)
				{
					reader.ThrowEnumException(typeof(global::net.velmevel.proto.Team), num);
					// The 0 return follows the throw call so that every path of the method returns
					// a value.
					return 0;
				}
				return global::net.velmevel.proto.Team.TEAM_ENEMY;
			}
			return global::net.velmevel.proto.Team.TEAM_FRIEND;
		}
	}
	/// <summary>
	/// Encodes a Tournament: the id in field 1, each participant as its own field-2 sub-item, each
	/// seat as its own field-3 sub-item, and the stage in field 4. The stage is always written,
	/// even when it is 0.
	/// </summary>
	private static void Write(global::net.velmevel.proto.Tournament obj, ProtoBuf.ProtoWriter writer)
	{
		// Derived Tournament types are rejected before anything is written.
		if (obj.GetType() != typeof(global::net.velmevel.proto.Tournament)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.Tournament), obj.GetType());
		if (obj.id != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.id, writer);
		}
		if (obj.participants != null)
		{
			System.Collections.Generic.List<global::net.velmevel.proto.TournamentParticipant> participants = obj.participants;
			foreach (global::net.velmevel.proto.TournamentParticipant obj2 in participants)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
				global::EvnoRia.Write(obj2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		if (obj.sits != null)
		{
			System.Collections.Generic.List<global::net.velmevel.proto.TournamentSit> sits = obj.sits;
			foreach (global::net.velmevel.proto.TournamentSit obj3 in sits)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoWriter.StartSubItem(obj3, writer);
				global::EvnoRia.Write(obj3, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token2, writer);
			}
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(obj.stage, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes a Tournament with the shared header loop. Participants and seats are decoded one
	/// sub-item per record into fresh instances, and consecutive records of the same field are
	/// handled in one inner loop.
	/// </summary>
	private static global::net.velmevel.proto.Tournament Read(global::net.velmevel.proto.Tournament obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (obj == null)
							{
								global::net.velmevel.proto.Tournament obj2 = new global::net.velmevel.proto.Tournament();
								ProtoBuf.ProtoReader.NoteObject(obj2, reader);
								obj = obj2;
							}
							// Numbers other than 1 to 4 go to extension data instead of failing
							// the read.
							reader.AppendExtensionData(obj);
						}
						else
						{
							if (obj == null)
							{
								global::net.velmevel.proto.Tournament obj3 = new global::net.velmevel.proto.Tournament();
								ProtoBuf.ProtoReader.NoteObject(obj3, reader);
								obj = obj3;
							}
							obj.stage = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							global::net.velmevel.proto.Tournament obj4 = new global::net.velmevel.proto.Tournament();
							ProtoBuf.ProtoReader.NoteObject(obj4, reader);
							obj = obj4;
						}
						System.Collections.Generic.List<global::net.velmevel.proto.TournamentSit> list = obj.sits;
						if (list == null) list = new System.Collections.Generic.List<global::net.velmevel.proto.TournamentSit>();
						// Captures field 3 so that only an uninterrupted run of seat records is
						// read here.
						int num2 = reader.FieldNumber;
						do
						{
							System.Collections.Generic.List<global::net.velmevel.proto.TournamentSit> obj5 = list;
							ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
							global::net.velmevel.proto.TournamentSit value = global::EvnoRia.Read((global::net.velmevel.proto.TournamentSit)null, reader);
							ProtoBuf.ProtoReader.EndSubItem(token, reader);
							obj5.Add(value);
						}
						while (reader.TryReadFieldHeader(num2));
					}
				}
				else
				{
					if (obj == null)
					{
						global::net.velmevel.proto.Tournament obj6 = new global::net.velmevel.proto.Tournament();
						ProtoBuf.ProtoReader.NoteObject(obj6, reader);
						obj = obj6;
					}
					System.Collections.Generic.List<global::net.velmevel.proto.TournamentParticipant> list2 = obj.participants;
					if (list2 == null) list2 = new System.Collections.Generic.List<global::net.velmevel.proto.TournamentParticipant>();
					// Captures field 2 so that only an uninterrupted run of participant records is
					// read here.
					int num3 = reader.FieldNumber;
					do
					{
						System.Collections.Generic.List<global::net.velmevel.proto.TournamentParticipant> obj7 = list2;
						ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
						global::net.velmevel.proto.TournamentParticipant value2 = global::EvnoRia.Read((global::net.velmevel.proto.TournamentParticipant)null, reader);
						ProtoBuf.ProtoReader.EndSubItem(token2, reader);
						obj7.Add(value2);
					}
					while (reader.TryReadFieldHeader(num3));
				}
			}
			else
			{
				if (obj == null)
				{
					global::net.velmevel.proto.Tournament obj8 = new global::net.velmevel.proto.Tournament();
					ProtoBuf.ProtoReader.NoteObject(obj8, reader);
					obj = obj8;
				}
				string text = reader.ReadString();
				// A null string keeps any id already on the target.
				if (text != null) obj.id = text;
			}
		}
		// With no fields read and no target supplied, a default Tournament is still returned.
		if (obj == null)
		{
			global::net.velmevel.proto.Tournament obj9 = new global::net.velmevel.proto.Tournament();
			ProtoBuf.ProtoReader.NoteObject(obj9, reader);
			obj = obj9;
		}
		return obj;
	}
	/// <summary>
	/// Encodes a participant. The userId is written only when non-null. The defeat, score,
	/// totalDamage and endAttack fields are always written, so false and 0 still appear on the
	/// wire.
	/// </summary>
	private static void Write(global::net.velmevel.proto.TournamentParticipant obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::net.velmevel.proto.TournamentParticipant)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.TournamentParticipant), obj.GetType());
		if (obj.userId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.userId, writer);
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(obj.defeat, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(obj.score, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(obj.totalDamage, writer);
		ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteBoolean(obj.endAttack, writer);
		// The player name needs both the specified flag and a non-null value. A set flag with a
		// null name writes nothing.
		if (obj.playerNameSpecified && obj.playerName != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.playerName, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes participant fields 1 to 6 with the shared header loop. Other numbers are kept as
	/// extension data, and an empty message yields a default participant.
	/// </summary>
	private static global::net.velmevel.proto.TournamentParticipant Read(global::net.velmevel.proto.TournamentParticipant obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (obj == null)
									{
										global::net.velmevel.proto.TournamentParticipant obj2 = new global::net.velmevel.proto.TournamentParticipant();
										ProtoBuf.ProtoReader.NoteObject(obj2, reader);
										obj = obj2;
									}
									reader.AppendExtensionData(obj);
								}
								else
								{
									if (obj == null)
									{
										global::net.velmevel.proto.TournamentParticipant obj3 = new global::net.velmevel.proto.TournamentParticipant();
										ProtoBuf.ProtoReader.NoteObject(obj3, reader);
										obj = obj3;
									}
									string text = reader.ReadString();
									if (text != null) obj.playerName = text;
									// The specified flag is set whenever field 6 is present,
									// whether or not the string was assigned.
									obj.playerNameSpecified = true;
								}
							}
							else
							{
								if (obj == null)
								{
									global::net.velmevel.proto.TournamentParticipant obj4 = new global::net.velmevel.proto.TournamentParticipant();
									ProtoBuf.ProtoReader.NoteObject(obj4, reader);
									obj = obj4;
								}
								obj.endAttack = reader.ReadBoolean();
							}
						}
						else
						{
							if (obj == null)
							{
								global::net.velmevel.proto.TournamentParticipant obj5 = new global::net.velmevel.proto.TournamentParticipant();
								ProtoBuf.ProtoReader.NoteObject(obj5, reader);
								obj = obj5;
							}
							obj.totalDamage = reader.ReadInt32();
						}
					}
					else
					{
						if (obj == null)
						{
							global::net.velmevel.proto.TournamentParticipant obj6 = new global::net.velmevel.proto.TournamentParticipant();
							ProtoBuf.ProtoReader.NoteObject(obj6, reader);
							obj = obj6;
						}
						obj.score = reader.ReadInt32();
					}
				}
				else
				{
					if (obj == null)
					{
						global::net.velmevel.proto.TournamentParticipant obj7 = new global::net.velmevel.proto.TournamentParticipant();
						ProtoBuf.ProtoReader.NoteObject(obj7, reader);
						obj = obj7;
					}
					obj.defeat = reader.ReadBoolean();
				}
			}
			else
			{
				if (obj == null)
				{
					global::net.velmevel.proto.TournamentParticipant obj8 = new global::net.velmevel.proto.TournamentParticipant();
					ProtoBuf.ProtoReader.NoteObject(obj8, reader);
					obj = obj8;
				}
				string text2 = reader.ReadString();
				// A null userId from the reader leaves the existing value in place.
				if (text2 != null) obj.userId = text2;
			}
		}
		if (obj == null)
		{
			global::net.velmevel.proto.TournamentParticipant obj9 = new global::net.velmevel.proto.TournamentParticipant();
			ProtoBuf.ProtoReader.NoteObject(obj9, reader);
			obj = obj9;
		}
		return obj;
	}
	/// <summary>
	/// Encodes a seat as the userId in field 1, only when non-null, and the position in field 2,
	/// which is always written.
	/// </summary>
	private static void Write(global::net.velmevel.proto.TournamentSit obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::net.velmevel.proto.TournamentSit)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.TournamentSit), obj.GetType());
		if (obj.userId != null)
		{
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(obj.userId, writer);
		}
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(obj.pos, writer);
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Decodes a seat: field 1 sets userId, field 2 sets pos, and any other number is kept as
	/// extension data. An empty message returns a default seat.
	/// </summary>
	private static global::net.velmevel.proto.TournamentSit Read(global::net.velmevel.proto.TournamentSit obj, ProtoBuf.ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (obj == null)
					{
						global::net.velmevel.proto.TournamentSit obj2 = new global::net.velmevel.proto.TournamentSit();
						ProtoBuf.ProtoReader.NoteObject(obj2, reader);
						obj = obj2;
					}
					reader.AppendExtensionData(obj);
				}
				else
				{
					if (obj == null)
					{
						global::net.velmevel.proto.TournamentSit obj3 = new global::net.velmevel.proto.TournamentSit();
						ProtoBuf.ProtoReader.NoteObject(obj3, reader);
						obj = obj3;
					}
					obj.pos = reader.ReadInt32();
				}
			}
			else
			{
				if (obj == null)
				{
					global::net.velmevel.proto.TournamentSit obj4 = new global::net.velmevel.proto.TournamentSit();
					ProtoBuf.ProtoReader.NoteObject(obj4, reader);
					obj = obj4;
				}
				string text = reader.ReadString();
				if (text != null) obj.userId = text;
			}
		}
		if (obj == null)
		{
			global::net.velmevel.proto.TournamentSit obj5 = new global::net.velmevel.proto.TournamentSit();
			ProtoBuf.ProtoReader.NoteObject(obj5, reader);
			obj = obj5;
		}
		return obj;
	}
	/// <summary>
	/// Encodes tutorial info as repeated field-1 sub-items, one per lesson, each written by the
	/// TutorialLesson overload. A null lesson list writes only the extension data.
	/// </summary>
	private static void Write(global::net.velmevel.proto.TutorialInfo obj, ProtoBuf.ProtoWriter writer)
	{
		if (obj.GetType() != typeof(global::net.velmevel.proto.TutorialInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.TutorialInfo), obj.GetType());
		if (obj.lessons != null)
		{
			System.Collections.Generic.List<global::net.velmevel.proto.TutorialLesson> lessons = obj.lessons;
			foreach (global::net.velmevel.proto.TutorialLesson obj2 in lessons)
			{
				ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
				ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(obj2, writer);
				global::EvnoRia.Write(obj2, writer);
				ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
	}
}
