/*
 * Declares the enumerations that ability messages in this protobuf schema use for stats, buffs,
 * triggers, damage, payloads, slots and targeting. Protobuf-net maps each member by the Value in
 * its ProtoEnum attribute, so those integers are the wire form and the Name strings are the schema
 * identifiers. Every enum here puts an Invalid member at zero, which is also the C# default, so a
 * value left at its default reads as Invalid rather than as a real choice. Each enum uses its own
 * member prefix, which keeps names distinct because protobuf enum values share the scope of their
 * package. Renumbering a member changes how data that is already encoded decodes.
 */
using ProtoBuf;

namespace net.velmevel.proto
{
  /// <summary>
  /// Members 1 through 6 share both name and number with AbilityBuffStat, but from 7 on the two
  /// enums part ways, so the integer 7 is ABS_AttackDamage here and ABU_MaxHp there.
  /// </summary>
  [ProtoContract(Name=@"AbilityBaseStat")]
  public enum AbilityBaseStat
  {
    [ProtoEnum(Name=@"ABS_Invalid", Value=0)]
    ABS_Invalid = 0,
    [ProtoEnum(Name=@"ABS_PhysPwr", Value=1)]
    ABS_PhysPwr = 1,
    [ProtoEnum(Name=@"ABS_PhysPen", Value=2)]
    ABS_PhysPen = 2,
    [ProtoEnum(Name=@"ABS_PhysDef", Value=3)]
    ABS_PhysDef = 3,
    [ProtoEnum(Name=@"ABS_MagPwr", Value=4)]
    ABS_MagPwr = 4,
    [ProtoEnum(Name=@"ABS_MagPen", Value=5)]
    ABS_MagPen = 5,
    [ProtoEnum(Name=@"ABS_MagDef", Value=6)]
    ABS_MagDef = 6,
    [ProtoEnum(Name=@"ABS_AttackDamage", Value=7)]
    ABS_AttackDamage = 7,
    [ProtoEnum(Name=@"ABS_CritChance", Value=8)]
    ABS_CritChance = 8,
    [ProtoEnum(Name=@"ABS_CritBonus", Value=9)]
    ABS_CritBonus = 9,
    [ProtoEnum(Name=@"ABS_Hp", Value=10)]
    ABS_Hp = 10
  }

  [ProtoContract(Name=@"AbilityBehaviorType")]
  public enum AbilityBehaviorType
  {
    [ProtoEnum(Name=@"ABT_Invalid", Value=0)]
    ABT_Invalid = 0,
    [ProtoEnum(Name=@"ABT_Melee", Value=1)]
    ABT_Melee = 1,
    [ProtoEnum(Name=@"ABT_Ranged", Value=2)]
    ABT_Ranged = 2,
    [ProtoEnum(Name=@"ABT_Active", Value=3)]
    ABT_Active = 3,
    [ProtoEnum(Name=@"ABT_Passive", Value=4)]
    ABT_Passive = 4,
    [ProtoEnum(Name=@"ABT_Placeable", Value=5)]
    ABT_Placeable = 5
  }

