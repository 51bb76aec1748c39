/*
 * Pairs of writers and readers for each message class, built on protobuf-net's ProtoWriter and
 * ProtoReader and overloaded by message type. Each Write first rejects derived types, then emits
 * the declared fields in field-number order, then appends any stored unknown fields. Each Read
 * loops over field headers until the reader reports none left, creates its target lazily on the
 * first header and registers it with NoteObject, routes unknown numbers into extension data, and
 * always returns a non-null object. Nested messages are bracketed by StartSubItem and EndSubItem
 * tokens, which must pair up in order.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;

public sealed partial class EvnoRia : TypeModel{
	/// <summary>
	/// Field 1 is written only while debugSpecified is true, so an unset debug adds no bytes, while
	/// debug set to 0 still adds a header and a zero varint.
	/// </summary>
	private static void Write(MsgDailyRewardReq obj, ProtoWriter writer){
		// Type objects are compared by reference against the exact class, so an instance of a
		// derived class throws here instead of being written with only this class's fields.
		if((object)(obj.GetType()) != (object)(typeof(MsgDailyRewardReq))) ThrowUnexpectedSubtype(typeof(MsgDailyRewardReq), obj.GetType());
		if(obj.debugSpecified){
		var val = obj.debug;
		// A varint field header is followed by the value; a positive 150 takes two value bytes,
		// and a negative number such as -1 is sign-extended and takes ten.
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(val, writer);
		}
		// Unknown fields kept from an earlier read go out after the declared ones, so a message
		// relayed through this code keeps fields it has no case for.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// obj may be null on entry and is created only when the first field header arrives; the loop
	/// ends when ReadFieldHeader returns 0 at the end of the message or of the current sub-item.
	/// </summary>
	private static MsgDailyRewardReq Read(MsgDailyRewardReq obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			// NoteObject registers the new instance with the reader before any field is assigned
			// to it.
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDailyRewardReq(), reader); }
			obj.debug = reader.ReadInt32();
			obj.debugSpecified = true;
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDailyRewardReq(), reader); }
		// Any field number other than 1 is stored as raw extension data on the object rather than
		// skipped.
		reader.AppendExtensionData(obj);
		break;
		}
		// Reached with a payload that has no fields, such as zero bytes: the caller still gets an
		// object, here with debug unset.
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgDailyRewardReq(), reader);}
		return obj;
	}
	private static void Write(MsgDailyRewardRsp obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgDailyRewardRsp))) ThrowUnexpectedSubtype(typeof(MsgDailyRewardRsp), obj.GetType());
		// dayOfMonth is required, so field 1 is written every time, including when it is 0.
		var val = obj.dayOfMonth;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(val, writer);
		{
			// Each reward becomes a separate length-prefixed field 2 entry in list order; an empty
			// list writes no field 2 at all.
			var list = obj.rewards;
			if(list != null)
			foreach(var subValue in list){
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer);
				// StartSubItem opens a length-prefixed region for the nested message; the token
				// must go back to EndSubItem after the matching Write overload returns, and these
				// pairs must nest in order.
				var token = ProtoWriter.StartSubItem(subValue, writer);
				Write(subValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		{
			var val1 = obj.date;
			// A null date skips field 3, and a reader then leaves date at whatever its target
			// already held.
			if(val1 != null)
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				var token = ProtoWriter.StartSubItem(val1, writer);
				Write(val1, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	/// <summary>
	/// Fields can arrive in any order and can repeat: a later field 1 overwrites dayOfMonth, while
	/// every field 2 entry is appended to rewards.
	/// </summary>
	private static MsgDailyRewardRsp Read(MsgDailyRewardRsp obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDailyRewardRsp(), reader); }
			obj.dayOfMonth = reader.ReadInt32();
		break;
		case 2:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDailyRewardRsp(), reader); }
			{
				var list = obj.rewards;
				if(list == null) list = new global::System.Collections.Generic.List<net.velmevel.proto.GameThingInfo>();
				// Keeps the field number so the do-while can consume adjacent rewards through
				// TryReadFieldHeader without going back to the switch; headers 2, 2, 3, 2 read two
				// rewards here, then the date, then a third reward on re-entry.
				var tmp1_num = reader.FieldNumber;
				do {
				var tmp1_token = ProtoReader.StartSubItem(reader);
				// Each entry is read with a null target, so no existing item is reused.
				var item = Read((global::net.velmevel.proto.GameThingInfo)null, reader);
				// Closes the nested region and returns the reader to the enclosing message's
				// fields.
				ProtoReader.EndSubItem(tmp1_token, reader);
				list.Add(item);
				} while(reader.TryReadFieldHeader(tmp1_num));
			}
		break;
		case 3:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDailyRewardRsp(), reader); }
			{
				var list = obj.date;
				var tmp1_token = ProtoReader.StartSubItem(reader);
				// The current date is passed in, so a repeated field 3 is read with the earlier
				// instance as its target; the result is stored only when it is non-null.
				var tmp2 = Read(list, reader);
				ProtoReader.EndSubItem(tmp1_token, reader);
				if(tmp2 != null) obj.date = tmp2;
			}
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDailyRewardRsp(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgDailyRewardRsp(), reader);}
		return obj;
	}
	private static void Write(MsgDefenderTeamNty obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgDefenderTeamNty))) ThrowUnexpectedSubtype(typeof(MsgDefenderTeamNty), obj.GetType());
		{
			var val1 = obj.defenders;
			if(val1 != null)
			{
				// Field 1 uses the length-delimited wire type because DefenderInfo is a nested
				// message, not a scalar.
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var token = ProtoWriter.StartSubItem(val1, writer);
				Write(val1, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgDefenderTeamNty Read(MsgDefenderTeamNty obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDefenderTeamNty(), reader); }
			{
				var list = obj.defenders;
				var tmp1_token = ProtoReader.StartSubItem(reader);
				// The existing defenders instance is the target of the DefenderInfo reader, and a
				// non-null result replaces the property.
				var tmp2 = Read(list, reader);
				ProtoReader.EndSubItem(tmp1_token, reader);
				if(tmp2 != null) obj.defenders = tmp2;
			}
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDefenderTeamNty(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgDefenderTeamNty(), reader);}
		return obj;
	}
	private static void Write(MsgDungeonNty obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgDungeonNty))) ThrowUnexpectedSubtype(typeof(MsgDungeonNty), obj.GetType());
		{
			var list = obj.dungeons;
			if(list != null)
			foreach(var subValue in list){
				// One field 1 header per dungeon; the order in the list is the order on the wire.
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var token = ProtoWriter.StartSubItem(subValue, writer);
				Write(subValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgDungeonNty Read(MsgDungeonNty obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDungeonNty(), reader); }
			{
				var list = obj.dungeons;
				if(list == null) list = new global::System.Collections.Generic.List<net.velmevel.proto.Dungeon>();
				// Adjacent field 1 entries are read in this inner loop; dungeons separated by
				// unknown fields still all land in the list through later passes of the outer
				// loop.
				var tmp1_num = reader.FieldNumber;
				do {
				var tmp1_token = ProtoReader.StartSubItem(reader);
				var item = Read((global::net.velmevel.proto.Dungeon)null, reader);
				ProtoReader.EndSubItem(tmp1_token, reader);
				list.Add(item);
				} while(reader.TryReadFieldHeader(tmp1_num));
			}
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDungeonNty(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgDungeonNty(), reader);}
		return obj;
	}
	private static void Write(MsgDungeonQueryReq obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgDungeonQueryReq))) ThrowUnexpectedSubtype(typeof(MsgDungeonQueryReq), obj.GetType());
		{
			var list = obj.open;
			if(list != null)
			foreach(var subValue in list){
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// Each string is written as a length-prefixed UTF-8 value, so an empty string
				// still sends a header and a zero length.
				ProtoWriter.WriteString(subValue, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgDungeonQueryReq Read(MsgDungeonQueryReq obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDungeonQueryReq(), reader); }
			{
				var list = obj.open;
				if(list == null) list = new global::System.Collections.Generic.List<string>();
				var tmp1_num = reader.FieldNumber;
				// Reads one string per adjacent field 1 header and appends it, empty strings
				// included.
				do list.Add(reader.ReadString()); while(reader.TryReadFieldHeader(tmp1_num));
			}
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgDungeonQueryReq(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgDungeonQueryReq(), reader);}
		return obj;
	}
	private static void Write(MsgEventDataReq obj, ProtoWriter writer){
		// With no declared fields, the output is only stored extension data, which is zero bytes
		// for a freshly built request.
		if((object)(obj.GetType()) != (object)(typeof(MsgEventDataReq))) ThrowUnexpectedSubtype(typeof(MsgEventDataReq), obj.GetType());
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgEventDataReq Read(MsgEventDataReq obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		// Every field number falls here, so all incoming content is kept as extension data.
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgEventDataReq(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgEventDataReq(), reader);}
		return obj;
	}
	private static void Write(MsgEventDataRsp obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgEventDataRsp))) ThrowUnexpectedSubtype(typeof(MsgEventDataRsp), obj.GetType());
		{
			var list = obj.eventList;
			if(list != null)
			foreach(var subValue in list){
				// Each event is framed as its own nested field 1 entry.
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var token = ProtoWriter.StartSubItem(subValue, writer);
				Write(subValue, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgEventDataRsp Read(MsgEventDataRsp obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgEventDataRsp(), reader); }
			{
				var list = obj.eventList;
				if(list == null) list = new global::System.Collections.Generic.List<net.velmevel.proto.EventInfo>();
				// Consecutive event entries are consumed here; each one is read into a new item
				// because the target passed is null.
				var tmp1_num = reader.FieldNumber;
				do {
				var tmp1_token = ProtoReader.StartSubItem(reader);
				var item = Read((global::net.velmevel.proto.EventInfo)null, reader);
				ProtoReader.EndSubItem(tmp1_token, reader);
				list.Add(item);
				} while(reader.TryReadFieldHeader(tmp1_num));
			}
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgEventDataRsp(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgEventDataRsp(), reader);}
		return obj;
	}
	private static void Write(MsgExceptionRsp obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgExceptionRsp))) ThrowUnexpectedSubtype(typeof(MsgExceptionRsp), obj.GetType());
		// Field 1 is written only when the presence flag is set and the value is non-null; an
		// untouched reply writes nothing, and description set to an empty string writes a header
		// and a zero length.
		if(obj.descriptionSpecified){
		var val = obj.description;
		if(val != null)
		{
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
			ProtoWriter.WriteString(val, writer);
		}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgExceptionRsp Read(MsgExceptionRsp obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgExceptionRsp(), reader); }
			{
				var val = reader.ReadString();
				// A null string is not assigned, but the flag is still raised on the next line, so
				// a field 1 on the wire always counts as present.
				if(val != null) obj.description = val;
			}
			obj.descriptionSpecified = true;
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgExceptionRsp(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgExceptionRsp(), reader);}
		return obj;
	}
	private static void Write(MsgFortuneTellerDoRewardReq obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgFortuneTellerDoRewardReq))) ThrowUnexpectedSubtype(typeof(MsgFortuneTellerDoRewardReq), obj.GetType());
		// costGem is required, so false is still written, as a varint 0, and true as 1.
		var val = obj.costGem;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteBoolean(val, writer);
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgFortuneTellerDoRewardReq Read(MsgFortuneTellerDoRewardReq obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerDoRewardReq(), reader); }
			obj.costGem = reader.ReadBoolean();
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerDoRewardReq(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgFortuneTellerDoRewardReq(), reader);}
		return obj;
	}
	private static void Write(MsgFortuneTellerDoRewardRsp obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgFortuneTellerDoRewardRsp))) ThrowUnexpectedSubtype(typeof(MsgFortuneTellerDoRewardRsp), obj.GetType());
		{
			var val1 = obj.reward;
			if(val1 != null)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				// The reward item is framed as a nested message under field 1 only when it is
				// present.
				var token = ProtoWriter.StartSubItem(val1, writer);
				Write(val1, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgFortuneTellerDoRewardRsp Read(MsgFortuneTellerDoRewardRsp obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerDoRewardRsp(), reader); }
			{
				var list = obj.reward;
				var tmp1_token = ProtoReader.StartSubItem(reader);
				// Any existing reward is passed as the target, and only a non-null result replaces
				// the property.
				var tmp2 = Read(list, reader);
				ProtoReader.EndSubItem(tmp1_token, reader);
				if(tmp2 != null) obj.reward = tmp2;
			}
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerDoRewardRsp(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgFortuneTellerDoRewardRsp(), reader);}
		return obj;
	}
	private static void Write(MsgFortuneTellerInfoReq obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgFortuneTellerInfoReq))) ThrowUnexpectedSubtype(typeof(MsgFortuneTellerInfoReq), obj.GetType());
		// Only stored extension data is written, since the request declares no fields.
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgFortuneTellerInfoReq Read(MsgFortuneTellerInfoReq obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		// All fields are unknown to this reader and go to extension data.
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerInfoReq(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgFortuneTellerInfoReq(), reader);}
		return obj;
	}
	private static void Write(MsgFortuneTellerInfoRsp obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgFortuneTellerInfoRsp))) ThrowUnexpectedSubtype(typeof(MsgFortuneTellerInfoRsp), obj.GetType());
		// refreshTime and count are required and written unconditionally as fields 1 and 2, zero
		// values included.
		var val = obj.refreshTime;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(val, writer);
		var val1 = obj.count;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
		ProtoWriter.WriteInt32(val1, writer);
		{
			var val2 = obj.lootStr;
			// lootStr is skipped only when null; an empty string is still written as a zero-length
			// field 3.
			if(val2 != null)
			{
				ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer);
				ProtoWriter.WriteString(val2, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgFortuneTellerInfoRsp Read(MsgFortuneTellerInfoRsp obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerInfoRsp(), reader); }
			obj.refreshTime = reader.ReadInt32();
		break;
		case 2:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerInfoRsp(), reader); }
			obj.count = reader.ReadInt32();
		break;
		case 3:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerInfoRsp(), reader); }
			{
				var val = reader.ReadString();
				// A null read keeps the current lootStr rather than clearing it.
				if(val != null) obj.lootStr = val;
			}
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgFortuneTellerInfoRsp(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgFortuneTellerInfoRsp(), reader);}
		return obj;
	}
	private static void Write(MsgGameDataUpdateNty obj, ProtoWriter writer){
		if((object)(obj.GetType()) != (object)(typeof(MsgGameDataUpdateNty))) ThrowUnexpectedSubtype(typeof(MsgGameDataUpdateNty), obj.GetType());
		{
			var val1 = obj.data;
			if(val1 != null)
			{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, writer);
				var token = ProtoWriter.StartSubItem(val1, writer);
				// The GameDataSync writer fills the length-prefixed region opened just above.
				Write(val1, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
		ProtoWriter.AppendExtensionData(obj, writer);
	}
	private static MsgGameDataUpdateNty Read(MsgGameDataUpdateNty obj, ProtoReader reader){
		int num;
		while((num = reader.ReadFieldHeader()) > 0)
		switch(num){
		case 1:
			if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgGameDataUpdateNty(), reader); }
			{
				var list = obj.data;
				var tmp1_token = ProtoReader.StartSubItem(reader);
				// The current data instance is the read target, and the property is replaced only
				// by a non-null result.
				var tmp2 = Read(list, reader);
				ProtoReader.EndSubItem(tmp1_token, reader);
				if(tmp2 != null) obj.data = tmp2;
			}
		break;
		default:
		if(((object)obj) == null) { ProtoReader.NoteObject(obj = new MsgGameDataUpdateNty(), reader); }
		reader.AppendExtensionData(obj);
		break;
		}
		// An empty update payload still yields an object, whose data is null.
		if(((object)obj) == null) {ProtoReader.NoteObject(obj = new MsgGameDataUpdateNty(), reader);}
		return obj;
	}
}
