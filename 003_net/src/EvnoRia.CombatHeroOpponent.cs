public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Decodes a CombatCommandHeader from the reader's current message and returns it. When the
    /// caller passes null, the object is created on the first field read. When the caller passes an
    /// existing instance, the fields found on the wire overwrite that instance's values and the
    /// rest are left as they were. If a field number repeats, the last occurrence wins, because
    /// each case simply assigns again.
    /// </summary>
    private static net.velmevel.proto.CombatCommandHeader Read(net.velmevel.proto.CombatCommandHeader instance, ProtoBuf.ProtoReader source)
    {
        // Holds the mapped command only while field 1 is being processed. It starts at the enum's
        // default and is always overwritten by a matching case, because any other wire value
        // throws before the assignment.
        net.velmevel.proto.CombatCommandId _command_id = default(net.velmevel.proto.CombatCommandId);
        int num;
        // ReadFieldHeader returns 0 at the end of the stream or at the end of the current
        // length-delimited sub-item. When this method is called for a nested message, the loop
        // therefore stops at that message's boundary and never reads into its parent's remaining
        // fields.
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int _temp_source;
            switch (num)
            {
                case 1:
                    // The instance is created lazily and registered with NoteObject before any
                    // field is stored. This repeats in every case so that whichever field comes
                    // first creates the object. Registering it gives the reader a reference to the
                    // object before its fields are filled in.
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatCommandHeader(), source);
                    }
                    // The command kind travels as a varint in the range 1 to 21, and wire value 0
                    // has no mapping. Each number is translated one by one into its enum member,
                    // so the wire numbering does not depend on the enum's underlying integer
                    // values. For example, wire 4 becomes CMD_HERO_ATTACK and wire 21 becomes
                    // CMD_ACTIVE_SKILL.
                    _temp_source = source.ReadInt32();
                    switch (_temp_source)
                    {
                        case 1: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_INVALID; break;
                        case 2: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_ABILITY; break;
                        case 3: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_DIE; break;
                        case 4: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_POINT; break;
                        case 5: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_TARGET; break;
                        case 6: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_SPAWN; break;
                        case 7: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_VICTORY; break;
                        case 8: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_DAMAGE; break;
                        case 9: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_BUFF; break;
                        case 10: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_BUFF; break;
                        case 11: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MARCH; break;
                        case 12: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_ENERGY; break;
                        case 13: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_PATH; break;
                        case 14: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_STUN; break;
                        case 15: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_SET_TARGET; break;
                        case 16: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TURTLE; break;
                        case 17: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_FIRE_PROJECTILE; break;
                        case 18: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_ENABLE_PROCPAYLOAD; break;
                        case 19: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD; break;
                        case 20: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TELEPORT_POINT; break;
                        case 21: _command_id = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL; break;
                        // A value outside 1 to 21, such as 0 or 22, raises an enum exception here,
                        // so decoding of the whole message fails instead of storing an unknown
                        // command.
                        default: source.ThrowEnumException(typeof(net.velmevel.proto.CombatCommandId), _temp_source); break;
                    }
                    instance.commandId = _command_id;
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatCommandHeader(), source);
                    }
                    // armyId is read as a plain varint int32. Any value is accepted, including
                    // zero and negatives, with no range check.
                    instance.armyId = source.ReadInt32();
                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatCommandHeader(), source);
                    }
                    // timestamp is read with ReadSingle as a 32-bit float, so the writer must
                    // encode this field as a float for the values to agree.
                    instance.timestamp = source.ReadSingle();
                    continue;
                // Field numbers this reader does not know are neither rejected nor dropped.
                // AppendExtensionData keeps their raw bytes on the instance, so they can be
                // written back out unchanged by the AppendExtensionData call in a writer.
                default:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatCommandHeader(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        // A message with no fields at all, for example a zero-length sub-item, still yields a new
        // default CombatCommandHeader. This method therefore never returns null.
        if ((object)instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatCommandHeader(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a CombatCommandId as field 1 with varint wire type, emitting its own field header. It
    /// uses the same table as the readers: CMD_COMBAT_START is written as 1, up to CMD_ACTIVE_SKILL
    /// as 21. Keeping this table and the two read tables identical is what lets a value survive a
    /// round trip.
    /// </summary>
    private static void Write(net.velmevel.proto.CombatCommandId value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_INVALID: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_ABILITY: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_DIE: ProtoBuf.ProtoWriter.WriteInt32(3, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_POINT: ProtoBuf.ProtoWriter.WriteInt32(4, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_TARGET: ProtoBuf.ProtoWriter.WriteInt32(5, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_SPAWN: ProtoBuf.ProtoWriter.WriteInt32(6, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_VICTORY: ProtoBuf.ProtoWriter.WriteInt32(7, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_DAMAGE: ProtoBuf.ProtoWriter.WriteInt32(8, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_BUFF: ProtoBuf.ProtoWriter.WriteInt32(9, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_BUFF: ProtoBuf.ProtoWriter.WriteInt32(10, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MARCH: ProtoBuf.ProtoWriter.WriteInt32(11, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_ENERGY: ProtoBuf.ProtoWriter.WriteInt32(12, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_PATH: ProtoBuf.ProtoWriter.WriteInt32(13, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_STUN: ProtoBuf.ProtoWriter.WriteInt32(14, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_SET_TARGET: ProtoBuf.ProtoWriter.WriteInt32(15, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TURTLE: ProtoBuf.ProtoWriter.WriteInt32(16, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_FIRE_PROJECTILE: ProtoBuf.ProtoWriter.WriteInt32(17, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_ENABLE_PROCPAYLOAD: ProtoBuf.ProtoWriter.WriteInt32(18, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD: ProtoBuf.ProtoWriter.WriteInt32(19, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TELEPORT_POINT: ProtoBuf.ProtoWriter.WriteInt32(20, dest); break;
            case net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL: ProtoBuf.ProtoWriter.WriteInt32(21, dest); break;
            // Any enum value that is not one of the 21 listed members, including an integer cast
            // to the enum type, throws instead of being written. No number outside 1 to 21 ever
            // reaches the stream.
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }

    }

    /// <summary>
    /// Reads a bare CombatCommandId from the current field's varint and returns it, using the same
    /// 1 to 21 table as the header reader. The field header must already have been consumed by the
    /// caller, because this method calls ReadInt32 directly.
    /// </summary>
    private static net.velmevel.proto.CombatCommandId Read(net.velmevel.proto.CombatCommandId value, ProtoBuf.ProtoReader source)
    {
        net.velmevel.proto.CombatCommandId _value = default(net.velmevel.proto.CombatCommandId);
        int _temp_source = source.ReadInt32();
        switch (_temp_source)
        {
            case 1: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_INVALID; break;
            case 2: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_ABILITY; break;
            case 3: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_DIE; break;
            case 4: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_POINT; break;
            case 5: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_TARGET; break;
            case 6: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_SPAWN; break;
            case 7: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_VICTORY; break;
            case 8: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_DAMAGE; break;
            case 9: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_BUFF; break;
            case 10: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_BUFF; break;
            case 11: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MARCH; break;
            case 12: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_REMOVE_ENERGY; break;
            case 13: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_MOVE_PATH; break;
            case 14: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_STUN; break;
            case 15: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_SET_TARGET; break;
            case 16: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TURTLE; break;
            case 17: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_FIRE_PROJECTILE; break;
            case 18: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_ENABLE_PROCPAYLOAD; break;
            case 19: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD; break;
            case 20: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TELEPORT_POINT; break;
            case 21: _value = net.velmevel.proto.CombatCommandId.COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL; break;
            default: source.ThrowEnumException(typeof(net.velmevel.proto.CombatCommandId), _temp_source); break;
        }

        return _value;
    }

    /// <summary>
    /// Encodes a CombatHeroState as fields 1, 2, 3 and 10, followed by any preserved unknown
    /// fields. Only the exact type is accepted: an instance of a derived class raises
    /// ThrowUnexpectedSubtype, because this writer only knows the base type's fields.
    /// </summary>
    private static void Write(net.velmevel.proto.CombatHeroState value, ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != typeof(net.velmevel.proto.CombatHeroState))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatHeroState), value.GetType());
        // heroId is written as a length-delimited string only when it is non-null. A null heroId
        // produces no bytes at all, while an empty string still writes field 1 with length 0.
        string _heroId = value.heroId;
        if (_heroId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(_heroId, dest);
        }
        // casualty and defeat are optional and are written only when their Specified flags are
        // true. A casualty of 0 that is flagged as specified is still written as field 2 with
        // value 0, whereas an unflagged one is omitted entirely.
        if (value.casualtySpecified)
        {
            int _casualty = value.casualty;
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(_casualty, dest);
        }
        if (value.defeatSpecified)
        {
            bool _defeat = value.defeat;
            ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteBoolean(_defeat, dest);
        }
        // ownedBy is always written as field 10, even when it holds the enum's default. The team
        // mapping is RedTeam to 0, BlueTeam to 1 and NoTeam to 2, and any other value throws. The
        // readers use the same mapping.
        net.velmevel.proto.Team _ownedBy = value.ownedBy;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        switch (_ownedBy)
        {
            case net.velmevel.proto.Team.TEAM_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case net.velmevel.proto.Team.TEAM_FRIEND: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case net.velmevel.proto.Team.TEAM_ENEMY: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, _ownedBy); break;
        }

        // The raw bytes of fields that an earlier read did not recognise are appended after the
        // known fields. This lets a value that was read and then written again keep data this code
        // does not interpret.
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a CombatHeroState. Fields 2 and 3 set their Specified flags when present, so a
    /// message that carried an explicit zero or false writes it out again. An object built from a
    /// message without those fields leaves the flags as the constructor set them.
    /// </summary>
    private static net.velmevel.proto.CombatHeroState Read(net.velmevel.proto.CombatHeroState instance, ProtoBuf.ProtoReader source)
    {
        net.velmevel.proto.Team _ownedBy = default(net.velmevel.proto.Team);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int _temp_source;
            switch (num)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroState(), source);
                    }
                    // heroId is assigned only when ReadString returns a value, so a null result
                    // leaves any heroId already on a passed-in instance untouched.
                    string __heroId = source.ReadString();
                    if (__heroId != null)
                    {
                        instance.heroId = __heroId;
                    }
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroState(), source);
                    }
                    // Setting casualtySpecified right after the value is what makes the
                    // CombatHeroState writer emit field 2 again on the next write. Without it, a
                    // decoded casualty would be dropped on re-encoding.
                    instance.casualty = source.ReadInt32();
                    instance.casualtySpecified = true;
                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroState(), source);
                    }
                    instance.defeat = source.ReadBoolean();
                    instance.defeatSpecified = true;
                    continue;
                case 10:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroState(), source);
                    }
                    // Team values on the wire are 0, 1 and 2, mapped to RedTeam, BlueTeam and
                    // NoTeam. Any other number throws an enum exception. When field 10 is absent,
                    // instance.ownedBy keeps whatever value the object already had.
                    _temp_source = source.ReadInt32();
                    switch (_temp_source)
                    {
                        case 0: _ownedBy = net.velmevel.proto.Team.TEAM_UNKNOWN; break;
                        case 1: _ownedBy = net.velmevel.proto.Team.TEAM_FRIEND; break;
                        case 2: _ownedBy = net.velmevel.proto.Team.TEAM_ENEMY; break;
                        default: source.ThrowEnumException(typeof(net.velmevel.proto.Team), _temp_source); break;
                    }
                    instance.ownedBy = _ownedBy;
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroState(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroState(), source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a CombatHeroStatus. heroId is written only when non-null, and hpRate and power only
    /// when their Specified flags are set. hp, troopCount, causalty and ownedBy are always written.
    /// Only the exact CombatHeroStatus type is accepted.
    /// </summary>
    private static void Write(net.velmevel.proto.CombatHeroStatus value, ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != typeof(net.velmevel.proto.CombatHeroStatus))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatHeroStatus), value.GetType());
        string _heroId = value.heroId;
        if (_heroId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(_heroId, dest);
        }
        // hp, troopCount and causalty have no presence flag, so each is written on every call,
        // even when zero. An hp of 0 still costs a field-2 header plus a single zero byte.
        int _hp = value.hp;
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_hp, dest);
        int _troopCount = value.troopCount;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_troopCount, dest);
        int _causalty = value.causalty;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_causalty, dest);
        // hpRate and power follow the flag pattern. A value is written only when its Specified
        // flag is true, which lets a receiver tell whether the field was not sent or was sent as
        // zero.
        if (value.hpRateSpecified)
        {
            int _hpRate = value.hpRate;
            ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(_hpRate, dest);
        }
        if (value.powerSpecified)
        {
            int _power = value.power;
            ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
            ProtoBuf.ProtoWriter.WriteInt32(_power, dest);
        }
        net.velmevel.proto.Team _ownedBy = value.ownedBy;
        ProtoBuf.ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, dest);
        switch (_ownedBy)
        {
            case net.velmevel.proto.Team.TEAM_UNKNOWN: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case net.velmevel.proto.Team.TEAM_FRIEND: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case net.velmevel.proto.Team.TEAM_ENEMY: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, _ownedBy); break;
        }

        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a CombatHeroStatus. The reader for CombatHeroState shares its lazy creation, its
    /// string handling, its team table and its storage of unknown fields. Only fields 5 and 6 set
    /// presence flags.
    /// </summary>
    private static net.velmevel.proto.CombatHeroStatus Read(net.velmevel.proto.CombatHeroStatus instance, ProtoBuf.ProtoReader source)
    {
        net.velmevel.proto.Team _ownedBy = default(net.velmevel.proto.Team);
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            int _temp_source;
            switch (num)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
                    }
                    string __heroId = source.ReadString();
                    if (__heroId != null)
                    {
                        instance.heroId = __heroId;
                    }
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
                    }
                    // hp, troopCount and causalty are stored directly with no flag. After
                    // decoding, an absent field and a field sent as zero cannot be told apart.
                    instance.hp = source.ReadInt32();
                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
                    }
                    instance.troopCount = source.ReadInt32();
                    continue;
                case 4:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
                    }
                    instance.causalty = source.ReadInt32();
                    continue;
                case 5:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
                    }
                    instance.hpRate = source.ReadInt32();
                    instance.hpRateSpecified = true;
                    continue;
                case 6:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
                    }
                    // Reading power also sets powerSpecified, so a later write emits field 6 again
                    // with the same value.
                    instance.power = source.ReadInt32();
                    instance.powerSpecified = true;
                    continue;
                case 10:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
                    }
                    _temp_source = source.ReadInt32();
                    switch (_temp_source)
                    {
                        case 0: _ownedBy = net.velmevel.proto.Team.TEAM_UNKNOWN; break;
                        case 1: _ownedBy = net.velmevel.proto.Team.TEAM_FRIEND; break;
                        case 2: _ownedBy = net.velmevel.proto.Team.TEAM_ENEMY; break;
                        default: source.ThrowEnumException(typeof(net.velmevel.proto.Team), _temp_source); break;
                    }
                    instance.ownedBy = _ownedBy;
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatHeroStatus(), source);
        }
        return instance;
    }

    /// <summary>
    /// Encodes a CombatOpponentInfo. The string fields 1, 2 and 7 are written only when non-null,
    /// the ints in fields 3 to 6 are always written, and each hero goes out as a repeated field 8.
    /// Only the exact CombatOpponentInfo type is accepted, and preserved unknown fields are
    /// appended last.
    /// </summary>
    private static void Write(net.velmevel.proto.CombatOpponentInfo value, ProtoBuf.ProtoWriter dest)
    {
        if ((object)value.GetType() != typeof(net.velmevel.proto.CombatOpponentInfo))
            global::ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(net.velmevel.proto.CombatOpponentInfo), value.GetType());
        string _userId = value.userId;
        if (_userId != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(_userId, dest);
        }
        string _name = value.name;
        if (_name != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(2, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(_name, dest);
        }
        // level, rating, cost and power carry no presence flag, so each is written on every call.
        // A zero level still produces field 3 with value 0.
        int _level = value.level;
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_level, dest);
        int _rating = value.rating;
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_rating, dest);
        int _cost = value.cost;
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_cost, dest);
        int _power = value.power;
        ProtoBuf.ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(_power, dest);
        string _portrait = value.portrait;
        if (_portrait != null)
        {
            ProtoBuf.ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.String, dest);
            ProtoBuf.ProtoWriter.WriteString(_portrait, dest);
        }
        // A null heros list and an empty one both produce no field-8 entries, so the two cannot be
        // told apart on the wire. Each entry is written in list order, one field 8 per hero.
        System.Collections.Generic.List<net.velmevel.proto.HeroInfo> _heros = value.heros;
        if (_heros != null)
        {
            foreach (net.velmevel.proto.HeroInfo _heros_i in _heros)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.String, dest);
                // StartSubItem and EndSubItem bracket each hero so that it is written as a
                // length-delimited block under field 8. Calling the HeroInfo overload of Write
                // between them puts that hero's fields inside the block. The two calls must stay
                // paired, or the length prefix will not match the content.
                global::ProtoBuf.SubItemToken _tmp = ProtoBuf.ProtoWriter.StartSubItem(_heros_i, dest);
                Write(_heros_i, dest);
                global::ProtoBuf.ProtoWriter.EndSubItem(_tmp, dest);
            }
        }
        ProtoBuf.ProtoWriter.AppendExtensionData(value, dest);
    }

    /// <summary>
    /// Decodes a CombatOpponentInfo. Strings are assigned only when ReadString returns a value, the
    /// ints are stored unconditionally, and field 8 is decoded as a run of HeroInfo sub-messages.
    /// With no fields at all, it returns a new default object.
    /// </summary>
    private static net.velmevel.proto.CombatOpponentInfo Read(net.velmevel.proto.CombatOpponentInfo instance, ProtoBuf.ProtoReader source)
    {
        int num;
        while ((num = source.ReadFieldHeader()) > 0)
        {
            switch (num)
            {
                case 1:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    string __userId = source.ReadString();
                    if (__userId != null)
                    {
                        instance.userId = __userId;
                    }
                    continue;
                case 2:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    string __name = source.ReadString();
                    if (__name != null)
                    {
                        instance.name = __name;
                    }
                    continue;
                case 3:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    // level, rating, cost and power are read as plain int32 varints with no flags
                    // and no range checks, so absent and zero look the same after decoding.
                    instance.level = source.ReadInt32();
                    continue;
                case 4:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    instance.rating = source.ReadInt32();
                    continue;
                case 5:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    instance.cost = source.ReadInt32();
                    continue;
                case 6:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    instance.power = source.ReadInt32();
                    continue;
                case 7:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    string __portrait = source.ReadString();
                    if (__portrait != null)
                    {
                        instance.portrait = __portrait;
                    }
                    continue;
                case 8:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    System.Collections.Generic.List<net.velmevel.proto.HeroInfo> _heros = instance.heros;
                    if (_heros == null)
                    {
                        _heros = new System.Collections.Generic.List<net.velmevel.proto.HeroInfo>();
                    }                    int _heros_fieldNumber = source.FieldNumber;
                    // The first hero's header has already been consumed by ReadFieldHeader, so a
                    // do-while reads at least one item. TryReadFieldHeader then advances only when
                    // the next header carries the same field number. Back-to-back heroes are read
                    // here in one pass, and any other field falls back to the outer loop.
                    do
                    {
                        global::ProtoBuf.SubItemToken _tmp = global::ProtoBuf.ProtoReader.StartSubItem(source);
                        // The null cast selects the HeroInfo overload of Read and asks it to
                        // create a new item. Each decoded hero is added to _heros in wire order.
                        net.velmevel.proto.HeroInfo _heros_item = Read((net.velmevel.proto.HeroInfo) null, source);
                        global::ProtoBuf.ProtoReader.EndSubItem(_tmp, source);_heros.Add(_heros_item);
                    }
                    while (source.TryReadFieldHeader(_heros_fieldNumber));
                    continue;
                default:
                    if ((object)instance == null)
                    {
                        global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
                    }
                    source.AppendExtensionData(instance);
                    continue;
            }
        }
        if ((object)instance == null)
        {
            global::ProtoBuf.ProtoReader.NoteObject(instance = new net.velmevel.proto.CombatOpponentInfo(), source);
        }
        return instance;
    }

    /// <summary>
    /// Writes a CombatPairType as field 1 with varint wire type. WORLD is written as 0, CLASH_FIELD
    /// as 1 and LEAGUES_TOURNAMENT as 2, and any other value throws instead of being written.
    /// </summary>
    private static void Write(net.velmevel.proto.CombatPairType value, ProtoBuf.ProtoWriter dest)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, dest);
        switch (value)
        {
            case net.velmevel.proto.CombatPairType.COMBAT_PAIR_NONE: ProtoBuf.ProtoWriter.WriteInt32(0, dest); break;
            case net.velmevel.proto.CombatPairType.COMBAT_PAIR_FLANK: ProtoBuf.ProtoWriter.WriteInt32(1, dest); break;
            case net.velmevel.proto.CombatPairType.COMBAT_PAIR_MATCHED: ProtoBuf.ProtoWriter.WriteInt32(2, dest); break;
            default: ProtoBuf.ProtoWriter.ThrowEnumException(dest, value); break;
        }

    }

    /// <summary>
    /// Reads a bare CombatPairType from the current field's varint, using the writer's table: 0
    /// becomes WORLD, 1 CLASH_FIELD and 2 LEAGUES_TOURNAMENT. Any other number, such as 3, raises
    /// an enum exception, so no unknown pairing kind can come out of this method.
    /// </summary>
    private static net.velmevel.proto.CombatPairType Read(net.velmevel.proto.CombatPairType value, ProtoBuf.ProtoReader source)
    {
        net.velmevel.proto.CombatPairType _value = default(net.velmevel.proto.CombatPairType);
        int _temp_source = source.ReadInt32();
        switch (_temp_source)
        {
            case 0: _value = net.velmevel.proto.CombatPairType.COMBAT_PAIR_NONE; break;
            case 1: _value = net.velmevel.proto.CombatPairType.COMBAT_PAIR_FLANK; break;
            case 2: _value = net.velmevel.proto.CombatPairType.COMBAT_PAIR_MATCHED; break;
            default: source.ThrowEnumException(typeof(net.velmevel.proto.CombatPairType), _temp_source); break;
        }

        return _value;
    }

}
