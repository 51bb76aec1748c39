/*
 * Converts battle records, player summaries, hero slots, three battle enums, analytics logs and
 * broadcast notices to and from protobuf binary. Each type has one static Write overload and one
 * static Read overload, chosen by the static type of the first argument. A message writer emits
 * each present field as a tag followed by its value, then appends any unrecognised fields kept
 * from an earlier read. A message reader loops over tags until the current message ends, creating
 * its target on demand, or merging into the target when one is passed in. BattleInfo nests two
 * player records, so its Write and Read recurse into other overloads inside length-prefixed
 * sub-items. Enum members are mapped to and from wire numbers through explicit switches, and any
 * value outside a table throws.
 */
using System;
using System.Runtime.CompilerServices;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Writes each optional scalar only when its Specified flag is set, and each player record only
    /// when it is non-null, in ascending field order 1 to 6. A BattleInfo with nothing set produces
    /// no bytes of its own, only any stored extension data.
    /// </summary>
    static void Write(net.velmevel.proto.BattleInfo obj, ProtoBuf.ProtoWriter writer)
    {
        // Rejects subclasses, because only the fields declared on BattleInfo itself would be
        // written and a derived type's extra data would be dropped. The nested writes below check
        // for null before calling into an overload like this one.
        if(obj.GetType() != typeof(net.velmevel.proto.BattleInfo)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.BattleInfo), obj.GetType());
        
        // field battleId
        if (obj.battleIdSpecified)
        {
            var value = obj.battleId;
            // The tag for field 1 with varint wire type is (1 << 3) | 0 = 0x08, followed by the
            // 64-bit id as a varint.
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt64(value, writer);
        }
        
        // field mode
        if (obj.modeSpecified)
        {
            var value = obj.mode;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            // The wire number comes from this switch, not from casting the enum, so renumbering
            // BattleMode members in C# does not change what is sent. For example, LocalServerWin
            // goes out as tag 0x10 followed by byte 0x04.
            switch (value)
            {
                case net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                case net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON:
                    ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                    break;
                case net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT:
                    ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                    break;
                default:
                    // A value outside the table, such as a BattleMode cast from an arbitrary int,
                    // throws here after the field header has already gone to the stream.
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        
        // field result
        if (obj.resultSpecified)
        {
            var value = obj.result;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            // Same pattern for CombatResult, with Win 0, Lose 1, AttackRetreat 2 and Draw 3; Draw
            // therefore goes out as tag 0x18 followed by 0x03.
            switch (value)
            {
                case net.velmevel.proto.CombatResult.CombatResult_Unknown:
                    ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                    break;
                case net.velmevel.proto.CombatResult.CombatResult_Victory:
                    ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                    break;
                case net.velmevel.proto.CombatResult.CombatResult_Defeat:
                    ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                    break;
                case net.velmevel.proto.CombatResult.CombatResult_Retreat:
                    ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                    break;
                default:
                    ProtoBuf.ProtoWriter.ThrowEnumException(writer, value);
                    break;
            }
        }
        
        // field casualtyTroops
        if (obj.casualtyTroopsSpecified)
        {
            var value = obj.casualtyTroops;
            // Written as a plain int32 varint, so counts from 0 to 127 take one byte, while a
            // negative count would be sign-extended to ten bytes.
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        
        // field attacker
        if (obj.attacker != null)
        {
            // Player records are length-delimited sub-messages under wire type String; the tag for
            // field 5 is (5 << 3) | 2 = 0x2A.
            var callback = obj.attacker;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, writer);
            // StartSubItem reserves the length prefix and EndSubItem fills it in once the nested
            // Write has finished, so each token must go back to EndSubItem once and in nesting
            // order.
            var token = ProtoBuf.ProtoWriter.StartSubItem(callback, writer);
            // Recurses into the Write overload that matches the attacker field's declared type.
            Write(callback, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        // field defender
        if (obj.defender != null)
        {
            // Identical to the attacker block except for field number 6, whose tag is 0x32.
            var callback = obj.defender;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, writer);
            var token = ProtoBuf.ProtoWriter.StartSubItem(callback, writer);
            Write(callback, writer);
            ProtoBuf.ProtoWriter.EndSubItem(token, writer);
        }
        
        // Re-emits the fields that Read stored because it had no case for them, so a message that
        // is read and written again keeps data this code does not interpret.
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Merges fields from the reader into obj, or into a fresh BattleInfo when obj is null, and
    /// always returns a non-null instance. Fields may arrive in any order and may repeat; a later
    /// scalar overwrites an earlier one.
    /// </summary>
    static net.velmevel.proto.BattleInfo Read(net.velmevel.proto.BattleInfo obj, ProtoBuf.ProtoReader reader)
    {
        int num;


        // ReadFieldHeader returns zero at the end of the current message or sub-item, which ends
        // the loop; a positive value is the field number.
        while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                // The instance is created on the first field rather than up front, and it is
                // registered with the reader through NoteObject before any field is assigned to
                // it.
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfo(), reader);
                {
                    var value = reader.ReadInt64();
                    obj.battleId = value;
                    // Setting the flag marks the value as present, so a later Write sends it even
                    // when it is zero.
                    obj.battleIdSpecified = true;
                }
                break;
                
                case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfo(), reader);
                {
                    var value = reader.ReadInt32();
                    // Maps wire numbers back to BattleMode members; for example, wire 3 becomes
                    // LocalClientWin. The int briefly holds the enum's own numeric value before
                    // the cast below.
                    switch (value)
                    {
                        case 0:
                            value = (int) net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN;
                            break;
                        case 1:
                            value = (int) net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE;
                            break;
                        case 2:
                            value = (int) net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER;
                            break;
                        case 3:
                            value = (int) net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL;
                            break;
                        case 4:
                            value = (int) net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON;
                            break;
                        case 5:
                            value = (int) net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT;
                            break;
                        default:
                            // An unmapped wire number, such as 6, throws here instead of storing
                            // an undefined enum value.
                            reader.ThrowEnumException(typeof(net.velmevel.proto.BattleMode), value);
                            break;
                    }
                    // The cast only ever sees numbers produced by the switch above, because the
                    // default branch throws for anything else.
                    obj.mode = (net.velmevel.proto.BattleMode)value;
                    obj.modeSpecified = true;
                }
                break;
                
                case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfo(), reader);
                {
                    var value = reader.ReadInt32();
                    // Inverse of the CombatResult table in Write; wire 2 becomes AttackRetreat,
                    // and any number from 4 up, or below 0, throws.
                    switch (value)
                    {
                        case 0:
                            value = (int) net.velmevel.proto.CombatResult.CombatResult_Unknown;
                            break;
                        case 1:
                            value = (int) net.velmevel.proto.CombatResult.CombatResult_Victory;
                            break;
                        case 2:
                            value = (int) net.velmevel.proto.CombatResult.CombatResult_Defeat;
                            break;
                        case 3:
                            value = (int) net.velmevel.proto.CombatResult.CombatResult_Retreat;
                            break;
                        default:
                            reader.ThrowEnumException(typeof(net.velmevel.proto.CombatResult), value);
                            break;
                    }
                    obj.result = (net.velmevel.proto.CombatResult)value;
                    obj.resultSpecified = true;
                }
                break;
                
                case 4:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfo(), reader);
                {
                    var value = reader.ReadInt32();
                    obj.casualtyTroops = value;
                    obj.casualtyTroopsSpecified = true;
                }
                break;
                
                case 5:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfo(), reader);
                {
                    // The current attacker is passed in, so a repeated field 5 merges into the
                    // existing record rather than replacing it. When no record exists, the nested
                    // Read creates one.
                    var value = obj.attacker;
                    // StartSubItem reads the length prefix and limits the nested Read to that many
                    // bytes, which is why ReadFieldHeader inside it returns zero at the sub-item's
                    // end. EndSubItem then restores the outer message's limit.
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newValue = Read(value, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    // The null check keeps any existing record if the nested Read yields nothing.
                    if (newValue != null) obj.attacker = newValue;
                }
                break;
                
                case 6:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfo(), reader);
                {
                    // Same merge-in-place handling as field 5, applied to the defender record.
                    var value = obj.defender;
                    var token = ProtoBuf.ProtoReader.StartSubItem(reader);
                    var newValue = Read(value, reader);
                    ProtoBuf.ProtoReader.EndSubItem(token, reader);
                    if (newValue != null) obj.defender = newValue;
                }
                break;
                
                default:
                    // Unknown field numbers are kept on obj rather than discarded, and Write later
                    // replays them through AppendExtensionData. Because of this, the object is
                    // created even when every field is unknown.
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfo(), reader);
                    reader.AppendExtensionData(obj);
                break;
            }
        
        // A message with zero fields still yields a new BattleInfo, so callers never receive null
        // from this method.
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfo(), reader);
        return obj;
    }
    /// <summary>
    /// Strings need both their Specified flag and a non-null value before they are written, while
    /// the four int fields need only their flag. Level, power and both ratings all use plain int32
    /// varints.
    /// </summary>
    static void Write(net.velmevel.proto.BattleInfoPlayer obj, ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(net.velmevel.proto.BattleInfoPlayer)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.BattleInfoPlayer), obj.GetType());
        
        // field name
        if (obj.nameSpecified && obj.name != null)
        {
            string value = obj.name;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            // WriteString emits the UTF-8 byte length as a varint and then the bytes, so an empty
            // but specified name is still written as tag 0x0A followed by a zero length.
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        
        // field icon
        if (obj.iconSpecified && obj.icon != null)
        {
            string value = obj.icon;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        
        // field alliance
        if (obj.allianceSpecified && obj.alliance != null)
        {
            string value = obj.alliance;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        
        // field level
        if (obj.levelSpecified)
        {
            var value = obj.level;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        
        // field power
        if (obj.powerSpecified)
        {
            var value = obj.power;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        
        // field rating
        if (obj.ratingSpecified)
        {
            var value = obj.rating;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        
        // field ratingChange
        if (obj.ratingChangeSpecified)
        {
            var value = obj.ratingChange;
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, writer);
            // A negative ratingChange, such as -5, is sign-extended to 64 bits and takes ten
            // bytes, because this is a plain varint and not a zigzag encoding.
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Uses the same merge loop as BattleInfo's Read, and the returned instance is never null.
    /// </summary>
    static net.velmevel.proto.BattleInfoPlayer Read(net.velmevel.proto.BattleInfoPlayer obj, ProtoBuf.ProtoReader reader)
    {
        int num;


        while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
                {
                    var value = reader.ReadString();
                    // If ReadString yields null, the earlier name is kept but the flag is still
                    // set. Write checks both the flag and null, so such a name would not be sent
                    // again.
                    if (value != null) obj.name = value;
                    obj.nameSpecified = true;
                }
                break;
                
                case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
                {
                    var value = reader.ReadString();
                    if (value != null) obj.icon = value;
                    obj.iconSpecified = true;
                }
                break;
                
                case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
                {
                    var value = reader.ReadString();
                    if (value != null) obj.alliance = value;
                    obj.allianceSpecified = true;
                }
                break;
                
                case 4:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
                {
                    var value = reader.ReadInt32();
                    obj.level = value;
                    obj.levelSpecified = true;
                }
                break;
                
                case 5:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
                {
                    var value = reader.ReadInt32();
                    obj.power = value;
                    obj.powerSpecified = true;
                }
                break;
                
                case 6:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
                {
                    var value = reader.ReadInt32();
                    obj.rating = value;
                    obj.ratingSpecified = true;
                }
                break;
                
                case 7:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
                {
                    var value = reader.ReadInt32();
                    obj.ratingChange = value;
                    obj.ratingChangeSpecified = true;
                }
                break;
                
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
                    reader.AppendExtensionData(obj);
                break;
            }
        
        // A player record with no fields at all still comes back as a new, non-null instance.
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleInfoPlayer(), reader);
        return obj;
    }
    /// <summary>
    /// Serializes a BattleMode on its own as field 1, using the same number table as BattleInfo's
    /// mode field, so Pvp goes out as 0x08 followed by 0x00.
    /// </summary>
    static void Write(net.velmevel.proto.BattleMode obj, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Reads only the varint value, which requires the field header to have been consumed already;
    /// the mapping matches BattleInfo's mode field.
    /// </summary>
    static net.velmevel.proto.BattleMode Read(net.velmevel.proto.BattleMode obj, ProtoBuf.ProtoReader reader)
    {
        var value = reader.ReadInt32();
        switch (value)
        {
            case 0:
                return net.velmevel.proto.BattleMode.BATTLE_MODE_CAMPAIGN;
            case 1:
                return net.velmevel.proto.BattleMode.BATTLE_MODE_SIEGE;
            case 2:
                return net.velmevel.proto.BattleMode.BATTLE_MODE_CRUSADER;
            case 3:
                return net.velmevel.proto.BattleMode.BATTLE_MODE_TUTORIAL;
            case 4:
                return net.velmevel.proto.BattleMode.BATTLE_MODE_DUNGEON;
            case 5:
                return net.velmevel.proto.BattleMode.BATTLE_MODE_TOURNAMENT;
            default:
                reader.ThrowEnumException(typeof(net.velmevel.proto.BattleMode), value);
                // ThrowEnumException throws, so this return is never reached; it exists only
                // because C# requires every path to return a value.
                return default(net.velmevel.proto.BattleMode);
        }
    }
    /// <summary>
    /// Ready, Battling and Finish map to 0, 1 and 2; any other value throws after the field-1
    /// header has been written.
    /// </summary>
    static void Write(net.velmevel.proto.BattleState obj, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case net.velmevel.proto.BattleState.BATTLESTATE_INIT:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case net.velmevel.proto.BattleState.BATTLESTATE_STARTED:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case net.velmevel.proto.BattleState.BATTLESTATE_FINISHED:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Inverse of the table above: wire 2 returns Finish, while wire 3 or higher, or any negative
    /// number, throws.
    /// </summary>
    static net.velmevel.proto.BattleState Read(net.velmevel.proto.BattleState obj, ProtoBuf.ProtoReader reader)
    {
        var value = reader.ReadInt32();
        switch (value)
        {
            case 0:
                return net.velmevel.proto.BattleState.BATTLESTATE_INIT;
            case 1:
                return net.velmevel.proto.BattleState.BATTLESTATE_STARTED;
            case 2:
                return net.velmevel.proto.BattleState.BATTLESTATE_FINISHED;
            default:
                reader.ThrowEnumException(typeof(net.velmevel.proto.BattleState), value);
                return default(net.velmevel.proto.BattleState);
        }
    }
    /// <summary>
    /// Unlike the other messages, column, row and hasValidPos have no presence check and are always
    /// written, even at 0 or false. For small non-negative positions, each hero therefore costs at
    /// least six bytes, made up of three tags (0x10, 0x18, 0x20) and three one-byte values.
    /// </summary>
    static void Write(net.velmevel.proto.BattleTeamHero obj, ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(net.velmevel.proto.BattleTeamHero)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.BattleTeamHero), obj.GetType());
        
        // field heroId
        if (obj.heroId != null)
        {
            // heroId is the only field that is optional here, and it is omitted only when null.
            string value = obj.heroId;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        
        // field column
        {
            var value = obj.column;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        
        // field row
        {
            var value = obj.row;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, writer);
            ProtoBuf.ProtoWriter.WriteInt32(value, writer);
        }
        
        // field hasValidPos
        {
            var value = obj.hasValidPos;
            ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, writer);
            // WriteBoolean writes varint 1 for true and 0 for false.
            ProtoBuf.ProtoWriter.WriteBoolean(value, writer);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// These fields carry no Specified flags, so a message that omits column or row leaves whatever
    /// value the instance already held, which cannot be told apart from a value that was sent.
    /// </summary>
    static net.velmevel.proto.BattleTeamHero Read(net.velmevel.proto.BattleTeamHero obj, ProtoBuf.ProtoReader reader)
    {
        int num;


        while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleTeamHero(), reader);
                {
                    var value = reader.ReadString();
                    if (value != null) obj.heroId = value;
                }
                break;
                
                case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleTeamHero(), reader);
                {
                    var value = reader.ReadInt32();
                    obj.column = value;
                }
                break;
                
                case 3:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleTeamHero(), reader);
                {
                    var value = reader.ReadInt32();
                    obj.row = value;
                }
                break;
                
                case 4:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleTeamHero(), reader);
                {
                    var value = reader.ReadBoolean();
                    obj.hasValidPos = value;
                }
                break;
                
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleTeamHero(), reader);
                    reader.AppendExtensionData(obj);
                break;
            }
        
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BattleTeamHero(), reader);
        return obj;
    }
    /// <summary>
    /// The eight team kinds map to wire numbers 0 to 7 in the order listed; InvadeTeam, for
    /// example, goes out as 0x08 followed by 0x07.
    /// </summary>
    static void Write(net.velmevel.proto.BattleTeamType obj, ProtoBuf.ProtoWriter writer)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, writer);
        switch (obj)
        {
            case net.velmevel.proto.BattleTeamType.BattleTeam_None:
                ProtoBuf.ProtoWriter.WriteInt32(0, writer);
                break;
            case net.velmevel.proto.BattleTeamType.BattleTeam_Campaign:
                ProtoBuf.ProtoWriter.WriteInt32(1, writer);
                break;
            case net.velmevel.proto.BattleTeamType.BattleTeam_Pvp:
                ProtoBuf.ProtoWriter.WriteInt32(2, writer);
                break;
            case net.velmevel.proto.BattleTeamType.BattleTeam_Crusader:
                ProtoBuf.ProtoWriter.WriteInt32(3, writer);
                break;
            case net.velmevel.proto.BattleTeamType.BattleTeam_Dungeon:
                ProtoBuf.ProtoWriter.WriteInt32(4, writer);
                break;
            case net.velmevel.proto.BattleTeamType.BattleTeam_Raids:
                ProtoBuf.ProtoWriter.WriteInt32(5, writer);
                break;
            case net.velmevel.proto.BattleTeamType.BattleTeam_Tutorial:
                ProtoBuf.ProtoWriter.WriteInt32(6, writer);
                break;
            case net.velmevel.proto.BattleTeamType.BattleTeam_Max:
                ProtoBuf.ProtoWriter.WriteInt32(7, writer);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(writer, obj);
                break;
        }
    }
    /// <summary>
    /// Accepts exactly the wire numbers 0 to 7; negatives, or 8 and above, throw.
    /// </summary>
    static net.velmevel.proto.BattleTeamType Read(net.velmevel.proto.BattleTeamType obj, ProtoBuf.ProtoReader reader)
    {
        var value = reader.ReadInt32();
        switch (value)
        {
            case 0:
                return net.velmevel.proto.BattleTeamType.BattleTeam_None;
            case 1:
                return net.velmevel.proto.BattleTeamType.BattleTeam_Campaign;
            case 2:
                return net.velmevel.proto.BattleTeamType.BattleTeam_Pvp;
            case 3:
                return net.velmevel.proto.BattleTeamType.BattleTeam_Crusader;
            case 4:
                return net.velmevel.proto.BattleTeamType.BattleTeam_Dungeon;
            case 5:
                return net.velmevel.proto.BattleTeamType.BattleTeam_Raids;
            case 6:
                return net.velmevel.proto.BattleTeamType.BattleTeam_Tutorial;
            case 7:
                return net.velmevel.proto.BattleTeamType.BattleTeam_Max;
            default:
                reader.ThrowEnumException(typeof(net.velmevel.proto.BattleTeamType), value);
                return default(net.velmevel.proto.BattleTeamType);
        }
    }
    /// <summary>
    /// Both fields are plain strings written only when non-null. There are no Specified flags, so
    /// an empty string is still sent while a null one is omitted.
    /// </summary>
    static void Write(net.velmevel.proto.BiLog obj, ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(net.velmevel.proto.BiLog)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.BiLog), obj.GetType());
        
        // field event
        if (obj.@event != null)
        {
            // @event is the verbatim form of the name, needed because event is a C# keyword; it is
            // still field number 1.
            string value = obj.@event;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        
        // field properties
        if (obj.properties != null)
        {
            string value = obj.properties;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// A null string from the reader keeps the field's prior value, so merging into an existing
    /// BiLog overwrites only the fields that actually arrived.
    /// </summary>
    static net.velmevel.proto.BiLog Read(net.velmevel.proto.BiLog obj, ProtoBuf.ProtoReader reader)
    {
        int num;


        while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BiLog(), reader);
                {
                    var value = reader.ReadString();
                    if (value != null) obj.@event = value;
                }
                break;
                
                case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BiLog(), reader);
                {
                    var value = reader.ReadString();
                    if (value != null) obj.properties = value;
                }
                break;
                
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BiLog(), reader);
                    reader.AppendExtensionData(obj);
                break;
            }
        
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.BiLog(), reader);
        return obj;
    }
    /// <summary>
    /// time travels as a string rather than a number, so whatever format the sender uses passes
    /// through here unchanged and unparsed.
    /// </summary>
    static void Write(net.velmevel.proto.Broadcast obj, ProtoBuf.ProtoWriter writer)
    {
        if(obj.GetType() != typeof(net.velmevel.proto.Broadcast)) ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.Broadcast), obj.GetType());
        
        // field time
        if (obj.time != null)
        {
            string value = obj.time;
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        
        // field message
        if (obj.message != null)
        {
            string value = obj.message;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, writer);
            ProtoBuf.ProtoWriter.WriteString(value, writer);
        }
        
        ProtoBuf.ProtoWriter.AppendExtensionData(obj, writer);
    }
    /// <summary>
    /// Fields missing from the stream keep the values the instance already holds. A Broadcast
    /// containing only unknown fields still comes back non-null, with those fields held for the
    /// next Write.
    /// </summary>
    static net.velmevel.proto.Broadcast Read(net.velmevel.proto.Broadcast obj, ProtoBuf.ProtoReader reader)
    {
        int num;


        while((num = reader.ReadFieldHeader()) > 0)
            switch(num)
            {
                case 1:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.Broadcast(), reader);
                {
                    var value = reader.ReadString();
                    if (value != null) obj.time = value;
                }
                break;
                
                case 2:
                if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.Broadcast(), reader);
                {
                    var value = reader.ReadString();
                    if (value != null) obj.message = value;
                }
                break;
                
                default:
                    if(obj == null) ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.Broadcast(), reader);
                    reader.AppendExtensionData(obj);
                break;
            }
        
        if(obj == null)ProtoBuf.ProtoReader.NoteObject(obj = new net.velmevel.proto.Broadcast(), reader);
        return obj;
    }
}
