/*
 * Encodes and decodes a set of protobuf messages and enums by hand, as static Write/Read overload
 * pairs on a partial TypeModel. Each message Write emits its fields in field-number order, wraps
 * child messages in length-prefixed sub-items, and ends by re-emitting unknown fields kept from an
 * earlier read. Each message Read loops over field headers until the reader returns zero. It
 * creates its target on the first field and dispatches by number, so fields may arrive in any
 * order. Enum values are checked against an explicit member list on both sides, and any unlisted
 * value throws. Nested calls resolve to the overload for the child type, so each
 * StartSubItem/EndSubItem pair must wrap exactly one child Write or Read.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;

public sealed partial class EvnoRia : TypeModel {
	/// <summary>
	/// Writes hero as field 1 only when it is non-null, then writes fields 2 and 3 even when they
	/// are false or zero. For example, leveledUp true and lastExp 300 add the bytes 0x10 0x01 0x18
	/// 0xAC 0x02 after any hero sub-item.
	/// </summary>
	private static void Write(ResultHero obj, ProtoWriter dest) {
		// This is an exact type check, so a subclass of ResultHero is rejected rather than written
		// with this field layout.
		if(((object)(obj)).GetType() != typeof(ResultHero)) ThrowUnexpectedSubtype(typeof(ResultHero), (((object)(obj)).GetType()));
		MemHero fld_hero = obj.hero;
		if(fld_hero != null) {
			// The header for field 1 with wire type String is the single byte 0x0A. StartSubItem
			// then reserves the length prefix that EndSubItem fills in once the nested hero has
			// been written, so the token must be handed back to EndSubItem on the same writer.
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			SubItemToken tok = ProtoWriter.StartSubItem(fld_hero, dest);
			{
				Write(fld_hero, dest);
			}
			ProtoWriter.EndSubItem(tok, dest);
		}
		bool fld_leveledUp = obj.leveledUp;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteBoolean(fld_leveledUp, dest);
		Int32 fld_lastExp = obj.lastExp;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_lastExp, dest);
		// Fields that were not recognised when this object was read are written back out, so a
		// decode followed by an encode keeps them.
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Fills obj, or a new ResultHero when obj is null. The loop stops when ReadFieldHeader returns
	/// 0, which happens at the end of the stream or at the boundary of the enclosing sub-item.
	/// </summary>
	private static ResultHero Read(ResultHero obj, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1: {
				// The object is created and registered with NoteObject on whichever field comes
				// first, which is why every case repeats the same null check.
				if(obj == null) ProtoReader.NoteObject(obj = new ResultHero(), source);
				MemHero fld_hero = obj.hero;
				SubItemToken tok = ProtoReader.StartSubItem(source);
				MemHero tmp_hero;
				{
					// The current hero is handed to the nested Read, and its result replaces
					// obj.hero only when that result is non-null.
					tmp_hero = Read(fld_hero, source);
				}
				ProtoReader.EndSubItem(tok, source);
				if(tmp_hero != null) obj.hero = tmp_hero;
				continue;
			} // case 1
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new ResultHero(), source);
				bool fld_leveledUp;
				fld_leveledUp = source.ReadBoolean();
				obj.leveledUp = fld_leveledUp;
				continue;
			} // case 2
			case 3: {
				if(obj == null) ProtoReader.NoteObject(obj = new ResultHero(), source);
				Int32 fld_lastExp;
				fld_lastExp = source.ReadInt32();
				obj.lastExp = fld_lastExp;
				continue;
			} // case 3
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new ResultHero(), source);
				// Unknown field numbers are stored as extension data rather than dropped, and the
				// matching Write appends them again.
				source.AppendExtensionData(obj);
				// break leaves only the switch, so the while loop goes on to read the next header,
				// just as continue does in the other cases.
				break;
			}
			} // switch
		} // while(fieldNumber > 0)
		// A message with no fields at all still yields a fresh ResultHero, so this method does not
		// return null.
		if(obj == null) ProtoReader.NoteObject(obj = new ResultHero(), source);
		return obj;
	}
	/// <summary>
	/// Writes a standalone enum as field 1. Each allowed member is matched one by one, so a value
	/// cast from any other integer throws instead of being written as a bare number.
	/// </summary>
	private static void Write(RtmMType value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if(value == RtmMType.RMTYPE_P2P_MSG) ProtoWriter.WriteInt32((int)RtmMType.RMTYPE_P2P_MSG, dest);
		else if(value == RtmMType.RMTYPE_ALLIANCE_MSG) ProtoWriter.WriteInt32((int)RtmMType.RMTYPE_ALLIANCE_MSG, dest);
		else if(value == RtmMType.RMTYPE_WORLD_MSG) ProtoWriter.WriteInt32((int)RtmMType.RMTYPE_WORLD_MSG, dest);
		else if(value == RtmMType.RMTYPE_TEMP_P2P_MSG) ProtoWriter.WriteInt32((int)RtmMType.RMTYPE_TEMP_P2P_MSG, dest);
		else if(value == RtmMType.RMTYPE_TEMP_ALLIANCE_MSG) ProtoWriter.WriteInt32((int)RtmMType.RMTYPE_TEMP_ALLIANCE_MSG, dest);
		else if(value == RtmMType.RMTYPE_TEMP_WORLD_MSG) ProtoWriter.WriteInt32((int)RtmMType.RMTYPE_TEMP_WORLD_MSG, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}
	/// <summary>
	/// Reads the varint and maps it back through the same member list. result starts at the default
	/// only for definite assignment, because every path that reaches the return has either matched
	/// a member or thrown.
	/// </summary>
	private static RtmMType Read(RtmMType value, ProtoReader source) {
		RtmMType result = default(RtmMType);
		Int32 raw = source.ReadInt32();
		if(raw == (int)RtmMType.RMTYPE_P2P_MSG) result = RtmMType.RMTYPE_P2P_MSG;
		else if(raw == (int)RtmMType.RMTYPE_ALLIANCE_MSG) result = RtmMType.RMTYPE_ALLIANCE_MSG;
		else if(raw == (int)RtmMType.RMTYPE_WORLD_MSG) result = RtmMType.RMTYPE_WORLD_MSG;
		else if(raw == (int)RtmMType.RMTYPE_TEMP_P2P_MSG) result = RtmMType.RMTYPE_TEMP_P2P_MSG;
		else if(raw == (int)RtmMType.RMTYPE_TEMP_ALLIANCE_MSG) result = RtmMType.RMTYPE_TEMP_ALLIANCE_MSG;
		else if(raw == (int)RtmMType.RMTYPE_TEMP_WORLD_MSG) result = RtmMType.RMTYPE_TEMP_WORLD_MSG;
		else source.ThrowEnumException(typeof(RtmMType), raw);
		return result;
	}
	/// <summary>
	/// Same rule as RtmMType: only ROTYPE_ADD and ROTYPE_DEL can be written, and anything else throws.
	/// </summary>
	private static void Write(RtmOType value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if(value == RtmOType.ROTYPE_ADD) ProtoWriter.WriteInt32((int)RtmOType.ROTYPE_ADD, dest);
		else if(value == RtmOType.ROTYPE_DEL) ProtoWriter.WriteInt32((int)RtmOType.ROTYPE_DEL, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}
	/// <summary>
	/// Mirror of the RtmOType Write. A raw integer that is neither ROTYPE_ADD nor ROTYPE_DEL throws
	/// rather than yielding the default member.
	/// </summary>
	private static RtmOType Read(RtmOType value, ProtoReader source) {
		RtmOType result = default(RtmOType);
		Int32 raw = source.ReadInt32();
		if(raw == (int)RtmOType.ROTYPE_ADD) result = RtmOType.ROTYPE_ADD;
		else if(raw == (int)RtmOType.ROTYPE_DEL) result = RtmOType.ROTYPE_DEL;
		else source.ThrowEnumException(typeof(RtmOType), raw);
		return result;
	}
	/// <summary>
	/// Writes fields 1 to 5 and field 7 unconditionally, writes the slot inline with the same
	/// member check as the RuneSlot overload, and writes field 6 once per attribute.
	/// </summary>
	private static void Write(Rune obj, ProtoWriter dest) {
		if(((object)(obj)).GetType() != typeof(Rune)) ThrowUnexpectedSubtype(typeof(Rune), (((object)(obj)).GetType()));
		// An id of 1 takes the header 0x08 plus one byte. A negative id takes a ten-byte varint,
		// because int32 varints are sign-extended to 64 bits.
		Int32 fld_id = obj.id;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_id, dest);
		Int32 fld_setSerial = obj.setSerial;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_setSerial, dest);
		RuneSlot fld_slot = obj.slot;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		// This is an inline copy of the RuneSlot check. The slot field is written even when it is
		// RUNE_SLOT_NONE, so a reader sees it explicitly.
		if(fld_slot == RuneSlot.RUNE_SLOT_NONE) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_NONE, dest);
		else if(fld_slot == RuneSlot.RUNE_SLOT_LEFT) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_LEFT, dest);
		else if(fld_slot == RuneSlot.RUNE_SLOT_RIGHT) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_RIGHT, dest);
		else if(fld_slot == RuneSlot.RUNE_SLOT_MIDDLE) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_MIDDLE, dest);
		else if(fld_slot == RuneSlot.RUNE_SLOT_LEFT_LOWER) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_LEFT_LOWER, dest);
		else if(fld_slot == RuneSlot.RUNE_SLOT_MIDDLE_LOWER) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_MIDDLE_LOWER, dest);
		else if(fld_slot == RuneSlot.RUNE_SLOT_RIGHT_LOWER) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_RIGHT_LOWER, dest);
		else ProtoWriter.ThrowEnumException(dest, fld_slot);
		Int32 fld_colorRank = obj.colorRank;
		ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_colorRank, dest);
		Int32 fld_star = obj.star;
		ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_star, dest);
		// A null list and an empty list both write nothing. The list is not packed, so each
		// element gets its own 0x32 header (field 6, wire type String) followed by a
		// length-prefixed RuneAttr.
		List<RuneAttr> fld_attrs = obj.attrs;
		if(fld_attrs != null) {
			List<RuneAttr>.Enumerator en = fld_attrs.GetEnumerator();
			while(en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
				SubItemToken tok = ProtoWriter.StartSubItem(en.Current, dest);
				{
					Write(en.Current, dest);
				}
				ProtoWriter.EndSubItem(tok, dest);
			}
		}
		Int32 fld_attach = obj.attach;
		ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_attach, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads a Rune field by field. Scalar cases overwrite the current value, so if a field is
	/// repeated in the stream, its last occurrence wins.
	/// </summary>
	private static Rune Read(Rune obj, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			int raw;
			switch(fieldNumber) {
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
				Int32 fld_id;
				fld_id = source.ReadInt32();
				obj.id = fld_id;
				continue;
			} // case 1
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
				Int32 fld_setSerial;
				fld_setSerial = source.ReadInt32();
				obj.setSerial = fld_setSerial;
				continue;
			} // case 2
			case 3: {
				if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
				// raw is declared outside the switch and reused by the inline enum decode. An
				// unlisted slot number throws instead of falling back to RUNE_SLOT_NONE.
				RuneSlot fld_slot = default(RuneSlot);
				{
					raw = source.ReadInt32();
					if(raw == (int)RuneSlot.RUNE_SLOT_NONE) fld_slot = RuneSlot.RUNE_SLOT_NONE;
					else if(raw == (int)RuneSlot.RUNE_SLOT_LEFT) fld_slot = RuneSlot.RUNE_SLOT_LEFT;
					else if(raw == (int)RuneSlot.RUNE_SLOT_RIGHT) fld_slot = RuneSlot.RUNE_SLOT_RIGHT;
					else if(raw == (int)RuneSlot.RUNE_SLOT_MIDDLE) fld_slot = RuneSlot.RUNE_SLOT_MIDDLE;
					else if(raw == (int)RuneSlot.RUNE_SLOT_LEFT_LOWER) fld_slot = RuneSlot.RUNE_SLOT_LEFT_LOWER;
					else if(raw == (int)RuneSlot.RUNE_SLOT_MIDDLE_LOWER) fld_slot = RuneSlot.RUNE_SLOT_MIDDLE_LOWER;
					else if(raw == (int)RuneSlot.RUNE_SLOT_RIGHT_LOWER) fld_slot = RuneSlot.RUNE_SLOT_RIGHT_LOWER;
					else source.ThrowEnumException(typeof(RuneSlot), raw);
				}
				obj.slot = fld_slot;
				continue;
			} // case 3
			case 4: {
				if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
				Int32 fld_colorRank;
				fld_colorRank = source.ReadInt32();
				obj.colorRank = fld_colorRank;
				continue;
			} // case 4
			case 5: {
				if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
				Int32 fld_star;
				fld_star = source.ReadInt32();
				obj.star = fld_star;
				continue;
			} // case 5
			case 6: {
				if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
				List<RuneAttr> fld_attrs = obj.attrs;
				if(fld_attrs == null) fld_attrs = new List<RuneAttr>();
				// The do/while reads a run of consecutive field-6 entries in one pass.
				// TryReadFieldHeader consumes the next header only when it carries the same number
				// and otherwise leaves it for the outer loop, where a later field 6 re-enters this
				// case.
				Int32 num = source.FieldNumber;
				do {
					List<RuneAttr> list = fld_attrs;
					// StartSubItem limits the reader to this element's length prefix, so the
					// nested Read's own loop ends at that boundary. EndSubItem then restores the
					// outer limit.
					SubItemToken tok = ProtoReader.StartSubItem(source);
					RuneAttr item;
					{
						// default(RuneAttr) is null, so the nested Read allocates a new RuneAttr
						// for each element rather than reusing one.
						item = Read(default(RuneAttr), source);
					}
					ProtoReader.EndSubItem(tok, source);
					list.Add(item);
				} while(source.TryReadFieldHeader(num));
				continue;
			} // case 6
			case 7: {
				if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
				Int32 fld_attach;
				fld_attach = source.ReadInt32();
				obj.attach = fld_attach;
				continue;
			} // case 7
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
				source.AppendExtensionData(obj);
				break;
			}
			} // switch
		} // while(fieldNumber > 0)
		if(obj == null) ProtoReader.NoteObject(obj = new Rune(), source);
		return obj;
	}
	/// <summary>
	/// Writes all four fields unconditionally. For example, isPercent false is still sent as 0x20
	/// 0x00 (field 4, Variant).
	/// </summary>
	private static void Write(RuneAttr obj, ProtoWriter dest) {
		if(((object)(obj)).GetType() != typeof(RuneAttr)) ThrowUnexpectedSubtype(typeof(RuneAttr), (((object)(obj)).GetType()));
		Int32 fld_index = obj.index;
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_index, dest);
		Int32 fld_attrSerial = obj.attrSerial;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_attrSerial, dest);
		Int32 fld_qty = obj.qty;
		ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_qty, dest);
		bool fld_isPercent = obj.isPercent;
		ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteBoolean(fld_isPercent, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads index, attrSerial, qty and isPercent; any other field number goes to extension data.
	/// The same lazy creation and empty-message rule as the other readers applies.
	/// </summary>
	private static RuneAttr Read(RuneAttr obj, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new RuneAttr(), source);
				Int32 fld_index;
				fld_index = source.ReadInt32();
				obj.index = fld_index;
				continue;
			} // case 1
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new RuneAttr(), source);
				Int32 fld_attrSerial;
				fld_attrSerial = source.ReadInt32();
				obj.attrSerial = fld_attrSerial;
				continue;
			} // case 2
			case 3: {
				if(obj == null) ProtoReader.NoteObject(obj = new RuneAttr(), source);
				Int32 fld_qty;
				fld_qty = source.ReadInt32();
				obj.qty = fld_qty;
				continue;
			} // case 3
			case 4: {
				if(obj == null) ProtoReader.NoteObject(obj = new RuneAttr(), source);
				bool fld_isPercent;
				fld_isPercent = source.ReadBoolean();
				obj.isPercent = fld_isPercent;
				continue;
			} // case 4
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new RuneAttr(), source);
				source.AppendExtensionData(obj);
				break;
			}
			} // switch
		} // while(fieldNumber > 0)
		if(obj == null) ProtoReader.NoteObject(obj = new RuneAttr(), source);
		return obj;
	}
	/// <summary>
	/// Standalone form of the slot encoding that the Rune overloads use inline. Unlike that inline
	/// use, it writes its own field-1 header.
	/// </summary>
	private static void Write(RuneSlot value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if(value == RuneSlot.RUNE_SLOT_NONE) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_NONE, dest);
		else if(value == RuneSlot.RUNE_SLOT_LEFT) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_LEFT, dest);
		else if(value == RuneSlot.RUNE_SLOT_RIGHT) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_RIGHT, dest);
		else if(value == RuneSlot.RUNE_SLOT_MIDDLE) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_MIDDLE, dest);
		else if(value == RuneSlot.RUNE_SLOT_LEFT_LOWER) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_LEFT_LOWER, dest);
		else if(value == RuneSlot.RUNE_SLOT_MIDDLE_LOWER) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_MIDDLE_LOWER, dest);
		else if(value == RuneSlot.RUNE_SLOT_RIGHT_LOWER) ProtoWriter.WriteInt32((int)RuneSlot.RUNE_SLOT_RIGHT_LOWER, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}
	/// <summary>
	/// Decoding counterpart of the RuneSlot Write. An integer outside the seven listed members
	/// throws rather than falling back to RUNE_SLOT_NONE.
	/// </summary>
	private static RuneSlot Read(RuneSlot value, ProtoReader source) {
		RuneSlot result = default(RuneSlot);
		Int32 raw = source.ReadInt32();
		if(raw == (int)RuneSlot.RUNE_SLOT_NONE) result = RuneSlot.RUNE_SLOT_NONE;
		else if(raw == (int)RuneSlot.RUNE_SLOT_LEFT) result = RuneSlot.RUNE_SLOT_LEFT;
		else if(raw == (int)RuneSlot.RUNE_SLOT_RIGHT) result = RuneSlot.RUNE_SLOT_RIGHT;
		else if(raw == (int)RuneSlot.RUNE_SLOT_MIDDLE) result = RuneSlot.RUNE_SLOT_MIDDLE;
		else if(raw == (int)RuneSlot.RUNE_SLOT_LEFT_LOWER) result = RuneSlot.RUNE_SLOT_LEFT_LOWER;
		else if(raw == (int)RuneSlot.RUNE_SLOT_MIDDLE_LOWER) result = RuneSlot.RUNE_SLOT_MIDDLE_LOWER;
		else if(raw == (int)RuneSlot.RUNE_SLOT_RIGHT_LOWER) result = RuneSlot.RUNE_SLOT_RIGHT_LOWER;
		else source.ThrowEnumException(typeof(RuneSlot), raw);
		return result;
	}
	/// <summary>
	/// Writes sysMailbox as field 1 only when it is set, then writes each broadcast as a separate
	/// field-2 sub-message. A null or empty broadcasts list emits no field 2 at all.
	/// </summary>
	private static void Write(RuntimeEnv obj, ProtoWriter dest) {
		if(((object)(obj)).GetType() != typeof(RuntimeEnv)) ThrowUnexpectedSubtype(typeof(RuntimeEnv), (((object)(obj)).GetType()));
		Mailbox fld_sysMailbox = obj.sysMailbox;
		if(fld_sysMailbox != null) {
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			SubItemToken tok = ProtoWriter.StartSubItem(fld_sysMailbox, dest);
			{
				Write(fld_sysMailbox, dest);
			}
			ProtoWriter.EndSubItem(tok, dest);
		}
		List<Broadcast> fld_broadcasts = obj.broadcasts;
		if(fld_broadcasts != null) {
			List<Broadcast>.Enumerator en = fld_broadcasts.GetEnumerator();
			while(en.MoveNext()) {
				ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
				SubItemToken tok = ProtoWriter.StartSubItem(en.Current, dest);
				{
					Write(en.Current, dest);
				}
				ProtoWriter.EndSubItem(tok, dest);
			}
		}
		ProtoWriter.AppendExtensionData(obj, dest);
	}
	/// <summary>
	/// Reads sysMailbox into the existing value and collects broadcast entries the same way Rune
	/// collects its attributes. Unknown fields are kept as extension data.
	/// </summary>
	private static RuntimeEnv Read(RuntimeEnv obj, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new RuntimeEnv(), source);
				Mailbox fld_sysMailbox = obj.sysMailbox;
				SubItemToken tok = ProtoReader.StartSubItem(source);
				Mailbox tmp_sysMailbox;
				{
					// The current mailbox is passed to the nested Read, and the result is stored
					// only when it is non-null, as with ResultHero.hero.
					tmp_sysMailbox = Read(fld_sysMailbox, source);
				}
				ProtoReader.EndSubItem(tok, source);
				if(tmp_sysMailbox != null) obj.sysMailbox = tmp_sysMailbox;
				continue;
			} // case 1
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new RuntimeEnv(), source);
				List<Broadcast> fld_broadcasts = obj.broadcasts;
				if(fld_broadcasts == null) fld_broadcasts = new List<Broadcast>();
				// The field number is captured before the loop so that TryReadFieldHeader accepts
				// only further field-2 headers. Any other number ends the run and is left for the
				// outer switch.
				Int32 num = source.FieldNumber;
				do {
					List<Broadcast> list = fld_broadcasts;
					SubItemToken tok = ProtoReader.StartSubItem(source);
					Broadcast item;
					{
						// Each broadcast is read into a new object, because the nested Read starts
						// from null.
						item = Read(default(Broadcast), source);
					}
					ProtoReader.EndSubItem(tok, source);
					list.Add(item);
				} while(source.TryReadFieldHeader(num));
				continue;
			} // case 2
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new RuntimeEnv(), source);
				source.AppendExtensionData(obj);
				break;
			}
			} // switch
		} // while(fieldNumber > 0)
		if(obj == null) ProtoReader.NoteObject(obj = new RuntimeEnv(), source);
		return obj;
	}
	/// <summary>
	/// Only SD_SESSION and SD_COUNT can be written, and any other value throws after the field-1
	/// header has been emitted.
	/// </summary>
	private static void Write(SessionDataBlob value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if(value == SessionDataBlob.SD_SESSION) ProtoWriter.WriteInt32((int)SessionDataBlob.SD_SESSION, dest);
		else if(value == SessionDataBlob.SD_COUNT) ProtoWriter.WriteInt32((int)SessionDataBlob.SD_COUNT, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}
	/// <summary>
	/// Reverse of the SessionDataBlob Write. Only those two integers decode; any other integer
	/// throws.
	/// </summary>
	private static SessionDataBlob Read(SessionDataBlob value, ProtoReader source) {
		SessionDataBlob result = default(SessionDataBlob);
		Int32 raw = source.ReadInt32();
		if(raw == (int)SessionDataBlob.SD_SESSION) result = SessionDataBlob.SD_SESSION;
		else if(raw == (int)SessionDataBlob.SD_COUNT) result = SessionDataBlob.SD_COUNT;
		else source.ThrowEnumException(typeof(SessionDataBlob), raw);
		return result;
	}
	/// <summary>
	/// A null type is left out entirely, while level is always written. An empty type string is
	/// still written, as the header 0x0A followed by length 0.
	/// </summary>
	private static void Write(ShootingTower obj, ProtoWriter dest) {
		if(((object)(obj)).GetType() != typeof(ShootingTower)) ThrowUnexpectedSubtype(typeof(ShootingTower), (((object)(obj)).GetType()));
		String fld_type = obj.type;
		if(fld_type != null) {
			ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
			ProtoWriter.WriteString(fld_type, dest);
		}
		Int32 fld_level = obj.level;
		ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
		ProtoWriter.WriteInt32(fld_level, dest);
		ProtoWriter.AppendExtensionData(obj, dest);
	}

	private static ShootingTower Read(ShootingTower obj, ProtoReader source) {
		int fieldNumber;
		while((fieldNumber = source.ReadFieldHeader()) > 0) {
			switch(fieldNumber) {
			case 1: {
				if(obj == null) ProtoReader.NoteObject(obj = new ShootingTower(), source);
				String fld_type;
				// ReadString decodes the length-prefixed UTF-8 bytes. The null guard only stops a
				// null result from overwriting an existing type.
				fld_type = source.ReadString();
				if(fld_type != null) obj.type = fld_type;
				continue;
			} // case 1
			case 2: {
				if(obj == null) ProtoReader.NoteObject(obj = new ShootingTower(), source);
				Int32 fld_level;
				fld_level = source.ReadInt32();
				obj.level = fld_level;
				continue;
			} // case 2
			default: {
				if(obj == null) ProtoReader.NoteObject(obj = new ShootingTower(), source);
				source.AppendExtensionData(obj);
				break;
			}
			} // switch
		} // while(fieldNumber > 0)
		if(obj == null) ProtoReader.NoteObject(obj = new ShootingTower(), source);
		return obj;
	}
	/// <summary>
	/// Only ShopStockPackage and ShopStockCategory can be written; any other value throws.
	/// </summary>
	private static void Write(ShopStockType value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if(value == ShopStockType.ShopStockPackage) ProtoWriter.WriteInt32((int)ShopStockType.ShopStockPackage, dest);
		else if(value == ShopStockType.ShopStockCategory) ProtoWriter.WriteInt32((int)ShopStockType.ShopStockCategory, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}
	/// <summary>
	/// Decoding counterpart of the ShopStockType Write, with the same two members accepted;
	/// anything else throws.
	/// </summary>
	private static ShopStockType Read(ShopStockType value, ProtoReader source) {
		ShopStockType result = default(ShopStockType);
		Int32 raw = source.ReadInt32();
		if(raw == (int)ShopStockType.ShopStockPackage) result = ShopStockType.ShopStockPackage;
		else if(raw == (int)ShopStockType.ShopStockCategory) result = ShopStockType.ShopStockCategory;
		else source.ThrowEnumException(typeof(ShopStockType), raw);
		return result;
	}
	/// <summary>
	/// Four members are accepted, SNSNone among them, so a platform that is not set still encodes
	/// without throwing.
	/// </summary>
	private static void Write(SNSPlatform value, ProtoWriter dest) {
		ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
		if(value == SNSPlatform.SNSNone) ProtoWriter.WriteInt32((int)SNSPlatform.SNSNone, dest);
		else if(value == SNSPlatform.Facebook) ProtoWriter.WriteInt32((int)SNSPlatform.Facebook, dest);
		else if(value == SNSPlatform.GooglePlus) ProtoWriter.WriteInt32((int)SNSPlatform.GooglePlus, dest);
		else if(value == SNSPlatform.GameCenter) ProtoWriter.WriteInt32((int)SNSPlatform.GameCenter, dest);
		else ProtoWriter.ThrowEnumException(dest, value);
	}
	/// <summary>
	/// Reverse mapping of the SNSPlatform Write. An integer outside the four listed members throws
	/// rather than falling back to SNSNone.
	/// </summary>
	private static SNSPlatform Read(SNSPlatform value, ProtoReader source) {
		SNSPlatform result = default(SNSPlatform);
		Int32 raw = source.ReadInt32();
		if(raw == (int)SNSPlatform.SNSNone) result = SNSPlatform.SNSNone;
		else if(raw == (int)SNSPlatform.Facebook) result = SNSPlatform.Facebook;
		else if(raw == (int)SNSPlatform.GooglePlus) result = SNSPlatform.GooglePlus;
		else if(raw == (int)SNSPlatform.GameCenter) result = SNSPlatform.GameCenter;
		else source.ThrowEnumException(typeof(SNSPlatform), raw);
		return result;
	}
}
