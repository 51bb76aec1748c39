/*
 * Converts a set of game enums between their C# values and protobuf-net's wire form, with one
 * static Write and one static Read overload per enum on the partial EvnoRia type model. Each Write
 * emits field number 1 as a varint and then a fixed integer chosen by a switch. Each Read decodes
 * a varint and switches it back to an enum member. The number for each member is set only by these
 * case labels, so a Write and its Read must list the same numbers or values will not survive a
 * round trip. Values outside a switch go to protobuf-net's ThrowEnumException instead of being
 * encoded or returned. The methods share no state with each other or with the static field.
 */
using System.Collections.Generic;

public sealed partial class EvnoRia : ProtoBuf.Meta.TypeModel
{
    /// <summary>
    /// Because it is static and readonly, it can be assigned only at its declaration or in a static
    /// constructor, and one dictionary serves every EvnoRia instance. None of the Write or Read
    /// methods here consult it.
    /// </summary>
    private static readonly Dictionary<System.Type, int> knownTypes;
    /// <summary>
    /// Encodes an AbilityBaseStat as field 1: the header first, then the member's number from 0 to
    /// 10. Example: ABS_CritChance writes the header byte 0x08, which is (1 &lt;&lt; 3) | 0 for a
    /// varint, and then 0x08 for the number 8. That is two bytes in all, since any value below 128
    /// fits in one varint byte.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityBaseStat a, ProtoBuf.ProtoWriter b)
    {
        // The header is written before the value is checked. For an unlisted value it is therefore
        // already in the output when the default branch raises the exception.
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        // The switch, not a cast, fixes each wire number, so the C# underlying values of the enum
        // never reach the stream. Renaming a member leaves the format unchanged, but renumbering a
        // case here changes what every message carries for that member.
        switch (a)
        {
            // Invalid is encoded like any other member, as 0. It is written out, not skipped.
            case net.velmevel.proto.AbilityBaseStat.ABS_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_PhysPwr:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_PhysPen:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_PhysDef:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_MagPwr:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_MagPen:
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_MagDef:
                ProtoBuf.ProtoWriter.WriteInt32(6, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_AttackDamage:
                ProtoBuf.ProtoWriter.WriteInt32(7, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_CritChance:
                ProtoBuf.ProtoWriter.WriteInt32(8, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_CritBonus:
                ProtoBuf.ProtoWriter.WriteInt32(9, b);
                break;
            case net.velmevel.proto.AbilityBaseStat.ABS_Hp:
                ProtoBuf.ProtoWriter.WriteInt32(10, b);
                break;
            // Any value with no case ends here, such as an integer cast to the enum. A member
            // added to AbilityBaseStat needs a case here and in Read, or it lands in this branch.
            default:
                // The static ProtoWriter overload takes the writer and the offending enum value.
                // Read's instance call instead takes the enum type and the raw number.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Decodes the varint of the current field into an AbilityBaseStat. It consumes no header, so
    /// the caller must already have read the field header that Write emitted. The incoming value a
    /// is not consulted; the result depends only on the number read. Example: a stream byte 0x0A
    /// gives num 10 and returns ABS_Hp.
    /// </summary>
    private static net.velmevel.proto.AbilityBaseStat Read(net.velmevel.proto.AbilityBaseStat a, ProtoBuf.ProtoReader b)
    {
        // default(AbilityBaseStat) is the enum's zero value. It is only returned if the exception
        // call below returns instead of throwing.
        net.velmevel.proto.AbilityBaseStat result = default(net.velmevel.proto.AbilityBaseStat);
        // ReadInt32 decodes a varint. A negative number or one above 10 falls through every case
        // of the switch.
        int num = b.ReadInt32();
        switch (num)
        {
            // Each case returns at once, so the exception call after the switch runs only for
            // numbers that match no case.
            case 0:
                result = net.velmevel.proto.AbilityBaseStat.ABS_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityBaseStat.ABS_PhysPwr;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityBaseStat.ABS_PhysPen;
                return result;
            case 3:
                result = net.velmevel.proto.AbilityBaseStat.ABS_PhysDef;
                return result;
            case 4:
                result = net.velmevel.proto.AbilityBaseStat.ABS_MagPwr;
                return result;
            case 5:
                result = net.velmevel.proto.AbilityBaseStat.ABS_MagPen;
                return result;
            case 6:
                result = net.velmevel.proto.AbilityBaseStat.ABS_MagDef;
                return result;
            case 7:
                result = net.velmevel.proto.AbilityBaseStat.ABS_AttackDamage;
                return result;
            case 8:
                result = net.velmevel.proto.AbilityBaseStat.ABS_CritChance;
                return result;
            case 9:
                result = net.velmevel.proto.AbilityBaseStat.ABS_CritBonus;
                return result;
            case 10:
                result = net.velmevel.proto.AbilityBaseStat.ABS_Hp;
                return result;
        }
        // Passes the enum type together with the raw number, so the exception identifies both the
        // target enum and the value that arrived, for example 11 for AbilityBaseStat.
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityBaseStat), num);
        // Reached only if the exception call returns. Result still holds the default value here,
        // since no case assigned it.
        return result;
    }
    /// <summary>
    /// Follows the same pattern for AbilityBehaviorType, with numbers 0 to 5. ABT_Placeable, the
    /// highest, still encodes as the single byte 0x05 after the 0x08 header.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityBehaviorType a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityBehaviorType.ABT_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityBehaviorType.ABT_Melee:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityBehaviorType.ABT_Ranged:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityBehaviorType.ABT_Active:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityBehaviorType.ABT_Passive:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            case net.velmevel.proto.AbilityBehaviorType.ABT_Placeable:
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
                break;
            default:
                // A member added to AbilityBehaviorType without a case here throws on write, even
                // though it is a defined member of the enum.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Inverse of the Write above: numbers 0 to 5 map back to the same members. A 6 or above, or
    /// any negative number, goes to the exception call.
    /// </summary>
    private static net.velmevel.proto.AbilityBehaviorType Read(net.velmevel.proto.AbilityBehaviorType a, ProtoBuf.ProtoReader b)
    {
        net.velmevel.proto.AbilityBehaviorType result = default(net.velmevel.proto.AbilityBehaviorType);
        // A number such as 6 misses every case and reaches the exception call below, which names
        // AbilityBehaviorType as the failed target.
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = net.velmevel.proto.AbilityBehaviorType.ABT_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityBehaviorType.ABT_Melee;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityBehaviorType.ABT_Ranged;
                return result;
            case 3:
                result = net.velmevel.proto.AbilityBehaviorType.ABT_Active;
                return result;
            case 4:
                result = net.velmevel.proto.AbilityBehaviorType.ABT_Passive;
                return result;
            case 5:
                result = net.velmevel.proto.AbilityBehaviorType.ABT_Placeable;
                return result;
        }
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityBehaviorType), num);
        return result;
    }
    /// <summary>
    /// AbilityBuffStat has the widest range in this file, 0 to 17. Even 17 (ABU_LifeSteal) is below
    /// 128, so every value here is one varint byte. The whole field for ABU_LifeSteal is the two
    /// bytes 0x08 0x11.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityBuffStat a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityBuffStat.ABU_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_PhysPwr:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_PhysPen:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_PhysDef:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_MagPwr:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_MagPen:
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_MagDef:
                ProtoBuf.ProtoWriter.WriteInt32(6, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_MaxHp:
                ProtoBuf.ProtoWriter.WriteInt32(7, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_Speed:
                ProtoBuf.ProtoWriter.WriteInt32(8, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_EnergyGenRate:
                ProtoBuf.ProtoWriter.WriteInt32(9, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_CriticalChance:
                ProtoBuf.ProtoWriter.WriteInt32(10, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_CriticalBonus:
                ProtoBuf.ProtoWriter.WriteInt32(11, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_BasicAttackDamage:
                ProtoBuf.ProtoWriter.WriteInt32(12, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_BasicAttackCycleTime:
                ProtoBuf.ProtoWriter.WriteInt32(13, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_Stun:
                ProtoBuf.ProtoWriter.WriteInt32(14, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_Turtle:
                ProtoBuf.ProtoWriter.WriteInt32(15, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_DamageShield:
                ProtoBuf.ProtoWriter.WriteInt32(16, b);
                break;
            case net.velmevel.proto.AbilityBuffStat.ABU_LifeSteal:
                ProtoBuf.ProtoWriter.WriteInt32(17, b);
                break;
            default:
                // A value with no case, such as (AbilityBuffStat)18, lands here after the header
                // has been written.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Inverse of the AbilityBuffStat Write. Num 12 returns ABU_BasicAttackDamage and 13 returns
    /// ABU_BasicAttackCycleTime. The two switches must stay in step case by case: swapping two
    /// numbers in only one of them exchanges those members on a round trip without raising any
    /// exception.
    /// </summary>
    private static net.velmevel.proto.AbilityBuffStat Read(net.velmevel.proto.AbilityBuffStat a, ProtoBuf.ProtoReader b)
    {
        net.velmevel.proto.AbilityBuffStat result = default(net.velmevel.proto.AbilityBuffStat);
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = net.velmevel.proto.AbilityBuffStat.ABU_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityBuffStat.ABU_PhysPwr;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityBuffStat.ABU_PhysPen;
                return result;
            case 3:
                result = net.velmevel.proto.AbilityBuffStat.ABU_PhysDef;
                return result;
            case 4:
                result = net.velmevel.proto.AbilityBuffStat.ABU_MagPwr;
                return result;
            case 5:
                result = net.velmevel.proto.AbilityBuffStat.ABU_MagPen;
                return result;
            case 6:
                result = net.velmevel.proto.AbilityBuffStat.ABU_MagDef;
                return result;
            case 7:
                result = net.velmevel.proto.AbilityBuffStat.ABU_MaxHp;
                return result;
            case 8:
                result = net.velmevel.proto.AbilityBuffStat.ABU_Speed;
                return result;
            case 9:
                result = net.velmevel.proto.AbilityBuffStat.ABU_EnergyGenRate;
                return result;
            case 10:
                result = net.velmevel.proto.AbilityBuffStat.ABU_CriticalChance;
                return result;
            case 11:
                result = net.velmevel.proto.AbilityBuffStat.ABU_CriticalBonus;
                return result;
            case 12:
                result = net.velmevel.proto.AbilityBuffStat.ABU_BasicAttackDamage;
                return result;
            case 13:
                result = net.velmevel.proto.AbilityBuffStat.ABU_BasicAttackCycleTime;
                return result;
            case 14:
                result = net.velmevel.proto.AbilityBuffStat.ABU_Stun;
                return result;
            case 15:
                result = net.velmevel.proto.AbilityBuffStat.ABU_Turtle;
                return result;
            case 16:
                result = net.velmevel.proto.AbilityBuffStat.ABU_DamageShield;
                return result;
            case 17:
                result = net.velmevel.proto.AbilityBuffStat.ABU_LifeSteal;
                return result;
        }
        // Reached for 18 and above and for negative numbers, none of which name an AbilityBuffStat
        // member in this mapping.
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityBuffStat), num);
        return result;
    }
    /// <summary>
    /// The smallest enum here uses 0, 1 and 2 for Invalid, Enable and Disable. Any other value
    /// throws after the header is written.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityBuffTriggerAction a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityBuffTriggerAction.ABTA_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerAction.ABTA_Enable:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerAction.ABTA_Disable:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Returns Enable for 1 and Disable for 2. A stream carrying 3 raises the enum exception rather
    /// than being clamped or mapped to Invalid.
    /// </summary>
    private static net.velmevel.proto.AbilityBuffTriggerAction Read(net.velmevel.proto.AbilityBuffTriggerAction a, ProtoBuf.ProtoReader b)
    {
        net.velmevel.proto.AbilityBuffTriggerAction result = default(net.velmevel.proto.AbilityBuffTriggerAction);
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = net.velmevel.proto.AbilityBuffTriggerAction.ABTA_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityBuffTriggerAction.ABTA_Enable;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityBuffTriggerAction.ABTA_Disable;
                return result;
        }
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityBuffTriggerAction), num);
        return result;
    }
    /// <summary>
    /// AbilityBuffTriggerType uses 0 to 12. ABTT_None at 1 is separate from ABTT_Invalid at 0, so
    /// both are written explicitly and a reader can tell them apart.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityBuffTriggerType a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_None:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_OwnerTakesDamage:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_TargetTakesDamage:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_OnExitTargetRadius:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_CountBasicAttacks:
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_CountActiveAttacks:
                ProtoBuf.ProtoWriter.WriteInt32(6, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_HealthLessThanPct:
                ProtoBuf.ProtoWriter.WriteInt32(7, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_EnemyDeath:
                ProtoBuf.ProtoWriter.WriteInt32(8, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_AllyDeath:
                ProtoBuf.ProtoWriter.WriteInt32(9, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_ActiveKilledTarget:
                ProtoBuf.ProtoWriter.WriteInt32(10, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_OwnerFiresActive:
                ProtoBuf.ProtoWriter.WriteInt32(11, b);
                break;
            case net.velmevel.proto.AbilityBuffTriggerType.ABTT_PercentChance:
                ProtoBuf.ProtoWriter.WriteInt32(12, b);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Maps 0 to 12 back to members. Since 0 and 1 are separate cases, a zero on the wire yields
    /// ABTT_Invalid and never ABTT_None.
    /// </summary>
    private static net.velmevel.proto.AbilityBuffTriggerType Read(net.velmevel.proto.AbilityBuffTriggerType a, ProtoBuf.ProtoReader b)
    {
        net.velmevel.proto.AbilityBuffTriggerType result = default(net.velmevel.proto.AbilityBuffTriggerType);
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_None;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_OwnerTakesDamage;
                return result;
            case 3:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_TargetTakesDamage;
                return result;
            case 4:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_OnExitTargetRadius;
                return result;
            case 5:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_CountBasicAttacks;
                return result;
            case 6:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_CountActiveAttacks;
                return result;
            case 7:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_HealthLessThanPct;
                return result;
            case 8:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_EnemyDeath;
                return result;
            case 9:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_AllyDeath;
                return result;
            case 10:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_ActiveKilledTarget;
                return result;
            case 11:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_OwnerFiresActive;
                return result;
            case 12:
                result = net.velmevel.proto.AbilityBuffTriggerType.ABTT_PercentChance;
                return result;
        }
        // Also reached for negative numbers, which a varint can carry and ReadInt32 can return,
        // since no case below 0 exists.
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityBuffTriggerType), num);
        return result;
    }
    /// <summary>
    /// AbilityDamageType uses numbers 0 to 8, with ADT_Heal at 8 encoded exactly like the damage
    /// members.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityDamageType a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityDamageType.ADT_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityDamageType.ADT_Physical:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityDamageType.ADT_PhysPenetrate:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityDamageType.ADT_PhysDefense:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityDamageType.ADT_Magical:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            case net.velmevel.proto.AbilityDamageType.ADT_MagPenetrate:
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
                break;
            case net.velmevel.proto.AbilityDamageType.ADT_MagDefense:
                ProtoBuf.ProtoWriter.WriteInt32(6, b);
                break;
            case net.velmevel.proto.AbilityDamageType.ADT_True:
                ProtoBuf.ProtoWriter.WriteInt32(7, b);
                break;
            case net.velmevel.proto.AbilityDamageType.ADT_Heal:
                ProtoBuf.ProtoWriter.WriteInt32(8, b);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Inverse of the AbilityDamageType Write. For the bytes 0x08 0x07, the caller's header step
    /// consumes 0x08, this method reads 7 and returns ADT_True.
    /// </summary>
    private static net.velmevel.proto.AbilityDamageType Read(net.velmevel.proto.AbilityDamageType a, ProtoBuf.ProtoReader b)
    {
        net.velmevel.proto.AbilityDamageType result = default(net.velmevel.proto.AbilityDamageType);
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = net.velmevel.proto.AbilityDamageType.ADT_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityDamageType.ADT_Physical;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityDamageType.ADT_PhysPenetrate;
                return result;
            case 3:
                result = net.velmevel.proto.AbilityDamageType.ADT_PhysDefense;
                return result;
            case 4:
                result = net.velmevel.proto.AbilityDamageType.ADT_Magical;
                return result;
            case 5:
                result = net.velmevel.proto.AbilityDamageType.ADT_MagPenetrate;
                return result;
            case 6:
                result = net.velmevel.proto.AbilityDamageType.ADT_MagDefense;
                return result;
            case 7:
                result = net.velmevel.proto.AbilityDamageType.ADT_True;
                return result;
            case 8:
                result = net.velmevel.proto.AbilityDamageType.ADT_Heal;
                return result;
        }
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityDamageType), num);
        return result;
    }
    /// <summary>
    /// AbilityDeathType maps AD_Invalid through AD_ThrowRadius to 0 through 6. Only each case's
    /// number matters to the format, not the order in which the cases are listed.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityDeathType a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityDeathType.AD_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityDeathType.AD_Crumple:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityDeathType.AD_ThrowUp:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityDeathType.AD_ThrowForward:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityDeathType.AD_ThrowLeft:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            case net.velmevel.proto.AbilityDeathType.AD_ThrowRight:
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
                break;
            case net.velmevel.proto.AbilityDeathType.AD_ThrowRadius:
                ProtoBuf.ProtoWriter.WriteInt32(6, b);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Inverse of the AbilityDeathType Write: 6 returns AD_ThrowRadius, and 7 or above throws.
    /// </summary>
    private static net.velmevel.proto.AbilityDeathType Read(net.velmevel.proto.AbilityDeathType a, ProtoBuf.ProtoReader b)
    {
        net.velmevel.proto.AbilityDeathType result = default(net.velmevel.proto.AbilityDeathType);
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = net.velmevel.proto.AbilityDeathType.AD_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityDeathType.AD_Crumple;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityDeathType.AD_ThrowUp;
                return result;
            case 3:
                result = net.velmevel.proto.AbilityDeathType.AD_ThrowForward;
                return result;
            case 4:
                result = net.velmevel.proto.AbilityDeathType.AD_ThrowLeft;
                return result;
            case 5:
                result = net.velmevel.proto.AbilityDeathType.AD_ThrowRight;
                return result;
            case 6:
                result = net.velmevel.proto.AbilityDeathType.AD_ThrowRadius;
                return result;
        }
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityDeathType), num);
        return result;
    }
    /// <summary>
    /// AbilityDeployTargetLoc gives 0 to Invalid, then 1 to 4 in the order Forward, Right, Back,
    /// Left. A peer decoding these must use these numbers, not the enum's underlying values.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityDeployTargetLoc a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Forward:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Right:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Back:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Left:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Inverse of the AbilityDeployTargetLoc Write. For example, 3 returns ADTL_Back, and 5 reaches
    /// the exception call.
    /// </summary>
    private static net.velmevel.proto.AbilityDeployTargetLoc Read(net.velmevel.proto.AbilityDeployTargetLoc a, ProtoBuf.ProtoReader b)
    {
        net.velmevel.proto.AbilityDeployTargetLoc result = default(net.velmevel.proto.AbilityDeployTargetLoc);
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Forward;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Right;
                return result;
            case 3:
                result = net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Back;
                return result;
            case 4:
                result = net.velmevel.proto.AbilityDeployTargetLoc.ADTL_Left;
                return result;
        }
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityDeployTargetLoc), num);
        return result;
    }
    /// <summary>
    /// AbilityGrowthStat gives 0 to Invalid and 1 to 8 to the eight other members, each a one-byte
    /// varint after the header.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityGrowthStat a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityGrowthStat.AGS_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityGrowthStat.AGS_TargetLength:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityGrowthStat.AGS_TargetWidth:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityGrowthStat.AGS_TargetRadius:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityGrowthStat.AGS_PayloadPersistTime:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            case net.velmevel.proto.AbilityGrowthStat.AGS_TickTime:
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
                break;
            case net.velmevel.proto.AbilityGrowthStat.AGS_AddValue:
                ProtoBuf.ProtoWriter.WriteInt32(6, b);
                break;
            case net.velmevel.proto.AbilityGrowthStat.AGS_BuffPercentAddValue:
                ProtoBuf.ProtoWriter.WriteInt32(7, b);
                break;
            case net.velmevel.proto.AbilityGrowthStat.AGS_BuffDuration:
                ProtoBuf.ProtoWriter.WriteInt32(8, b);
                break;
            default:
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
    /// <summary>
    /// Inverse of the AbilityGrowthStat Write. For example, num 7 returns AGS_BuffPercentAddValue
    /// and 8 returns AGS_BuffDuration.
    /// </summary>
    private static net.velmevel.proto.AbilityGrowthStat Read(net.velmevel.proto.AbilityGrowthStat a, ProtoBuf.ProtoReader b)
    {
        net.velmevel.proto.AbilityGrowthStat result = default(net.velmevel.proto.AbilityGrowthStat);
        int num = b.ReadInt32();
        switch (num)
        {
            case 0:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_Invalid;
                return result;
            case 1:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_TargetLength;
                return result;
            case 2:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_TargetWidth;
                return result;
            case 3:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_TargetRadius;
                return result;
            case 4:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_PayloadPersistTime;
                return result;
            case 5:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_TickTime;
                return result;
            case 6:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_AddValue;
                return result;
            case 7:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_BuffPercentAddValue;
                return result;
            case 8:
                result = net.velmevel.proto.AbilityGrowthStat.AGS_BuffDuration;
                return result;
        }
        b.ThrowEnumException(typeof(net.velmevel.proto.AbilityGrowthStat), num);
        return result;
    }
    /// <summary>
    /// AbilityPayloadAction gives 0 to Invalid and 1 to 5 to the replace, augment and direct-fire
    /// members. Each is encoded as field 1 with a varint, the same as the other enums.
    /// </summary>
    private static void Write(net.velmevel.proto.AbilityPayloadAction a, ProtoBuf.ProtoWriter b)
    {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, b);
        switch (a)
        {
            case net.velmevel.proto.AbilityPayloadAction.ABPA_Invalid:
                ProtoBuf.ProtoWriter.WriteInt32(0, b);
                break;
            case net.velmevel.proto.AbilityPayloadAction.ABPA_ReplaceDefault:
                ProtoBuf.ProtoWriter.WriteInt32(1, b);
                break;
            case net.velmevel.proto.AbilityPayloadAction.ABPA_ReplaceActive:
                ProtoBuf.ProtoWriter.WriteInt32(2, b);
                break;
            case net.velmevel.proto.AbilityPayloadAction.ABPA_AugmentDefault:
                ProtoBuf.ProtoWriter.WriteInt32(3, b);
                break;
            case net.velmevel.proto.AbilityPayloadAction.ABPA_AugmentActive:
                ProtoBuf.ProtoWriter.WriteInt32(4, b);
                break;
            case net.velmevel.proto.AbilityPayloadAction.ABPA_DirectFire:
                ProtoBuf.ProtoWriter.WriteInt32(5, b);
                break;
            default:
                // As in the other Write methods, an unlisted value reaches ThrowEnumException with
                // the field header already written to the output.
                ProtoBuf.ProtoWriter.ThrowEnumException(b, a);
                break;
        }
    }
}
