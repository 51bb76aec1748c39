/*
 * Fixes the numeric codes that client and server exchange for alliance events, roles, raid states
 * and types, battle data, modes, states and teams, buildings, campaign difficulty, client error
 * levels, combat commands, pairings and results. Each member carries a protobuf-net ProtoEnum
 * attribute whose Value equals its C# constant and whose Name equals its identifier, so the number
 * written on the wire is the constant itself. Nothing here holds state or runs logic. Both sides
 * decode the same meaning only while their numbers agree, so an existing number must not change
 * and a new member needs a number not yet used in its enum.
 */
namespace net.velmevel.proto
{
  /// <summary>
  /// Alliance event codes 0 to 3, with AE_CREATE at 0; default(AllianceEvent) is therefore
  /// AE_CREATE, so a field never assigned in C# reads as a create event rather than as no event.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceEvent")]
  public enum AllianceEvent
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"AE_CREATE", Value=0)]
    AE_CREATE = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AE_JOIN", Value=1)]
    AE_JOIN = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AE_KICK", Value=2)]
    AE_KICK = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AE_DISBAND", Value=3)]
    AE_DISBAND = 3
  }
  
  /// <summary>
  /// Roles numbered upward from member at 0 through officer at 1 to leader at 2; member is the C#
  /// default, so a value never set reads as the lowest role.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AlliancePosition")]
  public enum AlliancePosition
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"AlliancePosMember", Value=0)]
    AlliancePosMember = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AlliancePosOfficer", Value=1)]
    AlliancePosOfficer = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AlliancePosLeader", Value=2)]
    AlliancePosLeader = 2
  }
  
  /// <summary>
  /// Raid states 0 to 3 with locked at 0, which is what default(AllianceRaidsState) gives before
  /// any state is assigned.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceRaidsState")]
  public enum AllianceRaidsState
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"AllianceRaidsLocked", Value=0)]
    AllianceRaidsLocked = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AllianceRaidsInProcess", Value=1)]
    AllianceRaidsInProcess = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AllianceRaidsFinished", Value=2)]
    AllianceRaidsFinished = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AllianceRaidsFailed", Value=3)]
    AllianceRaidsFailed = 3
  }
  
  /// <summary>
  /// Alliance types 0 to 2; AT_OPEN at 0 is the C# default, so an alliance whose type is never set
  /// reads as open.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"AllianceType")]
  public enum AllianceType
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"AT_OPEN", Value=0)]
    AT_OPEN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AT_CLOSE", Value=1)]
    AT_CLOSE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"AT_APPLICATION", Value=2)]
    AT_APPLICATION = 2
  }
  
  /// <summary>
  /// Two codes only, BD_BATTLE at 0 and BD_COUNT at 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleDataBlob")]
  public enum BattleDataBlob
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"BD_BATTLE", Value=0)]
    BD_BATTLE = 0,
            
    /// <summary>
    /// Its value 1 equals the number of members listed before it, only BD_BATTLE at 0; a member
    /// inserted ahead of it would leave this one short unless renumbered, and renumbering changes
    /// the number on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BD_COUNT", Value=1)]
    BD_COUNT = 1
  }
  
  /// <summary>
  /// Six modes numbered 0 to 5 with campaign at 0 as the C# default. Numbering differs from
  /// BattleTeamType, where campaign is 1 and tutorial is 6 against 0 and 3 here, so converting
  /// between the two must go by member, not by casting the number.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleMode")]
  public enum BattleMode
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_MODE_CAMPAIGN", Value=0)]
    BATTLE_MODE_CAMPAIGN = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_MODE_SIEGE", Value=1)]
    BATTLE_MODE_SIEGE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_MODE_CRUSADER", Value=2)]
    BATTLE_MODE_CRUSADER = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_MODE_TUTORIAL", Value=3)]
    BATTLE_MODE_TUTORIAL = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_MODE_DUNGEON", Value=4)]
    BATTLE_MODE_DUNGEON = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLE_MODE_TOURNAMENT", Value=5)]
    BATTLE_MODE_TOURNAMENT = 5
  }
  
  /// <summary>
  /// Three states numbered 0 to 2; BATTLESTATE_INIT at 0 is the value default(BattleState) yields
  /// before any state is set.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleState")]
  public enum BattleState
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLESTATE_INIT", Value=0)]
    BATTLESTATE_INIT = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLESTATE_STARTED", Value=1)]
    BATTLESTATE_STARTED = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BATTLESTATE_FINISHED", Value=2)]
    BATTLESTATE_FINISHED = 2
  }
  
  /// <summary>
  /// Team slots numbered 0 to 7 with BattleTeam_None at 0 as the C# default. Raids sit at 5 here
  /// but CampaignDifficultyRaids is 4, so the two enums cannot be cast into each other.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BattleTeamType")]
  public enum BattleTeamType
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"BattleTeam_None", Value=0)]
    BattleTeam_None = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BattleTeam_Campaign", Value=1)]
    BattleTeam_Campaign = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BattleTeam_Pvp", Value=2)]
    BattleTeam_Pvp = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BattleTeam_Crusader", Value=3)]
    BattleTeam_Crusader = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BattleTeam_Dungeon", Value=4)]
    BattleTeam_Dungeon = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BattleTeam_Raids", Value=5)]
    BattleTeam_Raids = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BattleTeam_Tutorial", Value=6)]
    BattleTeam_Tutorial = 6,
            
    /// <summary>
    /// Its value 7 equals the count of members 0 through 6 listed before it; a new team placed
    /// ahead of it would have to take 7 and push this to 8, which changes its number on the wire.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BattleTeam_Max", Value=7)]
    BattleTeam_Max = 7
  }
  
  /// <summary>
  /// Building kinds numbered 0 to 13, with BUILDING_NONE at 0 as the C# default so an unset
  /// building reads as none rather than as the castle at 1.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"BuildingType")]
  public enum BuildingType
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_NONE", Value=0)]
    BUILDING_NONE = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_CASTLE", Value=1)]
    BUILDING_CASTLE = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_HEROTEMPLE", Value=2)]
    BUILDING_HEROTEMPLE = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_GEMMINE", Value=3)]
    BUILDING_GEMMINE = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_TREASURE", Value=4)]
    BUILDING_TREASURE = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_FORTUNETELLER", Value=5)]
    BUILDING_FORTUNETELLER = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_COURTYARD", Value=6)]
    BUILDING_COURTYARD = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_TOC", Value=7)]
    BUILDING_TOC = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_DUNGEON", Value=8)]
    BUILDING_DUNGEON = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_EVENTAREA", Value=9)]
    BUILDING_EVENTAREA = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_FORTRESS", Value=10)]
    BUILDING_FORTRESS = 10,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_SHOP", Value=11)]
    BUILDING_SHOP = 11,
            
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_ALLIANCE", Value=12)]
    BUILDING_ALLIANCE = 12,
            
    /// <summary>
    /// Its value 13 equals the count of members 0 through 12 before it; adding a building ahead of
    /// it means moving this to a new number, which changes what is sent for it.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"BUILDING_END", Value=13)]
    BUILDING_END = 13
  }
  
  /// <summary>
  /// Difficulty codes 0 to 4 with an unknown level at 0 as the C# default, so a difficulty never
  /// set does not read as normal.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CampaignDifficulty")]
  public enum CampaignDifficulty
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"CampaignDifficultyUnknown", Value=0)]
    CampaignDifficultyUnknown = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CampaignDifficultyNormal", Value=1)]
    CampaignDifficultyNormal = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CampaignDifficultyElite", Value=2)]
    CampaignDifficultyElite = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CampaignDifficultyHell", Value=3)]
    CampaignDifficultyHell = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CampaignDifficultyRaids", Value=4)]
    CampaignDifficultyRaids = 4
  }
  
  /// <summary>
  /// Error levels 0 to 6 with none at 0 as the default. The numbers follow listing order only:
  /// DEBUG is 6, after ASSERT at 5, so a numeric test such as value &gt;= CLIENT_ERROR_TYPE_WARNING
  /// also matches DEBUG.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"ClientErrorType")]
  public enum ClientErrorType
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_TYPE_NONE", Value=0)]
    CLIENT_ERROR_TYPE_NONE = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_TYPE_LOG", Value=1)]
    CLIENT_ERROR_TYPE_LOG = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_TYPE_WARNING", Value=2)]
    CLIENT_ERROR_TYPE_WARNING = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_TYPE_ERROR", Value=3)]
    CLIENT_ERROR_TYPE_ERROR = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_TYPE_EXCEPTION", Value=4)]
    CLIENT_ERROR_TYPE_EXCEPTION = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_TYPE_ASSERT", Value=5)]
    CLIENT_ERROR_TYPE_ASSERT = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CLIENT_ERROR_TYPE_DEBUG", Value=6)]
    CLIENT_ERROR_TYPE_DEBUG = 6
  }
  
  /// <summary>
  /// Command codes run from 1 to 21 with no member at 0; default(CombatCommandId) is 0, which no
  /// member names, and Enum.IsDefined returns false for it.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatCommandId")]
  public enum CombatCommandId
  {
            
    /// <summary>
    /// The lowest named command code is 1, not 0, so the C# default is not this member.
    /// </summary>
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_INVALID", Value=1)]
    COMBAT_COMMAND_INVALID = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_ABILITY", Value=2)]
    COMBAT_COMMAND_ARMY_ABILITY = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_DIE", Value=3)]
    COMBAT_COMMAND_ARMY_DIE = 3,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_MOVE_POINT", Value=4)]
    COMBAT_COMMAND_ARMY_MOVE_POINT = 4,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_MOVE_TARGET", Value=5)]
    COMBAT_COMMAND_ARMY_MOVE_TARGET = 5,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_SPAWN", Value=6)]
    COMBAT_COMMAND_ARMY_SPAWN = 6,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_VICTORY", Value=7)]
    COMBAT_COMMAND_ARMY_VICTORY = 7,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_TAKE_DAMAGE", Value=8)]
    COMBAT_COMMAND_ARMY_TAKE_DAMAGE = 8,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_TAKE_BUFF", Value=9)]
    COMBAT_COMMAND_ARMY_TAKE_BUFF = 9,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_REMOVE_BUFF", Value=10)]
    COMBAT_COMMAND_ARMY_REMOVE_BUFF = 10,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_MARCH", Value=11)]
    COMBAT_COMMAND_ARMY_MARCH = 11,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_REMOVE_ENERGY", Value=12)]
    COMBAT_COMMAND_ARMY_REMOVE_ENERGY = 12,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_MOVE_PATH", Value=13)]
    COMBAT_COMMAND_ARMY_MOVE_PATH = 13,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_STUN", Value=14)]
    COMBAT_COMMAND_ARMY_STUN = 14,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_SET_TARGET", Value=15)]
    COMBAT_COMMAND_ARMY_SET_TARGET = 15,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_TURTLE", Value=16)]
    COMBAT_COMMAND_ARMY_TURTLE = 16,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_FIRE_PROJECTILE", Value=17)]
    COMBAT_COMMAND_ARMY_FIRE_PROJECTILE = 17,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_ENABLE_PROCPAYLOAD", Value=18)]
    COMBAT_COMMAND_ARMY_ENABLE_PROCPAYLOAD = 18,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD", Value=19)]
    COMBAT_COMMAND_ARMY_DISABLE_PROCPAYLOAD = 19,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_TELEPORT_POINT", Value=20)]
    COMBAT_COMMAND_ARMY_TELEPORT_POINT = 20,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL", Value=21)]
    COMBAT_COMMAND_ARMY_TAKE_LIFESTEAL = 21
  }
  
  /// <summary>
  /// Pairing kinds 0 to 2 with COMBAT_PAIR_NONE at 0 as the C# default, so a pair type never set
  /// reads as none.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatPairType")]
  public enum CombatPairType
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_PAIR_NONE", Value=0)]
    COMBAT_PAIR_NONE = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_PAIR_FLANK", Value=1)]
    COMBAT_PAIR_FLANK = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"COMBAT_PAIR_MATCHED", Value=2)]
    COMBAT_PAIR_MATCHED = 2
  }
  
  /// <summary>
  /// Outcomes numbered 0 to 3 with CombatResult_Unknown at 0 as the C# default, so a result never
  /// set stays apart from victory at 1, defeat at 2 and retreat at 3.
  /// </summary>
  [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"CombatResult")]
  public enum CombatResult
  {
            
    [global::ProtoBuf.ProtoEnum(Name=@"CombatResult_Unknown", Value=0)]
    CombatResult_Unknown = 0,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CombatResult_Victory", Value=1)]
    CombatResult_Victory = 1,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CombatResult_Defeat", Value=2)]
    CombatResult_Defeat = 2,
            
    [global::ProtoBuf.ProtoEnum(Name=@"CombatResult_Retreat", Value=3)]
    CombatResult_Retreat = 3
  }
  
}
