/*
 * Names used by the sound objects and the ambience managers: audio source names (SoundMgr's
 * audio source sheet), sound names that are joined into paths such as "archer/knockdown_large",
 * the battle ambience sheet and its columns, and the configuration key of the city ambience.
 * The comments of CombatArmySoundObject and CombatArmyEmoteSoundObject name "knockdown" and
 * "death"; the other names are not found in the code or its data, so each is the constant's own
 * name.
 */
public class Values
{
    // audio sources
    public const string FOLDER_SND_AMBIENCE = "FOLDER_SND_AMBIENCE";
    public const string FOLDER_SND_COMBAT_ARMY = "FOLDER_SND_COMBAT_ARMY";
    public const string FOLDER_SND_SELECT_COMMANDER = "FOLDER_SND_SELECT_COMMANDER";
    public const string FOLDER_SND_SELECT_SPECIAL = "FOLDER_SND_SELECT_SPECIAL";

    // sounds
    public const string SND_KNOCK_DOWN = "knockdown";
    public const string SND_STUN_START = "SND_STUN_START";
    public const string COL_SND_GET_HIT = "COL_SND_GET_HIT";
    public const string COL_VICTORY_LOSE = "COL_VICTORY_LOSE";
    public const string EMOTE_DEATH = "death";
    public const string EMOTE_THROW = "EMOTE_THROW";

    // battle ambience sheet
    public const string TABLE_PSD_AMBIENCE_BATTLE = "TABLE_PSD_AMBIENCE_BATTLE";
    public const string COL_SND_TROOP_COUNT = "COL_SND_TROOP_COUNT";

    // configuration
    public const string CITY_BACKGROUND_AMBIENCE = "CITY_BACKGROUND_AMBIENCE";
}
