using System;
using System.Collections.Generic;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel {
    /// <summary>
    /// Reads a Mailbox message until ReadFieldHeader returns zero, which protobuf-net does at the
    /// end of the input or of the enclosing sub-item. A non-null obj is filled in place, so fields
    /// absent from the stream keep their prior values. With a null obj and an empty message, the
    /// check after the loop still returns a fresh, registered Mailbox rather than null.
    /// </summary>
    private static net.velmevel.proto.Mailbox Read(net.velmevel.proto.Mailbox obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    // Creation waits for the first field so the object is registered with
                    // NoteObject as soon as it exists. The same block repeats in every case
                    // because any field may arrive first on the wire.
                    if (obj == null) {
                        net.velmevel.proto.Mailbox created = new net.velmevel.proto.Mailbox();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Field 1 is a plain varint: a tag byte of 0x08 followed by 0x2A sets
                    // availableMailId to 42.
                    obj.availableMailId = source.ReadInt32();
                    break;

                case 2:
                    if (obj == null) {
                        net.velmevel.proto.Mailbox created = new net.velmevel.proto.Mailbox();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.unreadMailNum = source.ReadInt32();
                    // The Specified flag records that field 2 was present on the wire, so an
                    // explicit zero unread count can be told apart from a message that never
                    // carried the field.
                    obj.unreadMailNumSpecified = true;
                    break;

                case 3:
                    if (obj == null) {
                        net.velmevel.proto.Mailbox created = new net.velmevel.proto.Mailbox();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    List<net.velmevel.proto.Mail> mails = obj.mails;
                    if (mails == null) {
                        mails = new List<net.velmevel.proto.Mail>();
                    }
                    // Keeps the current field number so the loop below consumes adjacent field-3
                    // entries in one pass. TryReadFieldHeader only advances when the next header
                    // carries that same number, so three back-to-back mails are read here, and a
                    // header for any other field ends the loop and is left for the outer while.
                    int index = source.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each Mail is read into a fresh object by passing null, so repeated
                        // entries never merge into one another. StartSubItem and EndSubItem bound
                        // the nested read to that entry's length prefix.
                        net.velmevel.proto.Mail item = Read((net.velmevel.proto.Mail)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        mails.Add(item);
                    } while (source.TryReadFieldHeader(index));
                    break;

                default:
                    if (obj == null) {
                        net.velmevel.proto.Mailbox created = new net.velmevel.proto.Mailbox();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Unrecognised field numbers are copied into the object's extension data
                    // rather than skipped. continue and break behave the same here because the
                    // switch is the loop body's only statement.
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        // Reached with a null obj only when the message had no fields at all, for example a
        // zero-length sub-item.
        if (obj == null) {
            net.velmevel.proto.Mailbox created = new net.velmevel.proto.Mailbox();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a MailOp as field 1 with the varint wire type, so MAIL_CLAIM produces the two bytes
    /// 0x08 0x01. The switch maps each member to its wire number explicitly instead of casting, so
    /// the number on the wire does not depend on the enum's underlying values. A value outside the
    /// three listed members throws after the header has already been written.
    /// </summary>
    private static void Write(net.velmevel.proto.MailOp value, ProtoBuf.ProtoWriter dest) {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);

        switch (value) {
            case net.velmevel.proto.MailOp.MAIL_READ:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;

            case net.velmevel.proto.MailOp.MAIL_CLAIM:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;

            case net.velmevel.proto.MailOp.MAIL_DELETE:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;

            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, value);
                break;
        }
    }

    /// <summary>
    /// Decodes a bare varint into a MailOp without reading a field header first, so the caller must
    /// already have consumed the header. The incoming value parameter is not consulted: the result
    /// starts at the enum's default and is replaced by the matching member. Raw 2 yields
    /// MAIL_DELETE, while 3 or a negative number reaches the default branch and throws.
    /// </summary>
    private static net.velmevel.proto.MailOp Read(net.velmevel.proto.MailOp value, ProtoBuf.ProtoReader source) {
        net.velmevel.proto.MailOp none = new net.velmevel.proto.MailOp();

        int rawValue = source.ReadInt32();
        switch (rawValue) {
            case 0:
                none = net.velmevel.proto.MailOp.MAIL_READ;
                break;

            case 1:
                none = net.velmevel.proto.MailOp.MAIL_CLAIM;
                break;

            case 2:
                none = net.velmevel.proto.MailOp.MAIL_DELETE;
                break;

            default:
                source.ThrowEnumException(typeof(net.velmevel.proto.MailOp), rawValue);
                break;
        }
        return none;
    }

    /// <summary>
    /// Writes a MatchRecord in field order 1 through 8, then 10 through 12. Only exact MatchRecord
    /// instances are accepted, so a derived type throws before any bytes are written. Numeric, enum
    /// and boolean fields are written every time, even when zero, while the two strings and the two
    /// nested players are written only when non-null.
    /// </summary>
    private static void Write(net.velmevel.proto.MatchRecord value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(net.velmevel.proto.MatchRecord)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MatchRecord), value.GetType());
        }
        long battleId = value.battleId;
        // Field 1 is an int64 varint: a battleId of 300 encodes as header 0x08 followed by 0xAC
        // 0x02.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(battleId, dest);
        // A null opponentId leaves field 2 out of the stream entirely, so a reader keeps whatever
        // value its target object already held.
        if (value.opponentId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.opponentId, dest);
        }
        if (value.revengeId != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.revengeId, dest);
        }
        int score = value.score;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(score, dest);
        long endTime = value.endTime;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt64(endTime, dest);
        // ratingChanged can be negative. As an int32 varint, a negative number is sign-extended to
        // 64 bits, so -3 takes ten bytes after the header 0x30, while +3 takes one.
        int ratingChanged = value.ratingChanged;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(ratingChanged, dest);
        net.velmevel.proto.BattleMode mode = value.mode;
        // The header is written before the switch, so an unknown BattleMode throws after its tag
        // has already gone into the output.
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
        // BattleMode members map to 0 through 5 in the order listed; BATTLE_MODE_DUNGEON, for
        // example, goes out as header 0x38 followed by 0x04.
        switch (mode) {
            case net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;

            case net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;

            case net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;

            case net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;

            case net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;

            case net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;

            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, mode);
                break;
        }
        net.velmevel.proto.CombatResult result = value.result;
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
        // CombatResult uses field 8, header 0x40, with values 0 through 3, so a Victory is written
        // as 0x40 0x01.
        switch (result) {
            case net.velmevel.proto.CombatResult.CombatResult_Unknown:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;

            case net.velmevel.proto.CombatResult.CombatResult_Victory:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;

            case net.velmevel.proto.CombatResult.CombatResult_Defeat:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;

            case net.velmevel.proto.CombatResult.CombatResult_Retreat:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;

            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, result);
                break;
        }
        // Field 10 holds the attacker as a length-delimited sub-message. StartSubItem opens it,
        // the BattleInfoPlayer overload writes its fields, and EndSubItem closes it with the same
        // token, so the three calls must stay paired and in this order.
        if (value.attacker != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(value.attacker, dest);
            Write(value.attacker, dest);
            ProtoBuf.ProtoWriter.EndSubItem(token, dest);
        }
        // The defender follows the same pattern under field 11 and uses its own token, so the two
        // sub-items are opened and closed independently.
        if (value.defender != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.String, dest);
            ProtoBuf.SubItemToken defenderToken = ProtoBuf.ProtoWriter.StartSubItem(value.defender, dest);
            Write(value.defender, dest);
            ProtoBuf.ProtoWriter.EndSubItem(defenderToken, dest);
        }
        // hasBeenRevenged is always emitted; true writes 0x60 0x01 and false writes 0x60 0x00.
        bool hasBeenRevenged = value.hasBeenRevenged;
        ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(hasBeenRevenged, dest);
        // Extension data kept on read is appended after the known fields, so unknown fields
        // survive a read-then-write round trip.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads a MatchRecord, filling obj in place when one is passed. Enum fields are decoded into
    /// locals declared outside the loop and then copied onto the object. Nested players are read
    /// with the current attacker or defender as the target.
    /// </summary>
    private static net.velmevel.proto.MatchRecord Read(net.velmevel.proto.MatchRecord obj, ProtoBuf.ProtoReader source) {
        // These locals start at each enum's default value and reach obj only when field 7 or 8
        // actually appears and decodes to a listed member.
        net.velmevel.proto.BattleMode mode = new net.velmevel.proto.BattleMode();
        net.velmevel.proto.CombatResult result = new net.velmevel.proto.CombatResult();
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.battleId = source.ReadInt64();
                    break;

                case 2:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // ReadString's result is stored only when non-null, so a present field never
                    // clears an existing opponentId to null.
                    string opponentId = source.ReadString();
                    if (opponentId != null) {
                        obj.opponentId = opponentId;
                    }
                    break;

                case 3:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    string revengeId = source.ReadString();
                    if (revengeId != null) {
                        obj.revengeId = revengeId;
                    }
                    break;

                case 4:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.score = source.ReadInt32();
                    break;

                case 5:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.endTime = source.ReadInt64();
                    break;

                case 6:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.ratingChanged = source.ReadInt32();
                    break;

                case 7:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // The raw varint is mapped back through the same table the writer uses: 4
                    // becomes BATTLE_MODE_DUNGEON, and 6 or any other unlisted value throws before
                    // obj.mode is touched.
                    int modeValue = source.ReadInt32();
                    switch (modeValue) {
                        case 0:
                            mode = net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN;
                            break;

                        case 1:
                            mode = net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE;
                            break;

                        case 2:
                            mode = net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER;
                            break;

                        case 3:
                            mode = net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL;
                            break;

                        case 4:
                            mode = net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON;
                            break;

                        case 5:
                            mode = net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT;
                            break;

                        default:
                            source.ThrowEnumException(typeof(net.velmevel.proto.BattleMode), modeValue);
                            break;
                    }
                    obj.mode = mode;
                    break;

                case 8:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Values 0 to 3 map back to Unknown, Victory, Defeat and Retreat; anything
                    // else throws and leaves obj.result unchanged.
                    int resultValue = source.ReadInt32();
                    switch (resultValue) {
                        case 0:
                            result = net.velmevel.proto.CombatResult.CombatResult_Unknown;
                            break;

                        case 1:
                            result = net.velmevel.proto.CombatResult.CombatResult_Victory;
                            break;

                        case 2:
                            result = net.velmevel.proto.CombatResult.CombatResult_Defeat;
                            break;

                        case 3:
                            result = net.velmevel.proto.CombatResult.CombatResult_Retreat;
                            break;

                        default:
                            source.ThrowEnumException(typeof(net.velmevel.proto.CombatResult), resultValue);
                            break;
                    }
                    obj.result = result;
                    break;

                case 10:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // The current attacker, possibly null, is handed to the nested Read as its
                    // target. The object that Read returns replaces obj.attacker only when it is
                    // non-null, so a null return keeps the old attacker.
                    net.velmevel.proto.BattleInfoPlayer attacker = obj.attacker;
                    ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                    net.velmevel.proto.BattleInfoPlayer readAttacker = Read(attacker, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    net.velmevel.proto.BattleInfoPlayer attackerResult = readAttacker;
                    if (attackerResult != null) {
                        obj.attacker = attackerResult;
                    }
                    break;

                case 11:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    net.velmevel.proto.BattleInfoPlayer defender = obj.defender;
                    // Reuses the token variable declared in the field-10 section, since all
                    // sections of a C# switch share one scope. It is assigned here before use, so
                    // the order in which fields 10 and 11 arrive does not matter.
                    token = ProtoBuf.ProtoReader.StartSubItem(source);
                    net.velmevel.proto.BattleInfoPlayer readDefender = Read(defender, source);
                    ProtoBuf.ProtoReader.EndSubItem(token, source);
                    net.velmevel.proto.BattleInfoPlayer player = readDefender;
                    if (player != null) {
                        obj.defender = player;
                    }
                    break;

                case 12:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    obj.hasBeenRevenged = source.ReadBoolean();
                    break;

                default:
                    if (obj == null) {
                        net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Any field number without a case above, including fields this type has no
                    // member for, is kept as extension data and written out again by the matching
                    // Write.
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            net.velmevel.proto.MatchRecord created = new net.velmevel.proto.MatchRecord();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes the two repeated sub-message lists as fields 1 and 2. Each element gets its own
    /// header and length-delimited body, so three armory items produce three separate field-1
    /// entries. A null list and an empty list both write nothing, so the two cannot be told apart
    /// on the wire.
    /// </summary>
    private static void Write(net.velmevel.proto.MemArmoryMgr value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(net.velmevel.proto.MemArmoryMgr)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MemArmoryMgr), value.GetType());
        }
        if (value.armoryItems != null) {
            // The List's struct enumerator is used directly, so adding to or removing from
            // armoryItems while this loop runs makes MoveNext throw.
            List<net.velmevel.proto.MenArmoryItem>.Enumerator enumerator = value.armoryItems.GetEnumerator();
            while (enumerator.MoveNext()) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                Write(enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        if (value.armoryEquipped != null) {
            List<net.velmevel.proto.MenUnitEquipInfo>.Enumerator equippedEnumerator = value.armoryEquipped.GetEnumerator();
            while (equippedEnumerator.MoveNext()) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken equippedToken = ProtoBuf.ProtoWriter.StartSubItem(equippedEnumerator.Current, dest);
                Write(equippedEnumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(equippedToken, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads armory items as field 1 and equipped entries as field 2, each as a run of
    /// sub-messages. Entries of one field that arrive split by other fields re-enter their case and
    /// are read as another run.
    /// </summary>
    private static net.velmevel.proto.MemArmoryMgr Read(net.velmevel.proto.MemArmoryMgr obj, ProtoBuf.ProtoReader source) {
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        net.velmevel.proto.MemArmoryMgr created = new net.velmevel.proto.MemArmoryMgr();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    List<net.velmevel.proto.MenArmoryItem> armoryItems = obj.armoryItems;
                    if (armoryItems == null) {
                        armoryItems = new List<net.velmevel.proto.MenArmoryItem>();
                    }
                    // The captured number limits the do-while to consecutive field-1 headers; the
                    // first header has already been consumed by the outer loop, which is why the
                    // body runs once before any check.
                    int index = source.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each armory item is read into a new instance by passing null, and its
                        // bytes are bounded by the sub-item token.
                        net.velmevel.proto.MenArmoryItem item = Read((net.velmevel.proto.MenArmoryItem)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        armoryItems.Add(item);
                    } while (source.TryReadFieldHeader(index));
                    break;

                case 2:
                    if (obj == null) {
                        net.velmevel.proto.MemArmoryMgr created = new net.velmevel.proto.MemArmoryMgr();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    List<net.velmevel.proto.MenUnitEquipInfo> armoryEquipped = obj.armoryEquipped;
                    if (armoryEquipped == null) {
                        armoryEquipped = new List<net.velmevel.proto.MenUnitEquipInfo>();
                    }
                    // num3 plays the same role for field 2 that index plays for field 1, so the
                    // run stops at the first header with a different number.
                    int num3 = source.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken equippedToken = ProtoBuf.ProtoReader.StartSubItem(source);
                        net.velmevel.proto.MenUnitEquipInfo equipInfo = Read((net.velmevel.proto.MenUnitEquipInfo)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(equippedToken, source);
                        armoryEquipped.Add(equipInfo);
                    } while (source.TryReadFieldHeader(num3));
                    break;

                default:
                    if (obj == null) {
                        net.velmevel.proto.MemArmoryMgr created = new net.velmevel.proto.MemArmoryMgr();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                    continue;
            }
        }
        if (obj == null) {
            net.velmevel.proto.MemArmoryMgr created = new net.velmevel.proto.MemArmoryMgr();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes heroes as repeated field 1, the team type as field 2 every time, and secondaryType as
    /// field 3 only when it has been marked as specified.
    /// </summary>
    private static void Write(net.velmevel.proto.MemBattleTeam value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(net.velmevel.proto.MemBattleTeam)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MemBattleTeam), value.GetType());
        }
        if (value.heroes != null) {
            List<net.velmevel.proto.BattleTeamHero>.Enumerator enumerator = value.heroes.GetEnumerator();
            while (enumerator.MoveNext()) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                Write(enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        net.velmevel.proto.BattleTeamType type = value.type;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        // Members map to 0 through 7 in the order listed, with BattleTeam_Pvp as 2 and
        // BattleTeam_Max as 7. Field 2's header 0x10 is already in the output when an unlisted
        // value throws.
        switch (type) {
            case net.velmevel.proto.BattleTeamType.BattleTeam_None:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;

            case net.velmevel.proto.BattleTeamType.BattleTeam_Campaign:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;

            case net.velmevel.proto.BattleTeamType.BattleTeam_Pvp:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;

            case net.velmevel.proto.BattleTeamType.BattleTeam_Crusader:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;

            case net.velmevel.proto.BattleTeamType.BattleTeam_Dungeon:
                ProtoBuf.ProtoWriter.WriteInt32(4, dest);
                break;

            case net.velmevel.proto.BattleTeamType.BattleTeam_Raids:
                ProtoBuf.ProtoWriter.WriteInt32(5, dest);
                break;

            case net.velmevel.proto.BattleTeamType.BattleTeam_Tutorial:
                ProtoBuf.ProtoWriter.WriteInt32(6, dest);
                break;

            case net.velmevel.proto.BattleTeamType.BattleTeam_Max:
                ProtoBuf.ProtoWriter.WriteInt32(7, dest);
                break;

            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, type);
                break;
        }
        // Both the flag and a non-null value are required, so setting secondaryType without
        // raising secondaryTypeSpecified keeps field 3 off the wire, and a raised flag with a null
        // string writes nothing either.
        if ((value.secondaryTypeSpecified && (value.secondaryType != null))) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.secondaryType, dest);
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Reads a MemBattleTeam into obj or a new instance. The team type is decoded through the local
    /// declared before the loop, and reading field 3 raises secondaryTypeSpecified, so a later
    /// Write sends the string back.
    /// </summary>
    private static net.velmevel.proto.MemBattleTeam Read(net.velmevel.proto.MemBattleTeam obj, ProtoBuf.ProtoReader source) {
        // Holds its value across loop iterations, so a second field 2 replaces the first only
        // after it decodes to a listed member.
        net.velmevel.proto.BattleTeamType type = new net.velmevel.proto.BattleTeamType();
        int num;
        while ((num = source.ReadFieldHeader()) > 0) {
            switch (num) {
                case 1:
                    if (obj == null) {
                        net.velmevel.proto.MemBattleTeam created = new net.velmevel.proto.MemBattleTeam();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    List<net.velmevel.proto.BattleTeamHero> heroes = obj.heroes;
                    if (heroes == null) {
                        heroes = new List<net.velmevel.proto.BattleTeamHero>();
                    }
                    int index = source.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                        net.velmevel.proto.BattleTeamHero item = Read((net.velmevel.proto.BattleTeamHero)null, source);
                        ProtoBuf.ProtoReader.EndSubItem(token, source);
                        heroes.Add(item);
                    } while (source.TryReadFieldHeader(index));
                    break;

                case 2:
                    if (obj == null) {
                        net.velmevel.proto.MemBattleTeam created = new net.velmevel.proto.MemBattleTeam();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    // Raw 5 becomes BattleTeam_Raids; 8 or any negative value throws before
                    // obj.type changes.
                    int typeValue = source.ReadInt32();
                    switch (typeValue) {
                        case 0:
                            type = net.velmevel.proto.BattleTeamType.BattleTeam_None;
                            break;

                        case 1:
                            type = net.velmevel.proto.BattleTeamType.BattleTeam_Campaign;
                            break;

                        case 2:
                            type = net.velmevel.proto.BattleTeamType.BattleTeam_Pvp;
                            break;

                        case 3:
                            type = net.velmevel.proto.BattleTeamType.BattleTeam_Crusader;
                            break;

                        case 4:
                            type = net.velmevel.proto.BattleTeamType.BattleTeam_Dungeon;
                            break;

                        case 5:
                            type = net.velmevel.proto.BattleTeamType.BattleTeam_Raids;
                            break;

                        case 6:
                            type = net.velmevel.proto.BattleTeamType.BattleTeam_Tutorial;
                            break;

                        case 7:
                            type = net.velmevel.proto.BattleTeamType.BattleTeam_Max;
                            break;

                        default:
                            source.ThrowEnumException(typeof(net.velmevel.proto.BattleTeamType), typeValue);
                            break;
                    }
                    obj.type = type;
                    break;

                case 3:
                    if (obj == null) {
                        net.velmevel.proto.MemBattleTeam created = new net.velmevel.proto.MemBattleTeam();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    string secondaryType = source.ReadString();
                    if (secondaryType != null) {
                        obj.secondaryType = secondaryType;
                    }
                    // The flag is raised even when ReadString returns null, so it marks that field
                    // 3 was present rather than that a value was stored; Write still skips the
                    // field while secondaryType is null.
                    obj.secondaryTypeSpecified = true;
                    break;

                default:
                    if (obj == null) {
                        net.velmevel.proto.MemBattleTeam created = new net.velmevel.proto.MemBattleTeam();
                        ProtoBuf.ProtoReader.NoteObject(created, source);
                        obj = created;
                    }
                    source.AppendExtensionData(obj);
                    break;
            }
        }
        if (obj == null) {
            net.velmevel.proto.MemBattleTeam created = new net.velmevel.proto.MemBattleTeam();
            ProtoBuf.ProtoReader.NoteObject(created, source);
            obj = created;
        }
        return obj;
    }

    /// <summary>
    /// Writes a MemHero. The id is written only when non-null, and the four int32 stats go out as
    /// fields 2 to 5 every time. The three repeated fields follow, then the hero state as field 10,
    /// power as field 11, and finally extension data. Only exact MemHero instances pass the type
    /// check.
    /// </summary>
    private static void Write(net.velmevel.proto.MemHero value, ProtoBuf.ProtoWriter dest) {
        if (value.GetType() != typeof(net.velmevel.proto.MemHero)) {
            ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.MemHero), value.GetType());
        }
        if (value.id != null) {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(value.id, dest);
        }
        // Field 2 is a varint, so a level of 10 encodes as 0x10 0x0A.
        int level = value.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(level, dest);
        int colorRank = value.colorRank;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(colorRank, dest);
        int star = value.star;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(star, dest);
        int exp = value.exp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(exp, dest);
        // Each ingredient becomes its own length-delimited field-6 entry; a null or empty list
        // writes no field 6 at all.
        if (value.ingredients != null) {
            List<net.velmevel.proto.HeroIngredient>.Enumerator enumerator = value.ingredients.GetEnumerator();
            while (enumerator.MoveNext()) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token = ProtoBuf.ProtoWriter.StartSubItem(enumerator.Current, dest);
                Write(enumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token, dest);
            }
        }
        // abilityLevels is written unpacked: every element gets its own field-7 header, so levels
        // [1, 3] become 0x38 0x01 0x38 0x03 rather than a single length-prefixed block.
        if (value.abilityLevels != null) {
            List<int>.Enumerator abilityEnumerator = value.abilityLevels.GetEnumerator();
            while (abilityEnumerator.MoveNext()) {
                int current = abilityEnumerator.Current;
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(current, dest);
            }
        }
        // Runes follow as repeated field-8 sub-messages, each closed with its own token before the
        // next element starts.
        if (value.runes != null) {
            List<net.velmevel.proto.Rune>.Enumerator runeEnumerator = value.runes.GetEnumerator();
            while (runeEnumerator.MoveNext()) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken runeToken = ProtoBuf.ProtoWriter.StartSubItem(runeEnumerator.Current, dest);
                Write(runeEnumerator.Current, dest);
                ProtoBuf.ProtoWriter.EndSubItem(runeToken, dest);
            }
        }
        // HeroState maps NONE, STATUE, READY and INACTIVE to 0 through 3 under field 10, header
        // 0x50, so READY is written as 0x50 0x02.
        net.velmevel.proto.HeroState state = value.state;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
        switch (state) {
            case net.velmevel.proto.HeroState.HERO_STATE_NONE:
                ProtoBuf.ProtoWriter.WriteInt32(0, dest);
                break;

            case net.velmevel.proto.HeroState.HERO_STATE_STATUE:
                ProtoBuf.ProtoWriter.WriteInt32(1, dest);
                break;

            case net.velmevel.proto.HeroState.HERO_STATE_READY:
                ProtoBuf.ProtoWriter.WriteInt32(2, dest);
                break;

            case net.velmevel.proto.HeroState.HERO_STATE_INACTIVE:
                ProtoBuf.ProtoWriter.WriteInt32(3, dest);
                break;

            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(dest, state);
                break;
        }
        // A power of 1000 needs two varint bytes, written as 0x58 0xE8 0x07.
        int power = value.power;
        ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(power, dest);
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }
}
