/*
 * Serializes and deserializes protobuf messages for item selling, message batches, simple tests,
 * store buy/refresh/update and tournament create/join/query, as pairs of static Write and Read
 * overloads on a partial TypeModel. The Write methods write each present field as a field header
 * followed by its value. They hand nested messages to the overload for their static type, between
 * StartSubItem and EndSubItem, and end by replaying any unknown fields captured earlier. The Read
 * methods loop over field headers until the reader reports none, create the target lazily and
 * register it with the reader. They keep unrecognised field numbers as extension data, so a later
 * Write reproduces them. If a caller passes an existing object to Read, that object is filled in
 * place and no new one is allocated.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using ProtoBuf.Serializers;
public sealed partial class EvnoRia : global::ProtoBuf.Meta.TypeModel {
		/// <summary>
		/// Writes the two fields of a sell request: field 1 as a length-delimited string and field
		/// 2 as a varint. Worked bytes: count = 5 gives header (2&lt;&lt;3)|0 = 0x10, then 0x05.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgSellItemReq obj, ProtoBuf.ProtoWriter dest) { 
			// Every Write in this file starts with this exact-type check, so a derived instance
			// goes to ThrowUnexpectedSubtype and is never written as its base layout.
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgSellItemReq))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgSellItemReq), obj.GetType());
			string _id = obj.id;
			// A null id writes nothing, and the reader then leaves id at whatever the new or
			// passed-in object already holds. An empty string is not null, so it is written as
			// header 0x0A and length 0.
			if(_id!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_id, dest);
			}

			// count is written even when zero, unlike the strings. Under the protobuf varint rules
			// a negative int32 is sign-extended and takes ten bytes.
			int _count = obj.count;
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(_count, dest);
			// Replays unknown fields that a previous Read stored on this object, so data from a
			// newer schema survives a read-then-write round trip. The cast needs the type to
			// implement IExtensible; otherwise it throws InvalidCastException.
			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a sell request from the current message or sub-item. A null obj means allocate on
		/// the first field; a non-null obj is updated in place, and later values for the same field
		/// number overwrite earlier ones.
		/// </summary>
		private static global::net.velmevel.proto.MsgSellItemReq Read(global::net.velmevel.proto.MsgSellItemReq obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			// ReadFieldHeader returns zero at the end of the enclosing message or sub-item, which
			// ends the loop. Fields may arrive in any order and may repeat.
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					// The null check is repeated in every case because any field number can be the
					// first one seen. NoteObject registers the new instance with the reader as
					// soon as it exists.
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgSellItemReq();ProtoReader.NoteObject(obj, source);}
						string val_id = source.ReadString();
						// A null result leaves the existing id unchanged rather than clearing it.
						if(val_id!=null)
						{
							obj.id = val_id;
						}
						break;
					case 2: if(obj==null){obj = new global::net.velmevel.proto.MsgSellItemReq();ProtoReader.NoteObject(obj, source);}
						int val_count = source.ReadInt32();
						obj.count = val_count;
						break;
					// An unknown field number is not skipped silently: AppendExtensionData
					// consumes its payload and attaches it to obj for a later Write.
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgSellItemReq();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			// Empty input, where the first header read ends the loop, still yields a fresh
			// instance, so callers never get null back.
			if(obj==null){obj=new global::net.velmevel.proto.MsgSellItemReq();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a batch: every non-null element of messages becomes its own field-1 entry, and
		/// messageIndex is written only when its Specified flag is set.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgSet obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgSet))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgSet), obj.GetType());
			var tmpmessages = obj.messages;
			if(tmpmessages != null)
			{
				var tmplist = tmpmessages;
				// A null list and an empty list both write nothing for field 1, so after a round
				// trip the two cannot be told apart.
				foreach(var item in tmplist)
				{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				// StartSubItem and EndSubItem bracket the nested Write so the element is
				// length-prefixed. Tokens must be ended in the reverse order they were started.
				var token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
				}
			}
			// The Specified flag lets an explicit index of 0 be sent and told apart from no index
			// at all. When the flag is false, field 2 is left out entirely.
			if(obj.messageIndexSpecified == true)
			{
				int _messageIndex = obj.messageIndex;
				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
				ProtoWriter.WriteInt32(_messageIndex, dest);
			}
			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a batch. Repeated field-1 entries are read as individual sub-messages, and field 2
		/// sets both the index and its Specified flag, so a read index of 0 is written back again.
		/// </summary>
		private static global::net.velmevel.proto.MsgSet Read(global::net.velmevel.proto.MsgSet obj, ProtoBuf.ProtoReader source) {
			global::net.velmevel.proto.MsgProto val;
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgSet();ProtoReader.NoteObject(obj, source);}
						List<global::net.velmevel.proto.MsgProto> tmpmessages = obj.messages;
						if(tmpmessages == null)
						{
							tmpmessages = new List<global::net.velmevel.proto.MsgProto>();
						}
						// Remembers the field number so the do/while below keeps reading as long
						// as the next header repeats it.
						var tmpfieldNum_messages = source.FieldNumber;
						do{
						var tmplist = tmpmessages;
						var token = ProtoReader.StartSubItem(source);
						// Each element is read with a null target, so a new MsgProto is built per
						// entry and the element's own Read handles its fields.
						val = Read((global::net.velmevel.proto.MsgProto)null, source);
						ProtoReader.EndSubItem(token, source);
						tmplist.Add(val);
						} while (source.TryReadFieldHeader(tmpfieldNum_messages));
						break;
					case 2: if(obj==null){obj = new global::net.velmevel.proto.MsgSet();ProtoReader.NoteObject(obj, source);}
						int val_messageIndex = source.ReadInt32();
						obj.messageIndex = val_messageIndex;
						// Set together with the value, so the Write method above will emit this
						// field again.
						obj.messageIndexSpecified = true;
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgSet();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgSet();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a simple test request as one repeated field of HeroTest sub-messages. Each
		/// element is length-prefixed through its own StartSubItem/EndSubItem pair.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgSimpleTestReq obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgSimpleTestReq))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgSimpleTestReq), obj.GetType());
			var tmpheroTests = obj.heroTests;
			if(tmpheroTests != null)
			{
				var tmplist = tmpheroTests;
				foreach(var item in tmplist)
				{
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				var token = ProtoWriter.StartSubItem(item, dest);
				Write(item, dest);
				ProtoWriter.EndSubItem(token, dest);
				}
			}
			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a simple test request. Consecutive field-1 entries are collected by the do/while;
		/// an unknown field between them ends the run, and a later field 1 enters this case again.
		/// </summary>
		private static global::net.velmevel.proto.MsgSimpleTestReq Read(global::net.velmevel.proto.MsgSimpleTestReq obj, ProtoBuf.ProtoReader source) {
			global::net.velmevel.proto.HeroTest val;
			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgSimpleTestReq();ProtoReader.NoteObject(obj, source);}
						List<global::net.velmevel.proto.HeroTest> tmpheroTests = obj.heroTests;
						if(tmpheroTests == null)
						{
							tmpheroTests = new List<global::net.velmevel.proto.HeroTest>();
						}
						var tmpfieldNum_heroTests = source.FieldNumber;
						do{
						var tmplist = tmpheroTests;
						var token = ProtoReader.StartSubItem(source);
						// A null target makes the HeroTest overload allocate a new element for
						// each entry.
						val = Read((global::net.velmevel.proto.HeroTest)null, source);
						ProtoReader.EndSubItem(token, source);
						tmplist.Add(val);
						} while (source.TryReadFieldHeader(tmpfieldNum_heroTests));
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgSimpleTestReq();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgSimpleTestReq();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a simple test response, which has only the optional result string in field 1.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgSimpleTestRsp obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgSimpleTestRsp))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgSimpleTestRsp), obj.GetType());
			string _result = obj.result;
			if(_result!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_result, dest);
			}

			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads the response. A missing or null result keeps the object's current value, which is
		/// null on a new instance unless its constructor sets one.
		/// </summary>
		private static global::net.velmevel.proto.MsgSimpleTestRsp Read(global::net.velmevel.proto.MsgSimpleTestRsp obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgSimpleTestRsp();ProtoReader.NoteObject(obj, source);}
						string val_result = source.ReadString();
						if(val_result!=null)
						{
							obj.result = val_result;
						}
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgSimpleTestRsp();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgSimpleTestRsp();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a store buy request: name only when non-null, and goodsIndex always, even when it
		/// is 0.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgStoreBuyReq obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgStoreBuyReq))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgStoreBuyReq), obj.GetType());
			string _name = obj.name;
			if(_name!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_name, dest);
			}

			// Because goodsIndex has no Specified flag, an index of 0 and an unset index produce
			// the same bytes: header 0x10 followed by 0x00.
			int _goodsIndex = obj.goodsIndex;
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(_goodsIndex, dest);
			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a buy request. If field 2 appears twice, the last value wins, because each
		/// occurrence simply overwrites goodsIndex.
		/// </summary>
		private static global::net.velmevel.proto.MsgStoreBuyReq Read(global::net.velmevel.proto.MsgStoreBuyReq obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgStoreBuyReq();ProtoReader.NoteObject(obj, source);}
						string val_name = source.ReadString();
						if(val_name!=null)
						{
							obj.name = val_name;
						}
						break;
					case 2: if(obj==null){obj = new global::net.velmevel.proto.MsgStoreBuyReq();ProtoReader.NoteObject(obj, source);}
						int val_goodsIndex = source.ReadInt32();
						obj.goodsIndex = val_goodsIndex;
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgStoreBuyReq();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgStoreBuyReq();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a store buy response, using the same field numbers and wire types as the request.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgStoreBuyRsp obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgStoreBuyRsp))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgStoreBuyRsp), obj.GetType());
			string _name = obj.name;
			if(_name!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_name, dest);
			}

			int _goodsIndex = obj.goodsIndex;
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			ProtoWriter.WriteInt32(_goodsIndex, dest);
			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a buy response. Bytes written for the request decode here field by field, because
		/// the two layouts match.
		/// </summary>
		private static global::net.velmevel.proto.MsgStoreBuyRsp Read(global::net.velmevel.proto.MsgStoreBuyRsp obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgStoreBuyRsp();ProtoReader.NoteObject(obj, source);}
						string val_name = source.ReadString();
						if(val_name!=null)
						{
							obj.name = val_name;
						}
						break;
					case 2: if(obj==null){obj = new global::net.velmevel.proto.MsgStoreBuyRsp();ProtoReader.NoteObject(obj, source);}
						int val_goodsIndex = source.ReadInt32();
						obj.goodsIndex = val_goodsIndex;
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgStoreBuyRsp();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgStoreBuyRsp();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a store refresh request, which carries only the store name.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgStoreRefreshReq obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgStoreRefreshReq))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgStoreRefreshReq), obj.GetType());
			string _name = obj.name;
			if(_name!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_name, dest);
			}

			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		private static global::net.velmevel.proto.MsgStoreRefreshReq Read(global::net.velmevel.proto.MsgStoreRefreshReq obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgStoreRefreshReq();ProtoReader.NoteObject(obj, source);}
						string val_name = source.ReadString();
						if(val_name!=null)
						{
							obj.name = val_name;
						}
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgStoreRefreshReq();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgStoreRefreshReq();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a refresh response that embeds the whole Store as a nested message in field 1. A
		/// null store writes no field 1.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgStoreRefreshRsp obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgStoreRefreshRsp))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgStoreRefreshRsp), obj.GetType());
			global::net.velmevel.proto.Store _store = obj.store;
			if(_store!=null)
			{

				// Field 1 uses the length-delimited wire type because the Store body is written as
				// a sub-item.
				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				var token = ProtoWriter.StartSubItem(_store, dest);
				Write(_store, dest);
				ProtoWriter.EndSubItem(token, dest);
			}

			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a refresh response. The nested Store is read into the object's existing store when
		/// there is one, so repeated field-1 entries merge into the same Store.
		/// </summary>
		private static global::net.velmevel.proto.MsgStoreRefreshRsp Read(global::net.velmevel.proto.MsgStoreRefreshRsp obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgStoreRefreshRsp();ProtoReader.NoteObject(obj, source);}
						var tmp_store = obj.store;
						var tmpToken_store = ProtoReader.StartSubItem(source);
						// Passing the current store, which may be null, lets the Store overload
						// either fill it in place or allocate a new one.
						var tmp_storeRet = Read(tmp_store, source);
						ProtoReader.EndSubItem(tmpToken_store, source);
						var val_store = tmp_storeRet;
						// The result is assigned only when non-null.
						if(val_store!=null)
						{
							obj.store = val_store;
						}
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgStoreRefreshRsp();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgStoreRefreshRsp();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a store update request with only the name.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgStoreUpdateReq obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgStoreUpdateReq))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgStoreUpdateReq), obj.GetType());
			string _name = obj.name;
			if(_name!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_name, dest);
			}

			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		private static global::net.velmevel.proto.MsgStoreUpdateReq Read(global::net.velmevel.proto.MsgStoreUpdateReq obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgStoreUpdateReq();ProtoReader.NoteObject(obj, source);}
						string val_name = source.ReadString();
						if(val_name!=null)
						{
							obj.name = val_name;
						}
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgStoreUpdateReq();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgStoreUpdateReq();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes an update response, with the same nested-Store layout as the refresh response.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgStoreUpdateRsp obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgStoreUpdateRsp))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgStoreUpdateRsp), obj.GetType());
			global::net.velmevel.proto.Store _store = obj.store;
			if(_store!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				var token = ProtoWriter.StartSubItem(_store, dest);
				Write(_store, dest);
				ProtoWriter.EndSubItem(token, dest);
			}

			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads an update response. When no field 1 is present, store keeps whatever value the
		/// object already had.
		/// </summary>
		private static global::net.velmevel.proto.MsgStoreUpdateRsp Read(global::net.velmevel.proto.MsgStoreUpdateRsp obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgStoreUpdateRsp();ProtoReader.NoteObject(obj, source);}
						var tmp_store = obj.store;
						var tmpToken_store = ProtoReader.StartSubItem(source);
						var tmp_storeRet = Read(tmp_store, source);
						ProtoReader.EndSubItem(tmpToken_store, source);
						var val_store = tmp_storeRet;
						if(val_store!=null)
						{
							obj.store = val_store;
						}
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgStoreUpdateRsp();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgStoreUpdateRsp();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a tournament create request, which holds only its id string.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgTournamentCreateReq obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgTournamentCreateReq))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgTournamentCreateReq), obj.GetType());
			string _id = obj.id;
			if(_id!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_id, dest);
			}

			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a create request. An id field that appears more than once keeps its last non-null
		/// value.
		/// </summary>
		private static global::net.velmevel.proto.MsgTournamentCreateReq Read(global::net.velmevel.proto.MsgTournamentCreateReq obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgTournamentCreateReq();ProtoReader.NoteObject(obj, source);}
						string val_id = source.ReadString();
						if(val_id!=null)
						{
							obj.id = val_id;
						}
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgTournamentCreateReq();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgTournamentCreateReq();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a join request: id in field 1 and joinUserId in field 2, each written only when
		/// non-null.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgTournamentJoinReq obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgTournamentJoinReq))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgTournamentJoinReq), obj.GetType());
			string _id = obj.id;
			if(_id!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_id, dest);
			}
			// The two strings are independent. Either one can be absent, and the reader then
			// leaves that property as it was.
			string _joinUserId = obj.joinUserId;
			if(_joinUserId!=null)
			{

				ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_joinUserId, dest);
			}

			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a join request. The two string fields are handled in separate cases, so their
		/// order on the wire does not matter.
		/// </summary>
		private static global::net.velmevel.proto.MsgTournamentJoinReq Read(global::net.velmevel.proto.MsgTournamentJoinReq obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgTournamentJoinReq();ProtoReader.NoteObject(obj, source);}
						string val_id = source.ReadString();
						if(val_id!=null)
						{
							obj.id = val_id;
						}
						break;
					case 2: if(obj==null){obj = new global::net.velmevel.proto.MsgTournamentJoinReq();ProtoReader.NoteObject(obj, source);}
						string val_joinUserId = source.ReadString();
						if(val_joinUserId!=null)
						{
							obj.joinUserId = val_joinUserId;
						}
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgTournamentJoinReq();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgTournamentJoinReq();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a tournament query request, which has only its id.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgTournamentQueryReq obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgTournamentQueryReq))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgTournamentQueryReq), obj.GetType());
			string _id = obj.id;
			if(_id!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				ProtoWriter.WriteString(_id, dest);
			}

			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
		/// <summary>
		/// Reads a query request. Empty input returns a new instance whose id is whatever its
		/// constructor leaves.
		/// </summary>
		private static global::net.velmevel.proto.MsgTournamentQueryReq Read(global::net.velmevel.proto.MsgTournamentQueryReq obj, ProtoBuf.ProtoReader source) {

			int fieldNumber;
			while((fieldNumber = source.ReadFieldHeader())>0) 
			{
				switch(fieldNumber) {
					case 1: if(obj==null){obj = new global::net.velmevel.proto.MsgTournamentQueryReq();ProtoReader.NoteObject(obj, source);}
						string val_id = source.ReadString();
						if(val_id!=null)
						{
							obj.id = val_id;
						}
						break;
					default:
						if(obj==null){obj = new global::net.velmevel.proto.MsgTournamentQueryReq();ProtoReader.NoteObject(obj, source);}
						source.AppendExtensionData((global::ProtoBuf.IExtensible)obj);
						break;
				}
			}
			if(obj==null){obj=new global::net.velmevel.proto.MsgTournamentQueryReq();ProtoReader.NoteObject(obj, source);}
			return obj;
		}
		/// <summary>
		/// Writes a query response: the local Tournament is written as a length-prefixed nested
		/// message in field 1 when it is not null.
		/// </summary>
		private static void Write(global::net.velmevel.proto.MsgTournamentQueryRsp obj, ProtoBuf.ProtoWriter dest) { 
			if(obj.GetType()!=typeof(global::net.velmevel.proto.MsgTournamentQueryRsp))ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgTournamentQueryRsp), obj.GetType());
			global::net.velmevel.proto.Tournament _local = obj.local;
			if(_local!=null)
			{

				ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
				var token = ProtoWriter.StartSubItem(_local, dest);
				// Overload resolution on the static type Tournament picks the Write for that
				// message, which runs its own exact-type check.
				Write(_local, dest);
				ProtoWriter.EndSubItem(token, dest);
			}

			// Unknown fields captured on the response are written after the known field, so they
			// come last in the output.
			ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)obj, dest);

		}
}
