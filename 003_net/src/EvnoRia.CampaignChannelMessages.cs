/*
 * Serializes and deserializes several protobuf messages by hand as part of a TypeModel partial
 * class, with one Write and one Read per message type. Each Write first insists on the exact
 * message type. It then emits fields in tag order with explicit wire types and skips null strings
 * and null sub-messages. It finishes by appending any preserved unknown fields. Each Read loops
 * over field headers until the current message ends, creates its target lazily, stores known tags
 * and keeps unknown tags as extension data, so data survives a Read-then-Write round trip. Nested
 * and repeated messages are bracketed by StartSubItem/EndSubItem and handed to the matching
 * Write/Read overload for their element type.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using global::System.Collections.Generic;

using net.velmevel.proto;
public sealed partial class EvnoRia : TypeModel {
	#pragma warning disable 1591
	/// <summary>
	/// Rejects a null argument and any subclass through ThrowUnexpectedSubtype, so only an exact
	/// MsgAllianceRepositionRsp is encoded. Tag 1 (userId) is written only when non-null. Tag 2
	/// (newPosition) is always written, even for the zero value.
	/// </summary>
	private static void Write(MsgAllianceRepositionRsp a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgAllianceRepositionRsp)) ThrowUnexpectedSubtype(typeof(MsgAllianceRepositionRsp), ((object)(a as object)) == null ? typeof(MsgAllianceRepositionRsp) : a.GetType());
	string val = a.@userId;
	if (val != null) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
		global::ProtoBuf.ProtoWriter.WriteString(val, b);
	}
	// The enum is translated case by case instead of being cast, so the wire numbers stay fixed at
	// Member=0, Officer=1, Leader=2 whatever the C# enum values are. Any other value reaches
	// ThrowEnumException after the tag-2 header has already been written.
	global::net.velmevel.proto.AlliancePosition val2 = a.@newPosition;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
	switch (val2) {
	default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val2);
			break;
	case global::net.velmevel.proto.AlliancePosition.AlliancePosMember:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
	case global::net.velmevel.proto.AlliancePosition.AlliancePosOfficer:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
	case global::net.velmevel.proto.AlliancePosition.AlliancePosLeader:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
			break;
	}
	// Unknown fields captured by Read go out after the known tags, so a message read and then
	// rewritten keeps them.
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgAllianceRepositionRsp Read(MsgAllianceRepositionRsp a, global::ProtoBuf.ProtoReader b) {
		int num;
		// Declared outside the loop, so it starts at the enum's default and is only meaningful
		// once case 2 has run.
		global::net.velmevel.proto.AlliancePosition val2 = default(global::net.velmevel.proto.AlliancePosition);
		// ReadFieldHeader returns 0 at the end of the message or of the enclosing sub-item. That
		// ends the loop whether or not any field was seen.
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					// Every branch creates the target on first use and registers it with the
					// reader through NoteObject before storing anything. A caller passing an
					// existing instance gets its fields overwritten in place instead.
					if (a == null) {
						global::net.velmevel.proto.MsgAllianceRepositionRsp __newMemberInst = new global::net.velmevel.proto.MsgAllianceRepositionRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					// Tags this reader does not know are copied into the message's extension
					// object rather than being dropped, and Write replays them later.
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgAllianceRepositionRsp __newMemberInst = new global::net.velmevel.proto.MsgAllianceRepositionRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					string val = b.ReadString();
					// A null result leaves the current userId as it was. With a fresh instance
					// that keeps the class default.
					if (val != null) a.@userId = val;
				break;
				}
			case 2:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgAllianceRepositionRsp __newMemberInst = new global::net.velmevel.proto.MsgAllianceRepositionRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					int val = b.ReadInt32();
					// This is the reverse of the Write mapping: 0, 1 and 2 become Member, Officer
					// and Leader. Any other number, for example 3, throws through
					// ThrowEnumException instead of storing an unnamed enum value.
					switch (val) {
					default:
							b.ThrowEnumException(typeof(global::net.velmevel.proto.AlliancePosition), val);
							break;
					case (int)global::net.velmevel.proto.AlliancePosition.AlliancePosMember:
							val2 = global::net.velmevel.proto.AlliancePosition.AlliancePosMember;
							break;
					case (int)global::net.velmevel.proto.AlliancePosition.AlliancePosOfficer:
							val2 = global::net.velmevel.proto.AlliancePosition.AlliancePosOfficer;
							break;
					case (int)global::net.velmevel.proto.AlliancePosition.AlliancePosLeader:
							val2 = global::net.velmevel.proto.AlliancePosition.AlliancePosLeader;
							break;
					}
					a.@newPosition = val2;
				break;
				}
			}
		}
		// An empty payload, where the first header read returns 0, still yields a new registered
		// instance, so Read never returns null.
		if (a == null) {
			global::net.velmevel.proto.MsgAllianceRepositionRsp __newMemberInst = new global::net.velmevel.proto.MsgAllianceRepositionRsp();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// allianceId is a signed 64-bit varint under tag 1 and is always written, including 0. There
	/// is no other field.
	/// </summary>
	private static void Write(MsgAllianceWithdrawReq a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgAllianceWithdrawReq)) ThrowUnexpectedSubtype(typeof(MsgAllianceWithdrawReq), ((object)(a as object)) == null ? typeof(MsgAllianceWithdrawReq) : a.GetType());
	long val = a.@allianceId;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
	global::ProtoBuf.ProtoWriter.WriteInt64(val, b);
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgAllianceWithdrawReq Read(MsgAllianceWithdrawReq a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgAllianceWithdrawReq __newMemberInst = new global::net.velmevel.proto.MsgAllianceWithdrawReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgAllianceWithdrawReq __newMemberInst = new global::net.velmevel.proto.MsgAllianceWithdrawReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					// A repeated tag 1 simply overwrites, so the last value on the wire wins.
					long val = b.ReadInt64();
					a.@allianceId = val;
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgAllianceWithdrawReq __newMemberInst = new global::net.velmevel.proto.MsgAllianceWithdrawReq();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// Same wire layout as the withdraw request: one always-present 64-bit varint under tag 1 plus
	/// extension data.
	/// </summary>
	private static void Write(MsgAllianceWithdrawRsp a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgAllianceWithdrawRsp)) ThrowUnexpectedSubtype(typeof(MsgAllianceWithdrawRsp), ((object)(a as object)) == null ? typeof(MsgAllianceWithdrawRsp) : a.GetType());
	long val = a.@allianceId;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
	global::ProtoBuf.ProtoWriter.WriteInt64(val, b);
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgAllianceWithdrawRsp Read(MsgAllianceWithdrawRsp a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgAllianceWithdrawRsp __newMemberInst = new global::net.velmevel.proto.MsgAllianceWithdrawRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgAllianceWithdrawRsp __newMemberInst = new global::net.velmevel.proto.MsgAllianceWithdrawRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					long val = b.ReadInt64();
					a.@allianceId = val;
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgAllianceWithdrawRsp __newMemberInst = new global::net.velmevel.proto.MsgAllianceWithdrawRsp();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// Writes each element of logs as its own length-delimited tag-1 entry, the unpacked form of a
	/// repeated message. A null list writes no entries at all.
	/// </summary>
	private static void Write(MsgBiLog a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgBiLog)) ThrowUnexpectedSubtype(typeof(MsgBiLog), ((object)(a as object)) == null ? typeof(MsgBiLog) : a.GetType());
	if (a.@logs != null) {
		foreach (var val in a.@logs) {
			/* BiLog */
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
			// StartSubItem reserves the length prefix, and EndSubItem, given the token it
			// returned, fills it in once the nested Write finishes. The two calls must stay paired
			// around the nested Write.
			var st1 = global::ProtoBuf.ProtoWriter.StartSubItem(val, b);
			Write(val, b);
			global::ProtoBuf.ProtoWriter.EndSubItem(st1, b);
		}
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgBiLog Read(MsgBiLog a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgBiLog __newMemberInst = new global::net.velmevel.proto.MsgBiLog();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgBiLog __newMemberInst = new global::net.velmevel.proto.MsgBiLog();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					/* tag 1 */
					var list = a.@logs;
					if (list == null) list = new List<global::net.velmevel.proto.BiLog>();
					// The current tag is remembered so the do/while can keep consuming consecutive
					// entries with the same tag. TryReadFieldHeader only advances when the next
					// header matches. For example, three tag-1 entries in a row are read in one
					// pass, while a different tag in between ends the pass and is handled by the
					// outer loop.
					var fieldNo = b.FieldNumber;
					do {
						var st2 = global::ProtoBuf.ProtoReader.StartSubItem(b);
						// Passing null makes the BiLog reader build a fresh object for each
						// element instead of merging into a previous one.
						var newVal = Read((global::net.velmevel.proto.BiLog)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(st2, b);
						list.Add(newVal);
					} while (b.TryReadFieldHeader(fieldNo));
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgBiLog __newMemberInst = new global::net.velmevel.proto.MsgBiLog();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// raidCount goes out as tag 1 on every call, even at 0. raidCampaign follows as tag 2 only
	/// when non-null.
	/// </summary>
	private static void Write(MsgCampaignRaidReq a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgCampaignRaidReq)) ThrowUnexpectedSubtype(typeof(MsgCampaignRaidReq), ((object)(a as object)) == null ? typeof(MsgCampaignRaidReq) : a.GetType());
	int val = a.@raidCount;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
	global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
	string val2 = a.@raidCampaign;
	if (val2 != null) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
		global::ProtoBuf.ProtoWriter.WriteString(val2, b);
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgCampaignRaidReq Read(MsgCampaignRaidReq a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgCampaignRaidReq __newMemberInst = new global::net.velmevel.proto.MsgCampaignRaidReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgCampaignRaidReq __newMemberInst = new global::net.velmevel.proto.MsgCampaignRaidReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					// The value is taken as read, with no range check, so a negative count is
					// stored unchanged.
					int val = b.ReadInt32();
					a.@raidCount = val;
				break;
				}
			case 2:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgCampaignRaidReq __newMemberInst = new global::net.velmevel.proto.MsgCampaignRaidReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					string val = b.ReadString();
					if (val != null) a.@raidCampaign = val;
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgCampaignRaidReq __newMemberInst = new global::net.velmevel.proto.MsgCampaignRaidReq();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// rewards use tag 2 and this message has no tag 1. Each GameThingInfo is written as a separate
	/// length-delimited entry, and a null list writes none.
	/// </summary>
	private static void Write(MsgCampaignRaidRsp a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgCampaignRaidRsp)) ThrowUnexpectedSubtype(typeof(MsgCampaignRaidRsp), ((object)(a as object)) == null ? typeof(MsgCampaignRaidRsp) : a.GetType());
	if (a.@rewards != null) {
		foreach (var val in a.@rewards) {
			/* GameThingInfo */
			global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, b);
			var st3 = global::ProtoBuf.ProtoWriter.StartSubItem(val, b);
			Write(val, b);
			global::ProtoBuf.ProtoWriter.EndSubItem(st3, b);
		}
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgCampaignRaidRsp Read(MsgCampaignRaidRsp a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgCampaignRaidRsp __newMemberInst = new global::net.velmevel.proto.MsgCampaignRaidRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 2:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgCampaignRaidRsp __newMemberInst = new global::net.velmevel.proto.MsgCampaignRaidRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					/* tag 2 */
					var list = a.@rewards;
					if (list == null) list = new List<global::net.velmevel.proto.GameThingInfo>();
					// Uses the same repeated-entry loop as MsgBiLog, keyed to tag 2 this time,
					// with one new GameThingInfo read per entry.
					var fieldNo = b.FieldNumber;
					do {
						var st4 = global::ProtoBuf.ProtoReader.StartSubItem(b);
						var newVal = Read((global::net.velmevel.proto.GameThingInfo)null, b);
						global::ProtoBuf.ProtoReader.EndSubItem(st4, b);
						list.Add(newVal);
					} while (b.TryReadFieldHeader(fieldNo));
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgCampaignRaidRsp __newMemberInst = new global::net.velmevel.proto.MsgCampaignRaidRsp();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// The record sub-message is written under tag 1 only when it is non-null. Otherwise only
	/// extension data is emitted.
	/// </summary>
	private static void Write(MsgCampaignTrigger a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgCampaignTrigger)) ThrowUnexpectedSubtype(typeof(MsgCampaignTrigger), ((object)(a as object)) == null ? typeof(MsgCampaignTrigger) : a.GetType());
	if (a.@record != null) {
		/* CampaignTriggerRecord */
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
		var st5 = global::ProtoBuf.ProtoWriter.StartSubItem(a.@record, b);
		Write(a.@record, b);
		global::ProtoBuf.ProtoWriter.EndSubItem(st5, b);
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgCampaignTrigger Read(MsgCampaignTrigger a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgCampaignTrigger __newMemberInst = new global::net.velmevel.proto.MsgCampaignTrigger();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgCampaignTrigger __newMemberInst = new global::net.velmevel.proto.MsgCampaignTrigger();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					/* tag 1 */
					var val = a.@record;
					var st6 = global::ProtoBuf.ProtoReader.StartSubItem(b);
					var id1 = Read(val, b);
					global::ProtoBuf.ProtoReader.EndSubItem(st6, b);
					var newVal = id1;
					// Only a non-null result is stored, which leaves the previous record in place
					// if the nested read produced nothing.
					if (newVal != null) {
						a.@record = newVal;
					}
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgCampaignTrigger __newMemberInst = new global::net.velmevel.proto.MsgCampaignTrigger();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// One optional string under tag 1, written only when non-null.
	/// </summary>
	private static void Write(MsgChangeShootingTowerReq a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgChangeShootingTowerReq)) ThrowUnexpectedSubtype(typeof(MsgChangeShootingTowerReq), ((object)(a as object)) == null ? typeof(MsgChangeShootingTowerReq) : a.GetType());
	string val = a.@type;
	if (val != null) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
		global::ProtoBuf.ProtoWriter.WriteString(val, b);
	}
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgChangeShootingTowerReq Read(MsgChangeShootingTowerReq a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChangeShootingTowerReq __newMemberInst = new global::net.velmevel.proto.MsgChangeShootingTowerReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChangeShootingTowerReq __newMemberInst = new global::net.velmevel.proto.MsgChangeShootingTowerReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					string val = b.ReadString();
					if (val != null) a.@type = val;
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgChangeShootingTowerReq __newMemberInst = new global::net.velmevel.proto.MsgChangeShootingTowerReq();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// channel is always written as a tag-1 int32 varint, so even channel 0 appears on the wire.
	/// </summary>
	private static void Write(MsgChangeWorldChannelReq a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgChangeWorldChannelReq)) ThrowUnexpectedSubtype(typeof(MsgChangeWorldChannelReq), ((object)(a as object)) == null ? typeof(MsgChangeWorldChannelReq) : a.GetType());
	int val = a.@channel;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
	global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgChangeWorldChannelReq Read(MsgChangeWorldChannelReq a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChangeWorldChannelReq __newMemberInst = new global::net.velmevel.proto.MsgChangeWorldChannelReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChangeWorldChannelReq __newMemberInst = new global::net.velmevel.proto.MsgChangeWorldChannelReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					// The last tag-1 value wins if the field repeats. No range check is applied to
					// the channel number.
					int val = b.ReadInt32();
					a.@channel = val;
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgChangeWorldChannelReq __newMemberInst = new global::net.velmevel.proto.MsgChangeWorldChannelReq();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// Same layout as MsgChangeWorldChannelReq, with the channel number under tag 1.
	/// </summary>
	private static void Write(MsgChangeWorldChannelRsp a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgChangeWorldChannelRsp)) ThrowUnexpectedSubtype(typeof(MsgChangeWorldChannelRsp), ((object)(a as object)) == null ? typeof(MsgChangeWorldChannelRsp) : a.GetType());
	int val = a.@channel;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, b);
	global::ProtoBuf.ProtoWriter.WriteInt32(val, b);
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgChangeWorldChannelRsp Read(MsgChangeWorldChannelRsp a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChangeWorldChannelRsp __newMemberInst = new global::net.velmevel.proto.MsgChangeWorldChannelRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChangeWorldChannelRsp __newMemberInst = new global::net.velmevel.proto.MsgChangeWorldChannelRsp();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					int val = b.ReadInt32();
					a.@channel = val;
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgChangeWorldChannelRsp __newMemberInst = new global::net.velmevel.proto.MsgChangeWorldChannelRsp();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// The chest string is tag 1 and is written only when non-null. The number is tag 2 and is
	/// always written.
	/// </summary>
	private static void Write(MsgChestKeyPurchaseReq a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgChestKeyPurchaseReq)) ThrowUnexpectedSubtype(typeof(MsgChestKeyPurchaseReq), ((object)(a as object)) == null ? typeof(MsgChestKeyPurchaseReq) : a.GetType());
	string val = a.@chest;
	if (val != null) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, b);
		global::ProtoBuf.ProtoWriter.WriteString(val, b);
	}
	int val2 = a.@number;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
	global::ProtoBuf.ProtoWriter.WriteInt32(val2, b);
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
	private static MsgChestKeyPurchaseReq Read(MsgChestKeyPurchaseReq a, global::ProtoBuf.ProtoReader b) {
		int num;
		while ((num = b.ReadFieldHeader()) > 0) {
			switch (num) {
			default:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChestKeyPurchaseReq __newMemberInst = new global::net.velmevel.proto.MsgChestKeyPurchaseReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					b.AppendExtensionData((global::ProtoBuf.IExtensible)a);
					break;
				}
			case 1:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChestKeyPurchaseReq __newMemberInst = new global::net.velmevel.proto.MsgChestKeyPurchaseReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					string val = b.ReadString();
					if (val != null) a.@chest = val;
				break;
				}
			case 2:
				{
					if (a == null) {
						global::net.velmevel.proto.MsgChestKeyPurchaseReq __newMemberInst = new global::net.velmevel.proto.MsgChestKeyPurchaseReq();
						global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
						a = __newMemberInst;
					}
					// As with the other integer fields, the value is stored without validation, so
					// 0 or a negative number passes through.
					int val = b.ReadInt32();
					a.@number = val;
				break;
				}
			}
		}
		if (a == null) {
			global::net.velmevel.proto.MsgChestKeyPurchaseReq __newMemberInst = new global::net.velmevel.proto.MsgChestKeyPurchaseReq();
			global::ProtoBuf.ProtoReader.NoteObject(__newMemberInst, b);
			a = __newMemberInst;
		}
		return a;
	}
	/// <summary>
	/// Fields go out in tag order. Tag 1 is timeSinceStart as a 4-byte little-endian float
	/// (Fixed32), tag 2 is the error type, tags 3 and 4 are optional strings, and tag 5 is a
	/// boolean.
	/// </summary>
	private static void Write(MsgClientError a, global::ProtoBuf.ProtoWriter b) { if (((object)(a as object)) == null || a.GetType() != typeof(MsgClientError)) ThrowUnexpectedSubtype(typeof(MsgClientError), ((object)(a as object)) == null ? typeof(MsgClientError) : a.GetType());
	float val = a.@timeSinceStart;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Fixed32, b);
	global::ProtoBuf.ProtoWriter.WriteSingle((float) val, b);
	global::net.velmevel.proto.ClientErrorType val2 = a.@errorType;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, b);
	// The error types map explicitly to wire numbers 0 through 6, from NONE up to DEBUG. Any other
	// enum value throws after the tag-2 header is already out.
	switch (val2) {
	default:
			global::ProtoBuf.ProtoWriter.ThrowEnumException(b, val2);
			break;
	case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_NONE:
			global::ProtoBuf.ProtoWriter.WriteInt32(0, b);
			break;
	case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_LOG:
			global::ProtoBuf.ProtoWriter.WriteInt32(1, b);
			break;
	case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_WARNING:
			global::ProtoBuf.ProtoWriter.WriteInt32(2, b);
			break;
	case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ERROR:
			global::ProtoBuf.ProtoWriter.WriteInt32(3, b);
			break;
	case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_EXCEPTION:
			global::ProtoBuf.ProtoWriter.WriteInt32(4, b);
			break;
	case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_ASSERT:
			global::ProtoBuf.ProtoWriter.WriteInt32(5, b);
			break;
	case global::net.velmevel.proto.ClientErrorType.CLIENT_ERROR_TYPE_DEBUG:
			global::ProtoBuf.ProtoWriter.WriteInt32(6, b);
			break;
	}
	// errorMessage and stackTrace are each skipped when null, so a reader cannot tell null from
	// the field being absent.
	string val3 = a.@errorMessage;
	if (val3 != null) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, b);
		global::ProtoBuf.ProtoWriter.WriteString(val3, b);
	}
	string val4 = a.@stackTrace;
	if (val4 != null) {
		global::ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, b);
		global::ProtoBuf.ProtoWriter.WriteString(val4, b);
	}
	// tooMany is always written as a varint 0 or 1 under tag 5, so false is sent explicitly rather
	// than omitted.
	bool val5 = a.@tooMany;
	global::ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, b);
	global::ProtoBuf.ProtoWriter.WriteBoolean(val5, b);
	global::ProtoBuf.ProtoWriter.AppendExtensionData((global::ProtoBuf.IExtensible)a, b);
	}
}

