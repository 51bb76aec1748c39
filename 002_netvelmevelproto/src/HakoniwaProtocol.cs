/*
 * Declares the enumerations shared by protocol messages, each marked for protobuf-net as a
 * contract and for .NET binary serialization. On the wire a protobuf enum travels as the varint of
 * its ProtoEnum Value, not its name, so both ends must agree on these numbers: renaming a member
 * leaves the bytes unchanged, but changing a Value does not. The Name strings label members when a
 * schema is exported or read by name. The enums hold no logic or state. Limitations serves as a
 * table of numeric limits and identifiers; the rest are category codes for currencies, dates, mail
 * operations, loot, leagues, hero states, game modes and tracked events.
 */
using System;
using System.Xml.Serialization;
using ProtoBuf;

namespace net.velmevel.proto
{
    #region Enums
	
    /// <summary>
    /// No member is 0, so default(Limitations), as found in an unset field or a new array, is an
    /// unnamed value. Several members share a value: MAX_BUILDING_RATING and MIN_WORLD_CHANNEL are
    /// 1, MAX_PLAYER_LEVEL and MAX_MAIL_TITLE_LENGTH are 50, MAX_PLAYER_NAME and
    /// MAX_ALLIANCE_NAME_LENGTH are 16, MAX_UNITYEQUIP_RATING and MAX_BATTLETEAM_MEMBER are 5, and
    /// the two alliance text limits are 64. C# allows this, but a decoded 5 cannot tell its two
    /// names apart, and ToString on such a value may print either name.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"Limitations")]
    public enum Limitations
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_BUILDING_RATING", Value=1)]
        MAX_BUILDING_RATING = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_PLAYER_TITLE", Value=10)]
        MAX_PLAYER_TITLE = 10,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_PLAYER_LEVEL", Value=50)]
        MAX_PLAYER_LEVEL = 50,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_PLAYER_NAME", Value=16)]
        MAX_PLAYER_NAME = 16,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_UNITYEQUIP_RATING", Value=5)]
        MAX_UNITYEQUIP_RATING = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_BATTLETEAM_MEMBER", Value=5)]
        MAX_BATTLETEAM_MEMBER = 5,
            
        /// <summary>
        /// At 10000000 this is the largest value in the file. As a varint it needs four bytes,
        /// because it lies between 2^21 (2097152) and 2^28.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"START_WORLD_CHANNEL_ID", Value=10000000)]
        START_WORLD_CHANNEL_ID = 10000000,
            
        /// <summary>
        /// Together with MAX_WORLD_CHANNEL this gives the bounds 1 and 9999, a span of 9999 values.
        /// 9999 needs two varint bytes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MIN_WORLD_CHANNEL", Value=1)]
        MIN_WORLD_CHANNEL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_WORLD_CHANNEL", Value=9999)]
        MAX_WORLD_CHANNEL = 9999,
            
        /// <summary>
        /// The two mail limits differ: 50 for the title and 256 for the text. Apart from the two
        /// world channel values, 256 is the only limit here above 127, so it also takes two varint
        /// bytes.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_MAIL_TITLE_LENGTH", Value=50)]
        MAX_MAIL_TITLE_LENGTH = 50,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_MAIL_TEXT_LENGTH", Value=256)]
        MAX_MAIL_TEXT_LENGTH = 256,
            
