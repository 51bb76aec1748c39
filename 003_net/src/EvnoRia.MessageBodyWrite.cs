/*
 * Serializes a MessageBody into a protobuf stream through protobuf-net's ProtoWriter, writing each
 * non-null member as a length-delimited nested message under its own field number. The one Write
 * method first rejects any instance whose runtime type is not exactly MessageBody. It then walks
 * the members in ascending field-number order. For each member that is present it writes the field
 * header, opens a sub-item, passes the member to the Write overload picked by its static type, and
 * closes the sub-item so that the length gets filled in. Members left null produce no bytes, and
 * any extension data held by the object is appended last.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using net.velmevel.proto;
#pragma warning disable CS1591

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
	/// <summary>
	/// Every non-null member is written, not just the first one found. A body that carries both a
	/// request and a response therefore emits both fields, so callers that want a single payload
	/// must leave the others null. A null obj fails at the GetType call below with a
	/// NullReferenceException before anything reaches dest.
	/// </summary>
	private static void Write(net.velmevel.proto.MessageBody obj, ProtoBuf.ProtoWriter dest)
	{
		// The exact type comparison, rather than an is-check, is deliberate. A derived instance
		// would otherwise be written with only MessageBody's fields and silently lose whatever the
		// subclass adds, so any subtype is refused here.
		if (obj.GetType() != typeof(net.velmevel.proto.MessageBody)) {
			// Nothing has been written to dest when this throws, so a rejected object leaves the
			// stream untouched.
			ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MessageBody), obj.GetType());
		}
		// Each member follows the same steps: header, StartSubItem, nested Write, EndSubItem. The
		// null test is what makes a field optional on the wire. A member that is non-null but
		// empty still costs its tag plus a zero length byte, which is 0x1A 0x00 for this field.
		if (obj.combatInitReq != null)
		{
		// The tag is (field << 3) | wire type, and String is wire type 2. Field 3 gives (3 << 3) |
		// 2 = 26, the single varint byte 0x1A. Field numbers 1 to 15 all fit in one tag byte.
		ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
		// The token marks where this nested message began and must be passed to the matching
		// EndSubItem. Tokens close in reverse order of opening, because the nested Write may open
		// and close its own sub-items in between.
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatInitReq, dest);
			// This call resolves by the member's compile-time type to the Write overload for that
			// type. That overload emits only the member's own fields; the header and length around
			// them belong to this method.
			EvnoRia.Write(obj.combatInitReq, dest);
			// Closing the item writes the byte length of everything emitted since StartSubItem as
			// a varint. A nested payload of 127 bytes takes a one-byte prefix, and one of 128
			// bytes takes two.
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		// st is declared anew inside each if-block. Each block has its own scope, which is why the
		// same name can be reused throughout the method.
		if (obj.combatInitRsp != null)
		{
		// Field 4: (4 << 3) | 2 = 34, so the tag is the single byte 0x22.
		ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatInitRsp, dest);
			EvnoRia.Write(obj.combatInitRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatStartReq != null)
		{
		// Field 7: (7 << 3) | 2 = 58, so the tag is 0x3A.
		ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatStartReq, dest);
			EvnoRia.Write(obj.combatStartReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatStartRsp != null)
		{
		// Field 8: (8 << 3) | 2 = 66, so the tag is 0x42.
		ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatStartRsp, dest);
			EvnoRia.Write(obj.combatStartRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		// The numbers skip 5, 6, 9 and 10 here. The writer simply emits the numbers it is given,
		// and readers match fields only by these numbers, so gaps cost nothing.
		if (obj.combatOpponentListReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatOpponentListReq, dest);
			EvnoRia.Write(obj.combatOpponentListReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatOpponentListRsp != null)
		{
		// Field 12: (12 << 3) | 2 = 98, tag 0x62. This is the last one-byte tag in the method,
		// because every later field number is 16 or more.
		ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatOpponentListRsp, dest);
			EvnoRia.Write(obj.combatOpponentListRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatSurrenderReq != null)
		{
		// Field 25 is the first two-byte tag. (25 << 3) | 2 = 202, which exceeds 127, so it is
		// sent as 0xCA 0x01: the low seven bits come first with the continuation bit set.
		ProtoBuf.ProtoWriter.WriteFieldHeader(25, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatSurrenderReq, dest);
			EvnoRia.Write(obj.combatSurrenderReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatBattleListReq != null)
		{
		// Field 26: (26 << 3) | 2 = 210 = 1 × 128 + 82, so the tag bytes are 0xD2 0x01.
		ProtoBuf.ProtoWriter.WriteFieldHeader(26, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatBattleListReq, dest);
			EvnoRia.Write(obj.combatBattleListReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatEndReq != null)
		{
		// Field 51: (51 << 3) | 2 = 410 = 3 × 128 + 26, so the tag bytes are 0x9A 0x03.
		ProtoBuf.ProtoWriter.WriteFieldHeader(51, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatEndReq, dest);
			EvnoRia.Write(obj.combatEndReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatEndRsp != null)
		{
		// Field 52: 418 = 3 × 128 + 34, so the tag bytes are 0xA2 0x03.
		ProtoBuf.ProtoWriter.WriteFieldHeader(52, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatEndRsp, dest);
			EvnoRia.Write(obj.combatEndRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		// campaignRaidReq sits between the combat fields 52 and 71 because the blocks are ordered
		// by field number, not by name. Protobuf decoders accept fields in any order, but
		// ascending order is the canonical layout, so a new member belongs at its number's
		// position.
		if (obj.campaignRaidReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(53, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.campaignRaidReq, dest);
			EvnoRia.Write(obj.campaignRaidReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.campaignRaidRsp != null)
		{
		// Field 54: 434 = 3 × 128 + 50, so the tag bytes are 0xB2 0x03.
		ProtoBuf.ProtoWriter.WriteFieldHeader(54, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.campaignRaidRsp, dest);
			EvnoRia.Write(obj.campaignRaidRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatBattleListRsp != null)
		{
		// Field 71: (71 << 3) | 2 = 570 = 4 × 128 + 58, so the tag bytes are 0xBA 0x04.
		ProtoBuf.ProtoWriter.WriteFieldHeader(71, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatBattleListRsp, dest);
			EvnoRia.Write(obj.combatBattleListRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatReplayReq != null)
		{
		// Field 72: 578 = 4 × 128 + 66, so the tag bytes are 0xC2 0x04.
		ProtoBuf.ProtoWriter.WriteFieldHeader(72, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatReplayReq, dest);
			EvnoRia.Write(obj.combatReplayReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatReplayRsp != null)
		{
		// Field 73: 586 = 4 × 128 + 74, so the tag bytes are 0xCA 0x04.
		ProtoBuf.ProtoWriter.WriteFieldHeader(73, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatReplayRsp, dest);
			EvnoRia.Write(obj.combatReplayRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatReplaySummaryReq != null)
		{
		// Field 74: 594 = 4 × 128 + 82, so the tag bytes are 0xD2 0x04.
		ProtoBuf.ProtoWriter.WriteFieldHeader(74, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatReplaySummaryReq, dest);
			EvnoRia.Write(obj.combatReplaySummaryReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combatReplaySummaryRsp != null)
		{
		// Field 75: 602 = 4 × 128 + 90, so the tag bytes are 0xDA 0x04.
		ProtoBuf.ProtoWriter.WriteFieldHeader(75, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combatReplaySummaryRsp, dest);
			EvnoRia.Write(obj.combatReplaySummaryRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		// This member is neither a request nor a response, yet it goes through the same presence
		// test. It can therefore travel alongside any other member in one body.
		if (obj.biLog != null)
		{
		// Field 99: (99 << 3) | 2 = 794 = 6 × 128 + 26, so the tag bytes are 0x9A 0x06.
		ProtoBuf.ProtoWriter.WriteFieldHeader(99, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.biLog, dest);
			EvnoRia.Write(obj.biLog, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.crusaderRestartReq != null)
		{
		// Field 301: (301 << 3) | 2 = 2410 = 18 × 128 + 106, so the tag bytes are 0xEA 0x12.
		ProtoBuf.ProtoWriter.WriteFieldHeader(301, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.crusaderRestartReq, dest);
			EvnoRia.Write(obj.crusaderRestartReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.crusaderNty != null)
		{
		// Field 302: 2418 = 18 × 128 + 114, so the tag bytes are 0xF2 0x12.
		ProtoBuf.ProtoWriter.WriteFieldHeader(302, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.crusaderNty, dest);
			EvnoRia.Write(obj.crusaderNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.crusaderOpenChestReq != null)
		{
		// Field 303: 2426 = 18 × 128 + 122, so the tag bytes are 0xFA 0x12.
		ProtoBuf.ProtoWriter.WriteFieldHeader(303, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.crusaderOpenChestReq, dest);
			EvnoRia.Write(obj.crusaderOpenChestReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.dungeonQueryReq != null)
		{
		// Field 311: 2490 = 19 × 128 + 58, so the tag bytes are 0xBA 0x13.
		ProtoBuf.ProtoWriter.WriteFieldHeader(311, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.dungeonQueryReq, dest);
			EvnoRia.Write(obj.dungeonQueryReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.dungeonNty != null)
		{
		// Field 312: 2498 = 19 × 128 + 66, so the tag bytes are 0xC2 0x13.
		ProtoBuf.ProtoWriter.WriteFieldHeader(312, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.dungeonNty, dest);
			EvnoRia.Write(obj.dungeonNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.manorEnterRsp != null)
		{
		// Field 404: (404 << 3) | 2 = 3234 = 25 × 128 + 34, so the tag bytes are 0xA2 0x19.
		ProtoBuf.ProtoWriter.WriteFieldHeader(404, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.manorEnterRsp, dest);
			EvnoRia.Write(obj.manorEnterRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.manorBuildReq != null)
		{
		// Field 405: 3242 = 25 × 128 + 42, so the tag bytes are 0xAA 0x19.
		ProtoBuf.ProtoWriter.WriteFieldHeader(405, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.manorBuildReq, dest);
			EvnoRia.Write(obj.manorBuildReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.manorBuildCompleteReq != null)
		{
		// Field 407: 3258 = 25 × 128 + 58, so the tag bytes are 0xBA 0x19.
		ProtoBuf.ProtoWriter.WriteFieldHeader(407, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.manorBuildCompleteReq, dest);
			EvnoRia.Write(obj.manorBuildCompleteReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.manorGatherReq != null)
		{
		// Field 409: 3274 = 25 × 128 + 74, so the tag bytes are 0xCA 0x19.
		ProtoBuf.ProtoWriter.WriteFieldHeader(409, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.manorGatherReq, dest);
			EvnoRia.Write(obj.manorGatherReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.manorGatherRsp != null)
		{
		// Field 410: 3282 = 25 × 128 + 82, so the tag bytes are 0xD2 0x19.
		ProtoBuf.ProtoWriter.WriteFieldHeader(410, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.manorGatherRsp, dest);
			EvnoRia.Write(obj.manorGatherRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.manorBuildCancelReq != null)
		{
		// Field 417: 3338 = 26 × 128 + 10, so the tag bytes are 0x8A 0x1A.
		ProtoBuf.ProtoWriter.WriteFieldHeader(417, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.manorBuildCancelReq, dest);
			EvnoRia.Write(obj.manorBuildCancelReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.manorBuildCancelRsp != null)
		{
		// Field 418: 3346 = 26 × 128 + 18, so the tag bytes are 0x92 0x1A.
		ProtoBuf.ProtoWriter.WriteFieldHeader(418, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.manorBuildCancelRsp, dest);
			EvnoRia.Write(obj.manorBuildCancelRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.manorBuildingInfoNty != null)
		{
		// Field 430: 3442 = 26 × 128 + 114, so the tag bytes are 0xF2 0x1A.
		ProtoBuf.ProtoWriter.WriteFieldHeader(430, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.manorBuildingInfoNty, dest);
			EvnoRia.Write(obj.manorBuildingInfoNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		// Both the request member here and its response member just below are checked separately.
		// If both are set, both are written, field 801 first and then 802.
		if (obj.playerDataReq != null)
		{
		// Field 801: (801 << 3) | 2 = 6410 = 50 × 128 + 10, so the tag bytes are 0x8A 0x32.
		ProtoBuf.ProtoWriter.WriteFieldHeader(801, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerDataReq, dest);
			EvnoRia.Write(obj.playerDataReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerDataRsp != null)
		{
		// Field 802: 6418 = 50 × 128 + 18, so the tag bytes are 0x92 0x32.
		ProtoBuf.ProtoWriter.WriteFieldHeader(802, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerDataRsp, dest);
			EvnoRia.Write(obj.playerDataRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.gameDataUpdateNty != null)
		{
		// Field 803: 6426 = 50 × 128 + 26, so the tag bytes are 0x9A 0x32.
		ProtoBuf.ProtoWriter.WriteFieldHeader(803, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.gameDataUpdateNty, dest);
			EvnoRia.Write(obj.gameDataUpdateNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerSetNameReq != null)
		{
		// Field 806: 6450 = 50 × 128 + 50, so the tag bytes are 0xB2 0x32.
		ProtoBuf.ProtoWriter.WriteFieldHeader(806, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerSetNameReq, dest);
			EvnoRia.Write(obj.playerSetNameReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerSetNameRsp != null)
		{
		// Field 807: 6458 = 50 × 128 + 58, so the tag bytes are 0xBA 0x32.
		ProtoBuf.ProtoWriter.WriteFieldHeader(807, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerSetNameRsp, dest);
			EvnoRia.Write(obj.playerSetNameRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerPushEventNty != null)
		{
		// Field 808: 6466 = 50 × 128 + 66, so the tag bytes are 0xC2 0x32.
		ProtoBuf.ProtoWriter.WriteFieldHeader(808, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerPushEventNty, dest);
			EvnoRia.Write(obj.playerPushEventNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerUpdateIconReq != null)
		{
		// Field 811: 6490 = 50 × 128 + 90, so the tag bytes are 0xDA 0x32.
		ProtoBuf.ProtoWriter.WriteFieldHeader(811, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerUpdateIconReq, dest);
			EvnoRia.Write(obj.playerUpdateIconReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerUpdateIconRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(812, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerUpdateIconRsp, dest);
			EvnoRia.Write(obj.playerUpdateIconRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerUpdateTimeZoneReq != null)
		{
		// Field 813: 6506 = 50 × 128 + 106, so the tag bytes are 0xEA 0x32.
		ProtoBuf.ProtoWriter.WriteFieldHeader(813, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerUpdateTimeZoneReq, dest);
			EvnoRia.Write(obj.playerUpdateTimeZoneReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerUpdateTimeZoneRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(814, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerUpdateTimeZoneRsp, dest);
			EvnoRia.Write(obj.playerUpdateTimeZoneRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerBehaviourInfoRsp != null)
		{
		// Field 816: 6530 = 51 × 128 + 2. The low seven bits wrap back to a small value, so the
		// tag bytes are 0x82 0x33.
		ProtoBuf.ProtoWriter.WriteFieldHeader(816, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerBehaviourInfoRsp, dest);
			EvnoRia.Write(obj.playerBehaviourInfoRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.playerBuffsNotify != null)
		{
		// Field 817: 6538 = 51 × 128 + 10, so the tag bytes are 0x8A 0x33.
		ProtoBuf.ProtoWriter.WriteFieldHeader(817, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.playerBuffsNotify, dest);
			EvnoRia.Write(obj.playerBuffsNotify, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.pvpLeaderBoardRsp != null)
		{
		// Field 821: 6570 = 51 × 128 + 42, so the tag bytes are 0xAA 0x33.
		ProtoBuf.ProtoWriter.WriteFieldHeader(821, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.pvpLeaderBoardRsp, dest);
			EvnoRia.Write(obj.pvpLeaderBoardRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.pvpHistoryRsp != null)
		{
		// Field 823: 6586 = 51 × 128 + 58, so the tag bytes are 0xBA 0x33.
		ProtoBuf.ProtoWriter.WriteFieldHeader(823, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.pvpHistoryRsp, dest);
			EvnoRia.Write(obj.pvpHistoryRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.pvpRefillReq != null)
		{
		// Field 826: 6610 = 51 × 128 + 82, so the tag bytes are 0xD2 0x33.
		ProtoBuf.ProtoWriter.WriteFieldHeader(826, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.pvpRefillReq, dest);
			EvnoRia.Write(obj.pvpRefillReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.pvpRefillRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(827, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.pvpRefillRsp, dest);
			EvnoRia.Write(obj.pvpRefillRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.pvpLevelChangedNty != null)
		{
		// Field 828: 6626 = 51 × 128 + 98, so the tag bytes are 0xE2 0x33.
		ProtoBuf.ProtoWriter.WriteFieldHeader(828, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.pvpLevelChangedNty, dest);
			EvnoRia.Write(obj.pvpLevelChangedNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.combineItemReq != null)
		{
		// Field 871: (871 << 3) | 2 = 6970 = 54 × 128 + 58, so the tag bytes are 0xBA 0x36.
		ProtoBuf.ProtoWriter.WriteFieldHeader(871, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.combineItemReq, dest);
			EvnoRia.Write(obj.combineItemReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.sellItemReq != null)
		{
		// Field 872: 6978 = 54 × 128 + 66, so the tag bytes are 0xC2 0x36.
		ProtoBuf.ProtoWriter.WriteFieldHeader(872, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.sellItemReq, dest);
			EvnoRia.Write(obj.sellItemReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.itemUpdate != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(873, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.itemUpdate, dest);
			EvnoRia.Write(obj.itemUpdate, dest);
			// The length that EndSubItem writes covers only this member's bytes. A varint prefix
			// grows to three bytes once the nested payload reaches 16384 bytes.
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.runePowerUpReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(874, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.runePowerUpReq, dest);
			EvnoRia.Write(obj.runePowerUpReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.runePowerUpRsp != null)
		{
		// Field 875: 7002 = 54 × 128 + 90, so the tag bytes are 0xDA 0x36.
		ProtoBuf.ProtoWriter.WriteFieldHeader(875, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.runePowerUpRsp, dest);
			EvnoRia.Write(obj.runePowerUpRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.openChestReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(876, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.openChestReq, dest);
			EvnoRia.Write(obj.openChestReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.openChestRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(877, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.openChestRsp, dest);
			EvnoRia.Write(obj.openChestRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.chestKeyPurchase != null)
		{
		// Field 878: 7026 = 54 × 128 + 114, so the tag bytes are 0xF2 0x36.
		ProtoBuf.ProtoWriter.WriteFieldHeader(878, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.chestKeyPurchase, dest);
			EvnoRia.Write(obj.chestKeyPurchase, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.runeUpdateNty != null)
		{
		// Field 879: 7034 = 54 × 128 + 122, so the tag bytes are 0xFA 0x36.
		ProtoBuf.ProtoWriter.WriteFieldHeader(879, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.runeUpdateNty, dest);
			EvnoRia.Write(obj.runeUpdateNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.towerChangeReq != null)
		{
		// Field 881: 7050 = 55 × 128 + 10, so the tag bytes are 0x8A 0x37.
		ProtoBuf.ProtoWriter.WriteFieldHeader(881, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.towerChangeReq, dest);
			EvnoRia.Write(obj.towerChangeReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.questCommitReq != null)
		{
		// Field 905: (905 << 3) | 2 = 7242 = 56 × 128 + 74, so the tag bytes are 0xCA 0x38.
		ProtoBuf.ProtoWriter.WriteFieldHeader(905, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.questCommitReq, dest);
			EvnoRia.Write(obj.questCommitReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.questUpdateReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(906, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.questUpdateReq, dest);
			EvnoRia.Write(obj.questUpdateReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.questUpdateRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(907, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.questUpdateRsp, dest);
			EvnoRia.Write(obj.questUpdateRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.questCompleteReq != null)
		{
		// Field 908: 7266 = 56 × 128 + 98, so the tag bytes are 0xE2 0x38.
		ProtoBuf.ProtoWriter.WriteFieldHeader(908, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.questCompleteReq, dest);
			EvnoRia.Write(obj.questCompleteReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceListRsp != null)
		{
		// Field 971: (971 << 3) | 2 = 7770 = 60 × 128 + 90, so the tag bytes are 0xDA 0x3C.
		ProtoBuf.ProtoWriter.WriteFieldHeader(971, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceListRsp, dest);
			EvnoRia.Write(obj.allianceListRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceFindReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(972, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceFindReq, dest);
			EvnoRia.Write(obj.allianceFindReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceFindRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(973, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceFindRsp, dest);
			EvnoRia.Write(obj.allianceFindRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceCreateReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(974, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceCreateReq, dest);
			EvnoRia.Write(obj.allianceCreateReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceCreateRsp != null)
		{
		// Field 975: 7802 = 60 × 128 + 122, so the tag bytes are 0xFA 0x3C.
		ProtoBuf.ProtoWriter.WriteFieldHeader(975, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceCreateRsp, dest);
			EvnoRia.Write(obj.allianceCreateRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceJoinReq != null)
		{
		// Field 976: 7810 = 61 × 128 + 2, so the tag bytes are 0x82 0x3D.
		ProtoBuf.ProtoWriter.WriteFieldHeader(976, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceJoinReq, dest);
			EvnoRia.Write(obj.allianceJoinReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceJoinRsp != null)
		{
		// Field 977: 7818 = 61 × 128 + 10, so the tag bytes are 0x8A 0x3D.
		ProtoBuf.ProtoWriter.WriteFieldHeader(977, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceJoinRsp, dest);
			EvnoRia.Write(obj.allianceJoinRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceDetailRsp != null)
		{
		// Field 983: 7866 = 61 × 128 + 58, so the tag bytes are 0xBA 0x3D.
		ProtoBuf.ProtoWriter.WriteFieldHeader(983, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceDetailRsp, dest);
			EvnoRia.Write(obj.allianceDetailRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceKickReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(984, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceKickReq, dest);
			EvnoRia.Write(obj.allianceKickReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceKickRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(985, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceKickRsp, dest);
			EvnoRia.Write(obj.allianceKickRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRepositionReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(986, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRepositionReq, dest);
			EvnoRia.Write(obj.allianceRepositionReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRepositionRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(987, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRepositionRsp, dest);
			EvnoRia.Write(obj.allianceRepositionRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceApplicationsRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(989, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceApplicationsRsp, dest);
			EvnoRia.Write(obj.allianceApplicationsRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceApplicationOpReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(990, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceApplicationOpReq, dest);
			EvnoRia.Write(obj.allianceApplicationOpReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceApplicationOpRsp != null)
		{
		// Field 991: 7930 = 61 × 128 + 122, so the tag bytes are 0xFA 0x3D.
		ProtoBuf.ProtoWriter.WriteFieldHeader(991, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceApplicationOpRsp, dest);
			EvnoRia.Write(obj.allianceApplicationOpRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceChangeSettingReq != null)
		{
		// Field 992: 7938 = 62 × 128 + 2, so the tag bytes are 0x82 0x3E.
		ProtoBuf.ProtoWriter.WriteFieldHeader(992, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceChangeSettingReq, dest);
			EvnoRia.Write(obj.allianceChangeSettingReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceChangeSettingRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(993, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceChangeSettingRsp, dest);
			EvnoRia.Write(obj.allianceChangeSettingRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceGroupMailReq != null)
		{
		// Field 994: 7954 = 62 × 128 + 18, so the tag bytes are 0x92 0x3E.
		ProtoBuf.ProtoWriter.WriteFieldHeader(994, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceGroupMailReq, dest);
			EvnoRia.Write(obj.allianceGroupMailReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceGuardiansRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(997, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceGuardiansRsp, dest);
			EvnoRia.Write(obj.allianceGuardiansRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceGuardianDispatchReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(998, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceGuardianDispatchReq, dest);
			EvnoRia.Write(obj.allianceGuardianDispatchReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceGuardianDispatchRsp != null)
		{
		// Field 999: 7994 = 62 × 128 + 58, so the tag bytes are 0xBA 0x3E.
		ProtoBuf.ProtoWriter.WriteFieldHeader(999, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceGuardianDispatchRsp, dest);
			EvnoRia.Write(obj.allianceGuardianDispatchRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceGuardianRecallReq != null)
		{
		// Field 1000: 8002 = 62 × 128 + 66, so the tag bytes are 0xC2 0x3E. Four-digit field
		// numbers still fit in two tag bytes up to field 2047.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1000, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceGuardianRecallReq, dest);
			EvnoRia.Write(obj.allianceGuardianRecallReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceGuardianRecallRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1001, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceGuardianRecallRsp, dest);
			EvnoRia.Write(obj.allianceGuardianRecallRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceGuardiansHireableReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1002, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceGuardiansHireableReq, dest);
			EvnoRia.Write(obj.allianceGuardiansHireableReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceGuardiansHireableRsp != null)
		{
		// Field 1003: 8026 = 62 × 128 + 90, so the tag bytes are 0xDA 0x3E.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1003, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceGuardiansHireableRsp, dest);
			EvnoRia.Write(obj.allianceGuardiansHireableRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsBriefRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1005, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsBriefRsp, dest);
			EvnoRia.Write(obj.allianceRaidsBriefRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsChapterDetailReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1006, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsChapterDetailReq, dest);
			EvnoRia.Write(obj.allianceRaidsChapterDetailReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsChapterDetailRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1007, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsChapterDetailRsp, dest);
			// The nested Write may itself open sub-items for deeper members. Those are closed
			// before control returns here, so the token held by this block is still the innermost
			// open one when the EndSubItem below runs.
			EvnoRia.Write(obj.allianceRaidsChapterDetailRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsLootDetailReq != null)
		{
		// Field 1008: 8066 = 63 × 128 + 2, so the tag bytes are 0x82 0x3F.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1008, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsLootDetailReq, dest);
			EvnoRia.Write(obj.allianceRaidsLootDetailReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsLootDetailRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1009, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsLootDetailRsp, dest);
			EvnoRia.Write(obj.allianceRaidsLootDetailRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsLootRequestReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1010, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsLootRequestReq, dest);
			EvnoRia.Write(obj.allianceRaidsLootRequestReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsLootRequestRsp != null)
		{
		// Field 1011: 8090 = 63 × 128 + 26, so the tag bytes are 0x9A 0x3F.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1011, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsLootRequestRsp, dest);
			EvnoRia.Write(obj.allianceRaidsLootRequestRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsChapterResetReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1012, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsChapterResetReq, dest);
			EvnoRia.Write(obj.allianceRaidsChapterResetReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceRaidsChapterResetRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1013, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceRaidsChapterResetRsp, dest);
			EvnoRia.Write(obj.allianceRaidsChapterResetRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceWithdrawReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1014, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceWithdrawReq, dest);
			EvnoRia.Write(obj.allianceWithdrawReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.allianceWithdrawRsp != null)
		{
		// Field 1015: 8122 = 63 × 128 + 58, so the tag bytes are 0xBA 0x3F.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1015, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.allianceWithdrawRsp, dest);
			EvnoRia.Write(obj.allianceWithdrawRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.heroExpReq != null)
		{
		// Field 1100: (1100 << 3) | 2 = 8802 = 68 × 128 + 98, so the tag bytes are 0xE2 0x44.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1100, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.heroExpReq, dest);
			EvnoRia.Write(obj.heroExpReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.heroColorRankReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1101, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.heroColorRankReq, dest);
			EvnoRia.Write(obj.heroColorRankReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.heroImproveColorRankReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1102, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.heroImproveColorRankReq, dest);
			EvnoRia.Write(obj.heroImproveColorRankReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.heroImproveStarReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1103, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.heroImproveStarReq, dest);
			EvnoRia.Write(obj.heroImproveStarReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.saveBattleTeamReq != null)
		{
		// Field 1104: 8834 = 69 × 128 + 2, so the tag bytes are 0x82 0x45.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1104, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.saveBattleTeamReq, dest);
			EvnoRia.Write(obj.saveBattleTeamReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.saveDefenderTeamReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1105, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.saveDefenderTeamReq, dest);
			EvnoRia.Write(obj.saveDefenderTeamReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.heroLevelAbilityReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1106, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.heroLevelAbilityReq, dest);
			EvnoRia.Write(obj.heroLevelAbilityReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.heroChangeRuneReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1107, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.heroChangeRuneReq, dest);
			EvnoRia.Write(obj.heroChangeRuneReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.heroSummonReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1108, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.heroSummonReq, dest);
			EvnoRia.Write(obj.heroSummonReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.heroPowerChangedNty != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1109, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.heroPowerChangedNty, dest);
			EvnoRia.Write(obj.heroPowerChangedNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.defendTeamNty != null)
		{
		// Field 1110: 8882 = 69 × 128 + 50, so the tag bytes are 0xB2 0x45.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1110, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.defendTeamNty, dest);
			EvnoRia.Write(obj.defendTeamNty, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.storeUpdateReq != null)
		{
		// Field 1151: (1151 << 3) | 2 = 9210 = 71 × 128 + 122, so the tag bytes are 0xFA 0x47.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1151, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.storeUpdateReq, dest);
			EvnoRia.Write(obj.storeUpdateReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.storeUpdateRsp != null)
		{
		// Field 1152: 9218 = 72 × 128 + 2, so the tag bytes are 0x82 0x48.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1152, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.storeUpdateRsp, dest);
			EvnoRia.Write(obj.storeUpdateRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.storeRefreshReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1153, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.storeRefreshReq, dest);
			EvnoRia.Write(obj.storeRefreshReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.storeRefreshRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1154, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.storeRefreshRsp, dest);
			EvnoRia.Write(obj.storeRefreshRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.storeBuyReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1155, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.storeBuyReq, dest);
			EvnoRia.Write(obj.storeBuyReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.storeBuyRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1156, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.storeBuyRsp, dest);
			EvnoRia.Write(obj.storeBuyRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.premiumShopUpdateRsp != null)
		{
		// Field 1162: 9298 = 72 × 128 + 82, so the tag bytes are 0xD2 0x48.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1162, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.premiumShopUpdateRsp, dest);
			EvnoRia.Write(obj.premiumShopUpdateRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.premiumShopBuyReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1163, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.premiumShopBuyReq, dest);
			EvnoRia.Write(obj.premiumShopBuyReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.premiumShopBuyRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1164, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.premiumShopBuyRsp, dest);
			EvnoRia.Write(obj.premiumShopBuyRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.premiumShopConfirmReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1165, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.premiumShopConfirmReq, dest);
			EvnoRia.Write(obj.premiumShopConfirmReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.premiumShopPreBuyReq != null)
		{
		// Field 1167: 9338 = 72 × 128 + 122, so the tag bytes are 0xFA 0x48.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1167, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.premiumShopPreBuyReq, dest);
			EvnoRia.Write(obj.premiumShopPreBuyReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.mailListRsp != null)
		{
		// Field 1202: (1202 << 3) | 2 = 9618 = 75 × 128 + 18, so the tag bytes are 0x92 0x4B.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1202, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.mailListRsp, dest);
			EvnoRia.Write(obj.mailListRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.mailOpReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1203, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.mailOpReq, dest);
			EvnoRia.Write(obj.mailOpReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.mailOpRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1204, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.mailOpRsp, dest);
			EvnoRia.Write(obj.mailOpRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.mailSendReq != null)
		{
		// Field 1207: 9658 = 75 × 128 + 58, so the tag bytes are 0xBA 0x4B.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1207, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.mailSendReq, dest);
			EvnoRia.Write(obj.mailSendReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.userOptionSettings != null)
		{
		// Field 1301: (1301 << 3) | 2 = 10410 = 81 × 128 + 42, so the tag bytes are 0xAA 0x51.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1301, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.userOptionSettings, dest);
			EvnoRia.Write(obj.userOptionSettings, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.userUpdateAccountInfoReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1303, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.userUpdateAccountInfoReq, dest);
			EvnoRia.Write(obj.userUpdateAccountInfoReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.queryUserInfoBySnsReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1305, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.queryUserInfoBySnsReq, dest);
			EvnoRia.Write(obj.queryUserInfoBySnsReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.queryUserInfoBySnsRsp != null)
		{
		// Field 1306: 10450 = 81 × 128 + 82, so the tag bytes are 0xD2 0x51.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1306, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.queryUserInfoBySnsRsp, dest);
			EvnoRia.Write(obj.queryUserInfoBySnsRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.tutorialLessonUpdate != null)
		{
		// Field 1400: (1400 << 3) | 2 = 11202 = 87 × 128 + 66, so the tag bytes are 0xC2 0x57.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1400, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.tutorialLessonUpdate, dest);
			EvnoRia.Write(obj.tutorialLessonUpdate, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.tutorialLessonComplete != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1401, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.tutorialLessonComplete, dest);
			EvnoRia.Write(obj.tutorialLessonComplete, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.tutorialReset != null)
		{
		// Field 1402: 11218 = 87 × 128 + 82, so the tag bytes are 0xD2 0x57.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1402, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.tutorialReset, dest);
			EvnoRia.Write(obj.tutorialReset, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.fortuneTellerInfoReq != null)
		{
		// Field 1500: (1500 << 3) | 2 = 12002 = 93 × 128 + 98, so the tag bytes are 0xE2 0x5D.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1500, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.fortuneTellerInfoReq, dest);
			EvnoRia.Write(obj.fortuneTellerInfoReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.fortuneTellerInfoRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1501, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.fortuneTellerInfoRsp, dest);
			EvnoRia.Write(obj.fortuneTellerInfoRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.fortuneTellerDoRewardReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1502, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.fortuneTellerDoRewardReq, dest);
			EvnoRia.Write(obj.fortuneTellerDoRewardReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.fortuneTellerDoRewardRsp != null)
		{
		// Field 1503: 12026 = 93 × 128 + 122, so the tag bytes are 0xFA 0x5D.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1503, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.fortuneTellerDoRewardRsp, dest);
			EvnoRia.Write(obj.fortuneTellerDoRewardRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.eventDataReq != null)
		{
		// Field 1600: (1600 << 3) | 2 = 12802 = 100 × 128 + 2, so the tag bytes are 0x82 0x64.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1600, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.eventDataReq, dest);
			EvnoRia.Write(obj.eventDataReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.eventDataRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1601, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.eventDataRsp, dest);
			EvnoRia.Write(obj.eventDataRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.eventCampaignTrigger != null)
		{
		// Field 1602: 12818 = 100 × 128 + 18, so the tag bytes are 0x92 0x64.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1602, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.eventCampaignTrigger, dest);
			EvnoRia.Write(obj.eventCampaignTrigger, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.dailyRewardReq != null)
		{
		// Field 1621: (1621 << 3) | 2 = 12970 = 101 × 128 + 42, so the tag bytes are 0xAA 0x65.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1621, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.dailyRewardReq, dest);
			EvnoRia.Write(obj.dailyRewardReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.dailyRewardRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1622, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.dailyRewardRsp, dest);
			EvnoRia.Write(obj.dailyRewardRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.tournamentCreateReq != null)
		{
		// Field 1651: (1651 << 3) | 2 = 13210 = 103 × 128 + 26, so the tag bytes are 0x9A 0x67.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1651, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.tournamentCreateReq, dest);
			EvnoRia.Write(obj.tournamentCreateReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.tournamentJoinReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1652, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.tournamentJoinReq, dest);
			EvnoRia.Write(obj.tournamentJoinReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.tournamentStageReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1653, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.tournamentStageReq, dest);
			EvnoRia.Write(obj.tournamentStageReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.tournamentQueryReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(1654, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.tournamentQueryReq, dest);
			EvnoRia.Write(obj.tournamentQueryReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.tournamentQueryRsp != null)
		{
		// Field 1655: 13242 = 103 × 128 + 58, so the tag bytes are 0xBA 0x67.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1655, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.tournamentQueryRsp, dest);
			EvnoRia.Write(obj.tournamentQueryRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.pveResetReq != null)
		{
		// Field 1700: (1700 << 3) | 2 = 13602 = 106 × 128 + 34, so the tag bytes are 0xA2 0x6A.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1700, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.pveResetReq, dest);
			EvnoRia.Write(obj.pveResetReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.rolResetReq != null)
		{
		// Field 1701: 13610 = 106 × 128 + 42, so the tag bytes are 0xAA 0x6A. This is the last
		// two-byte tag in the method.
		ProtoBuf.ProtoWriter.WriteFieldHeader(1701, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.rolResetReq, dest);
			EvnoRia.Write(obj.rolResetReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.rtmInfoRsp != null)
		{
		// Field 5002 gives the first three-byte tag. Two varint bytes hold values only up to
		// 16383, which covers field numbers up to 2047. Here (5002 << 3) | 2 = 40018 = 2 × 16384 +
		// 56 × 128 + 82, so the tag bytes are 0xD2 0xB8 0x02.
		ProtoBuf.ProtoWriter.WriteFieldHeader(5002, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.rtmInfoRsp, dest);
			EvnoRia.Write(obj.rtmInfoRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.changeWorldChannelReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(5003, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.changeWorldChannelReq, dest);
			EvnoRia.Write(obj.changeWorldChannelReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.changeWorldChannelRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(5004, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.changeWorldChannelRsp, dest);
			EvnoRia.Write(obj.changeWorldChannelRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.idNameMappingReq != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(5005, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.idNameMappingReq, dest);
			EvnoRia.Write(obj.idNameMappingReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.idNameMappingRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(5006, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.idNameMappingRsp, dest);
			EvnoRia.Write(obj.idNameMappingRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.clientError != null)
		{
		// Field 5007: 40058 is 40 more than field 5002's tag value. Only the low byte changes, so
		// the tag bytes are 0xFA 0xB8 0x02.
		ProtoBuf.ProtoWriter.WriteFieldHeader(5007, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.clientError, dest);
			EvnoRia.Write(obj.clientError, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		// This member takes the same path as every other one. Nothing in the writing marks it
		// apart, so a body can carry it together with an ordinary response.
		if (obj.exceptionRsp != null)
		{
		// Field 10000: (10000 << 3) | 2 = 80002 = 4 × 16384 + 113 × 128 + 2, so the tag bytes are
		// 0x82 0xF1 0x04.
		ProtoBuf.ProtoWriter.WriteFieldHeader(10000, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.exceptionRsp, dest);
			EvnoRia.Write(obj.exceptionRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.preCalcRsp != null)
		{
		// Field 10001: 80010 differs from the previous tag only in the low seven bits, so the tag
		// bytes are 0x8A 0xF1 0x04.
		ProtoBuf.ProtoWriter.WriteFieldHeader(10001, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.preCalcRsp, dest);
			EvnoRia.Write(obj.preCalcRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		// The remaining members use field numbers above 99000. That only lengthens their tags;
		// they are written exactly like the others.
		if (obj.testSimpleReq != null)
		{
		// Field 99004: (99004 << 3) | 2 = 792034 = 48 × 16384 + 43 × 128 + 98, so the tag bytes
		// are 0xE2 0xAB 0x30. Three bytes cover field numbers up to 262143.
		ProtoBuf.ProtoWriter.WriteFieldHeader(99004, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.testSimpleReq, dest);
			EvnoRia.Write(obj.testSimpleReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.testSimpleRsp != null)
		{
		ProtoBuf.ProtoWriter.WriteFieldHeader(99005, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.testSimpleRsp, dest);
			EvnoRia.Write(obj.testSimpleRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.pvpRobotReq != null)
		{
		// Field 99006: 792050 shares the upper two tag bytes with 99004, so the tag bytes are 0xF2
		// 0xAB 0x30.
		ProtoBuf.ProtoWriter.WriteFieldHeader(99006, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.pvpRobotReq, dest);
			EvnoRia.Write(obj.pvpRobotReq, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		if (obj.pvpRobotRsp != null)
		{
		// Field 99007: 792058, so the tag bytes are 0xFA 0xAB 0x30. This is the highest field
		// number the method writes.
		ProtoBuf.ProtoWriter.WriteFieldHeader(99007, ProtoBuf.WireType.String, dest);
		SubItemToken st = ProtoBuf.ProtoWriter.StartSubItem(obj.pvpRobotRsp, dest);
			EvnoRia.Write(obj.pvpRobotRsp, dest);
			ProtoBuf.ProtoWriter.EndSubItem(st, dest);
		}
		// protobuf-net uses this call to write any unknown fields the object kept when it was
		// read, when the object supports extension data. The call comes after every member block,
		// so those retained fields land at the end of the output whatever their numbers. Without
		// it, data this layout does not recognise would drop out on a read-then-write round trip.
		ProtoBuf.ProtoWriter.AppendExtensionData(obj, dest);
	}
}