  /// <summary>
  /// A cast between this enum and AbilityBaseStat keeps its meaning only for the power, penetration
  /// and defence members (1 to 6); above that the same integer names a different stat, for example
  /// 8 is ABU_Speed here but ABS_CritChance in AbilityBaseStat.
  /// </summary>
  [ProtoContract(Name=@"AbilityBuffStat")]
  public enum AbilityBuffStat
  {
    [ProtoEnum(Name=@"ABU_Invalid", Value=0)]
    ABU_Invalid = 0,
    [ProtoEnum(Name=@"ABU_PhysPwr", Value=1)]
    ABU_PhysPwr = 1,
    [ProtoEnum(Name=@"ABU_PhysPen", Value=2)]
    ABU_PhysPen = 2,
    [ProtoEnum(Name=@"ABU_PhysDef", Value=3)]
    ABU_PhysDef = 3,
    [ProtoEnum(Name=@"ABU_MagPwr", Value=4)]
    ABU_MagPwr = 4,
    [ProtoEnum(Name=@"ABU_MagPen", Value=5)]
    ABU_MagPen = 5,
    [ProtoEnum(Name=@"ABU_MagDef", Value=6)]
    ABU_MagDef = 6,
    [ProtoEnum(Name=@"ABU_MaxHp", Value=7)]
    ABU_MaxHp = 7,
    [ProtoEnum(Name=@"ABU_Speed", Value=8)]
    ABU_Speed = 8,
    [ProtoEnum(Name=@"ABU_EnergyGenRate", Value=9)]
    ABU_EnergyGenRate = 9,
    [ProtoEnum(Name=@"ABU_CriticalChance", Value=10)]
    ABU_CriticalChance = 10,
    [ProtoEnum(Name=@"ABU_CriticalBonus", Value=11)]
    ABU_CriticalBonus = 11,
    [ProtoEnum(Name=@"ABU_BasicAttackDamage", Value=12)]
    ABU_BasicAttackDamage = 12,
    [ProtoEnum(Name=@"ABU_BasicAttackCycleTime", Value=13)]
    ABU_BasicAttackCycleTime = 13,
    [ProtoEnum(Name=@"ABU_Stun", Value=14)]
    ABU_Stun = 14,
    [ProtoEnum(Name=@"ABU_Turtle", Value=15)]
    ABU_Turtle = 15,
    [ProtoEnum(Name=@"ABU_DamageShield", Value=16)]
    ABU_DamageShield = 16,
    [ProtoEnum(Name=@"ABU_LifeSteal", Value=17)]
    ABU_LifeSteal = 17
  }

  /// <summary>
  /// Values 1 and 2 are the only actions; any other integer, including the zero default, names no
  /// action.
  /// </summary>
  [ProtoContract(Name=@"AbilityBuffTriggerAction")]
  public enum AbilityBuffTriggerAction
  {
    [ProtoEnum(Name=@"ABTA_Invalid", Value=0)]
    ABTA_Invalid = 0,
    [ProtoEnum(Name=@"ABTA_Enable", Value=1)]
    ABTA_Enable = 1,
    [ProtoEnum(Name=@"ABTA_Disable", Value=2)]
    ABTA_Disable = 2
  }

  /// <summary>
  /// ABTT_None (1) is separate from ABTT_Invalid (0): a trigger deliberately set to none is encoded
  /// as 1, while a value left at its default reads as invalid, so a test for zero does not catch
  /// "no trigger".
  /// </summary>
  [ProtoContract(Name=@"AbilityBuffTriggerType")]
  public enum AbilityBuffTriggerType
  {
    [ProtoEnum(Name=@"ABTT_Invalid", Value=0)]
    ABTT_Invalid = 0,
    [ProtoEnum(Name=@"ABTT_None", Value=1)]
    ABTT_None = 1,
    [ProtoEnum(Name=@"ABTT_OwnerTakesDamage", Value=2)]
    ABTT_OwnerTakesDamage = 2,
    [ProtoEnum(Name=@"ABTT_TargetTakesDamage", Value=3)]
    ABTT_TargetTakesDamage = 3,
    [ProtoEnum(Name=@"ABTT_OnExitTargetRadius", Value=4)]
    ABTT_OnExitTargetRadius = 4,
    [ProtoEnum(Name=@"ABTT_CountBasicAttacks", Value=5)]
    ABTT_CountBasicAttacks = 5,
    [ProtoEnum(Name=@"ABTT_CountActiveAttacks", Value=6)]
    ABTT_CountActiveAttacks = 6,
    [ProtoEnum(Name=@"ABTT_HealthLessThanPct", Value=7)]
    ABTT_HealthLessThanPct = 7,
    [ProtoEnum(Name=@"ABTT_EnemyDeath", Value=8)]
    ABTT_EnemyDeath = 8,
    [ProtoEnum(Name=@"ABTT_AllyDeath", Value=9)]
    ABTT_AllyDeath = 9,
    [ProtoEnum(Name=@"ABTT_ActiveKilledTarget", Value=10)]
    ABTT_ActiveKilledTarget = 10,
    [ProtoEnum(Name=@"ABTT_OwnerFiresActive", Value=11)]
    ABTT_OwnerFiresActive = 11,
    [ProtoEnum(Name=@"ABTT_PercentChance", Value=12)]
    ABTT_PercentChance = 12
  }

