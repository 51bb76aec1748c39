/*
 * Converts several protobuf messages and enums to and from the wire format, using protobuf-net's
 * ProtoReader and ProtoWriter through static Read and Write overloads on a partial TypeModel, with
 * the overload picked by parameter type. Each message Write checks the exact runtime type, emits
 * its fields in field-number order, nests child messages between StartSubItem and EndSubItem, and
 * finishes with any captured extension data. Each message Read loops until ReadFieldHeader returns
 * zero. It creates the instance on the first field and registers it with NoteObject, dispatches on
 * the field number, and keeps unrecognised fields as extension data. Enums are mapped case by case
 * to wire integers in both directions, and a value outside the listed cases throws. Nested
 * messages chain through these overloads, for example PushEvent to PremiumBuyInfo to
 * PremiumRecord.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;

public sealed partial class EvnoRia : TypeModel {
	/// <summary>
	/// Reads a PlayerBuffs message in which field 1 repeats, each occurrence holding one
	/// length-delimited PlayerBuffItem. The instance passed in is reused, and when it is null an
	/// instance is created on the first field or at the end.
	/// </summary>
	private static global::net.velmevel.proto.PlayerBuffs Read(global::net.velmevel.proto.PlayerBuffs instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PlayerBuffs();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// Items are appended to the bonus list already on the instance when there is one,
				// so elements from an earlier read are kept rather than replaced.
				var list = instance.bonus;
				if(list == null) {
					list = new  global::System.Collections.Generic.List<global::net.velmevel.proto.PlayerBuffItem>();
				}
				// The current field number is kept so the do/while drains consecutive repeats of
				// the same field. TryReadFieldHeader only consumes the next header when its number
				// matches, so three back-to-back field-1 items are read in one pass.
				int num2 = source.FieldNumber;
				do {
					var target = list;
					var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
					// Null is passed so each element is decoded into a new object instead of being
					// merged into a previous one.
					var item = Read((global::net.velmevel.proto.PlayerBuffItem)null, source);
					global::ProtoBuf.ProtoReader.EndSubItem(token, source);
					target.Add(item);
				}
				while(source.TryReadFieldHeader(num2));
				continue;
			}
			// Any field number other than 1 is kept as extension data on the instance, so a later
			// Write can emit it again.
			if(instance == null) {
				var created = new global::net.velmevel.proto.PlayerBuffs();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				instance = created;
			}
			source.AppendExtensionData(instance);
		}
		// A message with no fields at all still returns a non-null, empty instance.
		if(instance == null) {
			var created = new global::net.velmevel.proto.PlayerBuffs();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a standalone PlayerBuffType wrapped as field 1 with varint wire type, whose tag byte
	/// is (1&lt;&lt;3)|0 = 0x08. GOLD is written as 0 and HXP as 1, so HXP becomes the bytes 0x08
	/// 0x01.
	/// </summary>
	private static void Write(global::net.velmevel.proto.PlayerBuffType value, global::ProtoBuf.ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(value) {
			case global::net.velmevel.proto.PlayerBuffType.GOLD:
				ProtoWriter.WriteInt32(0, dest);
				return;
			case global::net.velmevel.proto.PlayerBuffType.HXP:
				ProtoWriter.WriteInt32(1, dest);
				return;
			// A value with no listed case throws instead of writing its raw integer.
			default:
				ProtoWriter.ThrowEnumException(dest, value);
				return;
		}

	}

	/// <summary>
	/// Maps a varint already positioned after its header back to PlayerBuffType, for example raw 1
	/// to HXP. The value parameter only selects this overload and is not read, and any raw value
	/// other than 0 or 1 goes to ThrowEnumException.
	/// </summary>
	private static global::net.velmevel.proto.PlayerBuffType Read(global::net.velmevel.proto.PlayerBuffType value, global::ProtoBuf.ProtoReader source) {
		var result = default(global::net.velmevel.proto.PlayerBuffType);
		var raw = source.ReadInt32();
		switch(raw) {
			case 0:
				result = global::net.velmevel.proto.PlayerBuffType.GOLD;
				break;
			case 1:
				result = global::net.velmevel.proto.PlayerBuffType.HXP;
				break;
			default:
				source.ThrowEnumException(typeof(global::net.velmevel.proto.PlayerBuffType), raw);
				break;
		}
		return result;
	}

	/// <summary>
	/// Writes a standalone PlayerDataType as field 1. The seven members take 0 through 6 in the
	/// order listed, so QUEST is written as 4 and CAMPAIGN as 6.
	/// </summary>
	private static void Write(global::net.velmevel.proto.PlayerDataType value, global::ProtoBuf.ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(value) {
			case global::net.velmevel.proto.PlayerDataType.BASIC:
				ProtoWriter.WriteInt32(0, dest);
				return;
			case global::net.velmevel.proto.PlayerDataType.TUTORIAL:
				ProtoWriter.WriteInt32(1, dest);
				return;
			case global::net.velmevel.proto.PlayerDataType.SETTINGS:
				ProtoWriter.WriteInt32(2, dest);
				return;
			case global::net.velmevel.proto.PlayerDataType.QUEUE:
				ProtoWriter.WriteInt32(3, dest);
				return;
			case global::net.velmevel.proto.PlayerDataType.QUEST:
				ProtoWriter.WriteInt32(4, dest);
				return;
			case global::net.velmevel.proto.PlayerDataType.HERO:
				ProtoWriter.WriteInt32(5, dest);
				return;
			case global::net.velmevel.proto.PlayerDataType.CAMPAIGN:
				ProtoWriter.WriteInt32(6, dest);
				return;
			default:
				ProtoWriter.ThrowEnumException(dest, value);
				return;
		}

	}

	/// <summary>
	/// Reverses the PlayerDataType mapping. Raw 5 gives HERO, and raw 7 or a negative number falls
	/// to ThrowEnumException.
	/// </summary>
	private static global::net.velmevel.proto.PlayerDataType Read(global::net.velmevel.proto.PlayerDataType value, global::ProtoBuf.ProtoReader source) {
		var result = default(global::net.velmevel.proto.PlayerDataType);
		var raw = source.ReadInt32();
		switch(raw) {
			case 0:
				result = global::net.velmevel.proto.PlayerDataType.BASIC;
				break;
			case 1:
				result = global::net.velmevel.proto.PlayerDataType.TUTORIAL;
				break;
			case 2:
				result = global::net.velmevel.proto.PlayerDataType.SETTINGS;
				break;
			case 3:
				result = global::net.velmevel.proto.PlayerDataType.QUEUE;
				break;
			case 4:
				result = global::net.velmevel.proto.PlayerDataType.QUEST;
				break;
			case 5:
				result = global::net.velmevel.proto.PlayerDataType.HERO;
				break;
			case 6:
				result = global::net.velmevel.proto.PlayerDataType.CAMPAIGN;
				break;
			default:
				source.ThrowEnumException(typeof(global::net.velmevel.proto.PlayerDataType), raw);
				break;
		}
		return result;
	}

	/// <summary>
	/// Writes a PremiumBuyInfo with an optional string in field 1 and an optional nested
	/// PremiumRecord in field 2.
	/// </summary>
	private static void Write(global::net.velmevel.proto.PremiumBuyInfo instance, global::ProtoBuf.ProtoWriter dest) {
		// Only the exact type is accepted. A subclass is rejected because only this type's fields
		// are written.
		if(instance.GetType() != typeof(global::net.velmevel.proto.PremiumBuyInfo)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.PremiumBuyInfo), instance.GetType());
		}
		var packageId = instance.packageId;
		// A null packageId is omitted entirely, and when such a message is read back it leaves the
		// target's packageId unchanged.
		if(packageId != null) {
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(packageId, dest);
		}
		var premiumRecord = instance.record;
		// The record goes out as a length-delimited sub-message with tag byte (2<<3)|2 = 0x12. The
		// StartSubItem/EndSubItem pair makes the length prefix cover exactly the bytes the nested
		// Write emits.
		if(premiumRecord != null) {
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
			var token = ProtoWriter.StartSubItem(premiumRecord, dest);
			Write(premiumRecord, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// Unknown fields captured during an earlier read are written back after the known ones.
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a PremiumBuyInfo. The instance passed in is reused, and one is created when it is
	/// null.
	/// </summary>
	private static global::net.velmevel.proto.PremiumBuyInfo Read(global::net.velmevel.proto.PremiumBuyInfo instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PremiumBuyInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadString();
				// A null string result is ignored so it cannot clear a value already held.
				if(value != null)
					instance.packageId = value;
				continue;
			}
			if(num == 2) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PremiumBuyInfo();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				// The existing record is passed in, so a repeated field 2 merges into the same
				// object as embedded protobuf messages do, instead of replacing it.
				var current = instance.record;
				var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				var read = Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				var premiumRecord = read;
				if(premiumRecord != null)
					instance.record = premiumRecord;
				continue;
			}
			if(instance == null) {
				var created = new global::net.velmevel.proto.PremiumBuyInfo();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				instance = created;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			var created = new global::net.velmevel.proto.PremiumBuyInfo();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PremiumRecord. Field 1 is skipped when null, but count and time are always written,
	/// even as zero; a count of 0 still costs two bytes, 0x10 0x00.
	/// </summary>
	private static void Write(global::net.velmevel.proto.PremiumRecord instance, global::ProtoBuf.ProtoWriter dest) {
		if(instance.GetType() != typeof(global::net.velmevel.proto.PremiumRecord)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.PremiumRecord), instance.GetType());
		}
		var packageId = instance.packageId;
		if(packageId != null) {
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(packageId, dest);
		}
		var count = instance.count;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(count, dest);
		var time = instance.time;
		ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		// time is written as a 64-bit varint, so values beyond the int32 range round-trip.
		ProtoWriter.WriteInt64(time, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a PremiumRecord. For the scalar fields 2 and 3, a repeated occurrence overwrites the
	/// earlier value, so the last one on the wire wins.
	/// </summary>
	private static global::net.velmevel.proto.PremiumRecord Read(global::net.velmevel.proto.PremiumRecord instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PremiumRecord();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadString();
				if(value != null)
					instance.packageId = value;
				continue;
			}
			if(num == 2) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PremiumRecord();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadInt32();
				instance.count = value;
				continue;
			}
			if(num == 3) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PremiumRecord();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadInt64();
				instance.time = value;
				continue;
			}
			if(instance == null) {
				var created = new global::net.velmevel.proto.PremiumRecord();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				instance = created;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			var created = new global::net.velmevel.proto.PremiumRecord();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PropertyItem with an optional name in field 1 and a number in field 2 that is
	/// always written, zero included.
	/// </summary>
	private static void Write(global::net.velmevel.proto.PropertyItem instance, global::ProtoBuf.ProtoWriter dest) {
		if(instance.GetType() != typeof(global::net.velmevel.proto.PropertyItem)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.PropertyItem), instance.GetType());
		}
		var name = instance.name;
		if(name != null) {
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(name, dest);
		}
		var number = instance.number;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(number, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a PropertyItem. A null name read is skipped, and a repeated number field keeps the
	/// last value.
	/// </summary>
	private static global::net.velmevel.proto.PropertyItem Read(global::net.velmevel.proto.PropertyItem instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PropertyItem();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadString();
				if(value != null)
					instance.name = value;
				continue;
			}
			if(num == 2) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PropertyItem();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadInt32();
				instance.number = value;
				continue;
			}
			if(instance == null) {
				var created = new global::net.velmevel.proto.PropertyItem();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				instance = created;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			var created = new global::net.velmevel.proto.PropertyItem();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a ProxyDefHero. id in field 1 is omitted when null, while row and column in fields 2
	/// and 3 are always written as int32 varints.
	/// </summary>
	private static void Write(global::net.velmevel.proto.ProxyDefHero instance, global::ProtoBuf.ProtoWriter dest) {
		if(instance.GetType() != typeof(global::net.velmevel.proto.ProxyDefHero)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.ProxyDefHero), instance.GetType());
		}
		var id = instance.id;
		if(id != null) {
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(id, dest);
		}
		var row = instance.row;
		ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(row, dest);
		var column = instance.column;
		ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(column, dest);
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a ProxyDefHero into the given or a newly created instance, and keeps unmatched fields
	/// as extension data.
	/// </summary>
	private static global::net.velmevel.proto.ProxyDefHero Read(global::net.velmevel.proto.ProxyDefHero instance, global::ProtoBuf.ProtoReader source) {
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.ProxyDefHero();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadString();
				if(value != null)
					instance.id = value;
				continue;
			}
			if(num == 2) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.ProxyDefHero();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadInt32();
				instance.row = value;
				continue;
			}
			if(num == 3) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.ProxyDefHero();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var value = source.ReadInt32();
				instance.column = value;
				continue;
			}
			if(instance == null) {
				var created = new global::net.velmevel.proto.ProxyDefHero();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				instance = created;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			var created = new global::net.velmevel.proto.ProxyDefHero();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a PushEvent. type in field 1 is always written, and fields 2 and 4 depend on their
	/// Specified flags while field 3 depends on premiumBuy being non-null.
	/// </summary>
	private static void Write(global::net.velmevel.proto.PushEvent instance, global::ProtoBuf.ProtoWriter dest) {
		if(instance.GetType() != typeof(global::net.velmevel.proto.PushEvent)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.PushEvent), instance.GetType());
		}
		var type = instance.type;
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		var typeValue = type;
		// Only the two listed members map to wire values, PET_ALLIANCE_CHANGED to 1 and
		// PET_PREMIUM_BUYED to 2. Any other value of type makes the write throw.
		switch(typeValue) {
			case global::net.velmevel.proto.PushEventType.PET_ALLIANCE_CHANGED:
				ProtoWriter.WriteInt32(1, dest);
				break;
			case global::net.velmevel.proto.PushEventType.PET_PREMIUM_BUYED:
				ProtoWriter.WriteInt32(2, dest);
				break;
			default:
				ProtoWriter.ThrowEnumException(dest, typeValue);
				break;
		}
		// allianceId is written only when allianceIdSpecified is true. That way an id of 0 can
		// still be sent on purpose, and an unset id sends nothing.
		if(instance.allianceIdSpecified) {
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			var allianceId = instance.allianceId;
			ProtoWriter.WriteInt64(allianceId, dest);
		}
		var premiumBuy = instance.premiumBuy;
		// premiumBuy is nested as a length-delimited field 3 through the PremiumBuyInfo overload,
		// which in turn nests its PremiumRecord.
		if(premiumBuy != null) {
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, dest);
			var token = ProtoWriter.StartSubItem(premiumBuy, dest);
			Write(premiumBuy, dest);
			ProtoWriter.EndSubItem(token, dest);
		}
		// allianceEvent maps AE_CREATE to 0 through AE_DISBAND to 3. Because 0 is a real value
		// here, the Specified flag is what tells AE_CREATE apart from an absent event.
		if(instance.allianceEventSpecified) {
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			var allianceEvent = instance.allianceEvent;
			var eventValue = allianceEvent;
			switch(eventValue) {
				case global::net.velmevel.proto.AllianceEvent.AE_CREATE:
					ProtoWriter.WriteInt32(0, dest);
					break;
				case global::net.velmevel.proto.AllianceEvent.AE_JOIN:
					ProtoWriter.WriteInt32(1, dest);
					break;
				case global::net.velmevel.proto.AllianceEvent.AE_KICK:
					ProtoWriter.WriteInt32(2, dest);
					break;
				case global::net.velmevel.proto.AllianceEvent.AE_DISBAND:
					ProtoWriter.WriteInt32(3, dest);
					break;
				default:
					ProtoWriter.ThrowEnumException(dest, eventValue);
					break;
			}
		}
		ProtoWriter.AppendExtensionData(instance, dest);
	}

	/// <summary>
	/// Reads a PushEvent. Enum fields are decoded through explicit switches, and the Specified
	/// flags are set as their fields arrive.
	/// </summary>
	private static global::net.velmevel.proto.PushEvent Read(global::net.velmevel.proto.PushEvent instance, global::ProtoBuf.ProtoReader source) {
		// These locals hold each decoded enum until it is stored on the instance.
		var pushType = default(global::net.velmevel.proto.PushEventType);
		var eventType = default(global::net.velmevel.proto.AllianceEvent);
		int num;
		while((num = source.ReadFieldHeader()) > 0) {
			if(num == 1) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PushEvent();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var raw = source.ReadInt32();
				// Raw 1 and 2 are the only accepted push types. Raw 0 or 3 goes to
				// ThrowEnumException.
				switch(raw) {
					case 1:
						pushType = global::net.velmevel.proto.PushEventType.PET_ALLIANCE_CHANGED;
						break;
					case 2:
						pushType = global::net.velmevel.proto.PushEventType.PET_PREMIUM_BUYED;
						break;
					default:
						source.ThrowEnumException(typeof(global::net.velmevel.proto.PushEventType), raw);
						break;
				}
				var typeValue = pushType;
				instance.type = typeValue;
				continue;
			}
			if(num == 2) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PushEvent();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var allianceId = source.ReadInt64();
				instance.allianceId = allianceId;
				// Setting the flag on read means a decoded message writes field 2 again on the
				// next Write, even when the id is 0.
				instance.allianceIdSpecified = true;
				continue;
			}
			if(num == 3) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PushEvent();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var current = instance.premiumBuy;
				var token = global::ProtoBuf.ProtoReader.StartSubItem(source);
				// The existing premiumBuy is passed so a repeated field 3 merges into it, and a
				// null result leaves the field as it was.
				var read = Read(current, source);
				global::ProtoBuf.ProtoReader.EndSubItem(token, source);
				var premiumBuy = read;
				if(premiumBuy != null)
					instance.premiumBuy = premiumBuy;
				continue;
			}
			if(num == 4) {
				if(instance == null) {
					var created = new global::net.velmevel.proto.PushEvent();
					global::ProtoBuf.ProtoReader.NoteObject(created, source);
					instance = created;
				}
				var raw = source.ReadInt32();
				switch(raw) {
					case 0:
						eventType = global::net.velmevel.proto.AllianceEvent.AE_CREATE;
						break;
					case 1:
						eventType = global::net.velmevel.proto.AllianceEvent.AE_JOIN;
						break;
					case 2:
						eventType = global::net.velmevel.proto.AllianceEvent.AE_KICK;
						break;
					case 3:
						eventType = global::net.velmevel.proto.AllianceEvent.AE_DISBAND;
						break;
					default:
						source.ThrowEnumException(typeof(global::net.velmevel.proto.AllianceEvent), raw);
						break;
				}
				var eventValue = eventType;
				instance.allianceEvent = eventValue;
				// The flag is set alongside the value, so an AE_CREATE read as 0 is still written
				// back.
				instance.allianceEventSpecified = true;
				continue;
			}
			// Field numbers 5 and above, or any unlisted number, are kept as extension data.
			if(instance == null) {
				var created = new global::net.velmevel.proto.PushEvent();
				global::ProtoBuf.ProtoReader.NoteObject(created, source);
				instance = created;
			}
			source.AppendExtensionData(instance);
		}
		if(instance == null) {
			var created = new global::net.velmevel.proto.PushEvent();
			global::ProtoBuf.ProtoReader.NoteObject(created, source);
			instance = created;
		}
		return instance;
	}

	/// <summary>
	/// Writes a standalone PushEventType wrapped as field 1 with the same 1 and 2 mapping used
	/// inside PushEvent.
	/// </summary>
	private static void Write(global::net.velmevel.proto.PushEventType value, global::ProtoBuf.ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
		switch(value) {
			case global::net.velmevel.proto.PushEventType.PET_ALLIANCE_CHANGED:
				ProtoWriter.WriteInt32(1, dest);
				return;
			case global::net.velmevel.proto.PushEventType.PET_PREMIUM_BUYED:
				ProtoWriter.WriteInt32(2, dest);
				return;
			default:
				ProtoWriter.ThrowEnumException(dest, value);
				return;
		}

	}

	/// <summary>
	/// Reverses that mapping for a standalone value. Raw 2 gives PET_PREMIUM_BUYED, and raw 0 is
	/// rejected like any other unlisted number.
	/// </summary>
	private static global::net.velmevel.proto.PushEventType Read(global::net.velmevel.proto.PushEventType value, global::ProtoBuf.ProtoReader source) {
		var result = default(global::net.velmevel.proto.PushEventType);
		var raw = source.ReadInt32();
		switch(raw) {
			case 1:
				result = global::net.velmevel.proto.PushEventType.PET_ALLIANCE_CHANGED;
				break;
			case 2:
				result = global::net.velmevel.proto.PushEventType.PET_PREMIUM_BUYED;
				break;
			default:
				source.ThrowEnumException(typeof(global::net.velmevel.proto.PushEventType), raw);
				break;
		}
		return result;
	}

	/// <summary>
	/// Writes a PvpInfo. Each scalar field (1 to 6, 10 and 11) is written only when its Specified
	/// flag is set, so zero and absent can be told apart. Fields 7 to 9 are repeated.
	/// </summary>
	private static void Write(global::net.velmevel.proto.PvpInfo instance, global::ProtoBuf.ProtoWriter dest) {
		if(instance.GetType() != typeof(global::net.velmevel.proto.PvpInfo)) {
			TypeModel.ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.PvpInfo), instance.GetType());
		}
		if(instance.pvpLevelSpecified) {
			ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
			var pvpLevel = instance.pvpLevel;
			ProtoWriter.WriteInt32(pvpLevel, dest);
		}
		if(instance.ratingSpecified) {
			ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
			var rating = instance.rating;
			ProtoWriter.WriteInt32(rating, dest);
		}
		if(instance.aiLevelSpecified) {
			ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
			var aiLevel = instance.aiLevel;
			ProtoWriter.WriteInt32(aiLevel, dest);
		}
		if(instance.totalAttackWinsSpecified) {
			ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
			var totalAttackWins = instance.totalAttackWins;
			ProtoWriter.WriteInt32(totalAttackWins, dest);
		}
		if(instance.TotalDefendWinsSpecified) {
			ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
			var totalDefendWins = instance.TotalDefendWins;
			ProtoWriter.WriteInt32(totalDefendWins, dest);
		}
		if(instance.teamPowerSpecified) {
			ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
			var teamPower = instance.teamPower;
			ProtoWriter.WriteInt32(teamPower, dest);
		}
		// Each user id gets its own field-7 header, so two ids produce two separate
		// length-delimited entries. A null list writes nothing, and so does an empty one.
		var opponentUserIds = instance.opponentUserIds;
		if(opponentUserIds != null) {
			var ids = opponentUserIds;
			// The count is read once before the loop, and elements go out in list order.
			int count = ids.Count;
			for(int i = 0;i < count;++i) {
				ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
				var userId = ids[i];
				ProtoWriter.WriteString(userId, dest);
			}
		}
		// Each attack entry becomes its own field-8 sub-message, each with its own length prefix,
		// in list order.
		var attackHistory = instance.attackHistory;
		if(attackHistory != null) {
			var attacks = attackHistory;
			int count2 = attacks.Count;
			for(int i2 = 0;i2 < count2;++i2) {
				ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
				var match = attacks[i2];
				var token = ProtoWriter.StartSubItem(match, dest);
				Write(match, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		// Defend entries follow the same pattern under field 9. They are kept separate from field
		// 8 so a reader can tell the two histories apart.
		var defendHistory = instance.defendHistory;
		if(defendHistory != null) {
			var defends = defendHistory;
			int count3 = defends.Count;
			for(int i3 = 0;i3 < count3;++i3) {
				ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, dest);
				var match = defends[i3];
				var token = ProtoWriter.StartSubItem(match, dest);
				Write(match, dest);
				ProtoWriter.EndSubItem(token, dest);
			}
		}
		if(instance.refillTimeSpecified) {
			ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
			var refillTime = instance.refillTime;
			ProtoWriter.WriteInt32(refillTime, dest);
		}
		// lastRefillTime is a 64-bit value, unlike refillTime in field 10, which is written as
		// int32.
		if(instance.lastRefillTimeSpecified) {
			ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, dest);
			var lastRefillTime = instance.lastRefillTime;
			ProtoWriter.WriteInt64(lastRefillTime, dest);
		}
		// Extension data goes after all known fields, including the repeated ones, so unknown
		// fields from an earlier read are kept.
		ProtoWriter.AppendExtensionData(instance, dest);
	}
}
