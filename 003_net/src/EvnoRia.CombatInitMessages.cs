/*
 * Encodes three combat messages (the battle-start request, its reply and the opponent-list
 * request) into protobuf wire format with protobuf-net's ProtoWriter, and decodes them with
 * ProtoReader. Each message has a matching Write and Read overload in this TypeModel. Nested
 * guardian, heroes, hero states and tower are handed to the overloads for those types, framed by
 * StartSubItem/EndSubItem so each body is length-prefixed. Writing emits fields in ascending
 * field-number order, skips optional fields whose Specified flag is clear, and ends by appending
 * unknown fields kept from an earlier read. Reading accepts fields in any order, creates the
 * message on the first field, and sets the matching Specified flag for each optional field it
 * sees.
 */
using System;
using System.Collections.Generic;
using ProtoBuf.Meta;

public sealed partial class EvnoRia : TypeModel {
    /// <summary>
    /// Serializes a battle-start request at the writer's current position, in ascending
    /// field-number order: 1 to 5, then 100, 102, 103, 104, 200 and 300.
    /// </summary>
    private static void Write(global::net.velmevel.proto.MsgCombatInitReq message, ProtoBuf.ProtoWriter writer) {
        // Rejects an object whose runtime type is a subclass before any byte is written, because
        // only the exact type's fields are encoded here.
        if (((object)((global::ProtoBuf.IExtensible)message)).GetType() != typeof(global::net.velmevel.proto.MsgCombatInitReq)) { ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatInitReq), ((object)((global::ProtoBuf.IExtensible)message)).GetType()); }
        global::net.velmevel.proto.BattleMode mode = message.@mode;
        // Mode has no Specified flag, so field 1 is always written, even for value 0. With mode 3
        // the bytes are 08 03: tag (1<<3)|0 = 8, then the value.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
        // Each known value is written explicitly. Anything outside 0–5, such as an int cast to
        // BattleMode, raises through ThrowEnumException instead of reaching the wire.
        switch ((int)mode) {
            case 0: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case 1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case 2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case 3: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case 4: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case 5: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, mode); break;
        }
        // An optional string goes out only when its Specified flag is set and the value is
        // non-null. A flag set over a null string writes nothing, so after a round trip that flag
        // reads back false.
        if (message.@campaignNameSpecified) {
            string campaignName = message.@campaignName;
            if (campaignName != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(campaignName, writer);
            }
        }
        // The encounter name follows the same flag-and-null rule, under field 3.
        if (message.@encounterNameSpecified) {
            string encounterName = message.@encounterName;
            if (encounterName != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(encounterName, writer);
            }
        }
        // Difficulty accepts only 0–4, one value fewer than mode, and the same throw guards values
        // outside that range.
        if (message.@encounterDifficultySpecified) {
            global::net.velmevel.proto.CampaignDifficulty difficulty = message.@encounterDifficulty;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
            switch ((int)difficulty) {
                case 0: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case 1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case 2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case 3: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                case 4: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, difficulty); break;
            }
        }
        // The guardian is gated only by null and has no Specified flag. Its tag is (5<<3)|2 = 42
        // (0x2A). StartSubItem opens a length-prefixed body, and EndSubItem completes the prefix
        // once the AllianceGuardianInfo Write overload has written the nested fields.
        global::net.velmevel.proto.AllianceGuardianInfo guardian = message.@guardian;
        if (guardian != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken guardianToken = ProtoBuf.ProtoWriter.StartSubItem((object)guardian, writer);
            Write(guardian, writer);
            ProtoBuf.ProtoWriter.EndSubItem(guardianToken, writer);
        }
        // Field numbers jump to 100 here. Tags above 15 need two varint bytes: field 100 as a
        // varint is tag 800, written A0 06, before the index value.
        if (message.@opponentUserIndexSpecified) {
            int opponentUserIndex = message.@opponentUserIndex;
            ProtoBuf.ProtoWriter.WriteFieldHeader(100, global::ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt32(opponentUserIndex, writer);
        }
        // isRevenge is written as a varint 0 or 1, and only when its flag is set, so an explicitly
        // set false still reaches the wire.
        if (message.@isRevengeSpecified) {
            bool isRevenge = message.@isRevenge;
            ProtoBuf.ProtoWriter.WriteFieldHeader(102, global::ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(isRevenge, writer);
        }
        // The revenge id string is gated by both its flag and null, under field 103.
        if (message.@revengeIdSpecified) {
            string revengeId = message.@revengeId;
            if (revengeId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(103, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(revengeId, writer);
            }
        }
        // The battle id is a plain varint, not zigzag, so a negative id takes the full ten bytes
        // while small positive ids take one or two.
        if (message.@revengeBattleIdSpecified) {
            long revengeBattleId = message.@revengeBattleId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(104, global::ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(revengeBattleId, writer);
        }
        // The dungeon id goes under field 200, whose tag (200<<3)|2 = 1602 is written C2 0C.
        if (message.@dungeonIdSpecified) {
            string dungeonId = message.@dungeonId;
            if (dungeonId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(200, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(dungeonId, writer);
            }
        }
        // Field 300 as a length-delimited string has tag 2402, written E2 12, followed by the byte
        // length and the UTF-8 text.
        if (message.@tournamentIdSpecified) {
            string tournamentId = message.@tournamentId;
            if (tournamentId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(300, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(tournamentId, writer);
            }
        }
        // Re-emits, after all known fields, any fields this code does not recognise that a
        // previous Read kept as extension data, so they pass through unchanged.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Decodes into the given message, or into a new one if it is null, and returns it. Passing an
    /// existing instance merges, so fields absent from the stream keep their earlier values.
    /// </summary>
    private static global::net.velmevel.proto.MsgCombatInitReq Read(global::net.velmevel.proto.MsgCombatInitReq message, ProtoBuf.ProtoReader reader) {
        // These locals hold a decoded enum between the range check and the assignment. A default
        // is never stored unless the matching field actually arrives.
        global::net.velmevel.proto.BattleMode mode = default(global::net.velmevel.proto.BattleMode);
        global::net.velmevel.proto.CampaignDifficulty difficulty = default(global::net.velmevel.proto.CampaignDifficulty);
        int field;
        // ReadFieldHeader returns 0 at the end of the stream or of the enclosing sub-item, which
        // ends the loop. A scalar field that appears twice simply overwrites the earlier value.
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    // The message is created on the first field and registered with the reader
                    // through NoteObject. Every case repeats this step so that whichever field
                    // comes first triggers it.
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    int value = reader.ReadInt32();
                    // A wire value outside 0–5, such as 6, raises through ThrowEnumException
                    // rather than being cast to an undefined mode.
                    switch (value) {
                        case 0: mode = (global::net.velmevel.proto.BattleMode)0; break;
                        case 1: mode = (global::net.velmevel.proto.BattleMode)1; break;
                        case 2: mode = (global::net.velmevel.proto.BattleMode)2; break;
                        case 3: mode = (global::net.velmevel.proto.BattleMode)3; break;
                        case 4: mode = (global::net.velmevel.proto.BattleMode)4; break;
                        case 5: mode = (global::net.velmevel.proto.BattleMode)5; break;
                        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.BattleMode), value); break;
                    }
                    message.@mode = mode;
                    continue;
                }
                case 2: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string campaignName = reader.ReadString();
                    if (campaignName != null) { message.@campaignName = campaignName; }
                    // Seeing the field at all marks it Specified, which is what lets Write emit it
                    // again on the next round trip.
                    message.@campaignNameSpecified = true;
                    continue;
                }
                case 3: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string encounterName = reader.ReadString();
                    if (encounterName != null) { message.@encounterName = encounterName; }
                    message.@encounterNameSpecified = true;
                    continue;
                }
                case 4: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    int value = reader.ReadInt32();
                    // Difficulty wire values are checked against 0–4 before use. The Specified
                    // flag is set only after a valid value has been stored.
                    switch (value) {
                        case 0: difficulty = (global::net.velmevel.proto.CampaignDifficulty)0; break;
                        case 1: difficulty = (global::net.velmevel.proto.CampaignDifficulty)1; break;
                        case 2: difficulty = (global::net.velmevel.proto.CampaignDifficulty)2; break;
                        case 3: difficulty = (global::net.velmevel.proto.CampaignDifficulty)3; break;
                        case 4: difficulty = (global::net.velmevel.proto.CampaignDifficulty)4; break;
                        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.CampaignDifficulty), value); break;
                    }
                    message.@encounterDifficulty = difficulty;
                    message.@encounterDifficultySpecified = true;
                    continue;
                }
                case 5: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    // The guardian already on the message is passed in so that its Read overload
                    // merges into it. A second field 5 in the same stream therefore updates the
                    // same object rather than replacing it.
                    global::net.velmevel.proto.AllianceGuardianInfo existingGuardian = message.@guardian;
                    // StartSubItem reads the length prefix and limits the reader to that many
                    // bytes, so the nested Read loop stops at the guardian's end. EndSubItem then
                    // restores the outer limit.
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); global::net.velmevel.proto.AllianceGuardianInfo readGuardian = Read(existingGuardian, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::net.velmevel.proto.AllianceGuardianInfo guardian = readGuardian;
                    if (guardian != null) { message.@guardian = guardian; }
                    continue;
                }
                case 100: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    // The opponent index is stored as read, with no range check, and its flag is
                    // set.
                    int opponentUserIndex = reader.ReadInt32();
                    message.@opponentUserIndex = opponentUserIndex;
                    message.@opponentUserIndexSpecified = true;
                    continue;
                }
                case 102: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    bool isRevenge = reader.ReadBoolean();
                    message.@isRevenge = isRevenge;
                    message.@isRevengeSpecified = true;
                    continue;
                }
                case 103: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string revengeId = reader.ReadString();
                    if (revengeId != null) { message.@revengeId = revengeId; }
                    message.@revengeIdSpecified = true;
                    continue;
                }
                case 104: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    // The battle id is read back as a signed 64-bit varint, matching WriteInt64 on
                    // the sending side.
                    long revengeBattleId = reader.ReadInt64();
                    message.@revengeBattleId = revengeBattleId;
                    message.@revengeBattleIdSpecified = true;
                    continue;
                }
                case 200: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string dungeonId = reader.ReadString();
                    if (dungeonId != null) { message.@dungeonId = dungeonId; }
                    message.@dungeonIdSpecified = true;
                    continue;
                }
                case 300: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string tournamentId = reader.ReadString();
                    if (tournamentId != null) { message.@tournamentId = tournamentId; }
                    message.@tournamentIdSpecified = true;
                    continue;
                }
                // Any other field number, including 101 and numbers between the known ones, is
                // kept in the message's extension data so that Write can re-emit it later.
                default: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
            }
        }
        // With empty input the loop never runs, yet this still creates an empty message, so Read
        // never returns null.
        if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitReq created = new global::net.velmevel.proto.MsgCombatInitReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
        return message;
    }
    /// <summary>
    /// Serializes the server's reply. Its numbering differs from the request: mode is at 2 and the
    /// campaign name at 3, so field numbers cannot be copied between the two.
    /// </summary>
    private static void Write(global::net.velmevel.proto.MsgCombatInitRsp message, ProtoBuf.ProtoWriter writer) {
        if (((object)((global::ProtoBuf.IExtensible)message)).GetType() != typeof(global::net.velmevel.proto.MsgCombatInitRsp)) { ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatInitRsp), ((object)((global::ProtoBuf.IExtensible)message)).GetType()); }
        // battleId has no flag and is always written, even when zero. A zero id gives 08 00.
        long battleId = message.@battleId;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteInt64(battleId, writer);
        // Mode is again unconditional, now under tag 0x10 ((2<<3)|0), with the same 0–5 check.
        global::net.velmevel.proto.BattleMode mode = message.@mode;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, writer);
        switch ((int)mode) {
            case 0: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
            case 1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
            case 2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
            case 3: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
            case 4: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
            case 5: ProtoBuf.ProtoWriter.WriteInt32(5, writer); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, mode); break;
        }
        if (message.@campaignNameSpecified) {
            string campaignName = message.@campaignName;
            if (campaignName != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(campaignName, writer);
            }
        }
        if (message.@encounterNameSpecified) {
            string encounterName = message.@encounterName;
            if (encounterName != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(encounterName, writer);
            }
        }
        // Difficulty sits at field 5 here, tag 0x28, with the same 0–4 check as in the request.
        if (message.@encounterDifficultySpecified) {
            global::net.velmevel.proto.CampaignDifficulty difficulty = message.@encounterDifficulty;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
            switch ((int)difficulty) {
                case 0: ProtoBuf.ProtoWriter.WriteInt32(0, writer); break;
                case 1: ProtoBuf.ProtoWriter.WriteInt32(1, writer); break;
                case 2: ProtoBuf.ProtoWriter.WriteInt32(2, writer); break;
                case 3: ProtoBuf.ProtoWriter.WriteInt32(3, writer); break;
                case 4: ProtoBuf.ProtoWriter.WriteInt32(4, writer); break;
                default: ProtoBuf.ProtoWriter.ThrowEnumException(writer, difficulty); break;
            }
        }
        // The reply carries the opponent as a string id at field 6, where the request used an int
        // index at field 100.
        if (message.@opponentUserIdSpecified) {
            string opponentUserId = message.@opponentUserId;
            if (opponentUserId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(opponentUserId, writer);
            }
        }
        // A null or empty hero list writes nothing. Otherwise every hero gets its own field-7
        // header and length-prefixed body, since message entries are never packed. With three
        // heroes, field 7 appears three times in a row.
        List<global::net.velmevel.proto.MemHero> playerHeroes = message.@playerHeroes;
        if (playerHeroes != null) {
            // The struct enumerator is disposed in finally. Changing the list while it is being
            // written makes MoveNext throw InvalidOperationException.
            List<global::net.velmevel.proto.MemHero>.Enumerator playerHeroEnumerator = playerHeroes.GetEnumerator();
            try { global::net.velmevel.proto.MemHero playerHero;
                while (playerHeroEnumerator.MoveNext()) {
                    playerHero = playerHeroEnumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken playerHeroToken = ProtoBuf.ProtoWriter.StartSubItem((object)playerHero, writer);
                    Write(playerHero, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(playerHeroToken, writer);
                }
            }
            finally { playerHeroEnumerator.Dispose(); }
        }
        // The scene string sits between the hero lists at field 8, keeping the output in
        // field-number order.
        if (message.@sceneSpecified) {
            string scene = message.@scene;
            if (scene != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(scene, writer);
            }
        }
        // configuredHeros keeps its property name as it is. Its entries are written in list order
        // as field 9, using the BattleHero overload.
        List<global::net.velmevel.proto.BattleHero> configuredHeroes = message.@configuredHeros;
        if (configuredHeroes != null) {
            List<global::net.velmevel.proto.BattleHero>.Enumerator configuredHeroEnumerator = configuredHeroes.GetEnumerator();
            try { global::net.velmevel.proto.BattleHero configuredHero;
                while (configuredHeroEnumerator.MoveNext()) {
                    configuredHero = configuredHeroEnumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken configuredHeroToken = ProtoBuf.ProtoWriter.StartSubItem((object)configuredHero, writer);
                    Write(configuredHero, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(configuredHeroToken, writer);
                }
            }
            finally { configuredHeroEnumerator.Dispose(); }
        }
        // Hero states follow the same one-header-per-item pattern under field 10, and their list
        // order is kept on the wire.
        List<global::net.velmevel.proto.CombatHeroState> states = message.@state;
        if (states != null) {
            List<global::net.velmevel.proto.CombatHeroState>.Enumerator stateEnumerator = states.GetEnumerator();
            try { global::net.velmevel.proto.CombatHeroState heroState;
                while (stateEnumerator.MoveNext()) {
                    heroState = stateEnumerator.Current;
                    ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.String, writer);
                    ProtoBuf.SubItemToken heroStateToken = ProtoBuf.ProtoWriter.StartSubItem((object)heroState, writer);
                    Write(heroState, writer);
                    ProtoBuf.ProtoWriter.EndSubItem(heroStateToken, writer);
                }
            }
            finally { stateEnumerator.Dispose(); }
        }
        // The tower is a single optional sub-message gated only by null, framed the same way as
        // the guardian in the request.
        global::net.velmevel.proto.ShootingTower shootingTower = message.@shootingTower;
        if (shootingTower != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.String, writer);
            ProtoBuf.SubItemToken shootingTowerToken = ProtoBuf.ProtoWriter.StartSubItem((object)shootingTower, writer);
            Write(shootingTower, writer);
            ProtoBuf.ProtoWriter.EndSubItem(shootingTowerToken, writer);
        }
        // The realm id is the last known field (12), written only when its flag is set and the
        // value is non-null.
        if (message.@realmIdSpecified) {
            string realmId = message.@realmId;
            if (realmId != null) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, global::ProtoBuf.WireType.String, writer); ProtoBuf.ProtoWriter.WriteString(realmId, writer);
            }
        }
        // Unknown fields kept by Read are written last, after field 12.
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Decodes the reply with the same creation and merge rules as the request's Read, plus list
    /// handling for fields 7, 9 and 10.
    /// </summary>
    private static global::net.velmevel.proto.MsgCombatInitRsp Read(global::net.velmevel.proto.MsgCombatInitRsp message, ProtoBuf.ProtoReader reader) {
        global::net.velmevel.proto.BattleMode mode = default(global::net.velmevel.proto.BattleMode);
        global::net.velmevel.proto.CampaignDifficulty difficulty = default(global::net.velmevel.proto.CampaignDifficulty);
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    long battleId = reader.ReadInt64();
                    message.@battleId = battleId;
                    continue;
                }
                // The mode wire value must be 0–5, otherwise ThrowEnumException raises. The mode
                // has no flag to set.
                case 2: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    int value = reader.ReadInt32();
                    switch (value) {
                        case 0: mode = (global::net.velmevel.proto.BattleMode)0; break;
                        case 1: mode = (global::net.velmevel.proto.BattleMode)1; break;
                        case 2: mode = (global::net.velmevel.proto.BattleMode)2; break;
                        case 3: mode = (global::net.velmevel.proto.BattleMode)3; break;
                        case 4: mode = (global::net.velmevel.proto.BattleMode)4; break;
                        case 5: mode = (global::net.velmevel.proto.BattleMode)5; break;
                        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.BattleMode), value); break;
                    }
                    message.@mode = mode;
                    continue;
                }
                case 3: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string campaignName = reader.ReadString();
                    if (campaignName != null) { message.@campaignName = campaignName; }
                    message.@campaignNameSpecified = true;
                    continue;
                }
                case 4: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string encounterName = reader.ReadString();
                    if (encounterName != null) { message.@encounterName = encounterName; }
                    message.@encounterNameSpecified = true;
                    continue;
                }
                case 5: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    int value = reader.ReadInt32();
                    switch (value) {
                        case 0: difficulty = (global::net.velmevel.proto.CampaignDifficulty)0; break;
                        case 1: difficulty = (global::net.velmevel.proto.CampaignDifficulty)1; break;
                        case 2: difficulty = (global::net.velmevel.proto.CampaignDifficulty)2; break;
                        case 3: difficulty = (global::net.velmevel.proto.CampaignDifficulty)3; break;
                        case 4: difficulty = (global::net.velmevel.proto.CampaignDifficulty)4; break;
                        default: reader.ThrowEnumException(typeof(global::net.velmevel.proto.CampaignDifficulty), value); break;
                    }
                    message.@encounterDifficulty = difficulty;
                    message.@encounterDifficultySpecified = true;
                    continue;
                }
                case 6: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string opponentUserId = reader.ReadString();
                    if (opponentUserId != null) { message.@opponentUserId = opponentUserId; }
                    message.@opponentUserIdSpecified = true;
                    continue;
                }
                case 7: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    List<global::net.velmevel.proto.MemHero> playerHeroes;
                    {
                        // Items are appended to the list the message already holds, so merging a
                        // second payload extends the heroes rather than replacing them.
                        playerHeroes = message.@playerHeroes;
                        if (playerHeroes == null) { playerHeroes = new List<global::net.velmevel.proto.MemHero>(); }
                        // The current field number is captured so that TryReadFieldHeader consumes
                        // the next header only if it belongs to the same field. A different header
                        // is left for the outer loop.
                        int fieldNumber = reader.FieldNumber;
                        // This is a do-while because the outer loop has already read the first
                        // item's header. Each item starts from default (null), so a fresh MemHero
                        // is built per entry. Three adjacent field-7 entries are read in one pass,
                        // while a field 7 that reappears after field 8 re-enters this case and
                        // appends further.
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); global::net.velmevel.proto.MemHero playerHero = Read(default(global::net.velmevel.proto.MemHero), reader); ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            playerHeroes.Add(playerHero);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                }
                case 8: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string scene = reader.ReadString();
                    if (scene != null) { message.@scene = scene; }
                    message.@sceneSpecified = true;
                    continue;
                }
                case 9: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    List<global::net.velmevel.proto.BattleHero> configuredHeroes;
                    {
                        // BattleHero entries use the same append-and-loop pattern as field 7.
                        configuredHeroes = message.@configuredHeros;
                        if (configuredHeroes == null) { configuredHeroes = new List<global::net.velmevel.proto.BattleHero>(); }
                        int fieldNumber = reader.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); global::net.velmevel.proto.BattleHero configuredHero = Read(default(global::net.velmevel.proto.BattleHero), reader); ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            configuredHeroes.Add(configuredHero);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                }
                case 10: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    List<global::net.velmevel.proto.CombatHeroState> states;
                    {
                        // Hero states are read the same way, and wire order becomes list order.
                        states = message.@state;
                        if (states == null) { states = new List<global::net.velmevel.proto.CombatHeroState>(); }
                        int fieldNumber = reader.FieldNumber;
                        do {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); global::net.velmevel.proto.CombatHeroState heroState = Read(default(global::net.velmevel.proto.CombatHeroState), reader); ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            states.Add(heroState);
                        } while (reader.TryReadFieldHeader(fieldNumber));
                    }
                    continue;
                }
                case 11: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    // Passing in the existing tower merges repeated field-11 data into one object,
                    // as the request does for the guardian.
                    global::net.velmevel.proto.ShootingTower existingTower = message.@shootingTower;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader); global::net.velmevel.proto.ShootingTower readTower = Read(existingTower, reader); ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    global::net.velmevel.proto.ShootingTower shootingTower = readTower;
                    if (shootingTower != null) { message.@shootingTower = shootingTower; }
                    continue;
                }
                case 12: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    string realmId = reader.ReadString();
                    if (realmId != null) { message.@realmId = realmId; }
                    message.@realmIdSpecified = true;
                    continue;
                }
                // Unknown fields, for instance any number above 12, are kept as extension data.
                default: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
            }
        }
        // Ensures a non-null result even for an empty payload.
        if ((object)message == null) { global::net.velmevel.proto.MsgCombatInitRsp created = new global::net.velmevel.proto.MsgCombatInitRsp(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
        return message;
    }
    /// <summary>
    /// Serializes the opponent-list request, which carries a single flag.
    /// </summary>
    private static void Write(global::net.velmevel.proto.MsgCombatOpponentListReq message, ProtoBuf.ProtoWriter writer) {
        if (((object)((global::ProtoBuf.IExtensible)message)).GetType() != typeof(global::net.velmevel.proto.MsgCombatOpponentListReq)) { ThrowUnexpectedSubtype(typeof(global::net.velmevel.proto.MsgCombatOpponentListReq), ((object)((global::ProtoBuf.IExtensible)message)).GetType()); }
        // isGetCurrent has no Specified flag, so it is always written: false encodes as 08 00 and
        // true as 08 01.
        bool isGetCurrent = message.@isGetCurrent;
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer); ProtoBuf.ProtoWriter.WriteBoolean(isGetCurrent, writer);
        ProtoBuf.ProtoWriter.AppendExtensionData((ProtoBuf.IExtensible)message, writer);
    }
    /// <summary>
    /// Reads the flag if it is present. A payload without field 1 leaves isGetCurrent as the
    /// message already had it.
    /// </summary>
    private static global::net.velmevel.proto.MsgCombatOpponentListReq Read(global::net.velmevel.proto.MsgCombatOpponentListReq message, ProtoBuf.ProtoReader reader) {
        int field;
        while ((field = reader.ReadFieldHeader()) > 0) {
            switch (field) {
                case 1: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatOpponentListReq created = new global::net.velmevel.proto.MsgCombatOpponentListReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    bool isGetCurrent = reader.ReadBoolean();
                    message.@isGetCurrent = isGetCurrent;
                    continue;
                }
                default: {
                    if ((object)message == null) { global::net.velmevel.proto.MsgCombatOpponentListReq created = new global::net.velmevel.proto.MsgCombatOpponentListReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
                    // Every field other than 1 is kept as extension data for later re-emission.
                    reader.AppendExtensionData((ProtoBuf.IExtensible)message);
                    continue;
                }
            }
        }
        // Returns a new, empty message when the input has no fields.
        if ((object)message == null) { global::net.velmevel.proto.MsgCombatOpponentListReq created = new global::net.velmevel.proto.MsgCombatOpponentListReq(); ProtoBuf.ProtoReader.NoteObject(created, reader); message = created; }
        return message;
    }
}