  /// <summary>
  /// Damage types come in runs of three consecutive values, physical at 1 to 3 and magical at 4 to
  /// 6, each ordered base, penetrate, defense, followed by true (7) and heal (8); for example
  /// ADT_MagPenetrate (5) is ADT_PhysPenetrate (2) plus 3.
  /// </summary>
  [ProtoContract(Name=@"AbilityDamageType")]
  public enum AbilityDamageType
  {
    [ProtoEnum(Name=@"ADT_Invalid", Value=0)]
    ADT_Invalid = 0,
    [ProtoEnum(Name=@"ADT_Physical", Value=1)]
    ADT_Physical = 1,
    [ProtoEnum(Name=@"ADT_PhysPenetrate", Value=2)]
    ADT_PhysPenetrate = 2,
    [ProtoEnum(Name=@"ADT_PhysDefense", Value=3)]
    ADT_PhysDefense = 3,
    [ProtoEnum(Name=@"ADT_Magical", Value=4)]
    ADT_Magical = 4,
    [ProtoEnum(Name=@"ADT_MagPenetrate", Value=5)]
    ADT_MagPenetrate = 5,
    [ProtoEnum(Name=@"ADT_MagDefense", Value=6)]
    ADT_MagDefense = 6,
    [ProtoEnum(Name=@"ADT_True", Value=7)]
    ADT_True = 7,
    [ProtoEnum(Name=@"ADT_Heal", Value=8)]
    ADT_Heal = 8
  }

  [ProtoContract(Name=@"AbilityDeathType")]
  public enum AbilityDeathType
  {
    [ProtoEnum(Name=@"AD_Invalid", Value=0)]
    AD_Invalid = 0,
    [ProtoEnum(Name=@"AD_Crumple", Value=1)]
    AD_Crumple = 1,
    [ProtoEnum(Name=@"AD_ThrowUp", Value=2)]
    AD_ThrowUp = 2,
    [ProtoEnum(Name=@"AD_ThrowForward", Value=3)]
    AD_ThrowForward = 3,
    [ProtoEnum(Name=@"AD_ThrowLeft", Value=4)]
    AD_ThrowLeft = 4,
    [ProtoEnum(Name=@"AD_ThrowRight", Value=5)]
    AD_ThrowRight = 5,
    [ProtoEnum(Name=@"AD_ThrowRadius", Value=6)]
    AD_ThrowRadius = 6
  }

  /// <summary>
  /// The directions take values 1 to 4 in the order forward, right, back, left, so opposite
  /// directions differ by 2: forward 1 and back 3, right 2 and left 4.
  /// </summary>
  [ProtoContract(Name=@"AbilityDeployTargetLoc")]
  public enum AbilityDeployTargetLoc
  {
    [ProtoEnum(Name=@"ADTL_Invalid", Value=0)]
    ADTL_Invalid = 0,
    [ProtoEnum(Name=@"ADTL_Forward", Value=1)]
    ADTL_Forward = 1,
    [ProtoEnum(Name=@"ADTL_Right", Value=2)]
    ADTL_Right = 2,
    [ProtoEnum(Name=@"ADTL_Back", Value=3)]
    ADTL_Back = 3,
    [ProtoEnum(Name=@"ADTL_Left", Value=4)]
    ADTL_Left = 4
  }

  /// <summary>
  /// This enum and AbilityStatModType both name persist time, tick time and buff duration. Persist
  /// time (4) and tick time (5) have the same numbers in both, but buff duration does not:
  /// AGS_BuffDuration is 8 while ASM_BuffDuration is 3, so these enums cannot be swapped by
  /// integer.
  /// </summary>
  [ProtoContract(Name=@"AbilityGrowthStat")]
  public enum AbilityGrowthStat
  {
    [ProtoEnum(Name=@"AGS_Invalid", Value=0)]
    AGS_Invalid = 0,
    [ProtoEnum(Name=@"AGS_TargetLength", Value=1)]
    AGS_TargetLength = 1,
    [ProtoEnum(Name=@"AGS_TargetWidth", Value=2)]
    AGS_TargetWidth = 2,
    [ProtoEnum(Name=@"AGS_TargetRadius", Value=3)]
    AGS_TargetRadius = 3,
    [ProtoEnum(Name=@"AGS_PayloadPersistTime", Value=4)]
    AGS_PayloadPersistTime = 4,
    [ProtoEnum(Name=@"AGS_TickTime", Value=5)]
    AGS_TickTime = 5,
    [ProtoEnum(Name=@"AGS_AddValue", Value=6)]
    AGS_AddValue = 6,
    [ProtoEnum(Name=@"AGS_BuffPercentAddValue", Value=7)]
    AGS_BuffPercentAddValue = 7,
    [ProtoEnum(Name=@"AGS_BuffDuration", Value=8)]
    AGS_BuffDuration = 8
  }

