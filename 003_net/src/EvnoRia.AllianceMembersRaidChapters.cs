/*
 * Converts alliance-related message objects to and from the protocol buffers wire format. It does
 * this through static Write and Read overloads on the partial TypeModel class, built on
 * protobuf-net's low-level ProtoWriter and ProtoReader. Each Write emits its fields in ascending
 * field-number order. Nested messages are wrapped as length-delimited sub-items and written by
 * recursing into other EvnoRia.Write overloads, and each Write ends by replaying unknown fields
 * kept as extension data. Each Read loops over field headers until the reader reports zero and
 * dispatches on the field number. It creates the target object only when first needed and stores
 * unrecognised fields as extension data, so a later Write can emit them again. Enum fields are
 * mapped to fixed wire numbers explicitly in both directions, and numbers outside that mapping
 * raise an enum exception.
 */
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel
{
	/// <summary>
	/// Serializes the two guardian lists as repeated, non-packed message fields 1 and 2. A null
	/// list and an empty list both produce no bytes, so a reader cannot tell them apart.
	/// </summary>
	private static void Write(global::net.velmevel.proto.AllianceGuardiansDetail value, ProtoWriter writer)
	{
		// The exact-type check rejects subclasses. Only the declared type's fields are written
		// below, so fields that a derived type adds would have no representation on the wire.
		if (value.GetType() != typeof(global::net.velmevel.proto.AllianceGuardiansDetail))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceGuardiansDetail), value.GetType());
		}
		List<global::net.velmevel.proto.AllianceGuardianInfo> ownGuardians = value.ownGuardians;
		if (ownGuardians != null)
		{
			foreach (global::net.velmevel.proto.AllianceGuardianInfo current in ownGuardians)
			{
				// Each element gets its own header. With wire type String, the header for field 1
				// is (1 << 3) | 2 = 10, followed by the element's byte length and then its bytes.
				ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
				// StartSubItem and EndSubItem bracket the nested write so the element is emitted
				// as a length-prefixed block. The token returned by StartSubItem must be handed to
				// the matching EndSubItem.
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				EvnoRia.Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<global::net.velmevel.proto.AllianceGuardianInfo> otherGuardians = value.otherGuardians;
		if (otherGuardians != null)
		{
			foreach (global::net.velmevel.proto.AllianceGuardianInfo current2 in otherGuardians)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
				EvnoRia.Write(current2, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		// Unknown fields captured by an earlier Read are written after all known fields, so fields
		// this code does not recognise survive a read-modify-write round trip.
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Fills value when one is passed in, otherwise builds a new instance. It never returns null,
	/// because input with no fields still reaches the creation step at the end.
	/// </summary>
	private static global::net.velmevel.proto.AllianceGuardiansDetail Read(global::net.velmevel.proto.AllianceGuardiansDetail value, ProtoReader reader)
	{
		int field;
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Fields may arrive in any order, and each one is dispatched on its number.
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					// Any field number other than 1 or 2 is kept as extension data rather than
					// skipped, so it can be written back out later.
					if (value == null)
					{
						global::net.velmevel.proto.AllianceGuardiansDetail allianceGuardiansDetail = new global::net.velmevel.proto.AllianceGuardiansDetail();
						// NoteObject registers the new instance with the reader as soon as it
						// exists, before any of its content is read.
						ProtoReader.NoteObject(allianceGuardiansDetail, reader);
						value = allianceGuardiansDetail;
					}
					reader.AppendExtensionData(value);
				}
				else
				{
					if (value == null)
					{
						global::net.velmevel.proto.AllianceGuardiansDetail allianceGuardiansDetail2 = new global::net.velmevel.proto.AllianceGuardiansDetail();
						ProtoReader.NoteObject(allianceGuardiansDetail2, reader);
						value = allianceGuardiansDetail2;
					}
					// When the object already holds a list, decoded guardians are appended to it,
					// so reading into a populated instance extends the list instead of replacing
					// it.
					List<global::net.velmevel.proto.AllianceGuardianInfo> otherGuardians = value.otherGuardians ?? new List<global::net.velmevel.proto.AllianceGuardianInfo>();
					// The current field number is remembered so the do-while can keep consuming
					// consecutive elements of the same repeated field. TryReadFieldHeader only
					// advances when the next header matches this number; otherwise the outer loop
					// picks up that header.
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the nested Read create a fresh AllianceGuardianInfo
						// for every element.
						global::net.velmevel.proto.AllianceGuardianInfo item = EvnoRia.Read((global::net.velmevel.proto.AllianceGuardianInfo)null, reader);
						ProtoReader.EndSubItem(token, reader);
						otherGuardians.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
				}
			}
			else
			{
				if (value == null)
				{
					global::net.velmevel.proto.AllianceGuardiansDetail allianceGuardiansDetail3 = new global::net.velmevel.proto.AllianceGuardiansDetail();
					ProtoReader.NoteObject(allianceGuardiansDetail3, reader);
					value = allianceGuardiansDetail3;
				}
				List<global::net.velmevel.proto.AllianceGuardianInfo> ownGuardians = value.ownGuardians ?? new List<global::net.velmevel.proto.AllianceGuardianInfo>();
				// Elements of field 1 that arrive in separate runs, split by other fields, are
				// each handled by a new pass through this branch and added in wire order.
				int fieldNumber2 = reader.FieldNumber;
				do
				{
					SubItemToken token2 = ProtoReader.StartSubItem(reader);
					global::net.velmevel.proto.AllianceGuardianInfo item2 = EvnoRia.Read((global::net.velmevel.proto.AllianceGuardianInfo)null, reader);
					ProtoReader.EndSubItem(token2, reader);
					ownGuardians.Add(item2);
				}
				while (reader.TryReadFieldHeader(fieldNumber2));
			}
		}
		// Reached when the message had no fields at all, so the caller gets an empty instance
		// rather than null.
		if (value == null)
		{
			global::net.velmevel.proto.AllianceGuardiansDetail allianceGuardiansDetail4 = new global::net.velmevel.proto.AllianceGuardiansDetail();
			ProtoReader.NoteObject(allianceGuardiansDetail4, reader);
			value = allianceGuardiansDetail4;
		}
		return value;
	}

	/// <summary>
	/// Writes the three strings only when they are non-null, but always writes level, position and
	/// activityPoint, even when zero. A written member therefore always carries fields 4 to 6.
	/// </summary>
	private static void Write(global::net.velmevel.proto.AllianceMember value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.AllianceMember))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceMember), value.GetType());
		}
		string userId = value.userId;
		if (userId != null)
		{
			// Only null suppresses the field; an empty string is still written, with a length of
			// zero.
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(userId, writer);
		}
		string name = value.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		string portrait = value.portrait;
		if (portrait != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(portrait, writer);
		}
		// The field 4 header is (4 << 3) | 0 = 32. A level of 5 is then written as the single
		// varint byte 5, while a negative level takes ten bytes, because int32 varints are
		// sign-extended to 64 bits.
		int level = value.level;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(level, writer);
		global::net.velmevel.proto.AlliancePosition position = value.position;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		// The enum is translated case by case instead of cast, so the wire numbers 0, 1 and 2 stay
		// fixed whatever the enum's underlying values are. Any other value goes to
		// ThrowEnumException.
		switch (position)
		{
		case global::net.velmevel.proto.AlliancePosition.AlliancePosMember:
			ProtoWriter.WriteInt32(0, writer);
			break;
		case global::net.velmevel.proto.AlliancePosition.AlliancePosOfficer:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case global::net.velmevel.proto.AlliancePosition.AlliancePosLeader:
			ProtoWriter.WriteInt32(2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, position);
			break;
		}
		int activityPoint = value.activityPoint;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
		ProtoWriter.WriteInt32(activityPoint, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// A string field overwrites the stored value only when ReadString yields non-null. A repeated
	/// scalar field simply overwrites, so the last occurrence on the wire wins.
	/// </summary>
	private static global::net.velmevel.proto.AllianceMember Read(global::net.velmevel.proto.AllianceMember value, ProtoReader reader)
	{
		int field;
		// The position local is reassigned in each mapped case before it is stored. The default
		// initialiser is only there for C# definite assignment, because the switch's default
		// branch does not assign it.
		global::net.velmevel.proto.AlliancePosition position = default(global::net.velmevel.proto.AlliancePosition);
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
							if (field != 5)
							{
								if (field != 6)
								{
									// Numbers beyond 6 fall through every comparison to here and
									// are stored as extension data.
									if (value == null)
									{
										global::net.velmevel.proto.AllianceMember allianceMember = new global::net.velmevel.proto.AllianceMember();
										ProtoReader.NoteObject(allianceMember, reader);
										value = allianceMember;
									}
									reader.AppendExtensionData(value);
								}
								else
								{
									if (value == null)
									{
										global::net.velmevel.proto.AllianceMember allianceMember2 = new global::net.velmevel.proto.AllianceMember();
										ProtoReader.NoteObject(allianceMember2, reader);
										value = allianceMember2;
									}
									value.activityPoint = reader.ReadInt32();
								}
							}
							else
							{
								if (value == null)
								{
									global::net.velmevel.proto.AllianceMember allianceMember3 = new global::net.velmevel.proto.AllianceMember();
									ProtoReader.NoteObject(allianceMember3, reader);
									value = allianceMember3;
								}
								// Wire value 1, for example, becomes AlliancePosOfficer. An
								// unmapped value such as 7 goes to ThrowEnumException, so an
								// unknown position stops the read instead of being preserved.
								int positionValue = reader.ReadInt32();
								switch (positionValue)
								{
								case 0:
									position = global::net.velmevel.proto.AlliancePosition.AlliancePosMember;
									break;
								case 1:
									position = global::net.velmevel.proto.AlliancePosition.AlliancePosOfficer;
									break;
								case 2:
									position = global::net.velmevel.proto.AlliancePosition.AlliancePosLeader;
									break;
								default:
									reader.ThrowEnumException(typeof(global::net.velmevel.proto.AlliancePosition), positionValue);
									break;
								}
								value.position = position;
							}
						}
						else
						{
							if (value == null)
							{
								global::net.velmevel.proto.AllianceMember allianceMember4 = new global::net.velmevel.proto.AllianceMember();
								ProtoReader.NoteObject(allianceMember4, reader);
								value = allianceMember4;
							}
							value.level = reader.ReadInt32();
						}
					}
					else
					{
						if (value == null)
						{
							global::net.velmevel.proto.AllianceMember allianceMember5 = new global::net.velmevel.proto.AllianceMember();
							ProtoReader.NoteObject(allianceMember5, reader);
							value = allianceMember5;
						}
						string portrait = reader.ReadString();
						if (portrait != null)
						{
							value.portrait = portrait;
						}
					}
				}
				else
				{
					if (value == null)
					{
						global::net.velmevel.proto.AllianceMember allianceMember6 = new global::net.velmevel.proto.AllianceMember();
						ProtoReader.NoteObject(allianceMember6, reader);
						value = allianceMember6;
					}
					string name = reader.ReadString();
					if (name != null)
					{
						value.name = name;
					}
				}
			}
			else
			{
				if (value == null)
				{
					global::net.velmevel.proto.AllianceMember allianceMember7 = new global::net.velmevel.proto.AllianceMember();
					ProtoReader.NoteObject(allianceMember7, reader);
					value = allianceMember7;
				}
				string userId = reader.ReadString();
				if (userId != null)
				{
					value.userId = userId;
				}
			}
		}
		if (value == null)
		{
			global::net.velmevel.proto.AllianceMember allianceMember8 = new global::net.velmevel.proto.AllianceMember();
			ProtoReader.NoteObject(allianceMember8, reader);
			value = allianceMember8;
		}
		return value;
	}

	/// <summary>
	/// Writes a bare enum as field 1 with the same 0 to 2 mapping used inside AllianceMember. The
	/// numbering has to change in every switch over this enum together, or readers and writers will
	/// disagree.
	/// </summary>
	private static void Write(global::net.velmevel.proto.AlliancePosition value, ProtoWriter writer)
	{
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		switch (value)
		{
		case global::net.velmevel.proto.AlliancePosition.AlliancePosMember:
			ProtoWriter.WriteInt32(0, writer);
			break;
		case global::net.velmevel.proto.AlliancePosition.AlliancePosOfficer:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case global::net.velmevel.proto.AlliancePosition.AlliancePosLeader:
			ProtoWriter.WriteInt32(2, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, value);
			break;
		}
	}

	/// <summary>
	/// Reads only the varint value, with no header loop, so the reader must already be past the
	/// field header. The incoming value argument is not consulted.
	/// </summary>
	private static global::net.velmevel.proto.AlliancePosition Read(global::net.velmevel.proto.AlliancePosition value, ProtoReader reader)
	{
		int positionValue = reader.ReadInt32();
		switch (positionValue)
		{
		case 0:
			return global::net.velmevel.proto.AlliancePosition.AlliancePosMember;
		case 1:
			return global::net.velmevel.proto.AlliancePosition.AlliancePosOfficer;
		case 2:
			return global::net.velmevel.proto.AlliancePosition.AlliancePosLeader;
		}
		reader.ThrowEnumException(typeof(global::net.velmevel.proto.AlliancePosition), positionValue);
		// This return is reached only if ThrowEnumException returns, and it then yields the enum's
		// default value.
		return default(global::net.velmevel.proto.AlliancePosition);
	}

	/// <summary>
	/// Writes chapter, endTime and state unconditionally, and the four message lists as repeated
	/// fields 4 to 7. Fields 8 and 9 are written only when their Specified flags are set.
	/// </summary>
	private static void Write(global::net.velmevel.proto.AllianceRaidsChapter value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.AllianceRaidsChapter))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceRaidsChapter), value.GetType());
		}
		int chapter = value.chapter;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(chapter, writer);
		long endTime = value.endTime;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		// WriteInt64 lets endTime exceed the int32 range. For non-negative values below 2^31, the
		// bytes are identical to an int32 encoding.
		ProtoWriter.WriteInt64(endTime, writer);
		global::net.velmevel.proto.AllianceRaidsState state = value.state;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		// State numbers 0 to 3 are mapped explicitly. This table must match the one in the Read
		// below and the one in the AllianceRaidsChapterBrief pair.
		switch (state)
		{
		case global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsLocked:
			ProtoWriter.WriteInt32(0, writer);
			break;
		case global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsInProcess:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsFinished:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsFailed:
			ProtoWriter.WriteInt32(3, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, state);
			break;
		}
		// The lists are written in field order 4, 5, 6, 7, each element with its own header. Each
		// list's elements therefore stay contiguous on the wire, and the reader's
		// TryReadFieldHeader loop takes a whole list in one pass.
		List<global::net.velmevel.proto.GameThingInfo> drops = value.drops;
		if (drops != null)
		{
			foreach (global::net.velmevel.proto.GameThingInfo current in drops)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(current, writer);
				EvnoRia.Write(current, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		List<global::net.velmevel.proto.AllianceRaidsRecord> records = value.records;
		if (records != null)
		{
			foreach (global::net.velmevel.proto.AllianceRaidsRecord current2 in records)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				SubItemToken token2 = ProtoWriter.StartSubItem(current2, writer);
				EvnoRia.Write(current2, writer);
				ProtoWriter.EndSubItem(token2, writer);
			}
		}
		List<global::net.velmevel.proto.AllianceRaidsTry> tries = value.tries;
		if (tries != null)
		{
			foreach (global::net.velmevel.proto.AllianceRaidsTry current3 in tries)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
				SubItemToken token3 = ProtoWriter.StartSubItem(current3, writer);
				EvnoRia.Write(current3, writer);
				ProtoWriter.EndSubItem(token3, writer);
			}
		}
		List<global::net.velmevel.proto.AllianceRaidsRequestQueue> requestQueues = value.requestQueues;
		if (requestQueues != null)
		{
			foreach (global::net.velmevel.proto.AllianceRaidsRequestQueue current4 in requestQueues)
			{
				ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
				SubItemToken token4 = ProtoWriter.StartSubItem(current4, writer);
				EvnoRia.Write(current4, writer);
				ProtoWriter.EndSubItem(token4, writer);
			}
		}
		// The Specified flag, not the value, decides presence: without the flag nothing is
		// written, even for a non-zero id. With the flag set, an id of 0 is still written, as
		// header 64 followed by byte 0.
		if (value.attackingBattleIdSpecified)
		{
			long attackingBattleId = value.attackingBattleId;
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt64(attackingBattleId, writer);
		}
		// everFinished follows the same rule. With the flag set, false is written as header 72 and
		// byte 0, and true as header 72 and byte 1.
		if (value.everFinishedSpecified)
		{
			bool everFinished = value.everFinished;
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(everFinished, writer);
		}
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Fields 8 and 9 set their Specified flags as they are read, so a chapter read and written
	/// again keeps them present only if they were present in the input.
	/// </summary>
	private static global::net.velmevel.proto.AllianceRaidsChapter Read(global::net.velmevel.proto.AllianceRaidsChapter value, ProtoReader reader)
	{
		int field;
		// As in AllianceMember, this local only carries the decoded enum from the switch to the
		// assignment.
		global::net.velmevel.proto.AllianceRaidsState state = default(global::net.velmevel.proto.AllianceRaidsState);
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
							if (field != 5)
							{
								if (field != 6)
								{
									if (field != 7)
									{
										if (field != 8)
										{
											if (field != 9)
											{
												if (value == null)
												{
													global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter = new global::net.velmevel.proto.AllianceRaidsChapter();
													ProtoReader.NoteObject(allianceRaidsChapter, reader);
													value = allianceRaidsChapter;
												}
												reader.AppendExtensionData(value);
											}
											else
											{
												if (value == null)
												{
													global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter2 = new global::net.velmevel.proto.AllianceRaidsChapter();
													ProtoReader.NoteObject(allianceRaidsChapter2, reader);
													value = allianceRaidsChapter2;
												}
												value.everFinished = reader.ReadBoolean();
												// Setting the flag alongside the value is what makes
												// the next Write emit field 9 again.
												value.everFinishedSpecified = true;
											}
										}
										else
										{
											if (value == null)
											{
												global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter3 = new global::net.velmevel.proto.AllianceRaidsChapter();
												ProtoReader.NoteObject(allianceRaidsChapter3, reader);
												value = allianceRaidsChapter3;
											}
											value.attackingBattleId = reader.ReadInt64();
											value.attackingBattleIdSpecified = true;
										}
									}
									else
									{
										if (value == null)
										{
											global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter4 = new global::net.velmevel.proto.AllianceRaidsChapter();
											ProtoReader.NoteObject(allianceRaidsChapter4, reader);
											value = allianceRaidsChapter4;
										}
										// Request queues, tries, records and drops all use the
										// same pattern: append to an existing list, decode each
										// element into a fresh object, and keep reading while the
										// next header has the same field number.
										List<global::net.velmevel.proto.AllianceRaidsRequestQueue> requestQueues = value.requestQueues ?? new List<global::net.velmevel.proto.AllianceRaidsRequestQueue>();
										int fieldNumber = reader.FieldNumber;
										do
										{
											SubItemToken token = ProtoReader.StartSubItem(reader);
											global::net.velmevel.proto.AllianceRaidsRequestQueue item = EvnoRia.Read((global::net.velmevel.proto.AllianceRaidsRequestQueue)null, reader);
											ProtoReader.EndSubItem(token, reader);
											requestQueues.Add(item);
										}
										while (reader.TryReadFieldHeader(fieldNumber));
									}
								}
								else
								{
									if (value == null)
									{
										global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter5 = new global::net.velmevel.proto.AllianceRaidsChapter();
										ProtoReader.NoteObject(allianceRaidsChapter5, reader);
										value = allianceRaidsChapter5;
									}
									List<global::net.velmevel.proto.AllianceRaidsTry> tries = value.tries ?? new List<global::net.velmevel.proto.AllianceRaidsTry>();
									int fieldNumber2 = reader.FieldNumber;
									do
									{
										SubItemToken token2 = ProtoReader.StartSubItem(reader);
										global::net.velmevel.proto.AllianceRaidsTry item2 = EvnoRia.Read((global::net.velmevel.proto.AllianceRaidsTry)null, reader);
										ProtoReader.EndSubItem(token2, reader);
										tries.Add(item2);
									}
									while (reader.TryReadFieldHeader(fieldNumber2));
								}
							}
							else
							{
								if (value == null)
								{
									global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter6 = new global::net.velmevel.proto.AllianceRaidsChapter();
									ProtoReader.NoteObject(allianceRaidsChapter6, reader);
									value = allianceRaidsChapter6;
								}
								List<global::net.velmevel.proto.AllianceRaidsRecord> records = value.records ?? new List<global::net.velmevel.proto.AllianceRaidsRecord>();
								int fieldNumber3 = reader.FieldNumber;
								do
								{
									SubItemToken token3 = ProtoReader.StartSubItem(reader);
									global::net.velmevel.proto.AllianceRaidsRecord item3 = EvnoRia.Read((global::net.velmevel.proto.AllianceRaidsRecord)null, reader);
									ProtoReader.EndSubItem(token3, reader);
									records.Add(item3);
								}
								while (reader.TryReadFieldHeader(fieldNumber3));
							}
						}
						else
						{
							if (value == null)
							{
								global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter7 = new global::net.velmevel.proto.AllianceRaidsChapter();
								ProtoReader.NoteObject(allianceRaidsChapter7, reader);
								value = allianceRaidsChapter7;
							}
							List<global::net.velmevel.proto.GameThingInfo> drops = value.drops ?? new List<global::net.velmevel.proto.GameThingInfo>();
							int fieldNumber4 = reader.FieldNumber;
							do
							{
								SubItemToken token4 = ProtoReader.StartSubItem(reader);
								global::net.velmevel.proto.GameThingInfo item4 = EvnoRia.Read((global::net.velmevel.proto.GameThingInfo)null, reader);
								ProtoReader.EndSubItem(token4, reader);
								drops.Add(item4);
							}
							while (reader.TryReadFieldHeader(fieldNumber4));
						}
					}
					else
					{
						if (value == null)
						{
							global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter8 = new global::net.velmevel.proto.AllianceRaidsChapter();
							ProtoReader.NoteObject(allianceRaidsChapter8, reader);
							value = allianceRaidsChapter8;
						}
						// State 2, for example, becomes AllianceRaidsFinished. Any number outside
						// 0 to 3 throws, so a state unknown to this table makes the read fail
						// instead of defaulting.
						int stateValue = reader.ReadInt32();
						switch (stateValue)
						{
						case 0:
							state = global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsLocked;
							break;
						case 1:
							state = global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsInProcess;
							break;
						case 2:
							state = global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsFinished;
							break;
						case 3:
							state = global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsFailed;
							break;
						default:
							reader.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceRaidsState), stateValue);
							break;
						}
						value.state = state;
					}
				}
				else
				{
					if (value == null)
					{
						global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter9 = new global::net.velmevel.proto.AllianceRaidsChapter();
						ProtoReader.NoteObject(allianceRaidsChapter9, reader);
						value = allianceRaidsChapter9;
					}
					// Read as a 64-bit varint to match the WriteInt64 used for endTime.
					value.endTime = reader.ReadInt64();
				}
			}
			else
			{
				if (value == null)
				{
					global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter10 = new global::net.velmevel.proto.AllianceRaidsChapter();
					ProtoReader.NoteObject(allianceRaidsChapter10, reader);
					value = allianceRaidsChapter10;
				}
				value.chapter = reader.ReadInt32();
			}
		}
		// Guarantees a non-null result for input with no fields, as in the other Read methods.
		if (value == null)
		{
			global::net.velmevel.proto.AllianceRaidsChapter allianceRaidsChapter11 = new global::net.velmevel.proto.AllianceRaidsChapter();
			ProtoReader.NoteObject(allianceRaidsChapter11, reader);
			value = allianceRaidsChapter11;
		}
		return value;
	}

	/// <summary>
	/// Writes all three fields unconditionally. The state is field 2 here, not field 3 as in
	/// AllianceRaidsChapter, though both use the same state numbering.
	/// </summary>
	private static void Write(global::net.velmevel.proto.AllianceRaidsChapterBrief value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.AllianceRaidsChapterBrief))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceRaidsChapterBrief), value.GetType());
		}
		int chapter = value.chapter;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
		ProtoWriter.WriteInt32(chapter, writer);
		global::net.velmevel.proto.AllianceRaidsState state = value.state;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
		switch (state)
		{
		case global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsLocked:
			ProtoWriter.WriteInt32(0, writer);
			break;
		case global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsInProcess:
			ProtoWriter.WriteInt32(1, writer);
			break;
		case global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsFinished:
			ProtoWriter.WriteInt32(2, writer);
			break;
		case global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsFailed:
			ProtoWriter.WriteInt32(3, writer);
			break;
		default:
			ProtoWriter.ThrowEnumException(writer, state);
			break;
		}
		// progress is written even when zero, so field 3 is always present.
		int progress = value.progress;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(progress, writer);
		ProtoWriter.AppendExtensionData(value, writer);
	}

	/// <summary>
	/// Same dispatch scheme as the chapter reader, with the state switch on field 2 and anything
	/// beyond field 3 kept as extension data.
	/// </summary>
	private static global::net.velmevel.proto.AllianceRaidsChapterBrief Read(global::net.velmevel.proto.AllianceRaidsChapterBrief value, ProtoReader reader)
	{
		int field;
		global::net.velmevel.proto.AllianceRaidsState state = default(global::net.velmevel.proto.AllianceRaidsState);
		while ((field = reader.ReadFieldHeader()) > 0)
		{
			if (field != 1)
			{
				if (field != 2)
				{
					if (field != 3)
					{
						if (value == null)
						{
							global::net.velmevel.proto.AllianceRaidsChapterBrief allianceRaidsChapterBrief = new global::net.velmevel.proto.AllianceRaidsChapterBrief();
							ProtoReader.NoteObject(allianceRaidsChapterBrief, reader);
							value = allianceRaidsChapterBrief;
						}
						reader.AppendExtensionData(value);
					}
					else
					{
						if (value == null)
						{
							global::net.velmevel.proto.AllianceRaidsChapterBrief allianceRaidsChapterBrief2 = new global::net.velmevel.proto.AllianceRaidsChapterBrief();
							ProtoReader.NoteObject(allianceRaidsChapterBrief2, reader);
							value = allianceRaidsChapterBrief2;
						}
						value.progress = reader.ReadInt32();
					}
				}
				else
				{
					if (value == null)
					{
						global::net.velmevel.proto.AllianceRaidsChapterBrief allianceRaidsChapterBrief3 = new global::net.velmevel.proto.AllianceRaidsChapterBrief();
						ProtoReader.NoteObject(allianceRaidsChapterBrief3, reader);
						value = allianceRaidsChapterBrief3;
					}
					int stateValue = reader.ReadInt32();
					switch (stateValue)
					{
					case 0:
						state = global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsLocked;
						break;
					case 1:
						state = global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsInProcess;
						break;
					case 2:
						state = global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsFinished;
						break;
					case 3:
						state = global::net.velmevel.proto.AllianceRaidsState.AllianceRaidsFailed;
						break;
					default:
						reader.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceRaidsState), stateValue);
						break;
					}
					value.state = state;
				}
			}
			else
			{
				if (value == null)
				{
					global::net.velmevel.proto.AllianceRaidsChapterBrief allianceRaidsChapterBrief4 = new global::net.velmevel.proto.AllianceRaidsChapterBrief();
					ProtoReader.NoteObject(allianceRaidsChapterBrief4, reader);
					value = allianceRaidsChapterBrief4;
				}
				value.chapter = reader.ReadInt32();
			}
		}
		if (value == null)
		{
			global::net.velmevel.proto.AllianceRaidsChapterBrief allianceRaidsChapterBrief5 = new global::net.velmevel.proto.AllianceRaidsChapterBrief();
			ProtoReader.NoteObject(allianceRaidsChapterBrief5, reader);
			value = allianceRaidsChapterBrief5;
		}
		return value;
	}

	/// <summary>
	/// Writes userId and name only when they are non-null, and always writes the three int fields.
	/// Field 3, protrait, is an int written as a varint here, unlike AllianceMember's field 3,
	/// which is a string, so the two messages' field 3 cannot be read interchangeably.
	/// </summary>
	private static void Write(global::net.velmevel.proto.AllianceRaidsContribution value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.AllianceRaidsContribution))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.AllianceRaidsContribution), value.GetType());
		}
		string userId = value.userId;
		if (userId != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
			ProtoWriter.WriteString(userId, writer);
		}
		string name = value.name;
		if (name != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(name, writer);
		}
		int protrait = value.protrait;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
		ProtoWriter.WriteInt32(protrait, writer);
		int level = value.level;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
		ProtoWriter.WriteInt32(level, writer);
		// A contribution of 300 becomes header 40 followed by the varint bytes 0xAC 0x02: the low
		// seven bits, with the continuation bit set, then the remaining bits.
		int contribution = value.contribution;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
		ProtoWriter.WriteInt32(contribution, writer);
		// Written last, after all known fields, as in every Write here.
		ProtoWriter.AppendExtensionData(value, writer);
	}
}
