/*
 * Binary Protocol Buffers encoding and decoding for a set of tutorial, user, tournament and player
 * message types, written as static Write and Read overloads on a protobuf-net TypeModel. Each
 * Write first rejects any runtime subtype. It then emits each field as a tag plus wire type
 * followed by the value, and ends with the object's stored extension data. Each Read loops over
 * field headers until the end of the current message, creating the target object on the first
 * field it meets and registering it with the reader through NoteObject. Fields with unknown tags
 * go to extension storage, so Read and Write together carry them through a round trip. Nested
 * messages are always bracketed by a StartSubItem call and an EndSubItem call that share a token,
 * with the nested Read or Write overload called between them.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;
using ProtoBuf;
using ProtoBuf.Meta;


public sealed partial class EvnoRia : TypeModel
{
	/// <summary>
	/// Decodes into obj when the caller passes one, so fields from the stream overwrite or merge
	/// into it; with null it builds a new instance. Field 1 is the only known tag and holds a
	/// nested Tournament message.
	/// </summary>
	private static MsgTournamentQueryRsp Read(MsgTournamentQueryRsp obj, ProtoReader source)
	{
		int fieldTag;
		// ReadFieldHeader returns 0 once the current message or sub-item is used up, which ends
		// the loop; the tag in hand picks the branch.
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				// The object is created lazily, so one that is passed in is kept, and a new one is
				// registered with the reader before any of its fields are filled.
				if (obj == null)
				{
					MsgTournamentQueryRsp newObj = new MsgTournamentQueryRsp();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				Tournament value = obj.local;
				// The token from StartSubItem must go back to EndSubItem after the nested read,
				// which returns the reader to the outer message's bounds; reading outer fields
				// without that step would misread the stream.
				SubItemToken readerToken = ProtoReader.StartSubItem(source);
				// Passing the current value lets the nested Read merge into an existing Tournament
				// rather than replace it, and the result is kept only when non-null.
				Tournament value2 = EvnoRia.Read(value, source);
				ProtoReader.EndSubItem(readerToken, source);
				if (value2 != null)
				{
					obj.local = value2;
				}
			}
			else
			{
				if (obj == null)
				{
					MsgTournamentQueryRsp newObj2 = new MsgTournamentQueryRsp();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				// An unknown tag is kept as extension data on obj instead of being dropped, so a
				// later Write can emit it again.
				source.AppendExtensionData(obj);
			}
		}
		// A message with no fields at all, such as a zero-length sub-item, still yields a new
		// empty instance, so this Read never returns null.
		if (obj == null)
		{
			MsgTournamentQueryRsp newObj3 = new MsgTournamentQueryRsp();
			ProtoReader.NoteObject(newObj3, source);
			obj = newObj3;
		}
		return obj;
	}

	private static void Write(MsgTournamentStageReq obj, ProtoWriter dest)
	{
		// Only the exact type is accepted, because this writer knows only these fields; a derived
		// object would lose its extra fields, so ThrowUnexpectedSubtype is raised instead.
		if (obj.GetType() != typeof(MsgTournamentStageReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MsgTournamentStageReq), obj.GetType());
		}
		string value = obj.id;
		// A null id writes no field at all, so a reader leaves id at whatever value its object
		// already holds.
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		// Extension data goes after the known fields, putting any unknown fields captured by an
		// earlier Read back into the output.
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static MsgTournamentStageReq Read(MsgTournamentStageReq obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					MsgTournamentStageReq newObj = new MsgTournamentStageReq();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				// The null check on the read string keeps an existing id when no value comes back.
				string value = source.ReadString();
				if (value != null)
				{
					obj.id = value;
				}
			}
			else
			{
				if (obj == null)
				{
					MsgTournamentStageReq newObj2 = new MsgTournamentStageReq();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			MsgTournamentStageReq newObj3 = new MsgTournamentStageReq();
			ProtoReader.NoteObject(newObj3, source);
			obj = newObj3;
		}
		return obj;
	}

	private static void Write(MsgTutorialLessonComplete obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(MsgTutorialLessonComplete))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MsgTutorialLessonComplete), obj.GetType());
		}
		// lessonName follows the same optional-string rule: null writes nothing, and any other
		// value becomes field 1.
		string value = obj.lessonName;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static MsgTutorialLessonComplete Read(MsgTutorialLessonComplete obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					MsgTutorialLessonComplete newObj = new MsgTutorialLessonComplete();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				// Reading the same tag twice leaves the last lessonName seen.
				string value = source.ReadString();
				if (value != null)
				{
					obj.lessonName = value;
				}
			}
			else
			{
				if (obj == null)
				{
					MsgTutorialLessonComplete newObj2 = new MsgTutorialLessonComplete();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			MsgTutorialLessonComplete newObj3 = new MsgTutorialLessonComplete();
			ProtoReader.NoteObject(newObj3, source);
			obj = newObj3;
		}
		return obj;
	}

	private static void Write(MsgTutorialLessonUpdate obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(MsgTutorialLessonUpdate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MsgTutorialLessonUpdate), obj.GetType());
		}
		// Each MsgLessonInfo in the list is written as its own field 1 rather than as one packed
		// block, so a null list and an empty list both produce no field 1.
		List<MsgLessonInfo> value = obj.lessonList;
		if (value != null)
		{
			List<MsgLessonInfo>.Enumerator enumerator = value.GetEnumerator();
			while (enumerator.MoveNext())
			{
				MsgLessonInfo subItem = enumerator.Current;
				// WireType.String is the length-delimited wire type, which protobuf uses for
				// nested messages as well as text.
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				// StartSubItem opens the length-prefixed block for the element, and EndSubItem
				// closes it with the same token once the element's bytes are written.
				SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
				EvnoRia.Write(subItem, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static MsgTutorialLessonUpdate Read(MsgTutorialLessonUpdate obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					MsgTutorialLessonUpdate newObj = new MsgTutorialLessonUpdate();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				// A list already on obj is appended to, so decoding into an existing object adds
				// elements after the ones it holds.
				List<MsgLessonInfo> list = obj.lessonList;
				if (list == null)
				{
					list = new List<MsgLessonInfo>();
				}
				// The field number is kept so that the do-while can take a run of consecutive
				// elements at once. TryReadFieldHeader consumes the next header only when it
				// carries this same number. For the tags 1,1,1,2, three elements are read here and
				// tag 2 is left for the outer loop.
				int tmpId2 = source.FieldNumber;
				do
				{
					SubItemToken readerToken = ProtoReader.StartSubItem(source);
					// Passing null makes each element a new MsgLessonInfo, with no merge into an
					// earlier element.
					MsgLessonInfo item = EvnoRia.Read((MsgLessonInfo)null, source);
					ProtoReader.EndSubItem(readerToken, source);
					list.Add(item);
				}
				while (source.TryReadFieldHeader(tmpId2));
			}
			else
			{
				if (obj == null)
				{
					MsgTutorialLessonUpdate newObj2 = new MsgTutorialLessonUpdate();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			MsgTutorialLessonUpdate newObj3 = new MsgTutorialLessonUpdate();
			ProtoReader.NoteObject(newObj3, source);
			obj = newObj3;
		}
		return obj;
	}

	private static void Write(MsgTutorialReset obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(MsgTutorialReset))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MsgTutorialReset), obj.GetType());
		}
		// Unlike the optional strings, the bool is written even when false, so field 1 is always
		// present.
		bool value = obj.reset;
		// A bool is encoded as a varint, 0 or 1, and that takes one byte after the tag.
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteBoolean(value, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static MsgTutorialReset Read(MsgTutorialReset obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					MsgTutorialReset newObj = new MsgTutorialReset();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				bool value = source.ReadBoolean();
				// A bool is assigned without any null check; reading the tag again overwrites it,
				// so the last value wins.
				obj.reset = value;
			}
			else
			{
				if (obj == null)
				{
					MsgTutorialReset newObj2 = new MsgTutorialReset();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			MsgTutorialReset newObj3 = new MsgTutorialReset();
			ProtoReader.NoteObject(newObj3, source);
			obj = newObj3;
		}
		return obj;
	}

	private static void Write(MsgUserOptionSettings obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(MsgUserOptionSettings))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MsgUserOptionSettings), obj.GetType());
		}
		// The nested UserSettings is written only when it is non-null, as one length-delimited
		// field 1.
		UserSettings value = obj.settings;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			SubItemToken token = ProtoWriter.StartSubItem(value, dest);
			EvnoRia.Write(value, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static MsgUserOptionSettings Read(MsgUserOptionSettings obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					MsgUserOptionSettings newObj = new MsgUserOptionSettings();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				// The existing settings object is handed to the nested Read so that it can merge
				// into it, and a non-null result replaces the field.
				UserSettings value = obj.settings;
				SubItemToken readerToken = ProtoReader.StartSubItem(source);
				UserSettings value2 = EvnoRia.Read(value, source);
				ProtoReader.EndSubItem(readerToken, source);
				if (value2 != null)
				{
					obj.settings = value2;
				}
			}
			else
			{
				if (obj == null)
				{
					MsgUserOptionSettings newObj2 = new MsgUserOptionSettings();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			MsgUserOptionSettings newObj3 = new MsgUserOptionSettings();
			ProtoReader.NoteObject(newObj3, source);
			obj = newObj3;
		}
		return obj;
	}

	private static void Write(MsgUserUpdateAccountInfoReq obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(MsgUserUpdateAccountInfoReq))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MsgUserUpdateAccountInfoReq), obj.GetType());
		}
		// platform and snsid are independent optional strings on tags 1 and 2; either, both or
		// neither may appear.
		string value = obj.platform;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		string value2 = obj.snsid;
		if (value2 != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(value2, dest);
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static MsgUserUpdateAccountInfoReq Read(MsgUserUpdateAccountInfoReq obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					MsgUserUpdateAccountInfoReq newObj = new MsgUserUpdateAccountInfoReq();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				string value = source.ReadString();
				if (value != null)
				{
					obj.platform = value;
				}
			}
			else if (fieldTag == 2)
			{
				if (obj == null)
				{
					MsgUserUpdateAccountInfoReq newObj2 = new MsgUserUpdateAccountInfoReq();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				// Tag 2 fills snsid, and a null result leaves the earlier value in place.
				string value2 = source.ReadString();
				if (value2 != null)
				{
					obj.snsid = value2;
				}
			}
			else
			{
				if (obj == null)
				{
					MsgUserUpdateAccountInfoReq newObj3 = new MsgUserUpdateAccountInfoReq();
					ProtoReader.NoteObject(newObj3, source);
					obj = newObj3;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			MsgUserUpdateAccountInfoReq newObj4 = new MsgUserUpdateAccountInfoReq();
			ProtoReader.NoteObject(newObj4, source);
			obj = newObj4;
		}
		return obj;
	}

	private static void Write(MsgVector3 obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(MsgVector3))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(MsgVector3), obj.GetType());
		}
		// All three floats are always written as Fixed32, so each takes a one-byte header and four
		// bytes. A vector therefore costs 15 bytes before extension data, even when it is all
		// zeros.
		float value = obj.x;
		ProtoWriter.WriteFieldHeader(1, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(value, dest);
		float value2 = obj.y;
		ProtoWriter.WriteFieldHeader(2, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(value2, dest);
		float value3 = obj.z;
		ProtoWriter.WriteFieldHeader(3, WireType.Fixed32, dest);
		ProtoWriter.WriteSingle(value3, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static MsgVector3 Read(MsgVector3 obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					MsgVector3 newObj = new MsgVector3();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				// A component missing from the stream keeps its earlier value, so decoding into an
				// existing vector changes only the components that were sent.
				float value = source.ReadSingle();
				obj.x = value;
			}
			else if (fieldTag == 2)
			{
				if (obj == null)
				{
					MsgVector3 newObj2 = new MsgVector3();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				float value2 = source.ReadSingle();
				obj.y = value2;
			}
			else if (fieldTag == 3)
			{
				if (obj == null)
				{
					MsgVector3 newObj3 = new MsgVector3();
					ProtoReader.NoteObject(newObj3, source);
					obj = newObj3;
				}
				float value3 = source.ReadSingle();
				obj.z = value3;
			}
			else
			{
				if (obj == null)
				{
					MsgVector3 newObj4 = new MsgVector3();
					ProtoReader.NoteObject(newObj4, source);
					obj = newObj4;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			MsgVector3 newObj5 = new MsgVector3();
			ProtoReader.NoteObject(newObj5, source);
			obj = newObj5;
		}
		return obj;
	}

	private static void Write(ODate obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(ODate))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ODate), obj.GetType());
		}
		// year, month and day are always written as varints. Small positive values stay short:
		// month 12 takes one byte after its header. A negative Int32 is sign-extended to the full
		// 10-byte varint.
		int value = obj.year;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value2 = obj.month;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		int value3 = obj.day;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static ODate Read(ODate obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					ODate newObj = new ODate();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				// Each date part is set only when its tag appears, so a date with some parts
				// missing keeps its defaults or the values it already had.
				int value = source.ReadInt32();
				obj.year = value;
			}
			else if (fieldTag == 2)
			{
				if (obj == null)
				{
					ODate newObj2 = new ODate();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				int value2 = source.ReadInt32();
				obj.month = value2;
			}
			else if (fieldTag == 3)
			{
				if (obj == null)
				{
					ODate newObj3 = new ODate();
					ProtoReader.NoteObject(newObj3, source);
					obj = newObj3;
				}
				int value3 = source.ReadInt32();
				obj.day = value3;
			}
			else
			{
				if (obj == null)
				{
					ODate newObj4 = new ODate();
					ProtoReader.NoteObject(newObj4, source);
					obj = newObj4;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			ODate newObj5 = new ODate();
			ProtoReader.NoteObject(newObj5, source);
			obj = newObj5;
		}
		return obj;
	}

	private static void Write(PlayerBehaviourInfo obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PlayerBehaviourInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerBehaviourInfo), obj.GetType());
		}
		// The ten counters go out on tags 1 to 10 in order, and each one is written even when it
		// is zero, so every encoding carries all ten fields.
		int value = obj.bestPvPRankAttained;
		ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value, dest);
		int value2 = obj.bestPvPRatingAttained;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value2, dest);
		int value3 = obj.totalKills;
		ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value3, dest);
		int value4 = obj.chestsOpened;
		ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value4, dest);
		int value5 = obj.totalEncounter;
		ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value5, dest);
		int value6 = obj.encounterVictory;
		ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value6, dest);
		int value7 = obj.totalPvpAttack;
		ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value7, dest);
		int value8 = obj.pvpAttackVictory;
		ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value8, dest);
		int value9 = obj.totalPvpDefend;
		ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value9, dest);
		int value10 = obj.pvpDefendVictory;
		ProtoWriter.WriteFieldHeader(10, WireType.Variant, dest);
		ProtoWriter.WriteInt32(value10, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static PlayerBehaviourInfo Read(PlayerBehaviourInfo obj, ProtoReader source)
	{
		int fieldTag;
		// Any order of tags is accepted, and each tag sets one counter; a repeated tag overwrites
		// that counter, so the last value in the stream wins.
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				int value = source.ReadInt32();
				obj.bestPvPRankAttained = value;
			}
			else if (fieldTag == 2)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj2 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				int value2 = source.ReadInt32();
				obj.bestPvPRatingAttained = value2;
			}
			else if (fieldTag == 3)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj3 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj3, source);
					obj = newObj3;
				}
				int value3 = source.ReadInt32();
				obj.totalKills = value3;
			}
			else if (fieldTag == 4)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj4 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj4, source);
					obj = newObj4;
				}
				int value4 = source.ReadInt32();
				obj.chestsOpened = value4;
			}
			else if (fieldTag == 5)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj5 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj5, source);
					obj = newObj5;
				}
				int value5 = source.ReadInt32();
				obj.totalEncounter = value5;
			}
			else if (fieldTag == 6)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj6 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj6, source);
					obj = newObj6;
				}
				int value6 = source.ReadInt32();
				obj.encounterVictory = value6;
			}
			else if (fieldTag == 7)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj7 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj7, source);
					obj = newObj7;
				}
				int value7 = source.ReadInt32();
				obj.totalPvpAttack = value7;
			}
			else if (fieldTag == 8)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj8 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj8, source);
					obj = newObj8;
				}
				int value8 = source.ReadInt32();
				obj.pvpAttackVictory = value8;
			}
			else if (fieldTag == 9)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj9 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj9, source);
					obj = newObj9;
				}
				int value9 = source.ReadInt32();
				obj.totalPvpDefend = value9;
			}
			else if (fieldTag == 10)
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj10 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj10, source);
					obj = newObj10;
				}
				int value10 = source.ReadInt32();
				obj.pvpDefendVictory = value10;
			}
			else
			{
				if (obj == null)
				{
					PlayerBehaviourInfo newObj11 = new PlayerBehaviourInfo();
					ProtoReader.NoteObject(newObj11, source);
					obj = newObj11;
				}
				// Tags above 10, or any other tag outside 1 to 10, are kept as extension data
				// rather than being failed on.
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			PlayerBehaviourInfo newObj12 = new PlayerBehaviourInfo();
			ProtoReader.NoteObject(newObj12, source);
			obj = newObj12;
		}
		return obj;
	}

	private static void Write(PlayerBuffItem obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PlayerBuffItem))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerBuffItem), obj.GetType());
		}
		// id is optional and is skipped when null, while endTime on tag 2 is always written as a
		// 64-bit varint.
		string value = obj.id;
		if (value != null)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
			ProtoWriter.WriteString(value, dest);
		}
		long value2 = obj.endTime;
		ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
		ProtoWriter.WriteInt64(value2, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static PlayerBuffItem Read(PlayerBuffItem obj, ProtoReader source)
	{
		int fieldTag;
		while ((fieldTag = source.ReadFieldHeader()) > 0)
		{
			if (fieldTag == 1)
			{
				if (obj == null)
				{
					PlayerBuffItem newObj = new PlayerBuffItem();
					ProtoReader.NoteObject(newObj, source);
					obj = newObj;
				}
				string value = source.ReadString();
				if (value != null)
				{
					obj.id = value;
				}
			}
			else if (fieldTag == 2)
			{
				if (obj == null)
				{
					PlayerBuffItem newObj2 = new PlayerBuffItem();
					ProtoReader.NoteObject(newObj2, source);
					obj = newObj2;
				}
				// endTime is read as a 64-bit signed value, the counterpart of the WriteInt64 used
				// when writing.
				long value2 = source.ReadInt64();
				obj.endTime = value2;
			}
			else
			{
				if (obj == null)
				{
					PlayerBuffItem newObj3 = new PlayerBuffItem();
					ProtoReader.NoteObject(newObj3, source);
					obj = newObj3;
				}
				source.AppendExtensionData(obj);
			}
		}
		if (obj == null)
		{
			PlayerBuffItem newObj4 = new PlayerBuffItem();
			ProtoReader.NoteObject(newObj4, source);
			obj = newObj4;
		}
		return obj;
	}

	private static void Write(PlayerBuffs obj, ProtoWriter dest)
	{
		if (obj.GetType() != typeof(PlayerBuffs))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(PlayerBuffs), obj.GetType());
		}
		// Each buff entry is written as a separate length-delimited field 1, the same
		// repeated-message layout used for lessonList. A null list and an empty list both give no
		// field 1.
		List<PlayerBuffItem> value = obj.bonus;
		if (value != null)
		{
			List<PlayerBuffItem>.Enumerator enumerator = value.GetEnumerator();
			while (enumerator.MoveNext())
			{
				PlayerBuffItem subItem = enumerator.Current;
				ProtoWriter.WriteFieldHeader(1, WireType.String, dest);
				SubItemToken token = ProtoWriter.StartSubItem(subItem, dest);
				// Each element goes through the PlayerBuffItem writer, between the StartSubItem
				// and EndSubItem calls that share a token.
				EvnoRia.Write(subItem, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Unknown fields captured on the PlayerBuffs object are added after the buff entries.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
}