        /// <summary>
        /// The four alliance limits are separate members even where their numbers match, so each
        /// can change without moving the others.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_ALLIANCE_NAME_LENGTH", Value=16)]
        MAX_ALLIANCE_NAME_LENGTH = 16,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_ALLIANCE_COUNTRY_LENGTH", Value=6)]
        MAX_ALLIANCE_COUNTRY_LENGTH = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_ALLIANCE_DECLARATION_LENGTH", Value=64)]
        MAX_ALLIANCE_DECLARATION_LENGTH = 64,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAX_ALLIANCE_NOTICE_LENGTH", Value=64)]
        MAX_ALLIANCE_NOTICE_LENGTH = 64
    }

  
    /// <summary>
    /// Values run from 0 to 3, from the shortest period to the longest. Day, being 0, is what an
    /// unset field of this type holds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameDate")]
    public enum GameDate
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"Day", Value=0)]
        Day = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Week", Value=1)]
        Week = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Month", Value=2)]
        Month = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"Year", Value=3)]
        Year = 3
    }

  
    /// <summary>
    /// Codes 1 to 9 name the currencies and the PvP ticket, and codes 21 to 30 name the other kinds
    /// of reward. No member uses 10 to 20, so a value in that range has no name, and ToString
    /// prints the bare number. GameNone, 0, is the default. Every value is below 128 and encodes as
    /// a single varint byte.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameThing")]
    public enum GameThing
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameNone", Value=0)]
        GameNone = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameCashCurrency", Value=1)]
        GameCashCurrency = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameGemCurrency", Value=2)]
        GameGemCurrency = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameGoldCurrency", Value=3)]
        GameGoldCurrency = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameFoodCurrency", Value=4)]
        GameFoodCurrency = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameAbilityCurrency", Value=5)]
        GameAbilityCurrency = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GamePvpTicket", Value=6)]
        GamePvpTicket = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GamePvpCurrency", Value=7)]
        GamePvpCurrency = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameTocCurrency", Value=8)]
        GameTocCurrency = 8,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameAllianceCurrency", Value=9)]
        GameAllianceCurrency = 9,
            
        /// <summary>
        /// The numbering jumps from 9 to 21 here, so a new currency can take a code between 10 and
        /// 20 without moving the members that follow.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GameExp", Value=21)]
        GameExp = 21,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameHeroExp", Value=22)]
        GameHeroExp = 22,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameItem", Value=23)]
        GameItem = 23,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameRune", Value=24)]
        GameRune = 24,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameLoot", Value=25)]
        GameLoot = 25,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameHero", Value=26)]
        GameHero = 26,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameEventPoint", Value=27)]
        GameEventPoint = 27,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameMonthlyPackage", Value=28)]
        GameMonthlyPackage = 28,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GamePlayerBuff", Value=29)]
        GamePlayerBuff = 29,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GameRuneGen", Value=30)]
        GameRuneGen = 30
    }
  
    /// <summary>
    /// default(MailOp) is MAIL_READ, so code that leaves a MailOp field unset requests a read, not
    /// a claim or a delete.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"MailOp")]
    public enum MailOp
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAIL_READ", Value=0)]
        MAIL_READ = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAIL_CLAIM", Value=1)]
        MAIL_CLAIM = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"MAIL_DELETE", Value=2)]
        MAIL_DELETE = 2
    }

    /// <summary>
    /// RegularLoot is 0 and therefore the default. CardDeckLoot is the only other kind.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LootType")]
    public enum LootType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"RegularLoot", Value=0)]
        RegularLoot = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"CardDeckLoot", Value=1)]
        CardDeckLoot = 1
    }
  
    /// <summary>
    /// LeagueNone (0) and LeagueEnd (6) bracket the five ranked leagues, 1 to 5, which ascend from
    /// Bronze to Diamond. A loop from LeagueBronze up to but not including LeagueEnd makes five
    /// passes, one per league.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"LeagueType")]
    public enum LeagueType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"LeagueNone", Value=0)]
        LeagueNone = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LeagueBronze", Value=1)]
        LeagueBronze = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LeagueSilver", Value=2)]
        LeagueSilver = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LeagueGold", Value=3)]
        LeagueGold = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LeaguePlatinum", Value=4)]
        LeaguePlatinum = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LeagueDiamond", Value=5)]
        LeagueDiamond = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"LeagueEnd", Value=6)]
        LeagueEnd = 6
    }
  
    /// <summary>
    /// ExpSourceNone, 0, is the default. The three actual sources are numbered 1 to 3.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroGetExpSourceType")]
    public enum HeroGetExpSourceType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"ExpSourceNone", Value=0)]
        ExpSourceNone = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ExpSourceItem", Value=1)]
        ExpSourceItem = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ExpSourceBattle", Value=2)]
        ExpSourceBattle = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"ExpSourceActivity", Value=3)]
        ExpSourceActivity = 3
    }

    /// <summary>
    /// Values are plain codes from 0 to 3, and HERO_STATE_NONE, 0, is what an unset field holds.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"HeroState")]
    public enum HeroState
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"HERO_STATE_NONE", Value=0)]
        HERO_STATE_NONE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"HERO_STATE_STATUE", Value=1)]
        HERO_STATE_STATUE = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"HERO_STATE_READY", Value=2)]
        HERO_STATE_READY = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"HERO_STATE_INACTIVE", Value=3)]
        HERO_STATE_INACTIVE = 3
    }

    /// <summary>
    /// GAMEMODE_NONE, 0, is the default, and the five modes run from 1 to 5 without gaps.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameMode")]
    public enum GameMode
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAMEMODE_NONE", Value=0)]
        GAMEMODE_NONE = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAMEMODE_MANOR", Value=1)]
        GAMEMODE_MANOR = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAMEMODE_BATTLE", Value=2)]
        GAMEMODE_BATTLE = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAMEMODE_CAMPAIGN", Value=3)]
        GAMEMODE_CAMPAIGN = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAMEMODE_REPLAY", Value=4)]
        GAMEMODE_REPLAY = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAMEMODE_CRUSADER", Value=5)]
        GAMEMODE_CRUSADER = 5
    }

    /// <summary>
    /// Values fall into groups. 0 and 1 stand apart as invalid and all, 2 to 8 form a first group,
    /// 202 stands alone, and 301 to 314 form a third group. The gaps between groups have no
    /// members. GAME_EVENT_TYPE_INVALID being 0 means an unset field reads as invalid rather than
    /// as a real event.
    /// </summary>
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name=@"GameEventType")]
    public enum GameEventType
    {
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_INVALID", Value=0)]
        GAME_EVENT_TYPE_INVALID = 0,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_ALL", Value=1)]
        GAME_EVENT_TYPE_ALL = 1,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_UPGRADEBUILDING", Value=2)]
        GAME_EVENT_TYPE_UPGRADEBUILDING = 2,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_GATHER", Value=3)]
        GAME_EVENT_TYPE_GATHER = 3,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_GETITEM", Value=4)]
        GAME_EVENT_TYPE_GETITEM = 4,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_USEITEM", Value=5)]
        GAME_EVENT_TYPE_USEITEM = 5,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_UPGRADERUNE", Value=6)]
        GAME_EVENT_TYPE_UPGRADERUNE = 6,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_GETRUNE", Value=7)]
        GAME_EVENT_TYPE_GETRUNE = 7,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_SETPLAYERNAME", Value=8)]
        GAME_EVENT_TYPE_SETPLAYERNAME = 8,
            
        /// <summary>
        /// From here on every value is 128 or more and takes two varint bytes. For example, 202 is
        /// written as 0xCA 0x01: the low seven bits with the continuation bit set, then 202
        /// &gt;&gt; 7 = 1.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_QUESTCOMPLETE", Value=202)]
        GAME_EVENT_TYPE_QUESTCOMPLETE = 202,
            
        /// <summary>
        /// The 301 to 314 block is contiguous, so a new member added after
        /// GAME_EVENT_TYPE_QUESTIONNAIRE would naturally take 315.
        /// </summary>
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_PVPMATCH", Value=301)]
        GAME_EVENT_TYPE_PVPMATCH = 301,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_HEROSKILL", Value=302)]
        GAME_EVENT_TYPE_HEROSKILL = 302,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_EVOLVEHEROES", Value=303)]
        GAME_EVENT_TYPE_EVOLVEHEROES = 303,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_ACQUIREHEROES", Value=304)]
        GAME_EVENT_TYPE_ACQUIREHEROES = 304,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_PLAYERLEVEL", Value=305)]
        GAME_EVENT_TYPE_PLAYERLEVEL = 305,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_CAMPAIGN", Value=306)]
        GAME_EVENT_TYPE_CAMPAIGN = 306,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_MAPUNLOCK", Value=307)]
        GAME_EVENT_TYPE_MAPUNLOCK = 307,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_PROMOTEHEROES", Value=308)]
        GAME_EVENT_TYPE_PROMOTEHEROES = 308,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_EQUIPHEROITEM", Value=309)]
        GAME_EVENT_TYPE_EQUIPHEROITEM = 309,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_EQUIPRUNE", Value=310)]
        GAME_EVENT_TYPE_EQUIPRUNE = 310,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_TOC", Value=311)]
        GAME_EVENT_TYPE_TOC = 311,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_TRAIN", Value=312)]
        GAME_EVENT_TYPE_TRAIN = 312,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_AUTOCOMPLETE", Value=313)]
        GAME_EVENT_TYPE_AUTOCOMPLETE = 313,
            
        [global::ProtoBuf.ProtoEnum(Name=@"GAME_EVENT_TYPE_QUESTIONNAIRE", Value=314)]
        GAME_EVENT_TYPE_QUESTIONNAIRE = 314
    }	
    #endregion
	
}
