/*
 * Names of the sound data sheets that SoundMgr loads. The sheets are not in the repo and their
 * names are not found in the code, so each is the constant's own name.
 */
public class GameDataConst
{
    public const string SOUND_FILE = "SOUND_FILE";
    public const string SOUND_VARIATIONS_FILE = "SOUND_VARIATIONS_FILE";
    public const string AUDIO_SOURCE_CONFIG = "AUDIO_SOURCE_CONFIG";
    public const string SOUND_SNAPSHOT_INFO_FILE = "SOUND_SNAPSHOT_INFO_FILE";
}