  /// <summary>
  /// Replace and augment actions each come in a default and an active form: values 1 and 3 name the
  /// default slot, 2 and 4 the active slot, and ABPA_DirectFire (5) names neither.
  /// </summary>
  [ProtoContract(Name=@"AbilityPayloadAction")]
  public enum AbilityPayloadAction
  {
    [ProtoEnum(Name=@"ABPA_Invalid", Value=0)]
    ABPA_Invalid = 0,
    [ProtoEnum(Name=@"ABPA_ReplaceDefault", Value=1)]
    ABPA_ReplaceDefault = 1,
    [ProtoEnum(Name=@"ABPA_ReplaceActive", Value=2)]
    ABPA_ReplaceActive = 2,
    [ProtoEnum(Name=@"ABPA_AugmentDefault", Value=3)]
    ABPA_AugmentDefault = 3,
    [ProtoEnum(Name=@"ABPA_AugmentActive", Value=4)]
    ABPA_AugmentActive = 4,
    [ProtoEnum(Name=@"ABPA_DirectFire", Value=5)]
    ABPA_DirectFire = 5
  }

  [ProtoContract(Name=@"AbilityPayloadBehaviorType")]
  public enum AbilityPayloadBehaviorType
  {
    [ProtoEnum(Name=@"APBT_Invalid", Value=0)]
    APBT_Invalid = 0,
    [ProtoEnum(Name=@"APBT_Damage", Value=1)]
    APBT_Damage = 1,
    [ProtoEnum(Name=@"APBT_Buff", Value=2)]
    APBT_Buff = 2,
    [ProtoEnum(Name=@"APBT_DeBuff", Value=3)]
    APBT_DeBuff = 3
  }

  [ProtoContract(Name=@"AbilityPayloadDeliveryType")]
  public enum AbilityPayloadDeliveryType
  {
    [ProtoEnum(Name=@"APD_Invalid", Value=0)]
    APD_Invalid = 0,
    [ProtoEnum(Name=@"APD_Instant", Value=1)]
    APD_Instant = 1,
    [ProtoEnum(Name=@"APD_Projectile", Value=2)]
    APD_Projectile = 2,
    [ProtoEnum(Name=@"APD_HomingProjectile", Value=3)]
    APD_HomingProjectile = 3
  }

  [ProtoContract(Name=@"AbilityPayloadType")]
  public enum AbilityPayloadType
  {
    [ProtoEnum(Name=@"APT_Invalid", Value=0)]
    APT_Invalid = 0,
    [ProtoEnum(Name=@"APT_FireOnce", Value=1)]
    APT_FireOnce = 1,
    [ProtoEnum(Name=@"APT_Persistent", Value=2)]
    APT_Persistent = 2,
    [ProtoEnum(Name=@"APT_BasicAttack", Value=3)]
    APT_BasicAttack = 3
  }

  [ProtoContract(Name=@"AbilitySlot")]
  public enum AbilitySlot
  {
    [ProtoEnum(Name=@"AS_Invalid", Value=0)]
    AS_Invalid = 0,
    [ProtoEnum(Name=@"AS_Default", Value=1)]
    AS_Default = 1,
    [ProtoEnum(Name=@"AS_Active", Value=2)]
    AS_Active = 2,
    /// <summary>
    /// The four passive slots occupy the consecutive values 3 through 6, so a zero-based passive
    /// index is the value minus 3; for example AS_Passive3 (5) gives index 2. AS_Default (1) and
    /// AS_Active (2) lie below that range.
    /// </summary>
    [ProtoEnum(Name=@"AS_Passive1", Value=3)]
    AS_Passive1 = 3,
    [ProtoEnum(Name=@"AS_Passive2", Value=4)]
    AS_Passive2 = 4,
    [ProtoEnum(Name=@"AS_Passive3", Value=5)]
    AS_Passive3 = 5,
    [ProtoEnum(Name=@"AS_Passive4", Value=6)]
    AS_Passive4 = 6
  }

