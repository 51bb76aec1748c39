/*
 * Decodes one MessageBody from a protobuf-net ProtoReader by hand, reading field headers until the
 * reader reports the end of the current message. Each field number with a case holds one nested
 * message. For such a field the code creates the MessageBody on first need, opens a sub-item,
 * passes the field's current value to the matching Read overload of EvnoRia, closes the sub-item
 * and stores the result when it is not null. Field numbers with no case are appended to the
 * object's extension data, so their bytes are kept rather than dropped or rejected. Nothing clears
 * one field when another arrives, so a stream carrying several known numbers fills several fields
 * of the same result.
 */
using net.velmevel.proto;
using ProtoBuf;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel
{
    /// <summary>
    /// Merges the fields of the reader's current message into obj and returns that instance, or a
    /// new MessageBody when obj is null; the result is never null. Being private static, it is
    /// reachable only from inside EvnoRia. The reader must already sit at the start of a
    /// MessageBody's fields, either at the top of a stream or just after an outer StartSubItem.
    /// Example: obj null and a stream holding only field 7 give a new MessageBody whose
    /// combatStartReq is set and whose other fields are as the new object had them.
    /// </summary>
    private static MessageBody Read(MessageBody obj, ProtoReader reader)
    {
        // Holds the number returned by the latest ReadFieldHeader call; the loop stops as soon as
        // it is zero or less.
        int fieldNumber;
        // ReadFieldHeader returns 0 once the current message or sub-item has no more fields, so
        // the loop runs until then. Every case ends in continue, which brings control back here
        // for the next header.
        while ((fieldNumber = reader.ReadFieldHeader()) > 0)
        {
            // Cases are keyed on the field number alone. The wire type is left to StartSubItem,
            // which accepts either a length-prefixed (wire type 2) or a group-encoded (wire type
            // 3) sub-message. Numbers without a case leave the switch and reach the extension-data
            // code after it.
            switch (fieldNumber)
            {
                // Field 3 is read as a MsgCombatInitReq into combatInitReq. Every case below takes
                // the same five steps as this one: create obj if needed, open the sub-item, read,
                // close, and store a non-null result. Written length-prefixed, its key is 3×8+2 =
                // 26, a single byte.
                case 3:
                    // The MessageBody is created only when a known field arrives and the caller
                    // passed null. NoteObject registers the new instance with the reader's object
                    // tracking before any child is read, so it is known to the reader while nested
                    // messages are decoded.
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    // StartSubItem reads the length prefix or group start of the nested message
                    // and returns a token. Reads made by the nested Read then stop at that
                    // message's end instead of running on into the next MessageBody field.
                    SubItemToken token3 = ProtoReader.StartSubItem(reader);
                    // The current combatInitReq is passed in, so a second field 3 in the same
                    // stream gives the overload the instance built by the first one instead of
                    // starting from null. This is how a repeated sub-message field can be merged.
                    MsgCombatInitReq msgCombatInitReq = Read(obj.combatInitReq, reader);
                    // EndSubItem must receive the token from its own StartSubItem and must run
                    // before the next header is read. It closes the nested message and restores
                    // the outer message's bounds; leaving it out would keep the reader confined to
                    // the nested bytes.
                    ProtoReader.EndSubItem(token3, reader);
                    MsgCombatInitReq combatInitReq = msgCombatInitReq;
                    // A null result leaves combatInitReq untouched, so a nested Read that returns
                    // null cannot wipe a value set by an earlier field 3 or by the caller.
                    if (combatInitReq != null)
                    {
                        obj.combatInitReq = combatInitReq;
                    }
                    // continue skips the extension-data code after the switch, which must run only
                    // for numbers that no case handled.
                    continue;
                // Field 4 is read into combatInitRsp. Its length-prefixed key, 4×8+2 = 34, fits in
                // one byte, as does the key of every number from 1 to 15.
                case 4:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token4 = ProtoReader.StartSubItem(reader);
                    MsgCombatInitRsp msgCombatInitRsp = Read(obj.combatInitRsp, reader);
                    ProtoReader.EndSubItem(token4, reader);
                    MsgCombatInitRsp combatInitRsp = msgCombatInitRsp;
                    if (combatInitRsp != null)
                    {
                        obj.combatInitRsp = combatInitRsp;
                    }
                    continue;
                // Field 7 is read into combatStartReq. Numbers 5 and 6 have no case, so either
                // one, if present, skips the switch and is kept as extension data instead of
                // making the read fail.
                case 7:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token5 = ProtoReader.StartSubItem(reader);
                    MsgCombatStartReq msgCombatStartReq = Read(obj.combatStartReq, reader);
                    ProtoReader.EndSubItem(token5, reader);
                    MsgCombatStartReq combatStartReq = msgCombatStartReq;
                    if (combatStartReq != null)
                    {
                        obj.combatStartReq = combatStartReq;
                    }
                    continue;
                // Field 8 is read into combatStartRsp. This case does not touch combatStartReq, so
                // a stream holding both 7 and 8 leaves both fields set on the returned object.
                case 8:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token6 = ProtoReader.StartSubItem(reader);
                    MsgCombatStartRsp msgCombatStartRsp = Read(obj.combatStartRsp, reader);
                    ProtoReader.EndSubItem(token6, reader);
                    MsgCombatStartRsp combatStartRsp = msgCombatStartRsp;
                    if (combatStartRsp != null)
                    {
                        obj.combatStartRsp = combatStartRsp;
                    }
                    continue;
                // Field 11 is read into combatOpponentListReq; numbers 9 and 10 fall through to
                // extension data. Passing the field's current value lets a repeated field 11 reach
                // the instance from its first occurrence.
                case 11:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token7 = ProtoReader.StartSubItem(reader);
                    MsgCombatOpponentListReq msgCombatOpponentListReq = Read(obj.combatOpponentListReq, reader);
                    ProtoReader.EndSubItem(token7, reader);
                    MsgCombatOpponentListReq combatOpponentListReq = msgCombatOpponentListReq;
                    if (combatOpponentListReq != null)
                    {
                        obj.combatOpponentListReq = combatOpponentListReq;
                    }
                    continue;
                // Field 12 is read into combatOpponentListRsp. Its key, 12×8+2 = 98, is still one
                // byte; the one-byte numbers 13, 14 and 15 have no case here.
                case 12:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token8 = ProtoReader.StartSubItem(reader);
                    MsgCombatOpponentListRsp msgCombatOpponentListRsp = Read(obj.combatOpponentListRsp, reader);
                    ProtoReader.EndSubItem(token8, reader);
                    MsgCombatOpponentListRsp combatOpponentListRsp = msgCombatOpponentListRsp;
                    if (combatOpponentListRsp != null)
                    {
                        obj.combatOpponentListRsp = combatOpponentListRsp;
                    }
                    continue;
                // Field 25 is read into combatSurrenderReq. Its key 25×8+2 = 202 exceeds 127, so
                // it takes two varint bytes, 0xCA 0x01. ReadFieldHeader decodes both and shifts
                // off the wire type before this switch sees 25.
                case 25:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token9 = ProtoReader.StartSubItem(reader);
                    MsgCombatSurrenderReq msgCombatSurrenderReq = Read(obj.combatSurrenderReq, reader);
                    ProtoReader.EndSubItem(token9, reader);
                    MsgCombatSurrenderReq combatSurrenderReq = msgCombatSurrenderReq;
                    if (combatSurrenderReq != null)
                    {
                        obj.combatSurrenderReq = combatSurrenderReq;
                    }
                    continue;
                // Field 26 is read into combatBattleListReq. The case for MsgCombatBattleListRsp
                // is at 71, not 27, so the two arms sit far apart in this switch.
                case 26:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token10 = ProtoReader.StartSubItem(reader);
                    MsgCombatBattleListReq msgCombatBattleListReq = Read(obj.combatBattleListReq, reader);
                    ProtoReader.EndSubItem(token10, reader);
                    MsgCombatBattleListReq combatBattleListReq = msgCombatBattleListReq;
                    if (combatBattleListReq != null)
                    {
                        obj.combatBattleListReq = combatBattleListReq;
                    }
                    continue;
                // Field 51 is read into combatEndReq. Numbers 13 to 24 and 27 to 50 have no case;
                // any of them in the stream is routed to AppendExtensionData after the switch.
                case 51:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token11 = ProtoReader.StartSubItem(reader);
                    MsgCombatEndReq msgCombatEndReq = Read(obj.combatEndReq, reader);
                    ProtoReader.EndSubItem(token11, reader);
                    MsgCombatEndReq combatEndReq = msgCombatEndReq;
                    if (combatEndReq != null)
                    {
                        obj.combatEndReq = combatEndReq;
                    }
                    continue;
                // Field 52 is read into combatEndRsp. If the caller's obj already carries a
                // combatEndRsp and the nested Read returns null, that earlier value survives this
                // field.
                case 52:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token12 = ProtoReader.StartSubItem(reader);
                    MsgCombatEndRsp msgCombatEndRsp = Read(obj.combatEndRsp, reader);
                    ProtoReader.EndSubItem(token12, reader);
                    MsgCombatEndRsp combatEndRsp = msgCombatEndRsp;
                    if (combatEndRsp != null)
                    {
                        obj.combatEndRsp = combatEndRsp;
                    }
                    continue;
                // Field 53 is read into campaignRaidReq. obj is created at the top of this arm
                // only when neither the caller nor an earlier known field has already supplied
                // one.
                case 53:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token13 = ProtoReader.StartSubItem(reader);
                    MsgCampaignRaidReq msgCampaignRaidReq = Read(obj.campaignRaidReq, reader);
                    ProtoReader.EndSubItem(token13, reader);
                    MsgCampaignRaidReq campaignRaidReq = msgCampaignRaidReq;
                    if (campaignRaidReq != null)
                    {
                        obj.campaignRaidReq = campaignRaidReq;
                    }
                    continue;
                // Field 54 is read into campaignRaidRsp. The token is local to this arm, so every
                // StartSubItem is closed by its own EndSubItem and no token outlives the field it
                // opened.
                case 54:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token14 = ProtoReader.StartSubItem(reader);
                    MsgCampaignRaidRsp msgCampaignRaidRsp = Read(obj.campaignRaidRsp, reader);
                    ProtoReader.EndSubItem(token14, reader);
                    MsgCampaignRaidRsp campaignRaidRsp = msgCampaignRaidRsp;
                    if (campaignRaidRsp != null)
                    {
                        obj.campaignRaidRsp = campaignRaidRsp;
                    }
                    continue;
                // Field 71 is read into combatBattleListRsp; 55 to 70 have no case. Its key 71×8+2
                // = 570 takes two bytes, 0xBA 0x04; every number from 16 to 2047 has a two-byte
                // key.
                case 71:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token15 = ProtoReader.StartSubItem(reader);
                    MsgCombatBattleListRsp msgCombatBattleListRsp = Read(obj.combatBattleListRsp, reader);
                    ProtoReader.EndSubItem(token15, reader);
                    MsgCombatBattleListRsp combatBattleListRsp = msgCombatBattleListRsp;
                    if (combatBattleListRsp != null)
                    {
                        obj.combatBattleListRsp = combatBattleListRsp;
                    }
                    continue;
                // Field 72 is read into combatReplayReq. The nested Read runs with the reader
                // bounded to this field's payload, so it cannot consume bytes belonging to the
                // next MessageBody field.
                case 72:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token16 = ProtoReader.StartSubItem(reader);
                    MsgCombatReplayReq msgCombatReplayReq = Read(obj.combatReplayReq, reader);
                    ProtoReader.EndSubItem(token16, reader);
                    MsgCombatReplayReq combatReplayReq = msgCombatReplayReq;
                    if (combatReplayReq != null)
                    {
                        obj.combatReplayReq = combatReplayReq;
                    }
                    continue;
                // Field 73 is read into combatReplayRsp. Fields 72 and 73 are separate arms, so
                // their order in the stream does not matter; each is stored as soon as its payload
                // ends.
                case 73:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token17 = ProtoReader.StartSubItem(reader);
                    MsgCombatReplayRsp msgCombatReplayRsp = Read(obj.combatReplayRsp, reader);
                    ProtoReader.EndSubItem(token17, reader);
                    MsgCombatReplayRsp combatReplayRsp = msgCombatReplayRsp;
                    if (combatReplayRsp != null)
                    {
                        obj.combatReplayRsp = combatReplayRsp;
                    }
                    continue;
                // Field 74 is read into combatReplaySummaryReq. The Read overload is chosen from
                // the static type of obj.combatReplaySummaryReq, so changing that field's type
                // changes which reader runs here.
                case 74:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token18 = ProtoReader.StartSubItem(reader);
                    MsgCombatReplaySummaryReq msgCombatReplaySummaryReq = Read(obj.combatReplaySummaryReq, reader);
                    ProtoReader.EndSubItem(token18, reader);
                    MsgCombatReplaySummaryReq combatReplaySummaryReq = msgCombatReplaySummaryReq;
                    if (combatReplaySummaryReq != null)
                    {
                        obj.combatReplaySummaryReq = combatReplaySummaryReq;
                    }
                    continue;
                // Field 75 is read into combatReplaySummaryRsp. The next case is 99, so numbers 76
                // to 98 end up in extension data.
                case 75:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token19 = ProtoReader.StartSubItem(reader);
                    MsgCombatReplaySummaryRsp msgCombatReplaySummaryRsp = Read(obj.combatReplaySummaryRsp, reader);
                    ProtoReader.EndSubItem(token19, reader);
                    MsgCombatReplaySummaryRsp combatReplaySummaryRsp = msgCombatReplaySummaryRsp;
                    if (combatReplaySummaryRsp != null)
                    {
                        obj.combatReplaySummaryRsp = combatReplaySummaryRsp;
                    }
                    continue;
                // Field 99 is read from a MsgBiLog into biLog. Its key 99×8+2 = 794 encodes as
                // 0x9A 0x06, since 794 = 6×128 + 26. A second field 99 is handed the biLog read by
                // the first.
                case 99:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token20 = ProtoReader.StartSubItem(reader);
                    MsgBiLog msgBiLog = Read(obj.biLog, reader);
                    ProtoReader.EndSubItem(token20, reader);
                    MsgBiLog biLog = msgBiLog;
                    if (biLog != null)
                    {
                        obj.biLog = biLog;
                    }
                    continue;
                // Field 301 is read into crusaderRestartReq. Numbers 100 to 300 have no arm, so a
                // stream carrying any of them still decodes, with that field kept through
                // AppendExtensionData. The key 301×8+2 = 2410 encodes as 0xEA 0x12.
                case 301:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token21 = ProtoReader.StartSubItem(reader);
                    MsgCrusaderRestartReq msgCrusaderRestartReq = Read(obj.crusaderRestartReq, reader);
                    ProtoReader.EndSubItem(token21, reader);
                    MsgCrusaderRestartReq crusaderRestartReq = msgCrusaderRestartReq;
                    if (crusaderRestartReq != null)
                    {
                        obj.crusaderRestartReq = crusaderRestartReq;
                    }
                    continue;
                // Field 302 is read into crusaderNty. The null check above runs first in this arm,
                // as in every arm, so obj is never null when obj.crusaderNty is read for the
                // nested call.
                case 302:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token22 = ProtoReader.StartSubItem(reader);
                    MsgCrusaderNty msgCrusaderNty = Read(obj.crusaderNty, reader);
                    ProtoReader.EndSubItem(token22, reader);
                    MsgCrusaderNty crusaderNty = msgCrusaderNty;
                    if (crusaderNty != null)
                    {
                        obj.crusaderNty = crusaderNty;
                    }
                    continue;
                // Field 303 reads a MsgCrusaderChestOpenReq into crusaderOpenChestReq. The field
                // name puts Open and Chest in the opposite order to the type name, so tracing this
                // field by one name alone can miss the other.
                case 303:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token23 = ProtoReader.StartSubItem(reader);
                    MsgCrusaderChestOpenReq msgCrusaderChestOpenReq = Read(obj.crusaderOpenChestReq, reader);
                    ProtoReader.EndSubItem(token23, reader);
                    MsgCrusaderChestOpenReq crusaderOpenChestReq = msgCrusaderChestOpenReq;
                    if (crusaderOpenChestReq != null)
                    {
                        obj.crusaderOpenChestReq = crusaderOpenChestReq;
                    }
                    continue;
                // Field 311 is read into dungeonQueryReq; numbers 304 to 310 have no arm and go to
                // extension data.
                case 311:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token24 = ProtoReader.StartSubItem(reader);
                    MsgDungeonQueryReq msgDungeonQueryReq = Read(obj.dungeonQueryReq, reader);
                    ProtoReader.EndSubItem(token24, reader);
                    MsgDungeonQueryReq dungeonQueryReq = msgDungeonQueryReq;
                    if (dungeonQueryReq != null)
                    {
                        obj.dungeonQueryReq = dungeonQueryReq;
                    }
                    continue;
                // Field 312 is read into dungeonNty. A MessageBody made of field 312 alone is
                // created by the lazy check at the top of this arm before the sub-message is
                // opened.
                case 312:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token25 = ProtoReader.StartSubItem(reader);
                    MsgDungeonNty msgDungeonNty = Read(obj.dungeonNty, reader);
                    ProtoReader.EndSubItem(token25, reader);
                    MsgDungeonNty dungeonNty = msgDungeonNty;
                    if (dungeonNty != null)
                    {
                        obj.dungeonNty = dungeonNty;
                    }
                    continue;
                // Field 404 is read into manorEnterRsp. No arm handles 313 to 403, so such fields
                // are kept as extension data.
                case 404:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token26 = ProtoReader.StartSubItem(reader);
                    MsgManorEnterRsp msgManorEnterRsp = Read(obj.manorEnterRsp, reader);
                    ProtoReader.EndSubItem(token26, reader);
                    MsgManorEnterRsp manorEnterRsp = msgManorEnterRsp;
                    if (manorEnterRsp != null)
                    {
                        obj.manorEnterRsp = manorEnterRsp;
                    }
                    continue;
                // Field 405 is read into manorBuildReq. Its key 405×8+2 = 3242 takes two bytes,
                // 0xAA 0x19, since 3242 = 25×128 + 42.
                case 405:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token27 = ProtoReader.StartSubItem(reader);
                    MsgManorBuildReq msgManorBuildReq = Read(obj.manorBuildReq, reader);
                    ProtoReader.EndSubItem(token27, reader);
                    MsgManorBuildReq manorBuildReq = msgManorBuildReq;
                    if (manorBuildReq != null)
                    {
                        obj.manorBuildReq = manorBuildReq;
                    }
                    continue;
                // Field 407 is read into manorBuildCompleteReq; field 406 has no arm, so it is
                // kept but not decoded.
                case 407:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token28 = ProtoReader.StartSubItem(reader);
                    MsgManorBuildCompleteReq msgManorBuildCompleteReq = Read(obj.manorBuildCompleteReq, reader);
                    ProtoReader.EndSubItem(token28, reader);
                    MsgManorBuildCompleteReq manorBuildCompleteReq = msgManorBuildCompleteReq;
                    if (manorBuildCompleteReq != null)
                    {
                        obj.manorBuildCompleteReq = manorBuildCompleteReq;
                    }
                    continue;
                // Field 409 is read into manorGatherReq; 408 is another number without a case.
                case 409:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token29 = ProtoReader.StartSubItem(reader);
                    MsgManorGatherReq msgManorGatherReq = Read(obj.manorGatherReq, reader);
                    ProtoReader.EndSubItem(token29, reader);
                    MsgManorGatherReq manorGatherReq = msgManorGatherReq;
                    if (manorGatherReq != null)
                    {
                        obj.manorGatherReq = manorGatherReq;
                    }
                    continue;
                // Field 410 is read into manorGatherRsp. Storing it leaves manorGatherReq as it
                // was, so both are set on the result when the stream contains 409 and 410.
                case 410:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token30 = ProtoReader.StartSubItem(reader);
                    MsgManorGatherRsp msgManorGatherRsp = Read(obj.manorGatherRsp, reader);
                    ProtoReader.EndSubItem(token30, reader);
                    MsgManorGatherRsp manorGatherRsp = msgManorGatherRsp;
                    if (manorGatherRsp != null)
                    {
                        obj.manorGatherRsp = manorGatherRsp;
                    }
                    continue;
                // Field 417 is read into manorBuildCancelReq; numbers 411 to 416 have no arm.
                case 417:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token31 = ProtoReader.StartSubItem(reader);
                    MsgManorBuildCancelReq msgManorBuildCancelReq = Read(obj.manorBuildCancelReq, reader);
                    ProtoReader.EndSubItem(token31, reader);
                    MsgManorBuildCancelReq manorBuildCancelReq = msgManorBuildCancelReq;
                    if (manorBuildCancelReq != null)
                    {
                        obj.manorBuildCancelReq = manorBuildCancelReq;
                    }
                    continue;
                // Field 418 is read into manorBuildCancelRsp. As in every arm, the value is
                // assigned only after EndSubItem has closed the sub-message.
                case 418:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token32 = ProtoReader.StartSubItem(reader);
                    MsgManorBuildCancelRsp msgManorBuildCancelRsp = Read(obj.manorBuildCancelRsp, reader);
                    ProtoReader.EndSubItem(token32, reader);
                    MsgManorBuildCancelRsp manorBuildCancelRsp = msgManorBuildCancelRsp;
                    if (manorBuildCancelRsp != null)
                    {
                        obj.manorBuildCancelRsp = manorBuildCancelRsp;
                    }
                    continue;
                // Field 430 is read into manorBuildingInfoNty; numbers 419 to 429 go to extension
                // data.
                case 430:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token33 = ProtoReader.StartSubItem(reader);
                    MsgManorBuildingInfoNty msgManorBuildingInfoNty = Read(obj.manorBuildingInfoNty, reader);
                    ProtoReader.EndSubItem(token33, reader);
                    MsgManorBuildingInfoNty manorBuildingInfoNty = msgManorBuildingInfoNty;
                    if (manorBuildingInfoNty != null)
                    {
                        obj.manorBuildingInfoNty = manorBuildingInfoNty;
                    }
                    continue;
                // Field 801 is read into playerDataReq. Everything from 431 to 800 lands in
                // extension data, and none of those fields raises an error in this method. Its key
                // 6410 encodes as 0x8A 0x32.
                case 801:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token34 = ProtoReader.StartSubItem(reader);
                    MsgPlayerDataReq msgPlayerDataReq = Read(obj.playerDataReq, reader);
                    ProtoReader.EndSubItem(token34, reader);
                    MsgPlayerDataReq playerDataReq = msgPlayerDataReq;
                    if (playerDataReq != null)
                    {
                        obj.playerDataReq = playerDataReq;
                    }
                    continue;
                // Field 802 is read into playerDataRsp. If the caller passes a MessageBody whose
                // playerDataRsp is already set, that instance goes to the nested Read, so reading
                // into an existing object builds on its values rather than replacing them
                // outright.
                case 802:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token35 = ProtoReader.StartSubItem(reader);
                    MsgPlayerDataRsp msgPlayerDataRsp = Read(obj.playerDataRsp, reader);
                    ProtoReader.EndSubItem(token35, reader);
                    MsgPlayerDataRsp playerDataRsp = msgPlayerDataRsp;
                    if (playerDataRsp != null)
                    {
                        obj.playerDataRsp = playerDataRsp;
                    }
                    continue;
                // Field 803 is read into gameDataUpdateNty. The next arm is 806, so 804 and 805
                // are kept only as extension data.
                case 803:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token36 = ProtoReader.StartSubItem(reader);
                    MsgGameDataUpdateNty msgGameDataUpdateNty = Read(obj.gameDataUpdateNty, reader);
                    ProtoReader.EndSubItem(token36, reader);
                    MsgGameDataUpdateNty gameDataUpdateNty = msgGameDataUpdateNty;
                    if (gameDataUpdateNty != null)
                    {
                        obj.gameDataUpdateNty = gameDataUpdateNty;
                    }
                    continue;
                // Field 806 is read into playerSetNameReq. The MessageBody created by the first
                // known field is reused by every later field in the same call, so all decoded
                // fields end up on one object.
                case 806:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token37 = ProtoReader.StartSubItem(reader);
                    MsgPlayerSetNameReq msgPlayerSetNameReq = Read(obj.playerSetNameReq, reader);
                    ProtoReader.EndSubItem(token37, reader);
                    MsgPlayerSetNameReq playerSetNameReq = msgPlayerSetNameReq;
                    if (playerSetNameReq != null)
                    {
                        obj.playerSetNameReq = playerSetNameReq;
                    }
                    continue;
                // Field 807 is read into playerSetNameRsp. A MsgPlayerSetNameRsp returned as null
                // by its overload leaves the field unchanged.
                case 807:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token38 = ProtoReader.StartSubItem(reader);
                    MsgPlayerSetNameRsp msgPlayerSetNameRsp = Read(obj.playerSetNameRsp, reader);
                    ProtoReader.EndSubItem(token38, reader);
                    MsgPlayerSetNameRsp playerSetNameRsp = msgPlayerSetNameRsp;
                    if (playerSetNameRsp != null)
                    {
                        obj.playerSetNameRsp = playerSetNameRsp;
                    }
                    continue;
                // Field 808 is read into playerPushEventNty. Numbers 809 and 810 have no arm and
                // are kept as extension data.
                case 808:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token39 = ProtoReader.StartSubItem(reader);
                    MsgPlayerPushEventNty msgPlayerPushEventNty = Read(obj.playerPushEventNty, reader);
                    ProtoReader.EndSubItem(token39, reader);
                    MsgPlayerPushEventNty playerPushEventNty = msgPlayerPushEventNty;
                    if (playerPushEventNty != null)
                    {
                        obj.playerPushEventNty = playerPushEventNty;
                    }
                    continue;
                // Field 811 is read into playerUpdateIconReq. The sub-item token belongs to this
                // arm alone and is closed before the loop moves on.
                case 811:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token40 = ProtoReader.StartSubItem(reader);
                    MsgPlayerUpdateIconReq msgPlayerUpdateIconReq = Read(obj.playerUpdateIconReq, reader);
                    ProtoReader.EndSubItem(token40, reader);
                    MsgPlayerUpdateIconReq playerUpdateIconReq = msgPlayerUpdateIconReq;
                    if (playerUpdateIconReq != null)
                    {
                        obj.playerUpdateIconReq = playerUpdateIconReq;
                    }
                    continue;
                // Field 812 is read into playerUpdateIconRsp. Its field number differs from 811
                // only by one, yet each has its own arm, type and target field.
                case 812:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token41 = ProtoReader.StartSubItem(reader);
                    MsgPlayerUpdateIconRsp msgPlayerUpdateIconRsp = Read(obj.playerUpdateIconRsp, reader);
                    ProtoReader.EndSubItem(token41, reader);
                    MsgPlayerUpdateIconRsp playerUpdateIconRsp = msgPlayerUpdateIconRsp;
                    if (playerUpdateIconRsp != null)
                    {
                        obj.playerUpdateIconRsp = playerUpdateIconRsp;
                    }
                    continue;
                // Field 813 is read into playerUpdateTimeZoneReq. The key 813×8+2 = 6506 encodes
                // as 0xEA 0x32, since 6506 = 50×128 + 106.
                case 813:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token42 = ProtoReader.StartSubItem(reader);
                    MsgPlayerUpdateTimeZoneReq msgPlayerUpdateTimeZoneReq = Read(obj.playerUpdateTimeZoneReq, reader);
                    ProtoReader.EndSubItem(token42, reader);
                    MsgPlayerUpdateTimeZoneReq playerUpdateTimeZoneReq = msgPlayerUpdateTimeZoneReq;
                    if (playerUpdateTimeZoneReq != null)
                    {
                        obj.playerUpdateTimeZoneReq = playerUpdateTimeZoneReq;
                    }
                    continue;
                // Field 814 is read into playerUpdateTimeZoneRsp. A repeated 814 passes the
                // earlier instance back to the overload rather than discarding it.
                case 814:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token43 = ProtoReader.StartSubItem(reader);
                    MsgPlayerUpdateTimeZoneRsp msgPlayerUpdateTimeZoneRsp = Read(obj.playerUpdateTimeZoneRsp, reader);
                    ProtoReader.EndSubItem(token43, reader);
                    MsgPlayerUpdateTimeZoneRsp playerUpdateTimeZoneRsp = msgPlayerUpdateTimeZoneRsp;
                    if (playerUpdateTimeZoneRsp != null)
                    {
                        obj.playerUpdateTimeZoneRsp = playerUpdateTimeZoneRsp;
                    }
                    continue;
                // Field 816 is read into playerBehaviourInfoRsp; field 815 has no arm, so it goes
                // to extension data.
                case 816:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token44 = ProtoReader.StartSubItem(reader);
                    MsgPlayerBehaviourInfoRsp msgPlayerBehaviourInfoRsp = Read(obj.playerBehaviourInfoRsp, reader);
                    ProtoReader.EndSubItem(token44, reader);
                    MsgPlayerBehaviourInfoRsp playerBehaviourInfoRsp = msgPlayerBehaviourInfoRsp;
                    if (playerBehaviourInfoRsp != null)
                    {
                        obj.playerBehaviourInfoRsp = playerBehaviourInfoRsp;
                    }
                    continue;
                // Field 817 reads a MsgPlayerBuffNty into playerBuffsNotify. The field name
                // differs from the type name in both Buff/Buffs and Nty/Notify, so a search by
                // type name will not find this field.
                case 817:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token45 = ProtoReader.StartSubItem(reader);
                    MsgPlayerBuffNty msgPlayerBuffNty = Read(obj.playerBuffsNotify, reader);
                    ProtoReader.EndSubItem(token45, reader);
                    MsgPlayerBuffNty playerBuffsNotify = msgPlayerBuffNty;
                    if (playerBuffsNotify != null)
                    {
                        obj.playerBuffsNotify = playerBuffsNotify;
                    }
                    continue;
                // Field 821 is read into pvpLeaderBoardRsp; numbers 818 to 820 have no arm.
                case 821:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token46 = ProtoReader.StartSubItem(reader);
                    MsgPvpLeaderBoardRsp msgPvpLeaderBoardRsp = Read(obj.pvpLeaderBoardRsp, reader);
                    ProtoReader.EndSubItem(token46, reader);
                    MsgPvpLeaderBoardRsp pvpLeaderBoardRsp = msgPvpLeaderBoardRsp;
                    if (pvpLeaderBoardRsp != null)
                    {
                        obj.pvpLeaderBoardRsp = pvpLeaderBoardRsp;
                    }
                    continue;
                // Field 823 is read into pvpHistoryRsp; 822 falls through to AppendExtensionData.
                case 823:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token47 = ProtoReader.StartSubItem(reader);
                    MsgPvpHistoryRsp msgPvpHistoryRsp = Read(obj.pvpHistoryRsp, reader);
                    ProtoReader.EndSubItem(token47, reader);
                    MsgPvpHistoryRsp pvpHistoryRsp = msgPvpHistoryRsp;
                    if (pvpHistoryRsp != null)
                    {
                        obj.pvpHistoryRsp = pvpHistoryRsp;
                    }
                    continue;
                // Field 826 is read into pvpRefillReq; 824 and 825 are kept undecoded.
                case 826:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token48 = ProtoReader.StartSubItem(reader);
                    MsgPvpRefillReq msgPvpRefillReq = Read(obj.pvpRefillReq, reader);
                    ProtoReader.EndSubItem(token48, reader);
                    MsgPvpRefillReq pvpRefillReq = msgPvpRefillReq;
                    if (pvpRefillReq != null)
                    {
                        obj.pvpRefillReq = pvpRefillReq;
                    }
                    continue;
                // Field 827 is read into pvpRefillRsp. Its arm is independent of 826, so the two
                // can arrive in either order.
                case 827:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token49 = ProtoReader.StartSubItem(reader);
                    MsgPvpRefillRsp msgPvpRefillRsp = Read(obj.pvpRefillRsp, reader);
                    ProtoReader.EndSubItem(token49, reader);
                    MsgPvpRefillRsp pvpRefillRsp = msgPvpRefillRsp;
                    if (pvpRefillRsp != null)
                    {
                        obj.pvpRefillRsp = pvpRefillRsp;
                    }
                    continue;
                // Field 828 is read into pvpLevelChangedNty. The next arm is 871, leaving 829 to
                // 870 to extension data.
                case 828:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token50 = ProtoReader.StartSubItem(reader);
                    MsgPvpLevelChangedNty msgPvpLevelChangedNty = Read(obj.pvpLevelChangedNty, reader);
                    ProtoReader.EndSubItem(token50, reader);
                    MsgPvpLevelChangedNty pvpLevelChangedNty = msgPvpLevelChangedNty;
                    if (pvpLevelChangedNty != null)
                    {
                        obj.pvpLevelChangedNty = pvpLevelChangedNty;
                    }
                    continue;
                // Field 871 is read into combineItemReq. Its key 871×8+2 = 6970 takes two bytes,
                // 0xBA 0x36.
                case 871:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token51 = ProtoReader.StartSubItem(reader);
                    MsgCombineItemReq msgCombineItemReq = Read(obj.combineItemReq, reader);
                    ProtoReader.EndSubItem(token51, reader);
                    MsgCombineItemReq combineItemReq = msgCombineItemReq;
                    if (combineItemReq != null)
                    {
                        obj.combineItemReq = combineItemReq;
                    }
                    continue;
                // Field 872 is read into sellItemReq. As in every arm, obj is created here only if
                // it is still null when this field is reached.
                case 872:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token52 = ProtoReader.StartSubItem(reader);
                    MsgSellItemReq msgSellItemReq = Read(obj.sellItemReq, reader);
                    ProtoReader.EndSubItem(token52, reader);
                    MsgSellItemReq sellItemReq = msgSellItemReq;
                    if (sellItemReq != null)
                    {
                        obj.sellItemReq = sellItemReq;
                    }
                    continue;
                // Field 873 reads a MsgItemUpdate into itemUpdate; here the field name matches the
                // type name without its prefix.
                case 873:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token53 = ProtoReader.StartSubItem(reader);
                    MsgItemUpdate msgItemUpdate = Read(obj.itemUpdate, reader);
                    ProtoReader.EndSubItem(token53, reader);
                    MsgItemUpdate itemUpdate = msgItemUpdate;
                    if (itemUpdate != null)
                    {
                        obj.itemUpdate = itemUpdate;
                    }
                    continue;
                // Field 874 is read into runePowerUpReq. A repeated 874 is merged through the
                // instance already stored in runePowerUpReq.
                case 874:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token54 = ProtoReader.StartSubItem(reader);
                    MsgRunePowerUpReq msgRunePowerUpReq = Read(obj.runePowerUpReq, reader);
                    ProtoReader.EndSubItem(token54, reader);
                    MsgRunePowerUpReq runePowerUpReq = msgRunePowerUpReq;
                    if (runePowerUpReq != null)
                    {
                        obj.runePowerUpReq = runePowerUpReq;
                    }
                    continue;
                // Field 875 is read into runePowerUpRsp. A null from the nested read keeps
                // whatever value the field already had.
                case 875:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token55 = ProtoReader.StartSubItem(reader);
                    MsgRunePowerUpRsp msgRunePowerUpRsp = Read(obj.runePowerUpRsp, reader);
                    ProtoReader.EndSubItem(token55, reader);
                    MsgRunePowerUpRsp runePowerUpRsp = msgRunePowerUpRsp;
                    if (runePowerUpRsp != null)
                    {
                        obj.runePowerUpRsp = runePowerUpRsp;
                    }
                    continue;
                // Field 876 reads a MsgOpenChestReq into openChestReq. This is a different type
                // and field from crusaderOpenChestReq at 303, despite the similar names.
                case 876:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token56 = ProtoReader.StartSubItem(reader);
                    MsgOpenChestReq msgOpenChestReq = Read(obj.openChestReq, reader);
                    ProtoReader.EndSubItem(token56, reader);
                    MsgOpenChestReq openChestReq = msgOpenChestReq;
                    if (openChestReq != null)
                    {
                        obj.openChestReq = openChestReq;
                    }
                    continue;
                // Field 877 is read into openChestRsp. EndSubItem closes the sub-message before
                // openChestRsp is assigned.
                case 877:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token57 = ProtoReader.StartSubItem(reader);
                    MsgOpenChestRsp msgOpenChestRsp = Read(obj.openChestRsp, reader);
                    ProtoReader.EndSubItem(token57, reader);
                    MsgOpenChestRsp openChestRsp = msgOpenChestRsp;
                    if (openChestRsp != null)
                    {
                        obj.openChestRsp = openChestRsp;
                    }
                    continue;
                // Field 878 reads a MsgChestKeyPurchaseReq into chestKeyPurchase. The field name
                // drops the Req ending of the type name.
                case 878:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token58 = ProtoReader.StartSubItem(reader);
                    MsgChestKeyPurchaseReq msgChestKeyPurchaseReq = Read(obj.chestKeyPurchase, reader);
                    ProtoReader.EndSubItem(token58, reader);
                    MsgChestKeyPurchaseReq chestKeyPurchase = msgChestKeyPurchaseReq;
                    if (chestKeyPurchase != null)
                    {
                        obj.chestKeyPurchase = chestKeyPurchase;
                    }
                    continue;
                // Field 879 reads a MsgRuneUpdate into runeUpdateNty. The field name adds an Nty
                // ending that the type name lacks.
                case 879:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token59 = ProtoReader.StartSubItem(reader);
                    MsgRuneUpdate msgRuneUpdate = Read(obj.runeUpdateNty, reader);
                    ProtoReader.EndSubItem(token59, reader);
                    MsgRuneUpdate runeUpdateNty = msgRuneUpdate;
                    if (runeUpdateNty != null)
                    {
                        obj.runeUpdateNty = runeUpdateNty;
                    }
                    continue;
                // Field 881 reads a MsgChangeShootingTowerReq into towerChangeReq, whose name
                // shares only some words with the type; field 880 has no arm.
                case 881:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token60 = ProtoReader.StartSubItem(reader);
                    MsgChangeShootingTowerReq msgChangeShootingTowerReq = Read(obj.towerChangeReq, reader);
                    ProtoReader.EndSubItem(token60, reader);
                    MsgChangeShootingTowerReq towerChangeReq = msgChangeShootingTowerReq;
                    if (towerChangeReq != null)
                    {
                        obj.towerChangeReq = towerChangeReq;
                    }
                    continue;
                // Field 905 is read into questCommitReq; numbers 882 to 904 go to extension data.
                case 905:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token61 = ProtoReader.StartSubItem(reader);
                    MsgQuestCommitReq msgQuestCommitReq = Read(obj.questCommitReq, reader);
                    ProtoReader.EndSubItem(token61, reader);
                    MsgQuestCommitReq questCommitReq = msgQuestCommitReq;
                    if (questCommitReq != null)
                    {
                        obj.questCommitReq = questCommitReq;
                    }
                    continue;
                // Field 906 is read into questUpdateReq. The overload is chosen from the static
                // type of obj.questUpdateReq, MsgQuestUpdateReq.
                case 906:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token62 = ProtoReader.StartSubItem(reader);
                    MsgQuestUpdateReq msgQuestUpdateReq = Read(obj.questUpdateReq, reader);
                    ProtoReader.EndSubItem(token62, reader);
                    MsgQuestUpdateReq questUpdateReq = msgQuestUpdateReq;
                    if (questUpdateReq != null)
                    {
                        obj.questUpdateReq = questUpdateReq;
                    }
                    continue;
                // Field 907 is read into questUpdateRsp. With 906 in the same stream, both fields
                // are set on the result.
                case 907:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token63 = ProtoReader.StartSubItem(reader);
                    MsgQuestUpdateRsp msgQuestUpdateRsp = Read(obj.questUpdateRsp, reader);
                    ProtoReader.EndSubItem(token63, reader);
                    MsgQuestUpdateRsp questUpdateRsp = msgQuestUpdateRsp;
                    if (questUpdateRsp != null)
                    {
                        obj.questUpdateRsp = questUpdateRsp;
                    }
                    continue;
                // Field 908 is read into questCompleteReq. The key 908×8+2 = 7266 encodes as 0xE2
                // 0x38.
                case 908:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token64 = ProtoReader.StartSubItem(reader);
                    MsgQuestCompleteReq msgQuestCompleteReq = Read(obj.questCompleteReq, reader);
                    ProtoReader.EndSubItem(token64, reader);
                    MsgQuestCompleteReq questCompleteReq = msgQuestCompleteReq;
                    if (questCompleteReq != null)
                    {
                        obj.questCompleteReq = questCompleteReq;
                    }
                    continue;
                // Field 971 is read into allianceListRsp. Numbers 909 to 970 have no arm and are
                // kept as extension data.
                case 971:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token65 = ProtoReader.StartSubItem(reader);
                    MsgAllianceListRsp msgAllianceListRsp = Read(obj.allianceListRsp, reader);
                    ProtoReader.EndSubItem(token65, reader);
                    MsgAllianceListRsp allianceListRsp = msgAllianceListRsp;
                    if (allianceListRsp != null)
                    {
                        obj.allianceListRsp = allianceListRsp;
                    }
                    continue;
                // Field 972 is read into allianceFindReq. The key 972×8+2 = 7778 encodes as 0xE2
                // 0x3C, since 7778 = 60×128 + 98.
                case 972:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token66 = ProtoReader.StartSubItem(reader);
                    MsgAllianceFindReq msgAllianceFindReq = Read(obj.allianceFindReq, reader);
                    ProtoReader.EndSubItem(token66, reader);
                    MsgAllianceFindReq allianceFindReq = msgAllianceFindReq;
                    if (allianceFindReq != null)
                    {
                        obj.allianceFindReq = allianceFindReq;
                    }
                    continue;
                // Field 973 is read into allianceFindRsp. Its value is replaced only when the
                // nested read returns an instance.
                case 973:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token67 = ProtoReader.StartSubItem(reader);
                    MsgAllianceFindRsp msgAllianceFindRsp = Read(obj.allianceFindRsp, reader);
                    ProtoReader.EndSubItem(token67, reader);
                    MsgAllianceFindRsp allianceFindRsp = msgAllianceFindRsp;
                    if (allianceFindRsp != null)
                    {
                        obj.allianceFindRsp = allianceFindRsp;
                    }
                    continue;
                // Field 974 is read into allianceCreateReq. An obj supplied by the caller is
                // updated in place and returned, not copied.
                case 974:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token68 = ProtoReader.StartSubItem(reader);
                    MsgAllianceCreateReq msgAllianceCreateReq = Read(obj.allianceCreateReq, reader);
                    ProtoReader.EndSubItem(token68, reader);
                    MsgAllianceCreateReq allianceCreateReq = msgAllianceCreateReq;
                    if (allianceCreateReq != null)
                    {
                        obj.allianceCreateReq = allianceCreateReq;
                    }
                    continue;
                // Field 975 is read into allianceCreateRsp. A repeated 975 is given the earlier
                // instance to merge into.
                case 975:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token69 = ProtoReader.StartSubItem(reader);
                    MsgAllianceCreateRsp msgAllianceCreateRsp = Read(obj.allianceCreateRsp, reader);
                    ProtoReader.EndSubItem(token69, reader);
                    MsgAllianceCreateRsp allianceCreateRsp = msgAllianceCreateRsp;
                    if (allianceCreateRsp != null)
                    {
                        obj.allianceCreateRsp = allianceCreateRsp;
                    }
                    continue;
                // Field 976 is read into allianceJoinReq. As in every arm, StartSubItem and
                // EndSubItem bracket the nested read and nothing else.
                case 976:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token70 = ProtoReader.StartSubItem(reader);
                    MsgAllianceJoinReq msgAllianceJoinReq = Read(obj.allianceJoinReq, reader);
                    ProtoReader.EndSubItem(token70, reader);
                    MsgAllianceJoinReq allianceJoinReq = msgAllianceJoinReq;
                    if (allianceJoinReq != null)
                    {
                        obj.allianceJoinReq = allianceJoinReq;
                    }
                    continue;
                // Field 977 is read into allianceJoinRsp. The next arm is 983, so 978 to 982 go to
                // extension data.
                case 977:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token71 = ProtoReader.StartSubItem(reader);
                    MsgAllianceJoinRsp msgAllianceJoinRsp = Read(obj.allianceJoinRsp, reader);
                    ProtoReader.EndSubItem(token71, reader);
                    MsgAllianceJoinRsp allianceJoinRsp = msgAllianceJoinRsp;
                    if (allianceJoinRsp != null)
                    {
                        obj.allianceJoinRsp = allianceJoinRsp;
                    }
                    continue;
                // Field 983 is read into allianceDetailRsp. Its key 983×8+2 = 7866 takes two
                // bytes.
                case 983:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token72 = ProtoReader.StartSubItem(reader);
                    MsgAllianceDetailRsp msgAllianceDetailRsp = Read(obj.allianceDetailRsp, reader);
                    ProtoReader.EndSubItem(token72, reader);
                    MsgAllianceDetailRsp allianceDetailRsp = msgAllianceDetailRsp;
                    if (allianceDetailRsp != null)
                    {
                        obj.allianceDetailRsp = allianceDetailRsp;
                    }
                    continue;
                // Field 984 is read into allianceKickReq. The MessageBody is created here if this
                // is the first known field of the call.
                case 984:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token73 = ProtoReader.StartSubItem(reader);
                    MsgAllianceKickReq msgAllianceKickReq = Read(obj.allianceKickReq, reader);
                    ProtoReader.EndSubItem(token73, reader);
                    MsgAllianceKickReq allianceKickReq = msgAllianceKickReq;
                    if (allianceKickReq != null)
                    {
                        obj.allianceKickReq = allianceKickReq;
                    }
                    continue;
                // Field 985 is read into allianceKickRsp. Storing it leaves allianceKickReq
                // unchanged, so both may be set at once.
                case 985:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token74 = ProtoReader.StartSubItem(reader);
                    MsgAllianceKickRsp msgAllianceKickRsp = Read(obj.allianceKickRsp, reader);
                    ProtoReader.EndSubItem(token74, reader);
                    MsgAllianceKickRsp allianceKickRsp = msgAllianceKickRsp;
                    if (allianceKickRsp != null)
                    {
                        obj.allianceKickRsp = allianceKickRsp;
                    }
                    continue;
                // Field 986 is read into allianceRepositionReq. A null result from its overload
                // keeps the earlier allianceRepositionReq.
                case 986:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token75 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRepositionReq msgAllianceRepositionReq = Read(obj.allianceRepositionReq, reader);
                    ProtoReader.EndSubItem(token75, reader);
                    MsgAllianceRepositionReq allianceRepositionReq = msgAllianceRepositionReq;
                    if (allianceRepositionReq != null)
                    {
                        obj.allianceRepositionReq = allianceRepositionReq;
                    }
                    continue;
                // Field 987 is read into allianceRepositionRsp; the following number 988 has no
                // arm.
                case 987:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token76 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRepositionRsp msgAllianceRepositionRsp = Read(obj.allianceRepositionRsp, reader);
                    ProtoReader.EndSubItem(token76, reader);
                    MsgAllianceRepositionRsp allianceRepositionRsp = msgAllianceRepositionRsp;
                    if (allianceRepositionRsp != null)
                    {
                        obj.allianceRepositionRsp = allianceRepositionRsp;
                    }
                    continue;
                // Field 989 is read into allianceApplicationsRsp. Field 988 before it is kept as
                // extension data.
                case 989:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token77 = ProtoReader.StartSubItem(reader);
                    MsgAllianceApplicationsRsp msgAllianceApplicationsRsp = Read(obj.allianceApplicationsRsp, reader);
                    ProtoReader.EndSubItem(token77, reader);
                    MsgAllianceApplicationsRsp allianceApplicationsRsp = msgAllianceApplicationsRsp;
                    if (allianceApplicationsRsp != null)
                    {
                        obj.allianceApplicationsRsp = allianceApplicationsRsp;
                    }
                    continue;
                // Field 990 is read into allianceApplicationOpReq. Note Applications, plural, at
                // 989 against Application, singular, here; they are different types.
                case 990:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token78 = ProtoReader.StartSubItem(reader);
                    MsgAllianceApplicationOpReq msgAllianceApplicationOpReq = Read(obj.allianceApplicationOpReq, reader);
                    ProtoReader.EndSubItem(token78, reader);
                    MsgAllianceApplicationOpReq allianceApplicationOpReq = msgAllianceApplicationOpReq;
                    if (allianceApplicationOpReq != null)
                    {
                        obj.allianceApplicationOpReq = allianceApplicationOpReq;
                    }
                    continue;
                // Field 991 is read into allianceApplicationOpRsp. The sub-item opened here is
                // closed in this arm before the next header.
                case 991:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token79 = ProtoReader.StartSubItem(reader);
                    MsgAllianceApplicationOpRsp msgAllianceApplicationOpRsp = Read(obj.allianceApplicationOpRsp, reader);
                    ProtoReader.EndSubItem(token79, reader);
                    MsgAllianceApplicationOpRsp allianceApplicationOpRsp = msgAllianceApplicationOpRsp;
                    if (allianceApplicationOpRsp != null)
                    {
                        obj.allianceApplicationOpRsp = allianceApplicationOpRsp;
                    }
                    continue;
                // Field 992 is read into allianceChangeSettingReq. A repeated 992 passes the
                // stored instance back in.
                case 992:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token80 = ProtoReader.StartSubItem(reader);
                    MsgAllianceChangeSettingReq msgAllianceChangeSettingReq = Read(obj.allianceChangeSettingReq, reader);
                    ProtoReader.EndSubItem(token80, reader);
                    MsgAllianceChangeSettingReq allianceChangeSettingReq = msgAllianceChangeSettingReq;
                    if (allianceChangeSettingReq != null)
                    {
                        obj.allianceChangeSettingReq = allianceChangeSettingReq;
                    }
                    continue;
                // Field 993 is read into allianceChangeSettingRsp. Its key 993×8+2 = 7946 encodes
                // as 0x8A 0x3E.
                case 993:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token81 = ProtoReader.StartSubItem(reader);
                    MsgAllianceChangeSettingRsp msgAllianceChangeSettingRsp = Read(obj.allianceChangeSettingRsp, reader);
                    ProtoReader.EndSubItem(token81, reader);
                    MsgAllianceChangeSettingRsp allianceChangeSettingRsp = msgAllianceChangeSettingRsp;
                    if (allianceChangeSettingRsp != null)
                    {
                        obj.allianceChangeSettingRsp = allianceChangeSettingRsp;
                    }
                    continue;
                // Field 994 is read into allianceGroupMailReq. The next arm is 997, so 995 and 996
                // are kept undecoded.
                case 994:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token82 = ProtoReader.StartSubItem(reader);
                    MsgAllianceGroupMailReq msgAllianceGroupMailReq = Read(obj.allianceGroupMailReq, reader);
                    ProtoReader.EndSubItem(token82, reader);
                    MsgAllianceGroupMailReq allianceGroupMailReq = msgAllianceGroupMailReq;
                    if (allianceGroupMailReq != null)
                    {
                        obj.allianceGroupMailReq = allianceGroupMailReq;
                    }
                    continue;
                // Field 997 is read into allianceGuardiansRsp. Guardians, plural, here differs
                // from the Guardian types at 998 to 1001.
                case 997:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token83 = ProtoReader.StartSubItem(reader);
                    MsgAllianceGuardiansRsp msgAllianceGuardiansRsp = Read(obj.allianceGuardiansRsp, reader);
                    ProtoReader.EndSubItem(token83, reader);
                    MsgAllianceGuardiansRsp allianceGuardiansRsp = msgAllianceGuardiansRsp;
                    if (allianceGuardiansRsp != null)
                    {
                        obj.allianceGuardiansRsp = allianceGuardiansRsp;
                    }
                    continue;
                // Field 998 is read into allianceGuardianDispatchReq. Its value is stored only
                // after the sub-message is closed.
                case 998:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token84 = ProtoReader.StartSubItem(reader);
                    MsgAllianceGuardianDispatchReq msgAllianceGuardianDispatchReq = Read(obj.allianceGuardianDispatchReq, reader);
                    ProtoReader.EndSubItem(token84, reader);
                    MsgAllianceGuardianDispatchReq allianceGuardianDispatchReq = msgAllianceGuardianDispatchReq;
                    if (allianceGuardianDispatchReq != null)
                    {
                        obj.allianceGuardianDispatchReq = allianceGuardianDispatchReq;
                    }
                    continue;
                // Field 999 is read into allianceGuardianDispatchRsp. As in every arm, a null
                // result leaves the field as it was.
                case 999:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token85 = ProtoReader.StartSubItem(reader);
                    MsgAllianceGuardianDispatchRsp msgAllianceGuardianDispatchRsp = Read(obj.allianceGuardianDispatchRsp, reader);
                    ProtoReader.EndSubItem(token85, reader);
                    MsgAllianceGuardianDispatchRsp allianceGuardianDispatchRsp = msgAllianceGuardianDispatchRsp;
                    if (allianceGuardianDispatchRsp != null)
                    {
                        obj.allianceGuardianDispatchRsp = allianceGuardianDispatchRsp;
                    }
                    continue;
                // Field 1000 is read into allianceGuardianRecallReq. Its key 1000×8+2 = 8002
                // encodes as 0xC2 0x3E, since 8002 = 62×128 + 66.
                case 1000:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token86 = ProtoReader.StartSubItem(reader);
                    MsgAllianceGuardianRecallReq msgAllianceGuardianRecallReq = Read(obj.allianceGuardianRecallReq, reader);
                    ProtoReader.EndSubItem(token86, reader);
                    MsgAllianceGuardianRecallReq allianceGuardianRecallReq = msgAllianceGuardianRecallReq;
                    if (allianceGuardianRecallReq != null)
                    {
                        obj.allianceGuardianRecallReq = allianceGuardianRecallReq;
                    }
                    continue;
                // Field 1001 is read into allianceGuardianRecallRsp. With 1000 also present, both
                // fields are set on the result.
                case 1001:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token87 = ProtoReader.StartSubItem(reader);
                    MsgAllianceGuardianRecallRsp msgAllianceGuardianRecallRsp = Read(obj.allianceGuardianRecallRsp, reader);
                    ProtoReader.EndSubItem(token87, reader);
                    MsgAllianceGuardianRecallRsp allianceGuardianRecallRsp = msgAllianceGuardianRecallRsp;
                    if (allianceGuardianRecallRsp != null)
                    {
                        obj.allianceGuardianRecallRsp = allianceGuardianRecallRsp;
                    }
                    continue;
                // Field 1002 is read into allianceGuardiansHireableReq. The overload is chosen
                // from that field's static type.
                case 1002:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token88 = ProtoReader.StartSubItem(reader);
                    MsgAllianceGuardiansHireableReq msgAllianceGuardiansHireableReq = Read(obj.allianceGuardiansHireableReq, reader);
                    ProtoReader.EndSubItem(token88, reader);
                    MsgAllianceGuardiansHireableReq allianceGuardiansHireableReq = msgAllianceGuardiansHireableReq;
                    if (allianceGuardiansHireableReq != null)
                    {
                        obj.allianceGuardiansHireableReq = allianceGuardiansHireableReq;
                    }
                    continue;
                // Field 1003 is read into allianceGuardiansHireableRsp; the next number, 1004, has
                // no arm.
                case 1003:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token89 = ProtoReader.StartSubItem(reader);
                    MsgAllianceGuardiansHireableRsp msgAllianceGuardiansHireableRsp = Read(obj.allianceGuardiansHireableRsp, reader);
                    ProtoReader.EndSubItem(token89, reader);
                    MsgAllianceGuardiansHireableRsp allianceGuardiansHireableRsp = msgAllianceGuardiansHireableRsp;
                    if (allianceGuardiansHireableRsp != null)
                    {
                        obj.allianceGuardiansHireableRsp = allianceGuardiansHireableRsp;
                    }
                    continue;
                // Field 1005 is read into allianceRaidsBriefRsp. Field 1004 before it goes to
                // extension data.
                case 1005:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token90 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsBriefRsp msgAllianceRaidsBriefRsp = Read(obj.allianceRaidsBriefRsp, reader);
                    ProtoReader.EndSubItem(token90, reader);
                    MsgAllianceRaidsBriefRsp allianceRaidsBriefRsp = msgAllianceRaidsBriefRsp;
                    if (allianceRaidsBriefRsp != null)
                    {
                        obj.allianceRaidsBriefRsp = allianceRaidsBriefRsp;
                    }
                    continue;
                // Field 1006 is read into allianceRaidsChapterDetailReq. A repeated 1006 is given
                // the earlier instance.
                case 1006:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token91 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsChapterDetailReq msgAllianceRaidsChapterDetailReq = Read(obj.allianceRaidsChapterDetailReq, reader);
                    ProtoReader.EndSubItem(token91, reader);
                    MsgAllianceRaidsChapterDetailReq allianceRaidsChapterDetailReq = msgAllianceRaidsChapterDetailReq;
                    if (allianceRaidsChapterDetailReq != null)
                    {
                        obj.allianceRaidsChapterDetailReq = allianceRaidsChapterDetailReq;
                    }
                    continue;
                // Field 1007 is read into allianceRaidsChapterDetailRsp. The nested read is
                // bounded to this field's bytes.
                case 1007:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token92 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsChapterDetailRsp msgAllianceRaidsChapterDetailRsp = Read(obj.allianceRaidsChapterDetailRsp, reader);
                    ProtoReader.EndSubItem(token92, reader);
                    MsgAllianceRaidsChapterDetailRsp allianceRaidsChapterDetailRsp = msgAllianceRaidsChapterDetailRsp;
                    if (allianceRaidsChapterDetailRsp != null)
                    {
                        obj.allianceRaidsChapterDetailRsp = allianceRaidsChapterDetailRsp;
                    }
                    continue;
                // Field 1008 is read into allianceRaidsLootDetailReq. Its key 1008×8+2 = 8066
                // takes two bytes.
                case 1008:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token93 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsLootDetailReq msgAllianceRaidsLootDetailReq = Read(obj.allianceRaidsLootDetailReq, reader);
                    ProtoReader.EndSubItem(token93, reader);
                    MsgAllianceRaidsLootDetailReq allianceRaidsLootDetailReq = msgAllianceRaidsLootDetailReq;
                    if (allianceRaidsLootDetailReq != null)
                    {
                        obj.allianceRaidsLootDetailReq = allianceRaidsLootDetailReq;
                    }
                    continue;
                // Field 1009 is read into allianceRaidsLootDetailRsp. A null from its overload
                // keeps the stored value.
                case 1009:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token94 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsLootDetailRsp msgAllianceRaidsLootDetailRsp = Read(obj.allianceRaidsLootDetailRsp, reader);
                    ProtoReader.EndSubItem(token94, reader);
                    MsgAllianceRaidsLootDetailRsp allianceRaidsLootDetailRsp = msgAllianceRaidsLootDetailRsp;
                    if (allianceRaidsLootDetailRsp != null)
                    {
                        obj.allianceRaidsLootDetailRsp = allianceRaidsLootDetailRsp;
                    }
                    continue;
                // Field 1010 is read into allianceRaidsLootRequestReq. LootRequest here and
                // LootDetail at 1008 are separate types and fields.
                case 1010:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token95 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsLootRequestReq msgAllianceRaidsLootRequestReq = Read(obj.allianceRaidsLootRequestReq, reader);
                    ProtoReader.EndSubItem(token95, reader);
                    MsgAllianceRaidsLootRequestReq allianceRaidsLootRequestReq = msgAllianceRaidsLootRequestReq;
                    if (allianceRaidsLootRequestReq != null)
                    {
                        obj.allianceRaidsLootRequestReq = allianceRaidsLootRequestReq;
                    }
                    continue;
                // Field 1011 is read into allianceRaidsLootRequestRsp. obj is created here if no
                // earlier known field created it.
                case 1011:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token96 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsLootRequestRsp msgAllianceRaidsLootRequestRsp = Read(obj.allianceRaidsLootRequestRsp, reader);
                    ProtoReader.EndSubItem(token96, reader);
                    MsgAllianceRaidsLootRequestRsp allianceRaidsLootRequestRsp = msgAllianceRaidsLootRequestRsp;
                    if (allianceRaidsLootRequestRsp != null)
                    {
                        obj.allianceRaidsLootRequestRsp = allianceRaidsLootRequestRsp;
                    }
                    continue;
                // Field 1012 is read into allianceRaidsChapterResetReq. Fields in the 1006 to 1013
                // range can arrive in any order.
                case 1012:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token97 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsChapterResetReq msgAllianceRaidsChapterResetReq = Read(obj.allianceRaidsChapterResetReq, reader);
                    ProtoReader.EndSubItem(token97, reader);
                    MsgAllianceRaidsChapterResetReq allianceRaidsChapterResetReq = msgAllianceRaidsChapterResetReq;
                    if (allianceRaidsChapterResetReq != null)
                    {
                        obj.allianceRaidsChapterResetReq = allianceRaidsChapterResetReq;
                    }
                    continue;
                // Field 1013 is read into allianceRaidsChapterResetRsp. A repeated 1013 hands the
                // stored instance back to its overload.
                case 1013:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token98 = ProtoReader.StartSubItem(reader);
                    MsgAllianceRaidsChapterResetRsp msgAllianceRaidsChapterResetRsp = Read(obj.allianceRaidsChapterResetRsp, reader);
                    ProtoReader.EndSubItem(token98, reader);
                    MsgAllianceRaidsChapterResetRsp allianceRaidsChapterResetRsp = msgAllianceRaidsChapterResetRsp;
                    if (allianceRaidsChapterResetRsp != null)
                    {
                        obj.allianceRaidsChapterResetRsp = allianceRaidsChapterResetRsp;
                    }
                    continue;
                // Field 1014 is read into allianceWithdrawReq. The sub-item is closed before the
                // field is assigned.
                case 1014:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token99 = ProtoReader.StartSubItem(reader);
                    MsgAllianceWithdrawReq msgAllianceWithdrawReq = Read(obj.allianceWithdrawReq, reader);
                    ProtoReader.EndSubItem(token99, reader);
                    MsgAllianceWithdrawReq allianceWithdrawReq = msgAllianceWithdrawReq;
                    if (allianceWithdrawReq != null)
                    {
                        obj.allianceWithdrawReq = allianceWithdrawReq;
                    }
                    continue;
                // Field 1015 is read into allianceWithdrawRsp. The next arm is 1100, so 1016 to
                // 1099 end in extension data.
                case 1015:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token100 = ProtoReader.StartSubItem(reader);
                    MsgAllianceWithdrawRsp msgAllianceWithdrawRsp = Read(obj.allianceWithdrawRsp, reader);
                    ProtoReader.EndSubItem(token100, reader);
                    MsgAllianceWithdrawRsp allianceWithdrawRsp = msgAllianceWithdrawRsp;
                    if (allianceWithdrawRsp != null)
                    {
                        obj.allianceWithdrawRsp = allianceWithdrawRsp;
                    }
                    continue;
                // Field 1100 reads a MsgHeroGetExpReq into heroExpReq; the field name omits the
                // Get of the type name. Its key 8802 encodes as 0xE2 0x44.
                case 1100:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token101 = ProtoReader.StartSubItem(reader);
                    MsgHeroGetExpReq msgHeroGetExpReq = Read(obj.heroExpReq, reader);
                    ProtoReader.EndSubItem(token101, reader);
                    MsgHeroGetExpReq heroExpReq = msgHeroGetExpReq;
                    if (heroExpReq != null)
                    {
                        obj.heroExpReq = heroExpReq;
                    }
                    continue;
                // Field 1101 is read into heroColorRankReq. Setting it does not change
                // heroImproveColorRankReq at 1102.
                case 1101:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token102 = ProtoReader.StartSubItem(reader);
                    MsgHeroColorRankReq msgHeroColorRankReq = Read(obj.heroColorRankReq, reader);
                    ProtoReader.EndSubItem(token102, reader);
                    MsgHeroColorRankReq heroColorRankReq = msgHeroColorRankReq;
                    if (heroColorRankReq != null)
                    {
                        obj.heroColorRankReq = heroColorRankReq;
                    }
                    continue;
                // Field 1102 is read into heroImproveColorRankReq. A null result leaves the
                // previous value in place.
                case 1102:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token103 = ProtoReader.StartSubItem(reader);
                    MsgHeroImproveColorRankReq msgHeroImproveColorRankReq = Read(obj.heroImproveColorRankReq, reader);
                    ProtoReader.EndSubItem(token103, reader);
                    MsgHeroImproveColorRankReq heroImproveColorRankReq = msgHeroImproveColorRankReq;
                    if (heroImproveColorRankReq != null)
                    {
                        obj.heroImproveColorRankReq = heroImproveColorRankReq;
                    }
                    continue;
                // Field 1103 is read into heroImproveStarReq. A repeated 1103 is merged through
                // the stored instance.
                case 1103:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token104 = ProtoReader.StartSubItem(reader);
                    MsgHeroImproveStarReq msgHeroImproveStarReq = Read(obj.heroImproveStarReq, reader);
                    ProtoReader.EndSubItem(token104, reader);
                    MsgHeroImproveStarReq heroImproveStarReq = msgHeroImproveStarReq;
                    if (heroImproveStarReq != null)
                    {
                        obj.heroImproveStarReq = heroImproveStarReq;
                    }
                    continue;
                // Field 1104 is read into saveBattleTeamReq. Its key 1104×8+2 = 8834 takes two
                // bytes.
                case 1104:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token105 = ProtoReader.StartSubItem(reader);
                    MsgSaveBattleTeamReq msgSaveBattleTeamReq = Read(obj.saveBattleTeamReq, reader);
                    ProtoReader.EndSubItem(token105, reader);
                    MsgSaveBattleTeamReq saveBattleTeamReq = msgSaveBattleTeamReq;
                    if (saveBattleTeamReq != null)
                    {
                        obj.saveBattleTeamReq = saveBattleTeamReq;
                    }
                    continue;
                // Field 1105 is read into saveDefenderTeamReq. This is a different type from
                // MsgDefenderTeamNty at 1110.
                case 1105:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token106 = ProtoReader.StartSubItem(reader);
                    MsgSaveDefenderTeamReq msgSaveDefenderTeamReq = Read(obj.saveDefenderTeamReq, reader);
                    ProtoReader.EndSubItem(token106, reader);
                    MsgSaveDefenderTeamReq saveDefenderTeamReq = msgSaveDefenderTeamReq;
                    if (saveDefenderTeamReq != null)
                    {
                        obj.saveDefenderTeamReq = saveDefenderTeamReq;
                    }
                    continue;
                // Field 1106 is read into heroLevelAbilityReq. As in every arm, it opens, reads
                // and closes exactly one sub-message.
                case 1106:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token107 = ProtoReader.StartSubItem(reader);
                    MsgHeroLevelAbilityReq msgHeroLevelAbilityReq = Read(obj.heroLevelAbilityReq, reader);
                    ProtoReader.EndSubItem(token107, reader);
                    MsgHeroLevelAbilityReq heroLevelAbilityReq = msgHeroLevelAbilityReq;
                    if (heroLevelAbilityReq != null)
                    {
                        obj.heroLevelAbilityReq = heroLevelAbilityReq;
                    }
                    continue;
                // Field 1107 is read into heroChangeRuneReq. Its overload is chosen from the
                // static type MsgHeroChangeRuneReq.
                case 1107:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token108 = ProtoReader.StartSubItem(reader);
                    MsgHeroChangeRuneReq msgHeroChangeRuneReq = Read(obj.heroChangeRuneReq, reader);
                    ProtoReader.EndSubItem(token108, reader);
                    MsgHeroChangeRuneReq heroChangeRuneReq = msgHeroChangeRuneReq;
                    if (heroChangeRuneReq != null)
                    {
                        obj.heroChangeRuneReq = heroChangeRuneReq;
                    }
                    continue;
                // Field 1108 is read into heroSummonReq. The value is stored only when the nested
                // read returns an instance.
                case 1108:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token109 = ProtoReader.StartSubItem(reader);
                    MsgHeroSummonReq msgHeroSummonReq = Read(obj.heroSummonReq, reader);
                    ProtoReader.EndSubItem(token109, reader);
                    MsgHeroSummonReq heroSummonReq = msgHeroSummonReq;
                    if (heroSummonReq != null)
                    {
                        obj.heroSummonReq = heroSummonReq;
                    }
                    continue;
                // Field 1109 is read into heroPowerChangedNty. A repeated 1109 is given the stored
                // instance.
                case 1109:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token110 = ProtoReader.StartSubItem(reader);
                    MsgHeroPowerChangedNty msgHeroPowerChangedNty = Read(obj.heroPowerChangedNty, reader);
                    ProtoReader.EndSubItem(token110, reader);
                    MsgHeroPowerChangedNty heroPowerChangedNty = msgHeroPowerChangedNty;
                    if (heroPowerChangedNty != null)
                    {
                        obj.heroPowerChangedNty = heroPowerChangedNty;
                    }
                    continue;
                // Field 1110 reads a MsgDefenderTeamNty into defendTeamNty; the field name is
                // spelled defend, not Defender.
                case 1110:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token111 = ProtoReader.StartSubItem(reader);
                    MsgDefenderTeamNty msgDefenderTeamNty = Read(obj.defendTeamNty, reader);
                    ProtoReader.EndSubItem(token111, reader);
                    MsgDefenderTeamNty defendTeamNty = msgDefenderTeamNty;
                    if (defendTeamNty != null)
                    {
                        obj.defendTeamNty = defendTeamNty;
                    }
                    continue;
                // Field 1151 is read into storeUpdateReq. Numbers 1111 to 1150 have no arm and are
                // kept as extension data.
                case 1151:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token112 = ProtoReader.StartSubItem(reader);
                    MsgStoreUpdateReq msgStoreUpdateReq = Read(obj.storeUpdateReq, reader);
                    ProtoReader.EndSubItem(token112, reader);
                    MsgStoreUpdateReq storeUpdateReq = msgStoreUpdateReq;
                    if (storeUpdateReq != null)
                    {
                        obj.storeUpdateReq = storeUpdateReq;
                    }
                    continue;
                // Field 1152 is read into storeUpdateRsp. With 1151 also present, both are set on
                // the result.
                case 1152:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token113 = ProtoReader.StartSubItem(reader);
                    MsgStoreUpdateRsp msgStoreUpdateRsp = Read(obj.storeUpdateRsp, reader);
                    ProtoReader.EndSubItem(token113, reader);
                    MsgStoreUpdateRsp storeUpdateRsp = msgStoreUpdateRsp;
                    if (storeUpdateRsp != null)
                    {
                        obj.storeUpdateRsp = storeUpdateRsp;
                    }
                    continue;
                // Field 1153 is read into storeRefreshReq. Its key 1153×8+2 = 9226 takes two
                // bytes.
                case 1153:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token114 = ProtoReader.StartSubItem(reader);
                    MsgStoreRefreshReq msgStoreRefreshReq = Read(obj.storeRefreshReq, reader);
                    ProtoReader.EndSubItem(token114, reader);
                    MsgStoreRefreshReq storeRefreshReq = msgStoreRefreshReq;
                    if (storeRefreshReq != null)
                    {
                        obj.storeRefreshReq = storeRefreshReq;
                    }
                    continue;
                // Field 1154 is read into storeRefreshRsp. A null result from its overload keeps
                // the stored field.
                case 1154:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token115 = ProtoReader.StartSubItem(reader);
                    MsgStoreRefreshRsp msgStoreRefreshRsp = Read(obj.storeRefreshRsp, reader);
                    ProtoReader.EndSubItem(token115, reader);
                    MsgStoreRefreshRsp storeRefreshRsp = msgStoreRefreshRsp;
                    if (storeRefreshRsp != null)
                    {
                        obj.storeRefreshRsp = storeRefreshRsp;
                    }
                    continue;
                // Field 1155 is read into storeBuyReq. This is a different type from
                // MsgPremiumShopBuyReq at 1163.
                case 1155:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token116 = ProtoReader.StartSubItem(reader);
                    MsgStoreBuyReq msgStoreBuyReq = Read(obj.storeBuyReq, reader);
                    ProtoReader.EndSubItem(token116, reader);
                    MsgStoreBuyReq storeBuyReq = msgStoreBuyReq;
                    if (storeBuyReq != null)
                    {
                        obj.storeBuyReq = storeBuyReq;
                    }
                    continue;
                // Field 1156 is read into storeBuyRsp. The next arm is 1162, so 1157 to 1161 go to
                // extension data.
                case 1156:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token117 = ProtoReader.StartSubItem(reader);
                    MsgStoreBuyRsp msgStoreBuyRsp = Read(obj.storeBuyRsp, reader);
                    ProtoReader.EndSubItem(token117, reader);
                    MsgStoreBuyRsp storeBuyRsp = msgStoreBuyRsp;
                    if (storeBuyRsp != null)
                    {
                        obj.storeBuyRsp = storeBuyRsp;
                    }
                    continue;
                // Field 1162 is read into premiumShopUpdateRsp. The MessageBody is created here if
                // this is the first known field.
                case 1162:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token118 = ProtoReader.StartSubItem(reader);
                    MsgPremiumShopUpdateRsp msgPremiumShopUpdateRsp = Read(obj.premiumShopUpdateRsp, reader);
                    ProtoReader.EndSubItem(token118, reader);
                    MsgPremiumShopUpdateRsp premiumShopUpdateRsp = msgPremiumShopUpdateRsp;
                    if (premiumShopUpdateRsp != null)
                    {
                        obj.premiumShopUpdateRsp = premiumShopUpdateRsp;
                    }
                    continue;
                // Field 1163 is read into premiumShopBuyReq. A repeated 1163 hands back the stored
                // instance.
                case 1163:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token119 = ProtoReader.StartSubItem(reader);
                    MsgPremiumShopBuyReq msgPremiumShopBuyReq = Read(obj.premiumShopBuyReq, reader);
                    ProtoReader.EndSubItem(token119, reader);
                    MsgPremiumShopBuyReq premiumShopBuyReq = msgPremiumShopBuyReq;
                    if (premiumShopBuyReq != null)
                    {
                        obj.premiumShopBuyReq = premiumShopBuyReq;
                    }
                    continue;
                // Field 1164 is read into premiumShopBuyRsp. The sub-item is closed before
                // assignment, as in every arm.
                case 1164:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token120 = ProtoReader.StartSubItem(reader);
                    MsgPremiumShopBuyRsp msgPremiumShopBuyRsp = Read(obj.premiumShopBuyRsp, reader);
                    ProtoReader.EndSubItem(token120, reader);
                    MsgPremiumShopBuyRsp premiumShopBuyRsp = msgPremiumShopBuyRsp;
                    if (premiumShopBuyRsp != null)
                    {
                        obj.premiumShopBuyRsp = premiumShopBuyRsp;
                    }
                    continue;
                // Field 1165 is read into premiumShopConfirmReq; field 1166 after it has no arm.
                case 1165:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token121 = ProtoReader.StartSubItem(reader);
                    MsgPremiumShopConfirmReq msgPremiumShopConfirmReq = Read(obj.premiumShopConfirmReq, reader);
                    ProtoReader.EndSubItem(token121, reader);
                    MsgPremiumShopConfirmReq premiumShopConfirmReq = msgPremiumShopConfirmReq;
                    if (premiumShopConfirmReq != null)
                    {
                        obj.premiumShopConfirmReq = premiumShopConfirmReq;
                    }
                    continue;
                // Field 1167 is read into premiumShopPreBuyReq. The next arm is 1202, so 1168 to
                // 1201 are kept undecoded.
                case 1167:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token122 = ProtoReader.StartSubItem(reader);
                    MsgPremiumShopPreBuyReq msgPremiumShopPreBuyReq = Read(obj.premiumShopPreBuyReq, reader);
                    ProtoReader.EndSubItem(token122, reader);
                    MsgPremiumShopPreBuyReq premiumShopPreBuyReq = msgPremiumShopPreBuyReq;
                    if (premiumShopPreBuyReq != null)
                    {
                        obj.premiumShopPreBuyReq = premiumShopPreBuyReq;
                    }
                    continue;
                // Field 1202 is read into mailListRsp. Its key 1202×8+2 = 9618 encodes as 0x92
                // 0x4B, since 9618 = 75×128 + 18.
                case 1202:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token123 = ProtoReader.StartSubItem(reader);
                    MsgMailListRsp msgMailListRsp = Read(obj.mailListRsp, reader);
                    ProtoReader.EndSubItem(token123, reader);
                    MsgMailListRsp mailListRsp = msgMailListRsp;
                    if (mailListRsp != null)
                    {
                        obj.mailListRsp = mailListRsp;
                    }
                    continue;
                // Field 1203 is read into mailOpReq. A null result leaves mailOpReq as it was.
                case 1203:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token124 = ProtoReader.StartSubItem(reader);
                    MsgMailOpReq msgMailOpReq = Read(obj.mailOpReq, reader);
                    ProtoReader.EndSubItem(token124, reader);
                    MsgMailOpReq mailOpReq = msgMailOpReq;
                    if (mailOpReq != null)
                    {
                        obj.mailOpReq = mailOpReq;
                    }
                    continue;
                // Field 1204 is read into mailOpRsp. Fields 1205 and 1206 after it have no arm.
                case 1204:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token125 = ProtoReader.StartSubItem(reader);
                    MsgMailOpRsp msgMailOpRsp = Read(obj.mailOpRsp, reader);
                    ProtoReader.EndSubItem(token125, reader);
                    MsgMailOpRsp mailOpRsp = msgMailOpRsp;
                    if (mailOpRsp != null)
                    {
                        obj.mailOpRsp = mailOpRsp;
                    }
                    continue;
                // Field 1207 is read into mailSendReq. The next arm is 1301, so 1208 to 1300 go to
                // extension data.
                case 1207:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token126 = ProtoReader.StartSubItem(reader);
                    MsgMailSendReq msgMailSendReq = Read(obj.mailSendReq, reader);
                    ProtoReader.EndSubItem(token126, reader);
                    MsgMailSendReq mailSendReq = msgMailSendReq;
                    if (mailSendReq != null)
                    {
                        obj.mailSendReq = mailSendReq;
                    }
                    continue;
                // Field 1301 reads a MsgUserOptionSettings into userOptionSettings. Field 1302 has
                // no arm.
                case 1301:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token127 = ProtoReader.StartSubItem(reader);
                    MsgUserOptionSettings msgUserOptionSettings = Read(obj.userOptionSettings, reader);
                    ProtoReader.EndSubItem(token127, reader);
                    MsgUserOptionSettings userOptionSettings = msgUserOptionSettings;
                    if (userOptionSettings != null)
                    {
                        obj.userOptionSettings = userOptionSettings;
                    }
                    continue;
                // Field 1303 is read into userUpdateAccountInfoReq. Field 1304 has no arm and is
                // kept undecoded.
                case 1303:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token128 = ProtoReader.StartSubItem(reader);
                    MsgUserUpdateAccountInfoReq msgUserUpdateAccountInfoReq = Read(obj.userUpdateAccountInfoReq, reader);
                    ProtoReader.EndSubItem(token128, reader);
                    MsgUserUpdateAccountInfoReq userUpdateAccountInfoReq = msgUserUpdateAccountInfoReq;
                    if (userUpdateAccountInfoReq != null)
                    {
                        obj.userUpdateAccountInfoReq = userUpdateAccountInfoReq;
                    }
                    continue;
                // Field 1305 is read into queryUserInfoBySnsReq. A repeated 1305 is merged through
                // the stored instance.
                case 1305:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token129 = ProtoReader.StartSubItem(reader);
                    MsgQueryUserInfoBySnsReq msgQueryUserInfoBySnsReq = Read(obj.queryUserInfoBySnsReq, reader);
                    ProtoReader.EndSubItem(token129, reader);
                    MsgQueryUserInfoBySnsReq queryUserInfoBySnsReq = msgQueryUserInfoBySnsReq;
                    if (queryUserInfoBySnsReq != null)
                    {
                        obj.queryUserInfoBySnsReq = queryUserInfoBySnsReq;
                    }
                    continue;
                // Field 1306 is read into queryUserInfoBySnsRsp. The next arm is 1400, so 1307 to
                // 1399 end in extension data.
                case 1306:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token130 = ProtoReader.StartSubItem(reader);
                    MsgQueryUserInfoBySnsRsp msgQueryUserInfoBySnsRsp = Read(obj.queryUserInfoBySnsRsp, reader);
                    ProtoReader.EndSubItem(token130, reader);
                    MsgQueryUserInfoBySnsRsp queryUserInfoBySnsRsp = msgQueryUserInfoBySnsRsp;
                    if (queryUserInfoBySnsRsp != null)
                    {
                        obj.queryUserInfoBySnsRsp = queryUserInfoBySnsRsp;
                    }
                    continue;
                // Field 1400 reads a MsgTutorialLessonUpdate into tutorialLessonUpdate. Its key
                // 11202 encodes as 0xC2 0x57.
                case 1400:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token131 = ProtoReader.StartSubItem(reader);
                    MsgTutorialLessonUpdate msgTutorialLessonUpdate = Read(obj.tutorialLessonUpdate, reader);
                    ProtoReader.EndSubItem(token131, reader);
                    MsgTutorialLessonUpdate tutorialLessonUpdate = msgTutorialLessonUpdate;
                    if (tutorialLessonUpdate != null)
                    {
                        obj.tutorialLessonUpdate = tutorialLessonUpdate;
                    }
                    continue;
                // Field 1401 is read into tutorialLessonComplete. Setting it leaves
                // tutorialLessonUpdate unchanged.
                case 1401:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token132 = ProtoReader.StartSubItem(reader);
                    MsgTutorialLessonComplete msgTutorialLessonComplete = Read(obj.tutorialLessonComplete, reader);
                    ProtoReader.EndSubItem(token132, reader);
                    MsgTutorialLessonComplete tutorialLessonComplete = msgTutorialLessonComplete;
                    if (tutorialLessonComplete != null)
                    {
                        obj.tutorialLessonComplete = tutorialLessonComplete;
                    }
                    continue;
                // Field 1402 is read into tutorialReset. The next arm is 1500, so 1403 to 1499 go
                // to extension data.
                case 1402:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token133 = ProtoReader.StartSubItem(reader);
                    MsgTutorialReset msgTutorialReset = Read(obj.tutorialReset, reader);
                    ProtoReader.EndSubItem(token133, reader);
                    MsgTutorialReset tutorialReset = msgTutorialReset;
                    if (tutorialReset != null)
                    {
                        obj.tutorialReset = tutorialReset;
                    }
                    continue;
                // Field 1500 is read into fortuneTellerInfoReq. Its key 1500×8+2 = 12002 takes two
                // bytes.
                case 1500:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token134 = ProtoReader.StartSubItem(reader);
                    MsgFortuneTellerInfoReq msgFortuneTellerInfoReq = Read(obj.fortuneTellerInfoReq, reader);
                    ProtoReader.EndSubItem(token134, reader);
                    MsgFortuneTellerInfoReq fortuneTellerInfoReq = msgFortuneTellerInfoReq;
                    if (fortuneTellerInfoReq != null)
                    {
                        obj.fortuneTellerInfoReq = fortuneTellerInfoReq;
                    }
                    continue;
                // Field 1501 is read into fortuneTellerInfoRsp. A null from its overload keeps the
                // stored value.
                case 1501:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token135 = ProtoReader.StartSubItem(reader);
                    MsgFortuneTellerInfoRsp msgFortuneTellerInfoRsp = Read(obj.fortuneTellerInfoRsp, reader);
                    ProtoReader.EndSubItem(token135, reader);
                    MsgFortuneTellerInfoRsp fortuneTellerInfoRsp = msgFortuneTellerInfoRsp;
                    if (fortuneTellerInfoRsp != null)
                    {
                        obj.fortuneTellerInfoRsp = fortuneTellerInfoRsp;
                    }
                    continue;
                // Field 1502 is read into fortuneTellerDoRewardReq. A repeated 1502 is given the
                // stored instance.
                case 1502:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token136 = ProtoReader.StartSubItem(reader);
                    MsgFortuneTellerDoRewardReq msgFortuneTellerDoRewardReq = Read(obj.fortuneTellerDoRewardReq, reader);
                    ProtoReader.EndSubItem(token136, reader);
                    MsgFortuneTellerDoRewardReq fortuneTellerDoRewardReq = msgFortuneTellerDoRewardReq;
                    if (fortuneTellerDoRewardReq != null)
                    {
                        obj.fortuneTellerDoRewardReq = fortuneTellerDoRewardReq;
                    }
                    continue;
                // Field 1503 is read into fortuneTellerDoRewardRsp. The next arm is 1600, so 1504
                // to 1599 are kept undecoded.
                case 1503:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token137 = ProtoReader.StartSubItem(reader);
                    MsgFortuneTellerDoRewardRsp msgFortuneTellerDoRewardRsp = Read(obj.fortuneTellerDoRewardRsp, reader);
                    ProtoReader.EndSubItem(token137, reader);
                    MsgFortuneTellerDoRewardRsp fortuneTellerDoRewardRsp = msgFortuneTellerDoRewardRsp;
                    if (fortuneTellerDoRewardRsp != null)
                    {
                        obj.fortuneTellerDoRewardRsp = fortuneTellerDoRewardRsp;
                    }
                    continue;
                // Field 1600 is read into eventDataReq. Its key 12802 encodes as 0x82 0x64, since
                // 12802 = 100×128 + 2.
                case 1600:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token138 = ProtoReader.StartSubItem(reader);
                    MsgEventDataReq msgEventDataReq = Read(obj.eventDataReq, reader);
                    ProtoReader.EndSubItem(token138, reader);
                    MsgEventDataReq eventDataReq = msgEventDataReq;
                    if (eventDataReq != null)
                    {
                        obj.eventDataReq = eventDataReq;
                    }
                    continue;
                // Field 1601 is read into eventDataRsp. With 1600 also present, both are set on
                // the result.
                case 1601:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token139 = ProtoReader.StartSubItem(reader);
                    MsgEventDataRsp msgEventDataRsp = Read(obj.eventDataRsp, reader);
                    ProtoReader.EndSubItem(token139, reader);
                    MsgEventDataRsp eventDataRsp = msgEventDataRsp;
                    if (eventDataRsp != null)
                    {
                        obj.eventDataRsp = eventDataRsp;
                    }
                    continue;
                // Field 1602 reads a MsgCampaignTrigger into eventCampaignTrigger. The field name
                // adds an event prefix, and the type differs from the campaign raid types at 53
                // and 54.
                case 1602:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token140 = ProtoReader.StartSubItem(reader);
                    MsgCampaignTrigger msgCampaignTrigger = Read(obj.eventCampaignTrigger, reader);
                    ProtoReader.EndSubItem(token140, reader);
                    MsgCampaignTrigger eventCampaignTrigger = msgCampaignTrigger;
                    if (eventCampaignTrigger != null)
                    {
                        obj.eventCampaignTrigger = eventCampaignTrigger;
                    }
                    continue;
                // Field 1621 is read into dailyRewardReq. Numbers 1603 to 1620 have no arm.
                case 1621:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token141 = ProtoReader.StartSubItem(reader);
                    MsgDailyRewardReq msgDailyRewardReq = Read(obj.dailyRewardReq, reader);
                    ProtoReader.EndSubItem(token141, reader);
                    MsgDailyRewardReq dailyRewardReq = msgDailyRewardReq;
                    if (dailyRewardReq != null)
                    {
                        obj.dailyRewardReq = dailyRewardReq;
                    }
                    continue;
                // Field 1622 is read into dailyRewardRsp. The next arm is 1651, so 1623 to 1650 go
                // to extension data.
                case 1622:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token142 = ProtoReader.StartSubItem(reader);
                    MsgDailyRewardRsp msgDailyRewardRsp = Read(obj.dailyRewardRsp, reader);
                    ProtoReader.EndSubItem(token142, reader);
                    MsgDailyRewardRsp dailyRewardRsp = msgDailyRewardRsp;
                    if (dailyRewardRsp != null)
                    {
                        obj.dailyRewardRsp = dailyRewardRsp;
                    }
                    continue;
                // Field 1651 is read into tournamentCreateReq. The MessageBody is created here if
                // no earlier known field created it.
                case 1651:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token143 = ProtoReader.StartSubItem(reader);
                    MsgTournamentCreateReq msgTournamentCreateReq = Read(obj.tournamentCreateReq, reader);
                    ProtoReader.EndSubItem(token143, reader);
                    MsgTournamentCreateReq tournamentCreateReq = msgTournamentCreateReq;
                    if (tournamentCreateReq != null)
                    {
                        obj.tournamentCreateReq = tournamentCreateReq;
                    }
                    continue;
                // Field 1652 is read into tournamentJoinReq. The sub-item is closed before the
                // field is set.
                case 1652:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token144 = ProtoReader.StartSubItem(reader);
                    MsgTournamentJoinReq msgTournamentJoinReq = Read(obj.tournamentJoinReq, reader);
                    ProtoReader.EndSubItem(token144, reader);
                    MsgTournamentJoinReq tournamentJoinReq = msgTournamentJoinReq;
                    if (tournamentJoinReq != null)
                    {
                        obj.tournamentJoinReq = tournamentJoinReq;
                    }
                    continue;
                // Field 1653 is read into tournamentStageReq. A null result leaves the stored
                // value in place.
                case 1653:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token145 = ProtoReader.StartSubItem(reader);
                    MsgTournamentStageReq msgTournamentStageReq = Read(obj.tournamentStageReq, reader);
                    ProtoReader.EndSubItem(token145, reader);
                    MsgTournamentStageReq tournamentStageReq = msgTournamentStageReq;
                    if (tournamentStageReq != null)
                    {
                        obj.tournamentStageReq = tournamentStageReq;
                    }
                    continue;
                // Field 1654 is read into tournamentQueryReq. A repeated 1654 hands back the
                // stored instance.
                case 1654:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token146 = ProtoReader.StartSubItem(reader);
                    MsgTournamentQueryReq msgTournamentQueryReq = Read(obj.tournamentQueryReq, reader);
                    ProtoReader.EndSubItem(token146, reader);
                    MsgTournamentQueryReq tournamentQueryReq = msgTournamentQueryReq;
                    if (tournamentQueryReq != null)
                    {
                        obj.tournamentQueryReq = tournamentQueryReq;
                    }
                    continue;
                // Field 1655 is read into tournamentQueryRsp. Its key 1655×8+2 = 13242 is below
                // 16384, so it still fits in two bytes.
                case 1655:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token147 = ProtoReader.StartSubItem(reader);
                    MsgTournamentQueryRsp msgTournamentQueryRsp = Read(obj.tournamentQueryRsp, reader);
                    ProtoReader.EndSubItem(token147, reader);
                    MsgTournamentQueryRsp tournamentQueryRsp = msgTournamentQueryRsp;
                    if (tournamentQueryRsp != null)
                    {
                        obj.tournamentQueryRsp = tournamentQueryRsp;
                    }
                    continue;
                // Field 1700 is read into pveResetReq. Numbers 1656 to 1699 have no arm and are
                // kept as extension data.
                case 1700:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token148 = ProtoReader.StartSubItem(reader);
                    MsgPveResetReq msgPveResetReq = Read(obj.pveResetReq, reader);
                    ProtoReader.EndSubItem(token148, reader);
                    MsgPveResetReq pveResetReq = msgPveResetReq;
                    if (pveResetReq != null)
                    {
                        obj.pveResetReq = pveResetReq;
                    }
                    continue;
                // Field 1701 reads a MsgRolResetReq into rolResetReq. The next arm is 5002, so
                // 1702 to 5001 go to extension data.
                case 1701:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token149 = ProtoReader.StartSubItem(reader);
                    MsgRolResetReq msgRolResetReq = Read(obj.rolResetReq, reader);
                    ProtoReader.EndSubItem(token149, reader);
                    MsgRolResetReq rolResetReq = msgRolResetReq;
                    if (rolResetReq != null)
                    {
                        obj.rolResetReq = rolResetReq;
                    }
                    continue;
                // Field 5002 is read into rtmInfoRsp. Numbers from 2048 on need three-byte keys:
                // 5002×8+2 = 40018 encodes as 0xD2 0xB8 0x02.
                case 5002:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token150 = ProtoReader.StartSubItem(reader);
                    MsgRtmInfoRsp msgRtmInfoRsp = Read(obj.rtmInfoRsp, reader);
                    ProtoReader.EndSubItem(token150, reader);
                    MsgRtmInfoRsp rtmInfoRsp = msgRtmInfoRsp;
                    if (rtmInfoRsp != null)
                    {
                        obj.rtmInfoRsp = rtmInfoRsp;
                    }
                    continue;
                // Field 5003 is read into changeWorldChannelReq. Its three-byte key is decoded
                // fully by ReadFieldHeader before the switch.
                case 5003:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token151 = ProtoReader.StartSubItem(reader);
                    MsgChangeWorldChannelReq msgChangeWorldChannelReq = Read(obj.changeWorldChannelReq, reader);
                    ProtoReader.EndSubItem(token151, reader);
                    MsgChangeWorldChannelReq changeWorldChannelReq = msgChangeWorldChannelReq;
                    if (changeWorldChannelReq != null)
                    {
                        obj.changeWorldChannelReq = changeWorldChannelReq;
                    }
                    continue;
                // Field 5004 is read into changeWorldChannelRsp. With 5003 also present, both are
                // set on the result.
                case 5004:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token152 = ProtoReader.StartSubItem(reader);
                    MsgChangeWorldChannelRsp msgChangeWorldChannelRsp = Read(obj.changeWorldChannelRsp, reader);
                    ProtoReader.EndSubItem(token152, reader);
                    MsgChangeWorldChannelRsp changeWorldChannelRsp = msgChangeWorldChannelRsp;
                    if (changeWorldChannelRsp != null)
                    {
                        obj.changeWorldChannelRsp = changeWorldChannelRsp;
                    }
                    continue;
                // Field 5005 is read into idNameMappingReq. A repeated 5005 is given the stored
                // instance.
                case 5005:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token153 = ProtoReader.StartSubItem(reader);
                    MsgIdNameMappingReq msgIdNameMappingReq = Read(obj.idNameMappingReq, reader);
                    ProtoReader.EndSubItem(token153, reader);
                    MsgIdNameMappingReq idNameMappingReq = msgIdNameMappingReq;
                    if (idNameMappingReq != null)
                    {
                        obj.idNameMappingReq = idNameMappingReq;
                    }
                    continue;
                // Field 5006 is read into idNameMappingRsp. A null from its overload keeps the
                // stored value.
                case 5006:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token154 = ProtoReader.StartSubItem(reader);
                    MsgIdNameMappingRsp msgIdNameMappingRsp = Read(obj.idNameMappingRsp, reader);
                    ProtoReader.EndSubItem(token154, reader);
                    MsgIdNameMappingRsp idNameMappingRsp = msgIdNameMappingRsp;
                    if (idNameMappingRsp != null)
                    {
                        obj.idNameMappingRsp = idNameMappingRsp;
                    }
                    continue;
                // Field 5007 reads a MsgClientError into clientError. The next arm is 10000, so
                // 5008 to 9999 end in extension data.
                case 5007:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token155 = ProtoReader.StartSubItem(reader);
                    MsgClientError msgClientError = Read(obj.clientError, reader);
                    ProtoReader.EndSubItem(token155, reader);
                    MsgClientError clientError = msgClientError;
                    if (clientError != null)
                    {
                        obj.clientError = clientError;
                    }
                    continue;
                // Field 10000 is read into exceptionRsp. Its key 80002 encodes as 0x82 0xF1 0x04,
                // since 80002 = 4×16384 + 113×128 + 2.
                case 10000:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token156 = ProtoReader.StartSubItem(reader);
                    MsgExceptionRsp msgExceptionRsp = Read(obj.exceptionRsp, reader);
                    ProtoReader.EndSubItem(token156, reader);
                    MsgExceptionRsp exceptionRsp = msgExceptionRsp;
                    if (exceptionRsp != null)
                    {
                        obj.exceptionRsp = exceptionRsp;
                    }
                    continue;
                // Field 10001 reads a MsgPreCalcResponse into preCalcRsp; the field name shortens
                // Response to Rsp.
                case 10001:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token157 = ProtoReader.StartSubItem(reader);
                    MsgPreCalcResponse msgPreCalcResponse = Read(obj.preCalcRsp, reader);
                    ProtoReader.EndSubItem(token157, reader);
                    MsgPreCalcResponse preCalcRsp = msgPreCalcResponse;
                    if (preCalcRsp != null)
                    {
                        obj.preCalcRsp = preCalcRsp;
                    }
                    continue;
                // Field 99004 reads a MsgSimpleTestReq into testSimpleReq, with Test and Simple in
                // the opposite order. Its key 792034 encodes as 0xE2 0xAB 0x30.
                case 99004:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token158 = ProtoReader.StartSubItem(reader);
                    MsgSimpleTestReq msgSimpleTestReq = Read(obj.testSimpleReq, reader);
                    ProtoReader.EndSubItem(token158, reader);
                    MsgSimpleTestReq testSimpleReq = msgSimpleTestReq;
                    if (testSimpleReq != null)
                    {
                        obj.testSimpleReq = testSimpleReq;
                    }
                    continue;
                // Field 99005 reads a MsgSimpleTestRsp into testSimpleRsp. Numbers 10002 to 99003
                // have no arm.
                case 99005:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token159 = ProtoReader.StartSubItem(reader);
                    MsgSimpleTestRsp msgSimpleTestRsp = Read(obj.testSimpleRsp, reader);
                    ProtoReader.EndSubItem(token159, reader);
                    MsgSimpleTestRsp testSimpleRsp = msgSimpleTestRsp;
                    if (testSimpleRsp != null)
                    {
                        obj.testSimpleRsp = testSimpleRsp;
                    }
                    continue;
                // Field 99006 is read into pvpRobotReq. This is separate from the pvp fields at
                // 821 to 828.
                case 99006:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token160 = ProtoReader.StartSubItem(reader);
                    MsgPvpRobotReq msgPvpRobotReq = Read(obj.pvpRobotReq, reader);
                    ProtoReader.EndSubItem(token160, reader);
                    MsgPvpRobotReq pvpRobotReq = msgPvpRobotReq;
                    if (pvpRobotReq != null)
                    {
                        obj.pvpRobotReq = pvpRobotReq;
                    }
                    continue;
                // Field 99007 is read into pvpRobotRsp and is the highest number with an arm; any
                // larger number goes to extension data.
                case 99007:
                    if (obj == null)
                    {
                        ProtoReader.NoteObject(obj = new MessageBody(), reader);
                    }
                    SubItemToken token161 = ProtoReader.StartSubItem(reader);
                    MsgPvpRobotRsp msgPvpRobotRsp = Read(obj.pvpRobotRsp, reader);
                    ProtoReader.EndSubItem(token161, reader);
                    MsgPvpRobotRsp pvpRobotRsp = msgPvpRobotRsp;
                    if (pvpRobotRsp != null)
                    {
                        obj.pvpRobotRsp = pvpRobotRsp;
                    }
                    continue;
            }
            // This point is reached only for a field number with no case, such as 1, 2, 5 or 100.
            // obj must exist before AppendExtensionData can store the field in it, so a
            // MessageBody built only from unknown fields is still created here.
            if (obj == null)
            {
                ProtoReader.NoteObject(obj = new MessageBody(), reader);
            }
            // AppendExtensionData consumes the current field's payload from the reader and keeps
            // it with obj. This lets the loop read the next header cleanly instead of misreading
            // the skipped bytes as one.
            reader.AppendExtensionData(obj);
        }
        // This covers input with no fields at all: with obj null and ReadFieldHeader returning 0
        // at once, the loop never runs, and this creates an empty MessageBody, so callers never
        // receive null.
        if (obj == null)
        {
            ProtoReader.NoteObject(obj = new MessageBody(), reader);
        }
        // The result is either the caller's instance, updated in place, or the one created in this
        // method, which was registered with NoteObject when it was made.
        return obj;
    }
}
