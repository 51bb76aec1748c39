/*
 * Turns combat-end request messages from protobuf wire data into objects, and turns combat-end
 * response messages into wire data and back, using protobuf-net's ProtoReader and ProtoWriter.
 * Each Read loops over field headers until the reader returns 0, switches on the field number, and
 * creates the target object lazily the first time any field arrives. Nested messages and list
 * elements go to other Read and Write overloads of this class, picked by the static type of the
 * argument, inside StartSubItem/EndSubItem pairs. Field numbers differ between the two messages:
 * result is field 2 in the request but field 1 in the response.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using ProtoBuf;
public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {
	/// <summary>
	/// Passing a non-null obj merges the incoming fields into it; passing null makes a new instance
	/// on the first field or at the end, so the result is never null.
	/// </summary>
	private static net.velmevel.proto.MsgCombatEndReq Read(net.velmevel.proto.MsgCombatEndReq obj, ProtoReader reader)
		{
			// Holds the decoded enum between the inner switch and the assignment; it starts at the
			// enum's default value.
			net.velmevel.proto.CombatResult value = default(net.velmevel.proto.CombatResult);
			int num;
			// ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item,
			// which ends the loop.
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num)
				{
					case 1:
					// NoteObject registers the new instance with the reader before any field is
					// stored into it; every case repeats this guard because any field may come
					// first.
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
						obj.battleId = reader.ReadInt64();
						break;
					case 2:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
						// The enum arrives as a plain varint; the inner switch maps the known
						// numbers 0 to 3 and throws on any other number, so a value such as 7
						// fails the whole read instead of being stored.
						int fieldNumber = reader.ReadInt32();
						switch (fieldNumber)
						{
							case 0: value = net.velmevel.proto.CombatResult.CombatResult_Unknown; break;
							case 1: value = net.velmevel.proto.CombatResult.CombatResult_Victory; break;
							case 2: value = net.velmevel.proto.CombatResult.CombatResult_Defeat; break;
							case 3: value = net.velmevel.proto.CombatResult.CombatResult_Retreat; break;
							default: reader.ThrowEnumException(typeof(net.velmevel.proto.CombatResult), fieldNumber); break;
						}
						obj.result = value;
						break;
					case 3:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
						obj.score = reader.ReadInt32();
						break;
					case 4:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
						// ReadSingle reads a 32-bit float for progress.
						obj.progress = reader.ReadSingle();
						break;
					case 10:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
						// Falls back to a new list when heroStatus is null; the do-while then
						// keeps reading CombatHeroStatus entries while the next header carries
						// this same field number.
						var heroStatus = obj.heroStatus ?? new System.Collections.Generic.List<net.velmevel.proto.CombatHeroStatus>();
						fieldNumber = reader.FieldNumber;
						// Each element is length-prefixed, so StartSubItem limits the nested Read
						// to that element's bytes and EndSubItem checks that the reader stopped at
						// its end.
						do { SubItemToken subToken5 = ProtoReader.StartSubItem(reader); heroStatus.Add(Read((net.velmevel.proto.CombatHeroStatus)null, reader)); ProtoReader.EndSubItem(subToken5, reader); } while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 11:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
						obj.teamEnergy = reader.ReadInt32();
						// Setting the Specified flag records that field 11 was actually present,
						// so a received 0 can be told apart from an absent value.
						obj.teamEnergySpecified = true;
						break;
					case 12:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
						// The current replayData is handed to Read so a repeated field 12 merges
						// into it rather than replacing it.
						var subBuilder3 = obj.replayData;
						var token4 = ProtoReader.StartSubItem(reader);
						var tmp5 = Read(subBuilder3, reader);
						ProtoReader.EndSubItem(token4, reader);
						var tmp4 = tmp5;
						// The field is only overwritten when the nested Read produced an object.
						if(tmp4 != null)
						{
							obj.replayData = tmp4;
						}
						break;
						default:
						if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
						// Unknown field numbers are kept as extension data on the object instead
						// of being dropped.
						reader.AppendExtensionData(obj);
						break;
				}
			}
			// An empty input still gives back a fresh registered object.
			if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndReq(), reader);
			return obj;
		}

		/// <summary>
		/// Writes the response in ascending field-number order; the list and nested fields are
		/// skipped when null, and mana and merchantNotice are skipped unless their Specified flags
		/// are set.
		/// </summary>
		private static void Write(net.velmevel.proto.MsgCombatEndRsp obj, ProtoWriter writer)
		{
			// Only the exact response type is accepted; a derived type throws because this method
			// would not write its extra members.
			if(((object)obj).GetType() != typeof(net.velmevel.proto.MsgCombatEndRsp)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MsgCombatEndRsp), ((object)obj).GetType());
			var value = obj.result;
			// result and score are written unconditionally, even when zero; for example Victory
			// goes out as header (1, Variant) followed by the varint 1.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch (value)
			{
				case net.velmevel.proto.CombatResult.CombatResult_Unknown: ProtoWriter.WriteInt32((int)net.velmevel.proto.CombatResult.CombatResult_Unknown, writer); break;
				case net.velmevel.proto.CombatResult.CombatResult_Victory: ProtoWriter.WriteInt32((int)net.velmevel.proto.CombatResult.CombatResult_Victory, writer); break;
				case net.velmevel.proto.CombatResult.CombatResult_Defeat: ProtoWriter.WriteInt32((int)net.velmevel.proto.CombatResult.CombatResult_Defeat, writer); break;
				case net.velmevel.proto.CombatResult.CombatResult_Retreat: ProtoWriter.WriteInt32((int)net.velmevel.proto.CombatResult.CombatResult_Retreat, writer); break;
				// An enum value outside the four known members throws instead of writing an
				// undefined number.
				default: ProtoWriter.ThrowEnumException(writer, value); break;
			}
			var __scorevalue = obj.score;
			ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoWriter.WriteInt32(__scorevalue, writer);
			if (obj.deadHeroes != null)
			{
				var list = obj.deadHeroes;
				foreach (var val in list)
				{
					// String lists go out unpacked: one header (field 10, length-delimited) per
					// element, so three dead heroes give three headers.
					ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString( val, writer);
				}
			}
			if (obj.resultHeroes != null)
			{
				var list = obj.resultHeroes;
				foreach (var val in list)
				{
					ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, writer); 
					// StartSubItem reserves the length prefix for the nested message and
					// EndSubItem fills it in, so the pair must wrap each nested Write.
					SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
					// Resolves to the ResultHero overload of Write through the element's static
					// type.
					Write(val, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			if (obj.enemyDeadHeros != null)
			{
				var list = obj.enemyDeadHeros;
				foreach (var val in list)
				{
					ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, writer);
					ProtoWriter.WriteString( val, writer);
				}
			}
			if (obj.enemyHeroes != null)
			{
				var list = obj.enemyHeroes;
				foreach (var val in list)
				{
					ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.String, writer); 
					SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
					Write(val, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			if (obj.rewards != null)
			{
				var list = obj.rewards;
				foreach (var val in list)
				{
					// The three reward lists share the same element type but use fields 20, 21 and
					// 22, so a reader tells them apart only by field number.
					ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, writer); 
					SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
					Write(val, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			if (obj.rewardsFirstConquering != null)
			{
				var list = obj.rewardsFirstConquering;
				foreach (var val in list)
				{
					ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, writer); 
					SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
					Write(val, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			if (obj.rewardsFullStar != null)
			{
				var list = obj.rewardsFullStar;
				foreach (var val in list)
				{
					ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.String, writer); 
					SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
					Write(val, writer);
					ProtoWriter.EndSubItem(token2, writer);
				}
			}
			// Single nested messages from field 31 onward are written once each, with the same
			// length-prefix bracketing as the list elements.
			if (obj.record != null)
			{
				var val = obj.record;
				ProtoWriter.WriteFieldHeader(31, ProtoBuf.WireType.String, writer); 
				SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			if (obj.crusader != null)
			{
				var val = obj.crusader;
				ProtoWriter.WriteFieldHeader(32, ProtoBuf.WireType.String, writer); 
				SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			if (obj.pvpOpponent != null)
			{
				var val = obj.pvpOpponent;
				ProtoWriter.WriteFieldHeader(33, ProtoBuf.WireType.String, writer); 
				SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			if (obj.pvpSelfMini != null)
			{
				var val = obj.pvpSelfMini;
				ProtoWriter.WriteFieldHeader(34, ProtoBuf.WireType.String, writer); 
				SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			if (obj.pvpSelf != null)
			{
				var val = obj.pvpSelf;
				ProtoWriter.WriteFieldHeader(35, ProtoBuf.WireType.String, writer); 
				SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			// The Specified flag, not the value, decides whether mana is sent, so a mana of 0 with
			// the flag set is still written.
			if (obj.manaSpecified)
			{
				var val = obj.mana;
				ProtoWriter.WriteFieldHeader(36, ProtoBuf.WireType.Variant, writer);
				ProtoWriter.WriteInt32(val, writer);
			}
			if (obj.merchantNoticeSpecified)
			{
				var val = obj.merchantNotice;
				ProtoWriter.WriteFieldHeader(37, ProtoBuf.WireType.Variant, writer);
				// The boolean is written as a varint because the header uses Variant.
				ProtoWriter.WriteBoolean(val, writer);
			}
			if (obj.dungeon != null)
			{
				var val = obj.dungeon;
				ProtoWriter.WriteFieldHeader(38, ProtoBuf.WireType.String, writer); 
				SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			if (obj.realmResult != null)
			{
				var val = obj.realmResult;
				ProtoWriter.WriteFieldHeader(39, ProtoBuf.WireType.String, writer); 
				SubItemToken token2 = ProtoWriter.StartSubItem(val, writer);
				Write(val, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
			if (obj.playerXp != null)
			{
				var list = obj.playerXp;
				foreach (var val in list)
				{
					// playerXp is written unpacked, one Variant header per integer; the matching
					// Read accepts this form and the packed form.
					ProtoWriter.WriteFieldHeader(40, ProtoBuf.WireType.Variant, writer);
					ProtoWriter.WriteInt32( val, writer);
				}
			}
			// Extension data kept from an earlier Read is appended after the known fields, so
			// unknown fields survive a read-then-write round trip.
			ProtoWriter.AppendExtensionData(obj, writer);
		}

		/// <summary>
		/// Mirrors Write for the response: same field numbers, the same enum check, and merging
		/// into a passed-in object.
		/// </summary>
		private static net.velmevel.proto.MsgCombatEndRsp Read(net.velmevel.proto.MsgCombatEndRsp obj, ProtoReader reader)
		{
			net.velmevel.proto.CombatResult value = default(net.velmevel.proto.CombatResult);
			int num;
			while ((num = reader.ReadFieldHeader()) > 0) {
				switch (num)
				{
					case 1:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						// As in the request, only enum numbers 0 to 3 are accepted; anything else
						// throws through ThrowEnumException.
						int fieldNumber = reader.ReadInt32();
						switch (fieldNumber)
						{
							case 0: value = net.velmevel.proto.CombatResult.CombatResult_Unknown; break;
							case 1: value = net.velmevel.proto.CombatResult.CombatResult_Victory; break;
							case 2: value = net.velmevel.proto.CombatResult.CombatResult_Defeat; break;
							case 3: value = net.velmevel.proto.CombatResult.CombatResult_Retreat; break;
							default: reader.ThrowEnumException(typeof(net.velmevel.proto.CombatResult), fieldNumber); break;
						}
						obj.result = value;
						break;
					case 2:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						obj.score = reader.ReadInt32();
						break;
					case 10:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						// Falls back to a new list when deadHeroes is null; consecutive field-10
						// headers are gathered in one pass by the do-while.
						var deadHeroes = obj.deadHeroes ?? new System.Collections.Generic.List<string>();
						fieldNumber = reader.FieldNumber;
						// TryReadFieldHeader only consumes the next header when it matches
						// fieldNumber; otherwise the header is left for the outer loop to read.
						do { deadHeroes.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 11:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var resultHeroes = obj.resultHeroes ?? new System.Collections.Generic.List<net.velmevel.proto.ResultHero>();
						fieldNumber = reader.FieldNumber;
						// Each ResultHero is decoded within its own length-prefixed sub-item so
						// the nested Read cannot run past it.
						do { SubItemToken subToken7 = ProtoReader.StartSubItem(reader); resultHeroes.Add(Read((net.velmevel.proto.ResultHero)null, reader)); ProtoReader.EndSubItem(subToken7, reader); } while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 12:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var enemyDeadHeros = obj.enemyDeadHeros ?? new System.Collections.Generic.List<string>();
						fieldNumber = reader.FieldNumber;
						do { enemyDeadHeros.Add(reader.ReadString()); } while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 13:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						// enemyHeroes holds MemHero entries, so a different Read overload is
						// chosen than for resultHeroes.
						var enemyHeroes = obj.enemyHeroes ?? new System.Collections.Generic.List<net.velmevel.proto.MemHero>();
						fieldNumber = reader.FieldNumber;
						do { SubItemToken subToken14 = ProtoReader.StartSubItem(reader); enemyHeroes.Add(Read((net.velmevel.proto.MemHero)null, reader)); ProtoReader.EndSubItem(subToken14, reader); } while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 20:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						// All three reward lists are read with the GameThingInfo overload; only
						// the field number tells them apart.
						var rewards = obj.rewards ?? new System.Collections.Generic.List<net.velmevel.proto.GameThingInfo>();
						fieldNumber = reader.FieldNumber;
						do { SubItemToken subToken15 = ProtoReader.StartSubItem(reader); rewards.Add(Read((net.velmevel.proto.GameThingInfo)null, reader)); ProtoReader.EndSubItem(subToken15, reader); } while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 21:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var rewardsFirstConquering = obj.rewardsFirstConquering ?? new System.Collections.Generic.List<net.velmevel.proto.GameThingInfo>();
						fieldNumber = reader.FieldNumber;
						do { SubItemToken subToken16 = ProtoReader.StartSubItem(reader); rewardsFirstConquering.Add(Read((net.velmevel.proto.GameThingInfo)null, reader)); ProtoReader.EndSubItem(subToken16, reader); } while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 22:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var rewardsFullStar = obj.rewardsFullStar ?? new System.Collections.Generic.List<net.velmevel.proto.GameThingInfo>();
						fieldNumber = reader.FieldNumber;
						do { SubItemToken subToken17 = ProtoReader.StartSubItem(reader); rewardsFullStar.Add(Read((net.velmevel.proto.GameThingInfo)null, reader)); ProtoReader.EndSubItem(subToken17, reader); } while (reader.TryReadFieldHeader(fieldNumber));
						break;
					case 31:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						// Passing the current record lets a second field-31 occurrence merge into
						// the first instead of replacing it.
						var subBuilder18 = obj.record;
						var token19 = ProtoReader.StartSubItem(reader);
						var tmp20 = Read(subBuilder18, reader);
						ProtoReader.EndSubItem(token19, reader);
						var tmp19 = tmp20;
						// The field is left unchanged when the nested Read gives back null.
						if(tmp19 != null)
						{
							obj.record = tmp19;
						}
						break;
					case 32:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var subBuilder21 = obj.crusader;
						var token22 = ProtoReader.StartSubItem(reader);
						var tmp23 = Read(subBuilder21, reader);
						ProtoReader.EndSubItem(token22, reader);
						var tmp22 = tmp23;
						if(tmp22 != null)
						{
							obj.crusader = tmp22;
						}
						break;
					case 33:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var subBuilder24 = obj.pvpOpponent;
						var token25 = ProtoReader.StartSubItem(reader);
						var tmp26 = Read(subBuilder24, reader);
						ProtoReader.EndSubItem(token25, reader);
						var tmp25 = tmp26;
						if(tmp25 != null)
						{
							obj.pvpOpponent = tmp25;
						}
						break;
					case 34:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var subBuilder27 = obj.pvpSelfMini;
						var token28 = ProtoReader.StartSubItem(reader);
						var tmp29 = Read(subBuilder27, reader);
						ProtoReader.EndSubItem(token28, reader);
						var tmp28 = tmp29;
						if(tmp28 != null)
						{
							obj.pvpSelfMini = tmp28;
						}
						break;
					case 35:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var subBuilder30 = obj.pvpSelf;
						var token31 = ProtoReader.StartSubItem(reader);
						var tmp32 = Read(subBuilder30, reader);
						ProtoReader.EndSubItem(token31, reader);
						var tmp31 = tmp32;
						if(tmp31 != null)
						{
							obj.pvpSelf = tmp31;
						}
						break;
					case 36:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						obj.mana = reader.ReadInt32();
						// Marks mana as present so Write sends it again on a round trip.
						obj.manaSpecified = true;
						break;
					case 37:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						obj.merchantNotice = reader.ReadBoolean();
						// Like mana, merchantNotice only counts as present once field 37 is seen.
						obj.merchantNoticeSpecified = true;
						break;
					case 38:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var subBuilder33 = obj.dungeon;
						var token34 = ProtoReader.StartSubItem(reader);
						var tmp35 = Read(subBuilder33, reader);
						ProtoReader.EndSubItem(token34, reader);
						var tmp34 = tmp35;
						if(tmp34 != null)
						{
							obj.dungeon = tmp34;
						}
						break;
					case 39:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						var subBuilder36 = obj.realmResult;
						var token37 = ProtoReader.StartSubItem(reader);
						var tmp38 = Read(subBuilder36, reader);
						ProtoReader.EndSubItem(token37, reader);
						var tmp37 = tmp38;
						if(tmp37 != null)
						{
							obj.realmResult = tmp37;
						}
						break;
					case 40:
					if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						// Falls back to a new list when playerXp is null before either decoding
						// branch runs.
						var playerXp = obj.playerXp ?? new System.Collections.Generic.List<int>();

						// A non-String wire type means unpacked form: one varint per header,
						// repeated while the next header is field 40 again.
						if (reader.WireType != ProtoBuf.WireType.String)
						{
							fieldNumber = reader.FieldNumber;
							do{ playerXp.Add(reader.ReadInt32()); } while (reader.TryReadFieldHeader(fieldNumber));
						}
						else{SubItemToken subToken = ProtoReader.StartSubItem(reader); while (ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader)) { playerXp.Add(reader.ReadInt32()); } ProtoReader.EndSubItem(subToken, reader); }
						break;
						default:
						if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
						// Unknown fields are stored as extension data, which Write appends again
						// at the end.
						reader.AppendExtensionData(obj);
						break;
				}
			}
			// Empty input still yields a registered object rather than null.
			if(obj == null) ProtoReader.NoteObject(obj = new net.velmevel.proto.MsgCombatEndRsp(), reader);
			return obj;
		}
	}
#pragma warning restore CS0612, CS0618, CS1591, CS3021, IDE0079, IDE1006