  [ProtoContract(Name=@"AbilityStatModType")]
  public enum AbilityStatModType
  {
    [ProtoEnum(Name=@"ASM_Invalid", Value=0)]
    ASM_Invalid = 0,
    [ProtoEnum(Name=@"ASM_BaseDamage", Value=1)]
    ASM_BaseDamage = 1,
    [ProtoEnum(Name=@"ASM_BuffStat", Value=2)]
    ASM_BuffStat = 2,
    [ProtoEnum(Name=@"ASM_BuffDuration", Value=3)]
    ASM_BuffDuration = 3,
    [ProtoEnum(Name=@"ASM_PayloadPersistTime", Value=4)]
    ASM_PayloadPersistTime = 4,
    [ProtoEnum(Name=@"ASM_PayloadTickTime", Value=5)]
    ASM_PayloadTickTime = 5
  }

  /// <summary>
  /// AbilityTargetType also has Self at 1, but it puts Enemy at 3, and its value 2 is ATT_Friend.
  /// Converting an ATP_Enemy point to AbilityTargetType by its integer would therefore produce a
  /// friend target.
  /// </summary>
  [ProtoContract(Name=@"AbilityTargetPoint")]
  public enum AbilityTargetPoint
  {
    [ProtoEnum(Name=@"ATP_Invalid", Value=0)]
    ATP_Invalid = 0,
    [ProtoEnum(Name=@"ATP_Self", Value=1)]
    ATP_Self = 1,
    [ProtoEnum(Name=@"ATP_Enemy", Value=2)]
    ATP_Enemy = 2
  }

  /// <summary>
  /// Each unique variant directly follows its plain form: ATS_Random is 8 and ATS_RandomUnique is
  /// 9, ATS_Nearest is 10 and ATS_NearestUnique is 11. ATS_NearestDamaged comes last at 13, after
  /// ATS_Deploy.
  /// </summary>
  [ProtoContract(Name=@"AbilityTargetShape")]
  public enum AbilityTargetShape
  {
    [ProtoEnum(Name=@"ATS_Invalid", Value=0)]
    ATS_Invalid = 0,
    [ProtoEnum(Name=@"ATS_Single", Value=1)]
    ATS_Single = 1,
    [ProtoEnum(Name=@"ATS_Radius", Value=2)]
    ATS_Radius = 2,
    [ProtoEnum(Name=@"ATS_Splash", Value=3)]
    ATS_Splash = 3,
    [ProtoEnum(Name=@"ATS_Wave", Value=4)]
    ATS_Wave = 4,
    [ProtoEnum(Name=@"ATS_Line", Value=5)]
    ATS_Line = 5,
    [ProtoEnum(Name=@"ATS_Team", Value=6)]
    ATS_Team = 6,
    [ProtoEnum(Name=@"ATS_TeamWithCaster", Value=7)]
    ATS_TeamWithCaster = 7,
    [ProtoEnum(Name=@"ATS_Random", Value=8)]
    ATS_Random = 8,
    [ProtoEnum(Name=@"ATS_RandomUnique", Value=9)]
    ATS_RandomUnique = 9,
    [ProtoEnum(Name=@"ATS_Nearest", Value=10)]
    ATS_Nearest = 10,
    [ProtoEnum(Name=@"ATS_NearestUnique", Value=11)]
    ATS_NearestUnique = 11,
    [ProtoEnum(Name=@"ATS_Deploy", Value=12)]
    ATS_Deploy = 12,
    [ProtoEnum(Name=@"ATS_NearestDamaged", Value=13)]
    ATS_NearestDamaged = 13
  }

  /// <summary>
  /// The values run in sequence and are not bit flags, so OR-ing them does not combine target sets:
  /// ATT_Friend (2) OR ATT_Enemy (3) gives 3, not ATT_Everyone (4).
  /// </summary>
  [ProtoContract(Name=@"AbilityTargetType")]
  public enum AbilityTargetType
  {
    [ProtoEnum(Name=@"ATT_Invalid", Value=0)]
    ATT_Invalid = 0,
    [ProtoEnum(Name=@"ATT_Self", Value=1)]
    ATT_Self = 1,
    [ProtoEnum(Name=@"ATT_Friend", Value=2)]
    ATT_Friend = 2,
    [ProtoEnum(Name=@"ATT_Enemy", Value=3)]
    ATT_Enemy = 3,
    [ProtoEnum(Name=@"ATT_Everyone", Value=4)]
    ATT_Everyone = 4
  }
}
