/*
 * Serializes a group of alliance messages to and from the protobuf wire format by hand, with one
 * Write and one Read overload per message type, all resolved by overload on the message type. Each
 * Write checks the exact runtime type, writes fields in ascending field-number order and then
 * appends any stored unknown fields. Each Read loops over field headers until the reader reports
 * none left. It creates the instance lazily and registers it with the reader, and keeps
 * unrecognised fields as extension data so that a later Write emits them again. Nested messages go
 * through the reader's and writer's sub-item tokens, which must always be started and ended in
 * pairs.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

public sealed partial class EvnoRia : global::ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Reads an application-operation reply into the given instance, or into a new one when
	/// instance is null. Fields 1 to 3 map to userId, accepted and member, and any other field
	/// number is kept as extension data. The result is never null: a message with no fields still
	/// yields a fresh, registered object.
	/// </summary>
	private static global::net.velmevel.proto.MsgAllianceApplicationOpRsp Read(global::net.velmevel.proto.MsgAllianceApplicationOpRsp instance, ProtoBuf.ProtoReader source)
	{
		// ReadFieldHeader returns 0 at the end of the current message or sub-item, which ends the
		// loop. Fields may arrive in any order, and a repeated scalar field simply overwrites the
		// earlier value.
		while(source.ReadFieldHeader() > 0)
		switch(source.FieldNumber)
		{
			case 1:
				// The instance is created only once a field is actually seen. This lets a caller
				// pass an existing object to merge into, and still keeps the reader's object
				// registration in one place.
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceApplicationOpRsp();
					// NoteObject records the new object with the reader before its fields are
					// filled in. Every creation path in these Read methods makes this call right
					// after construction.
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V12 = source.ReadString();
				// A null string leaves any existing userId unchanged rather than clearing it.
				if (@__typed_item_V12 != null) instance.userId = @__typed_item_V12;
				break;
			case 2:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceApplicationOpRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				bool @__typed_item_V111 = source.ReadBoolean();
				// The boolean is stored as read. Because there is no presence flag here, an absent
				// field 2 leaves accepted at whatever the instance already held.
				instance.accepted = @__typed_item_V111;
				break;
			case 3:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceApplicationOpRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// The current member is handed to the AllianceMember Read overload so incoming
				// data merges into it. The result replaces member only when it is non-null.
				global::net.velmevel.proto.AllianceMember @__typed_item_V126 = instance.member;
				// StartSubItem reads the length prefix and limits the nested Read to that many
				// bytes. The matching EndSubItem must follow, or the outer loop would read the
				// wrong bytes.
				ProtoBuf.SubItemToken yourToken = ProtoBuf.ProtoReader.StartSubItem(source);
				global::net.velmevel.proto.AllianceMember @__typed_item_V123 = Read(@__typed_item_V126, source);
				ProtoBuf.ProtoReader.EndSubItem(yourToken, source);
				if (@__typed_item_V123 != null) instance.member = @__typed_item_V123;
				break;
			default:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceApplicationOpRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Unknown field numbers are copied raw into the instance's extension data rather
				// than skipped, so the Write side can emit them again unchanged.
				source.AppendExtensionData(instance);
				break;
		}

		// This path is reached only when the stream held no fields at all, such as a zero-length
		// sub-item.
		if(instance == null)
		{
			instance = new global::net.velmevel.proto.MsgAllianceApplicationOpRsp();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}

		return instance;
	}

	/// <summary>
	/// Writes the application list as repeated field 1, with each AllianceApplicationInfo as its
	/// own length-prefixed sub-message, followed by any preserved unknown fields.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgAllianceApplicationsRsp instance, ProtoBuf.ProtoWriter writer)
	{
		// Only the exact declared type is accepted. A subclass instance throws here instead of
		// being written with this layout.
		if(((object) instance).GetType() != typeof(global::net.velmevel.proto.MsgAllianceApplicationsRsp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgAllianceApplicationsRsp), ((object) instance).GetType());
		List<AllianceApplicationInfo> @__typed_item_V13 = instance.applications;
		// A null list writes nothing, and so does an empty one, because the loop never runs.
		// Either way, field 1 is simply absent on the wire.
		if (@__typed_item_V13 != null)
		{
		List<AllianceApplicationInfo>.Enumerator enumerator = @__typed_item_V13.GetEnumerator();
		try
		{
		while (enumerator.MoveNext()) {
			global::net.velmevel.proto.AllianceApplicationInfo callback = enumerator.Current;
			// Every element gets its own field header, so three applications produce three
			// separate field-1 entries. This is the unpacked repeated form, since a message cannot
			// be packed.
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
			// StartSubItem reserves the length prefix for this element. EndSubItem fills it in
			// once the nested Write has finished.
			ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(callback, writer);
			Write(callback, writer);
			ProtoBuf.ProtoWriter.EndSubItem(token, writer);
		}
		}
		finally
		{
		// The list enumerator is a struct, so it is disposed explicitly in finally, even if a
		// nested Write throws.
		enumerator.Dispose();
		}
		}
		// Extension data is always written last, after all known fields.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads repeated field 1 into AllianceApplicationInfo items and keeps all other fields as
	/// extension data. Like the other readers, it always returns a non-null instance.
	/// </summary>
	private static global::net.velmevel.proto.MsgAllianceApplicationsRsp Read(global::net.velmevel.proto.MsgAllianceApplicationsRsp instance, ProtoBuf.ProtoReader source)
	{
		while(source.ReadFieldHeader() > 0)
		switch(source.FieldNumber)
		{
			case 1:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceApplicationsRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// When applications already holds a list, new items are appended to it instead of
				// replacing it.
				List<global::net.velmevel.proto.AllianceApplicationInfo> @__typed_item_V14 = instance.applications ?? new List<global::net.velmevel.proto.AllianceApplicationInfo>();
				// The field number is saved so that the inner loop can recognise further
				// consecutive entries for the same field.
				int @__field = source.FieldNumber;
				// TryReadFieldHeader consumes the next header only when it is field 1 again. This
				// lets a run of adjacent elements be read in one pass. A different header is left
				// in place for the outer loop, and field 1 entries that appear later re-enter this
				// case.
				do
				{
				ProtoBuf.SubItemToken itemToken = ProtoBuf.ProtoReader.StartSubItem(source);
				// Passing a typed null makes the element Read build a fresh object for every
				// element rather than merging them into one.
				global::net.velmevel.proto.AllianceApplicationInfo @__item = Read((global::net.velmevel.proto.AllianceApplicationInfo)null, source);
				ProtoBuf.ProtoReader.EndSubItem(itemToken, source);
				@__typed_item_V14.Add(@__item);
				}
				while(source.TryReadFieldHeader(@__field));
				break;
			default:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceApplicationsRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
		}

		if(instance == null)
		{
			instance = new global::net.velmevel.proto.MsgAllianceApplicationsRsp();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}

		return instance;
	}

	/// <summary>
	/// Writes a settings-change request in which every field is optional. Each field is written
	/// only when its Specified flag is set, and for strings only when the value is also non-null.
	/// With type AT_APPLICATION, logo 5 and nothing else specified, the output is header 0x08 and value 2,
	/// then header 0x10 and value 5.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgAllianceChangeSettingReq instance, ProtoBuf.ProtoWriter writer)
	{
		if(((object) instance).GetType() != typeof(global::net.velmevel.proto.MsgAllianceChangeSettingReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgAllianceChangeSettingReq), ((object) instance).GetType());
		// The type flag, not the enum value itself, decides presence. AT_OPEN is the zero value, so
		// it is sent only when typeSpecified is true.
		if (instance.typeSpecified)
		{
			global::net.velmevel.proto.AllianceType @__typed_item_V15 = instance.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			// Each enum member is written as an explicit wire number: AT_OPEN as 0, AT_CLOSE as
			// 1 and AT_APPLICATION as 2. This mapping and the one in the Read methods must stay the same.
			switch(@__typed_item_V15)
			{
				case AllianceType.AT_OPEN:
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case AllianceType.AT_CLOSE:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case AllianceType.AT_APPLICATION:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					// Any AllianceType value outside the three known members throws instead of
					// writing a number the reader would reject. The field header has already been
					// written by this point.
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, @__typed_item_V15);
					break;
			}
		}
		if (instance.logoSpecified)
		{
			// The int32 is written as a varint. A negative value such as -1 takes ten bytes on the
			// wire, as is standard for protobuf int32.
			int @__typed_item_V16 = instance.logo;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(@__typed_item_V16, writer);
		}
		if (instance.countrySpecified)
		{
			string @__typed_item_V17 = instance.country;
			// Even with countrySpecified set, a null country writes nothing, not even a field
			// header.
			if (@__typed_item_V17 != null)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(@__typed_item_V17, writer);
			}
		}
		if (instance.levelReqSpecified)
		{
			int @__typed_item_V18 = instance.levelReq;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(@__typed_item_V18, writer);
		}
		if (instance.ratingReqSpecified)
		{
			int @__typed_item_V19 = instance.ratingReq;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(@__typed_item_V19, writer);
		}
		if (instance.declarationSpecified)
		{
			string @__typed_item_V20 = instance.declaration;
			if (@__typed_item_V20 != null)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(@__typed_item_V20, writer);
			}
		}
		if (instance.noticeSpecified)
		{
			string @__typed_item_V21 = instance.notice;
			if (@__typed_item_V21 != null)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(@__typed_item_V21, writer);
			}
		}
		// Unknown fields kept by an earlier Read are re-emitted after field 7.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a settings-change request. Every recognised field sets both its value and its
	/// Specified flag, so a round trip through Write keeps exactly the fields that were present on
	/// the wire.
	/// </summary>
	private static global::net.velmevel.proto.MsgAllianceChangeSettingReq Read(global::net.velmevel.proto.MsgAllianceChangeSettingReq instance, ProtoBuf.ProtoReader source)
	{
		while(source.ReadFieldHeader() > 0)
		switch(source.FieldNumber)
		{
			case 1:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				int @__typed_value = source.ReadInt32();
				// The wire number is mapped back to AllianceType case by case, so the result does
				// not depend on the enum's own numeric values.
				switch(@__typed_value)
				{
					case 0:
						instance.type = AllianceType.AT_OPEN;
						break;
					case 1:
						instance.type = AllianceType.AT_CLOSE;
						break;
					case 2:
						instance.type = AllianceType.AT_APPLICATION;
						break;
					default:
						// An unrecognised number, for example 3, throws from here. In that case
						// typeSpecified is never reached and stays as it was.
						source.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceType), @__typed_value);
						break;
				}
				// The flag is set after the value so that a later Write sends type again, even
				// when it is AT_OPEN.
				instance.typeSpecified = true;
				break;
			case 2:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Setting logoSpecified marks field 2 as present, including when the value read is
				// 0.
				instance.logo = source.ReadInt32();
				instance.logoSpecified = true;
				break;
			case 3:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V12 = source.ReadString();
				if (@__typed_item_V12 != null) instance.country = @__typed_item_V12;
				// countrySpecified is set whenever field 3 is seen, whether or not the string
				// assignment above took place.
				instance.countrySpecified = true;
				break;
			case 4:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.levelReq = source.ReadInt32();
				instance.levelReqSpecified = true;
				break;
			case 5:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.ratingReq = source.ReadInt32();
				instance.ratingReqSpecified = true;
				break;
			case 6:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V16 = source.ReadString();
				if (@__typed_item_V16 != null) instance.declaration = @__typed_item_V16;
				instance.declarationSpecified = true;
				break;
			case 7:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V111 = source.ReadString();
				if (@__typed_item_V111 != null) instance.notice = @__typed_item_V111;
				instance.noticeSpecified = true;
				break;
			default:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
		}

		if(instance == null)
		{
			instance = new global::net.velmevel.proto.MsgAllianceChangeSettingReq();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}

		return instance;
	}

	/// <summary>
	/// Writes a settings-change reply using the same seven field numbers, wire types, enum mapping
	/// and Specified rules as the request writer above.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgAllianceChangeSettingRsp instance, ProtoBuf.ProtoWriter writer)
	{
		if(((object) instance).GetType() != typeof(global::net.velmevel.proto.MsgAllianceChangeSettingRsp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgAllianceChangeSettingRsp), ((object) instance).GetType());
		if (instance.typeSpecified)
		{
			global::net.velmevel.proto.AllianceType @__typed_item_V15 = instance.type;
			ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
			switch(@__typed_item_V15)
			{
				case AllianceType.AT_OPEN:
					ProtoBuf.ProtoWriter.WriteInt32(0, writer);
					break;
				case AllianceType.AT_CLOSE:
					ProtoBuf.ProtoWriter.WriteInt32(1, writer);
					break;
				case AllianceType.AT_APPLICATION:
					ProtoBuf.ProtoWriter.WriteInt32(2, writer);
					break;
				default:
					ProtoBuf.ProtoWriter.ThrowEnumException(writer, @__typed_item_V15);
					break;
			}
		}
		if (instance.logoSpecified)
		{
			int @__typed_item_V16 = instance.logo;
			ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(@__typed_item_V16, writer);
		}
		if (instance.countrySpecified)
		{
			string @__typed_item_V17 = instance.country;
			if (@__typed_item_V17 != null)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(@__typed_item_V17, writer);
			}
		}
		if (instance.levelReqSpecified)
		{
			int @__typed_item_V18 = instance.levelReq;
			ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(@__typed_item_V18, writer);
		}
		if (instance.ratingReqSpecified)
		{
			int @__typed_item_V19 = instance.ratingReq;
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
			ProtoBuf.ProtoWriter.WriteInt32(@__typed_item_V19, writer);
		}
		if (instance.declarationSpecified)
		{
			string @__typed_item_V20 = instance.declaration;
			if (@__typed_item_V20 != null)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(@__typed_item_V20, writer);
			}
		}
		if (instance.noticeSpecified)
		{
			string @__typed_item_V21 = instance.notice;
			if (@__typed_item_V21 != null)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(@__typed_item_V21, writer);
			}
		}
		// Any preserved unknown fields follow field 7 here as well.
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads a settings-change reply with the same field layout and flag handling as the request
	/// reader. Both methods need to change together to keep the two messages compatible.
	/// </summary>
	private static global::net.velmevel.proto.MsgAllianceChangeSettingRsp Read(global::net.velmevel.proto.MsgAllianceChangeSettingRsp instance, ProtoBuf.ProtoReader source)
	{
		while(source.ReadFieldHeader() > 0)
		switch(source.FieldNumber)
		{
			case 1:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				int @__typed_value = source.ReadInt32();
				switch(@__typed_value)
				{
					case 0:
						instance.type = AllianceType.AT_OPEN;
						break;
					case 1:
						instance.type = AllianceType.AT_CLOSE;
						break;
					case 2:
						instance.type = AllianceType.AT_APPLICATION;
						break;
					default:
						source.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceType), @__typed_value);
						break;
				}
				instance.typeSpecified = true;
				break;
			case 2:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.logo = source.ReadInt32();
				instance.logoSpecified = true;
				break;
			case 3:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V12 = source.ReadString();
				if (@__typed_item_V12 != null) instance.country = @__typed_item_V12;
				instance.countrySpecified = true;
				break;
			case 4:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.levelReq = source.ReadInt32();
				instance.levelReqSpecified = true;
				break;
			case 5:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				instance.ratingReq = source.ReadInt32();
				instance.ratingReqSpecified = true;
				break;
			case 6:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V16 = source.ReadString();
				if (@__typed_item_V16 != null) instance.declaration = @__typed_item_V16;
				instance.declarationSpecified = true;
				break;
			case 7:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V111 = source.ReadString();
				if (@__typed_item_V111 != null) instance.notice = @__typed_item_V111;
				instance.noticeSpecified = true;
				break;
			default:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
		}

		if(instance == null)
		{
			instance = new global::net.velmevel.proto.MsgAllianceChangeSettingRsp();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}

		return instance;
	}

	/// <summary>
	/// Writes an alliance-creation request. Here logo and type are always written, name and country
	/// are written whenever they are non-null, and only declaration has a Specified flag.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgAllianceCreateReq instance, ProtoBuf.ProtoWriter writer)
	{
		if(((object) instance).GetType() != typeof(global::net.velmevel.proto.MsgAllianceCreateReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgAllianceCreateReq), ((object) instance).GetType());
		// A null name leaves out field 1 entirely. An empty string is still written as a field
		// with length 0.
		string @__typed_item_V13 = instance.name;
		if (@__typed_item_V13 != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		ProtoBuf.ProtoWriter.WriteString(@__typed_item_V13, writer);
		}
		// logo has no presence flag, so it is always sent. A value of 0 becomes header 0x10
		// followed by a single zero byte.
		int @__typed_item_V14 = instance.logo;
		ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
		ProtoBuf.ProtoWriter.WriteInt32(@__typed_item_V14, writer);
		string @__typed_item_V15 = instance.country;
		if (@__typed_item_V15 != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
		ProtoBuf.ProtoWriter.WriteString(@__typed_item_V15, writer);
		}
		// type is always written as well, so a default AT_OPEN is sent as 0. Any value outside the
		// three known members throws.
		global::net.velmevel.proto.AllianceType @__typed_item_V16 = instance.type;
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
		switch(@__typed_item_V16)
		{
			case AllianceType.AT_OPEN:
				ProtoBuf.ProtoWriter.WriteInt32(0, writer);
				break;
			case AllianceType.AT_CLOSE:
				ProtoBuf.ProtoWriter.WriteInt32(1, writer);
				break;
			case AllianceType.AT_APPLICATION:
				ProtoBuf.ProtoWriter.WriteInt32(2, writer);
				break;
			default:
				ProtoBuf.ProtoWriter.ThrowEnumException(writer, @__typed_item_V16);
				break;
		}
		// declaration is the only field here gated by a flag. It needs both declarationSpecified
		// and a non-null value.
		if (instance.declarationSpecified)
		{
			string @__typed_item_V17 = instance.declaration;
			if (@__typed_item_V17 != null)
			{
			ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
			ProtoBuf.ProtoWriter.WriteString(@__typed_item_V17, writer);
			}
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads an alliance-creation request. Only declaration records its presence. name, logo,
	/// country and type just overwrite the instance's values when their fields appear.
	/// </summary>
	private static global::net.velmevel.proto.MsgAllianceCreateReq Read(global::net.velmevel.proto.MsgAllianceCreateReq instance, ProtoBuf.ProtoReader source)
	{
		while(source.ReadFieldHeader() > 0)
		switch(source.FieldNumber)
		{
			case 1:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceCreateReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V12 = source.ReadString();
				if (@__typed_item_V12 != null) instance.name = @__typed_item_V12;
				break;
			case 2:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceCreateReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// Because there is no flag for logo, a missing field 2 cannot be told apart from a
				// logo that was already set on the passed-in instance.
				instance.logo = source.ReadInt32();
				break;
			case 3:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceCreateReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V14 = source.ReadString();
				if (@__typed_item_V14 != null) instance.country = @__typed_item_V14;
				break;
			case 4:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceCreateReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// The wire number is mapped to AllianceType in the same way as the settings
				// readers do it, and unknown numbers throw.
				int @__typed_value = source.ReadInt32();
				switch(@__typed_value)
				{
					case 0:
						instance.type = AllianceType.AT_OPEN;
						break;
					case 1:
						instance.type = AllianceType.AT_CLOSE;
						break;
					case 2:
						instance.type = AllianceType.AT_APPLICATION;
						break;
					default:
						source.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceType), @__typed_value);
						break;
				}
				break;
			case 5:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceCreateReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				string @__typed_item_V16 = source.ReadString();
				if (@__typed_item_V16 != null) instance.declaration = @__typed_item_V16;
				// Marking declaration as present lets a re-serialisation send field 5 back.
				instance.declarationSpecified = true;
				break;
			default:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceCreateReq();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
		}

		if(instance == null)
		{
			instance = new global::net.velmevel.proto.MsgAllianceCreateReq();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}

		return instance;
	}

	/// <summary>
	/// Writes an alliance-creation reply as a single optional nested AllianceDetail in field 1,
	/// followed by extension data.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgAllianceCreateRsp instance, ProtoBuf.ProtoWriter writer)
	{
		if(((object) instance).GetType() != typeof(global::net.velmevel.proto.MsgAllianceCreateRsp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgAllianceCreateRsp), ((object) instance).GetType());
		global::net.velmevel.proto.AllianceDetail @__typed_item_V13 = instance.alliance;
		// A null alliance writes no field at all, so the reader will leave alliance as it was on
		// its target.
		if (@__typed_item_V13 != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		// The detail is written as a length-prefixed sub-message through the AllianceDetail Write
		// overload, between the paired sub-item calls.
		ProtoBuf.SubItemToken yourToken = ProtoBuf.ProtoWriter.StartSubItem(@__typed_item_V13, writer);
		Write(@__typed_item_V13, writer);
		ProtoBuf.ProtoWriter.EndSubItem(yourToken, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads an alliance-creation reply. Field 1 is merged into any existing alliance, and other
	/// fields are kept as extension data.
	/// </summary>
	private static global::net.velmevel.proto.MsgAllianceCreateRsp Read(global::net.velmevel.proto.MsgAllianceCreateRsp instance, ProtoBuf.ProtoReader source)
	{
		while(source.ReadFieldHeader() > 0)
		switch(source.FieldNumber)
		{
			case 1:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceCreateRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				// The existing alliance, which may be null, is passed on so the AllianceDetail
				// Read overload can merge into it or create a new object.
				global::net.velmevel.proto.AllianceDetail @__typed_item_V14 = instance.alliance;
				ProtoBuf.SubItemToken yourToken = ProtoBuf.ProtoReader.StartSubItem(source);
				global::net.velmevel.proto.AllianceDetail @__typed_item_V12 = Read(@__typed_item_V14, source);
				ProtoBuf.ProtoReader.EndSubItem(yourToken, source);
				if (@__typed_item_V12 != null) instance.alliance = @__typed_item_V12;
				break;
			default:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceCreateRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
		}

		if(instance == null)
		{
			instance = new global::net.velmevel.proto.MsgAllianceCreateRsp();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}

		return instance;
	}

	/// <summary>
	/// Writes an alliance-detail reply. The layout is the same as the creation reply: one optional
	/// AllianceDetail sub-message in field 1, then extension data.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgAllianceDetailRsp instance, ProtoBuf.ProtoWriter writer)
	{
		if(((object) instance).GetType() != typeof(global::net.velmevel.proto.MsgAllianceDetailRsp)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgAllianceDetailRsp), ((object) instance).GetType());
		global::net.velmevel.proto.AllianceDetail @__typed_item_V13 = instance.alliance;
		if (@__typed_item_V13 != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		ProtoBuf.SubItemToken yourToken = ProtoBuf.ProtoWriter.StartSubItem(@__typed_item_V13, writer);
		Write(@__typed_item_V13, writer);
		ProtoBuf.ProtoWriter.EndSubItem(yourToken, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

	/// <summary>
	/// Reads an alliance-detail reply. Field 1 goes through the shared AllianceDetail Read
	/// overload, and the returned instance is never null.
	/// </summary>
	private static global::net.velmevel.proto.MsgAllianceDetailRsp Read(global::net.velmevel.proto.MsgAllianceDetailRsp instance, ProtoBuf.ProtoReader source)
	{
		while(source.ReadFieldHeader() > 0)
		switch(source.FieldNumber)
		{
			case 1:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceDetailRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				global::net.velmevel.proto.AllianceDetail @__typed_item_V14 = instance.alliance;
				ProtoBuf.SubItemToken yourToken = ProtoBuf.ProtoReader.StartSubItem(source);
				global::net.velmevel.proto.AllianceDetail @__typed_item_V12 = Read(@__typed_item_V14, source);
				ProtoBuf.ProtoReader.EndSubItem(yourToken, source);
				if (@__typed_item_V12 != null) instance.alliance = @__typed_item_V12;
				break;
			default:
				if(instance == null)
				{
					instance = new global::net.velmevel.proto.MsgAllianceDetailRsp();
					ProtoBuf.ProtoReader.NoteObject(instance, source);
				}
				source.AppendExtensionData(instance);
				break;
		}

		if(instance == null)
		{
			instance = new global::net.velmevel.proto.MsgAllianceDetailRsp();
			ProtoBuf.ProtoReader.NoteObject(instance, source);
		}

		return instance;
	}

	/// <summary>
	/// Writes an alliance search request, which carries only the name to search for in field 1,
	/// followed by any preserved unknown fields.
	/// </summary>
	private static void Write(global::net.velmevel.proto.MsgAllianceFindReq instance, ProtoBuf.ProtoWriter writer)
	{
		if(((object) instance).GetType() != typeof(global::net.velmevel.proto.MsgAllianceFindReq)) global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgAllianceFindReq), ((object) instance).GetType());
		// With a null name, only extension data is written, and an instance without any extension
		// data produces an empty message.
		string @__typed_item_V13 = instance.name;
		if (@__typed_item_V13 != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
		ProtoBuf.ProtoWriter.WriteString(@__typed_item_V13, writer);
		}
		ProtoBuf.ProtoWriter.AppendExtensionData(instance, writer);
	}

}
