/*
 * Converts a set of combat, replay, item-combining and crusade messages to and from the protobuf
 * wire format, with one static Write and one static Read overload per message type inside the
 * EvnoRia type model. Each Write first rejects any runtime subtype, then emits its fields in
 * ascending field-number order. Nested messages go into length-prefixed sub-items through the
 * matching Write overload, and stored unknown fields are replayed last. Each Read loops over field
 * headers until the reader reports zero, creates the target lazily, dispatches on field number and
 * keeps unrecognised fields as extension data so a later Write can send them on. Nested reads and
 * writes must always be bracketed by StartSubItem and EndSubItem so the reader or writer stays
 * positioned inside the child's bytes.
 */
using ProtoBuf.Meta;

public sealed partial class EvnoRia: TypeModel
{
	/// <summary>
	/// Writes the opponents as repeated field 1, one length-delimited entry per element in list
	/// order. A null list and an empty list both produce no bytes for this field, so a reader
	/// cannot tell them apart.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombatOpponentListRsp value, global::ProtoBuf.ProtoWriter writer)
	{
		// The exact type check makes a derived instance throw instead of being written with only
		// the base fields, so the bytes never silently lose subtype data.
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombatOpponentListRsp))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatOpponentListRsp), value.GetType());
		global::System.Collections.Generic.List<global::net.velmevel.proto.CombatOpponentInfo> opponents;
		// The null check is needed because the list is optional; every element reuses field number
		// 1, and that is what makes the field repeated on the wire.
		if ((opponents = value.opponents) != null)
			foreach (var opponent in opponents)
			{
				// WireType.String marks a length-delimited payload; StartSubItem opens it and
				// returns a token that EndSubItem needs to close the same nested item and settle
				// its length.
				global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var token = global::ProtoBuf.ProtoWriter.StartSubItem(opponent, writer);
				// Overload resolution on the element's static type picks the CombatOpponentInfo
				// Write, which writes the element's own fields inside the open sub-item.
				Write(opponent, writer);
				global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
			}
		// Re-emits unknown fields kept on the message from an earlier read, after all known
		// fields, so a message can pass through this client without losing data.
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// value is either an instance to merge into or null; the method always returns a non-null
	/// instance, filled from the fields present in the payload.
	/// </summary>
	private static global::net.velmevel.proto.MsgCombatOpponentListRsp Read(global::net.velmevel.proto.MsgCombatOpponentListRsp value, global::ProtoBuf.ProtoReader reader)
	{
		// ReadFieldHeader returns the next field number and 0 once the current message or sub-item
		// has no bytes left, which ends the loop.
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						// The instance is created only when a field actually arrives, and again
						// after the loop if none did; NoteObject registers each new instance with
						// the reader.
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatOpponentListRsp();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						global::System.Collections.Generic.List<global::net.velmevel.proto.CombatOpponentInfo> opponents;
						// An existing list on the message is reused so that new entries are
						// appended after earlier ones; otherwise a fresh list is started for this
						// batch.
						if ((opponents = value.opponents) == null)
							opponents = new global::System.Collections.Generic.List<global::net.velmevel.proto.CombatOpponentInfo>();
						// Remembers field 1 so the do-while can read consecutive entries without
						// going back through the switch; TryReadFieldHeader consumes the next
						// header only when it carries this same number.
						var repeatedField = reader.FieldNumber;
						do
						{
							var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
							// Each entry is read inside its own sub-item bounds, with null passed
							// so the CombatOpponentInfo overload is not given an existing element
							// to merge into.
							var opponent = Read((global::net.velmevel.proto.CombatOpponentInfo)null, reader);
							global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
							opponents.Add(opponent);
						} while (reader.TryReadFieldHeader(repeatedField));
						// continue returns to ReadFieldHeader, which picks up the header that
						// TryReadFieldHeader declined, or gets 0 at the end of the payload.
						continue;
					}
				// Any field number not handled above is stored as extension data rather than
				// skipped, so Write can send it back out unchanged.
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCombatOpponentListRsp();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		// Reached only when the payload held no fields at all, for example a zero-length message,
		// so callers still receive an instance.
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombatOpponentListRsp();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// battleId goes out as field 1 even when it is zero, because no default check guards it;
	/// replayMode follows as field 2.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombatReplayReq value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombatReplayReq))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatReplayReq), value.GetType());
		var battleId = value.battleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(battleId, writer);
		var replayMode = value.replayMode;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		{
			// Only the enum values 0, 1 and 2 are accepted, each written as the same integer, so
			// mode 2 is sent as varint 2; any other value cast into the enum throws instead of
			// being sent.
			switch ((int)replayMode)
			{
				case 0:
					global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case 1:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case 2:
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					// ThrowEnumException reports the out-of-range mode and ends the write by
					// throwing.
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, replayMode);
					break;
			}
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCombatReplayReq Read(global::net.velmevel.proto.MsgCombatReplayReq value, global::ProtoBuf.ProtoReader reader)
	{
		// Holds the decoded mode; it starts at the enum default and is only stored on the message
		// when field 2 is present.
		global::net.velmevel.proto.ReplayMode replayMode = default(global::net.velmevel.proto.ReplayMode);
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplayReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// The Int64 comes from a varint; if field 1 appears twice, the later value
						// overwrites the earlier one, so the last occurrence wins.
						var battleId = reader.ReadInt64();
						value.battleId = battleId;
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplayReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						var modeValue = reader.ReadInt32();
						// Wire values outside 0 to 2 throw instead of being stored as an undefined
						// enum member, which mirrors the check in the matching Write.
						switch (modeValue)
						{
							case 0:
							case 1:
							case 2:
								replayMode = (global::net.velmevel.proto.ReplayMode)modeValue;
								break;
							default:
								reader.ThrowEnumException(typeof(global::net.velmevel.proto.ReplayMode), modeValue);
								break;
						}
						value.replayMode = replayMode;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCombatReplayReq();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombatReplayReq();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// Carries the same battleId and replayMode fields as the request, plus two optional nested
	/// messages: replayData as field 3 and replayInfo as field 4, each skipped when null.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombatReplayRsp value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombatReplayRsp))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatReplayRsp), value.GetType());
		var battleId = value.battleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(battleId, writer);
		var replayMode = value.replayMode;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		{
			switch ((int)replayMode)
			{
				case 0:
					global::ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case 1:
					global::ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case 2:
					global::ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					global::ProtoBuf.ProtoWriter.ThrowEnumException(writer, replayMode);
					break;
			}
		}
		global::net.velmevel.proto.MsgCombatCommandSet replayData;
		if ((replayData = value.replayData) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
			var token = global::ProtoBuf.ProtoWriter.StartSubItem(replayData, writer);
			// The MsgCombatCommandSet overload writes the nested fields between the sub-item start
			// and end.
			Write(replayData, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::net.velmevel.proto.MatchRecord replayInfo;
		if ((replayInfo = value.replayInfo) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer);
			var token = global::ProtoBuf.ProtoWriter.StartSubItem(replayInfo, writer);
			// The MatchRecord overload writes replayInfo's own fields inside the sub-item opened
			// for field 4.
			Write(replayInfo, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCombatReplayRsp Read(global::net.velmevel.proto.MsgCombatReplayRsp value, global::ProtoBuf.ProtoReader reader)
	{
		global::net.velmevel.proto.ReplayMode replayMode = default(global::net.velmevel.proto.ReplayMode);
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplayRsp();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						var battleId = reader.ReadInt64();
						value.battleId = battleId;
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplayRsp();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						var modeValue = reader.ReadInt32();
						// Same 0 to 2 range check as the request's reader, applied to the
						// response's replayMode.
						switch (modeValue)
						{
							case 0:
							case 1:
							case 2:
								replayMode = (global::net.velmevel.proto.ReplayMode)modeValue;
								break;
							default:
								reader.ThrowEnumException(typeof(global::net.velmevel.proto.ReplayMode), modeValue);
								break;
						}
						value.replayMode = replayMode;
						break;
					}
				case 3:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplayRsp();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Passing the current replayData lets a repeated field 3 merge into the
						// same object rather than replace it, and the null check keeps an existing
						// reference from being overwritten with null.
						var existing = value.replayData;
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						var replayData = Read(existing, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (replayData != null)
							value.replayData = replayData;
						break;
					}
				case 4:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplayRsp();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Merges field 4 into any existing replayInfo the same way field 3 does
						// for replayData.
						var existing = value.replayInfo;
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						var replayInfo = Read(existing, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (replayInfo != null)
							value.replayInfo = replayInfo;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCombatReplayRsp();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombatReplayRsp();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// userId is written as field 1 only when non-null, so an empty string is still sent while null
	/// sends nothing; battleId is always sent as field 2.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombatReplaySummaryReq value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombatReplaySummaryReq))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatReplaySummaryReq), value.GetType());
		string userId;
		if ((userId = value.userId) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(userId, writer);
		}
		var battleId = value.battleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(battleId, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCombatReplaySummaryReq Read(global::net.velmevel.proto.MsgCombatReplaySummaryReq value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplaySummaryReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// If ReadString returns null, the existing userId stays in place; a
						// repeated field 1 replaces it with the later string.
						var userId = reader.ReadString();
						if (userId != null)
							value.userId = userId;
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplaySummaryReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// The battleId read works like the one in the replay request: a varint
						// Int64 where the last occurrence wins.
						var battleId = reader.ReadInt64();
						value.battleId = battleId;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCombatReplaySummaryReq();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombatReplaySummaryReq();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// Pairs an optional userId string, field 1, with an optional nested matchRecord, field 2; each
	/// is written only when non-null.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombatReplaySummaryRsp value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombatReplaySummaryRsp))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatReplaySummaryRsp), value.GetType());
		string userId;
		if ((userId = value.userId) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(userId, writer);
		}
		global::net.velmevel.proto.MatchRecord matchRecord;
		if ((matchRecord = value.matchRecord) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
			var token = global::ProtoBuf.ProtoWriter.StartSubItem(matchRecord, writer);
			// The nested record's bytes are produced by the MatchRecord overload, the same one
			// used for replayInfo in the replay response.
			Write(matchRecord, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCombatReplaySummaryRsp Read(global::net.velmevel.proto.MsgCombatReplaySummaryRsp value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplaySummaryRsp();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						var userId = reader.ReadString();
						if (userId != null)
							value.userId = userId;
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatReplaySummaryRsp();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// The existing matchRecord is handed to the nested Read so repeated field
						// 2 data merges into it; a null result leaves the field as it was.
						var existing = value.matchRecord;
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						var matchRecord = Read(existing, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (matchRecord != null)
							value.matchRecord = matchRecord;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCombatReplaySummaryRsp();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombatReplaySummaryRsp();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// A single field: battleId, sent as a varint Int64 under field 1 whether or not it is zero.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombatStartReq value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombatStartReq))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatStartReq), value.GetType());
		var battleId = value.battleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(battleId, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCombatStartReq Read(global::net.velmevel.proto.MsgCombatStartReq value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatStartReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// battleId is the only known field; every other number falls through to
						// the extension-data path below.
						var battleId = reader.ReadInt64();
						value.battleId = battleId;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCombatStartReq();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombatStartReq();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// This message has no known fields, so only stored unknown fields are written; a freshly built
	/// instance therefore serialises to zero bytes.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombatStartRsp value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombatStartRsp))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatStartRsp), value.GetType());
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	/// <summary>
	/// Without known field numbers there is no switch: every field read is kept as extension data,
	/// and an empty payload still yields a new instance.
	/// </summary>
	private static global::net.velmevel.proto.MsgCombatStartRsp Read(global::net.velmevel.proto.MsgCombatStartRsp value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			if (value == null)
			{
				value = new global::net.velmevel.proto.MsgCombatStartRsp();
				global::ProtoBuf.ProtoReader.NoteObject(value, reader);
			}
			reader.AppendExtensionData(value);
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombatStartRsp();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// Same layout as the start request: battleId as field 1, always written.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombatSurrenderReq value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombatSurrenderReq))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatSurrenderReq), value.GetType());
		var battleId = value.battleId;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(battleId, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCombatSurrenderReq Read(global::net.velmevel.proto.MsgCombatSurrenderReq value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombatSurrenderReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// As in the other battleId readers, a duplicate field 1 overwrites the
						// earlier value.
						var battleId = reader.ReadInt64();
						value.battleId = battleId;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCombatSurrenderReq();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombatSurrenderReq();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// combine is the only field, a string under field 1, and it is left out entirely when null.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCombineItemReq value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCombineItemReq))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombineItemReq), value.GetType());
		string combine;
		if ((combine = value.combine) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			global::ProtoBuf.ProtoWriter.WriteString(combine, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCombineItemReq Read(global::net.velmevel.proto.MsgCombineItemReq value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCombineItemReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// A non-null string replaces any combine already on the instance; a null
						// read leaves it untouched.
						var combine = reader.ReadString();
						if (combine != null)
							value.combine = combine;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCombineItemReq();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCombineItemReq();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// round is written as an Int32 varint under field 1 every time; under the protobuf varint
	/// rules a negative round takes ten bytes because it is sign-extended.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCrusaderChestOpenReq value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCrusaderChestOpenReq))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCrusaderChestOpenReq), value.GetType());
		var round = value.round;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt32(round, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCrusaderChestOpenReq Read(global::net.velmevel.proto.MsgCrusaderChestOpenReq value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCrusaderChestOpenReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// ReadInt32 reverses the Int32 encoding used by the matching Write, and
						// the last field 1 seen wins.
						var round = reader.ReadInt32();
						value.round = round;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCrusaderChestOpenReq();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCrusaderChestOpenReq();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	private static void Write(global::net.velmevel.proto.MsgCrusaderNty value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCrusaderNty))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCrusaderNty), value.GetType());
		// The Crusader state is nested as field 1 only when non-null; stillNeedWaitTime is guarded
		// by its Specified flag rather than by a value check.
		global::net.velmevel.proto.Crusader state;
		if ((state = value.state) != null)
		{
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			var token = global::ProtoBuf.ProtoWriter.StartSubItem(state, writer);
			Write(state, writer);
			global::ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		// Because the flag, not the value, gates field 2, a zero wait time can be sent
		// deliberately while an unset one sends nothing.
		if (value.stillNeedWaitTimeSpecified)
		{
			var stillNeedWaitTime = value.stillNeedWaitTime;
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
			global::ProtoBuf.ProtoWriter.WriteInt64(stillNeedWaitTime, writer);
		}
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCrusaderNty Read(global::net.velmevel.proto.MsgCrusaderNty value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCrusaderNty();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						var existing = value.state;
						var token = global::ProtoBuf.ProtoReader.StartSubItem(reader);
						// The Crusader overload reads into the existing state when there is one,
						// so several field 1 chunks combine into one object.
						var state = Read(existing, reader);
						global::ProtoBuf.ProtoReader.EndSubItem(token, reader);
						if (state != null)
							value.state = state;
						break;
					}
				case 2:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCrusaderNty();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Setting the Specified flag after the read means any received value, zero
						// included, will be written back by Write; without field 2 the flag keeps
						// its previous setting.
						var stillNeedWaitTime = reader.ReadInt64();
						value.stillNeedWaitTime = stillNeedWaitTime;
						value.stillNeedWaitTimeSpecified = true;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCrusaderNty();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCrusaderNty();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
	/// <summary>
	/// restartTime is always written as an Int64 varint under field 1, with no Specified flag, so
	/// zero is sent like any other value.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgCrusaderRestartReq value, global::ProtoBuf.ProtoWriter writer)
	{
		if (value.GetType() != typeof(global::net.velmevel.proto.MsgCrusaderRestartReq))
			ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCrusaderRestartReq), value.GetType());
		var restartTime = value.restartTime;
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		global::ProtoBuf.ProtoWriter.WriteInt64(restartTime, writer);
		global::ProtoBuf.ProtoWriter.AppendExtensionData(value, writer);
	}
	private static global::net.velmevel.proto.MsgCrusaderRestartReq Read(global::net.velmevel.proto.MsgCrusaderRestartReq value, global::ProtoBuf.ProtoReader reader)
	{
		for (var field = 0; (field = reader.ReadFieldHeader()) > 0; )
		{
			switch (field)
			{
				case 1:
					{
						if (value == null)
						{
							value = new global::net.velmevel.proto.MsgCrusaderRestartReq();
							global::ProtoBuf.ProtoReader.NoteObject(value, reader);
						}
						// Like the other single Int64 fields in this type model, a later field 1
						// overwrites an earlier restartTime.
						var restartTime = reader.ReadInt64();
						value.restartTime = restartTime;
						break;
					}
				default:
					if (value == null)
					{
						value = new global::net.velmevel.proto.MsgCrusaderRestartReq();
						global::ProtoBuf.ProtoReader.NoteObject(value, reader);
					}
					reader.AppendExtensionData(value);
					break;
			}
		}
		if (value == null)
		{
			value = new global::net.velmevel.proto.MsgCrusaderRestartReq();
			global::ProtoBuf.ProtoReader.NoteObject(value, reader);
		}
		return value;
	}
}
