/*
 * Holds sound settings in static tables and plays sounds by name. Initialize must run first: it
 * creates a persistent manager object and fills the tables from spreadsheets for sounds,
 * variations, audio source settings, UI events and mixer snapshots. Play finds a SoundInfo through
 * Get, which loads the clip from Resources the first time it is needed, and PlayRandom draws names
 * and pitches from a shuffled VariationStack. SetupAudioSource applies a named audio source
 * setting and a mixer group to a source, and GetMixerGroup caches its lookups. s_spamFilter is
 * shared by Get and PlayRandom, so each failing name logs a warning only once.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Serializable, so Unity can show and store these fields in the inspector.
/// </summary>
[Serializable]
public class SoundInstanceConfig
{
    [SerializeField]
    public string SoundName;
    [SerializeField]
    public AudioClip Clip;
    [SerializeField]
    public float ClipVolume;
    [SerializeField]
    public bool Loop;
}

/// <summary>
/// One row of the sound table: volume is 0..1, fadein and fadeout are in seconds, and clip stays
/// null until Get loads it.
/// </summary>
public class SoundInfo
{
    public string name;
    public float volume;
    public float fadeout;
    public float fadein;
    public int pitchVariations;
    public float pitchMin;
    public float pitchMax;
    public AudioClip clip;
    public bool is3D;
    /// <summary>
    /// Get sets this to false when the clip cannot be loaded, so later lookups return null without
    /// trying Resources again.
    /// </summary>
    public bool exist = true;
}

/// <summary>
/// One row of the audio source table, applied to an AudioSource by SetupAudioSource; group names a
/// mixer group, and a maxDistance of zero or less means DEFAULT_MAX_DISTANCE.
/// </summary>
public class AudioSourceInfo
{
    public string name;
    public int priority;
    public AudioRolloffMode rolloff;
    public float maxDistance;
    public string group;
}

public class Sounds
{
    public const string SUCCESS = "Success";
    public const string ERROR = "Error";
    public const string CLICK = "Click";
    public const string HINT = "Hint";
    public const string BATTLE_BEGIN = "BattleBegin";
}

public class SoundMgr : MonoBehaviour
{
    private const string MGR_NAME = "SoundMgr";
    /// <summary>
    /// Resources path that LoadMixer loads the AudioMixer from.
    /// </summary>
    private const string MIXER_RES_PATH = "Mixer";
    /// <summary>
    /// Group that SetupAudioSource uses when the configured group is empty or cannot be found.
    /// </summary>
    private const string MIXER_GROUP_DEFAULT = "Master";

    /// <summary>
    /// Used by SetupAudioSource when the configured MaxDistance is zero or negative.
    /// </summary>
    private const float DEFAULT_MAX_DISTANCE = 500.0f;

    /// <summary>
    /// How many draws PlayRandom takes from a VariationStack before it gives up and warns.
    /// </summary>
    private const int VARIATION_RETRY_NUM = 5;

	public const float DEFAULT_FADE_TIME = 0.075f;

    // 外部要素
    
    public static GameObject SoundMgrObj { get; private set; }
    /// <summary>
    /// Stays null if LoadMixer fails; GetMixerGroup then returns null for every group and
    /// LoadSnapShotInfo loads nothing.
    /// </summary>
    private static AudioMixer s_mixer;


    #region -- Sound Params

    /// <summary>
    /// Set only at the end of Initialize, after every loader has run.
    /// </summary>
    private static bool s_initialized;

    /// <summary>
    /// Keyed by sound name; variation sounds are stored here under names such as "Step_2", built by
    /// GetVariationSound.
    /// </summary>
    private static Dictionary<string, SoundInfo> s_sounds = new Dictionary<string, SoundInfo>();

    /// <summary>
    /// Keyed by root sound name; only rows with a non-zero Count are stored.
    /// </summary>
    private static Dictionary<string, VariationStack> s_variations = new Dictionary<string, VariationStack>();
   
    private static Dictionary<string, AudioSourceInfo> s_audioSources = new Dictionary<string, AudioSourceInfo>();

    /// <summary>
    /// Maps a UI event name to the sound name that PlayUISound plays.
    /// </summary>
    private static Dictionary<string, string> s_uiSounds = new Dictionary<string, string>();

    /// <summary>
    /// Holds null for names that were not found, so a missing group is searched for only once.
    /// </summary>
    private static Dictionary<string, AudioMixerGroup> s_mixerGroups = new Dictionary<string, AudioMixerGroup>();

    /// <summary>
    /// Names that have already been warned about; a name is added on its first failure and never
    /// removed.
    /// </summary>
    private static List<string> s_spamFilter = new List<string>();

    #endregion

    #region Snap Shot Infos

    /// <summary>
    /// Mode read from the snapshot sheet; Unknown is the value used when a row gives no mode.
    /// </summary>
    public enum SnapShotMode
    {
        Unknown = 0,
        City = 1,
        Combat_Normal = 2,
        Combat_Realm = 3,
    }

    public class SnapShotInfo
    {
        public string m_snapShotName = string.Empty;
        public AudioMixerSnapshot m_snapShot;
        public SnapShotMode m_mode;
    }

    /// <summary>
    /// Filled by LoadSnapShotInfo and holds only entries whose snapshot was found in the mixer.
    /// </summary>
    private static List<SnapShotInfo> s_snapShotInfos = new List<SnapShotInfo>();
    /// <summary>
    /// Null until SetSnapShotMode first finds a matching entry.
    /// </summary>
    private static SnapShotInfo s_currentSnapShot = null;
    /// <summary>
    /// Seconds used for each mixer snapshot transition.
    /// </summary>
    private static readonly float k_snapShotTransition = 0.25f;

    #endregion

    #region Tutorial DialogueName

    /// <summary>
    /// Key of the common audio source that Initialize creates with the "Dialogue" setting; callers
    /// fetch it with GetAudioSource.
    /// </summary>
    public static readonly string k_tutorialDialogue = "TutorialDialogue";

    #endregion

    /// <summary>
    /// Shared sources keyed by category, each on its own child object of SoundMgrObj.
    /// </summary>
    private static Dictionary<string, AudioSource> s_commonAudioSources = new Dictionary<string, AudioSource>();

    // 初始化
    public static void Initialize()
    {
        // Returns early if Initialize already ran, or if an object named SoundMgr already exists
        // in the scene, in which case nothing is loaded.
        if (s_initialized)
            return;

        if (GameObject.Find(MGR_NAME) != null)
			return;
		
        SoundMgrObj = new GameObject(MGR_NAME, typeof(SoundMgr));
        // Keeps the manager and its common sources alive across scene loads.
        GameObject.DontDestroyOnLoad(SoundMgrObj);
        //Standalone mode has no GameCore
        if (GameCore.Instance != null)
			SoundMgrObj.transform.SetParent(GameCore.Instance.gameObject.transform, false);
        
        // LoadMixer has to run before LoadSnapShotInfo, which reads snapshots from s_mixer. The
        // audio source table and SoundMgrObj have to exist before LoadTutorialDialogueSource,
        // which looks up the "Dialogue" setting and parents the new source under the manager.
        LoadSounds();

		LoadVariations();

		LoadAudioSourceConfig();

        LoadUISounds();

        LoadMixer();

        LoadSnapShotInfo();

        LoadTutorialDialogueSource();

        AudioListenerAligner.Create();

        s_initialized = true;
    }

    /// <summary>
    /// Reads every row of every category. A row with an empty Sound is skipped, and an exception
    /// logs the row and loading goes on with the next one. Clips are not loaded here; Get loads
    /// each one the first time it is played.
    /// </summary>
    static void LoadSounds()
    {
        s_sounds.Clear();
		Spreadsheet spreadsheet = new Spreadsheet(GameDataConst.SOUND_FILE);
        foreach (var category in spreadsheet.Categories)
        {
            var count = spreadsheet.GetNumRows(category);

            // Declared outside the try block so the catch can report it; if reading a row fails
            // early, it still holds the name from the previous row.
            var name = string.Empty;

            for (int i = 0; i < count; ++i)
            {
                try
                {
                    name = spreadsheet.GetValue(category, "Sound", i, string.Empty);

                    if (string.IsNullOrEmpty(name))
                    {
                        Debug.LogError("Failed to load SoundInfo: Sound is empty. Row=" + i);
                        continue;
                    }

                    var info = new SoundInfo();

                    info.name = name;
                    // Volume is a percentage clamped to 0..1: 80 gives 0.8, 150 gives 1.0, and a
                    // missing value gives 1.0. The fade columns are in milliseconds, so 250 gives
                    // 0.25 seconds.
                    info.volume = Mathf.Clamp01((float)spreadsheet.GetInt(category, "Volume", i, 100) / 100.0f);
                    info.fadein = (float)spreadsheet.GetInt(category, "Fadein(ms)", i, 0) / 1000.0f;
                    info.fadeout = (float)spreadsheet.GetInt(category, "Fadeout(ms)", i, 0) / 1000.0f;
                    info.pitchVariations = spreadsheet.GetInt(category, "PitchVariations", i, 0);
                    info.pitchMin = spreadsheet.GetFloat(category, "PitchMin", i, 1.0f);
                    info.pitchMax = spreadsheet.GetFloat(category, "PitchMax", i, 1.0f);

                    // When two rows have the same name, the later one wins and a warning is
                    // logged.
                    if (s_sounds.ContainsKey(name))
                    {
                        Debug.LogWarning(string.Format("Override sound info: {0}.({1})", i, name));
                    }

                    s_sounds[name] = info;
                }
                catch (Exception ex)
                {
                    Debug.LogError(string.Format("Failed to load sound info: {0}. Row={1}({2})", ex.Message, i, name));
                }
            }
        }
    }

	/// <summary>
	/// Each row gives a root sound and a Count N, which makes the sounds root_1 to root_N available
	/// to PlayRandom. Rows with a Count of 0 are skipped.
	/// </summary>
	static void LoadVariations()
	{
		s_variations.Clear();
		Spreadsheet spreadsheet = new Spreadsheet(GameDataConst.SOUND_VARIATIONS_FILE);
		foreach (var type in spreadsheet.Categories)
		{
			var count = spreadsheet.GetNumRows(type);
			for (int i = 0; i < count; ++i)
			{
				try
				{
					var rootSound = spreadsheet.GetValue(type, "RootSound", i, string.Empty);
                    if (string.IsNullOrEmpty(rootSound))
                    {
                        Debug.LogError("Failed to load SoundVariation: RootSound is empty. Row=" + i);
                        continue;
                    }

					var count2 = spreadsheet.GetInt(type, "Count", i, 0);
					if (count2 == 0)
						continue;
					// Dictionary.Add throws on a repeated root sound, and the catch below logs it,
					// so the first row for a root is kept.
					s_variations.Add(rootSound, new VariationStack(rootSound, count2));
				}
				catch (Exception ex)
				{
					Debug.LogError(string.Format("Failed to load SoundVariation: {0}. Row={1}", ex.Message, i));
				}
			}
		}
	}

	/// <summary>
	/// Builds one AudioSourceInfo per named row. Priority defaults to 1, MaxDistance to 0 and Group
	/// to empty.
	/// </summary>
	static void LoadAudioSourceConfig()
	{
		s_audioSources.Clear();

        Spreadsheet ss = new Spreadsheet(GameDataConst.AUDIO_SOURCE_CONFIG);

		foreach(string catName in ss.Categories)
		{
			int rows = ss.GetNumRows(catName);
	        for(int row = 0; row < rows; row ++)
	        {
				try
				{
					string name = ss.GetValue(catName, "Name", row, string.Empty);
					
					if(string.IsNullOrEmpty(name))
					{
						Debug.LogError("Failed to load AudioSourceInfo: Name is empty. Row=" + row);
						continue;
					}

					AudioSourceInfo asi = new AudioSourceInfo();
					asi.name = name;
					asi.priority = ss.GetInt(catName, "Priority", row, 1);
					string rolloffMode = ss.GetValue(catName, "RolloffMode", row, string.Empty);
					// When RolloffMode is empty, rolloff keeps the enum's zero value.
					if(! string.IsNullOrEmpty(rolloffMode))
					{
						// Lower case to upper case
						if(rolloffMode.ToLower() == "logarithmic")
						{
							rolloffMode = "Logarithmic";
						}
						
						// Parsing ignores case, and a name that is not in the enum throws, so the
						// row is logged and not added.
						asi.rolloff = (AudioRolloffMode)Enum.Parse(typeof(AudioRolloffMode), rolloffMode, true);
					}
					asi.maxDistance = ss.GetFloat(catName, "MaxDistance", row, 0);
					asi.group = ss.GetValue(catName, "Group", row, string.Empty);
					
					// A repeated name throws here and is logged, so the first row with that name
					// is kept.
					s_audioSources.Add(name, asi);
				}
				catch(Exception ex)
				{
					Debug.LogError(string.Format("Failed to load AudioSourceInfo: {0}. Row={1}", ex.Message, row));
				}
	        }
		}
    }
	
    /// <summary>
    /// Loads the UI sounds from the Spreadsheet
    /// </summary>
    static void LoadUISounds()
    {
        // Reads the "UISound" sheet. A row with a UI Event but no Sound is skipped without a log
        // message, and a repeated event throws inside the try block, so the first mapping is kept.
        s_uiSounds.Clear();

        Spreadsheet ss = new Spreadsheet("UISound");
        foreach(string catName in ss.Categories)
        {
            int rows = ss.GetNumRows(catName);
            for(int row = 0; row < rows; row ++)
            {
                try
                {
                    string evt = ss.GetValue(catName, "UI Event", row, string.Empty);

                    if(string.IsNullOrEmpty(evt))
                    {
                        Debug.LogError("Failed to load UISound: UI Event is empty. Row=" + row);
                        continue;
                    }

                    string sound = ss.GetValue(catName, "Sound", row, string.Empty);
                    if(string.IsNullOrEmpty(sound))
                    {
                        continue;
                    }
                    
                    s_uiSounds.Add(evt, sound);
                }
                catch(Exception ex)
                {
                    Debug.LogError(string.Format("Failed to load UISound: {0}. Row={1}", ex.Message, row));
                }
            }
        }
    }
	
    #region Sound Helper Function
    
	/// <summary>
	/// Returns the format string of variation name given the type and index
	/// </summary>
	/// <param name='variationType'>
	/// </param>
	/// <param name='index'>
	/// </param>
	public static string GetVariationSound(string variationType, int index)
	{	
		// For example ("Step", 3) gives "Step_3". VariationStack.Reset builds names the same way,
		// with indices starting at 1.
		return string.Format("{0}_{1}", variationType, index);
	}

	/// <summary>
	/// When no variation stack exists for the name, the name itself is played as an ordinary sound.
	/// Otherwise up to VARIATION_RETRY_NUM entries are taken from the shuffled stack, and each is
	/// played with its own pitch until one succeeds. A warning is logged only the first time a name
	/// fails.
	/// </summary>
	public static bool PlayRandom(string variationType, AudioSource source = null, bool loop = false)
    {
        var vs = GetVariation(variationType);

		// Max is never 0 for stored stacks, because LoadVariations skips those rows, but a
		// negative Count from the sheet would also take this path.
		if (vs == null || vs.Max <= 0)
		{
			var played = Play(variationType, source, loop);
			if(!played && !s_spamFilter.Contains(variationType))
			{
				s_spamFilter.Add(variationType);
				Debug.LogWarning("Failed to play variation sound: " + variationType);
				
			}
			return played;
		}

        // A draw is used up even when its Play fails, for example when the clip is missing from
        // Resources, so the next try takes a different entry.
        for (int i = 0; i < VARIATION_RETRY_NUM; i++)
        {
            var nextVS = vs.NextVariation();
            if (nextVS != null)
            {
                var sound = GetVariationSound(variationType, nextVS.index);
                // A volume of -1 makes Play use the sound's table volume.
                if (Play(sound, source, loop, -1, nextVS.pitch))
                {
                    return true;
                }
            }
        }
		
		if(!s_spamFilter.Contains(variationType))
		{
			s_spamFilter.Add(variationType);
			Debug.LogWarning("Failed to play variation sound: " + variationType);
		}
		
        return false;
    }

    /// <summary>
    /// Plays with no source, so Play uses NGUITools.PlaySound; returns false when the event has no
    /// mapped sound.
    /// </summary>
    public static bool PlayUISound(string uiEvent)
    {
        string sound = GetUISound(uiEvent);
        
        if (string.IsNullOrEmpty(sound))
        {
            return false;
        }

        return Play(sound);
    }

    /// <summary>
    /// With load false, returns the table entry whether or not its clip is loaded;
    /// VariationStack.Reset uses this to check that a sound exists without loading it. With load
    /// true, the clip is loaded from Resources using the sound name as the path. If that load
    /// fails, exist is set to false for good.
    /// </summary>
    public static SoundInfo Get(string sound, bool load)
    {
        if (string.IsNullOrEmpty(sound))
            return null;

        SoundInfo info;

        if (!s_sounds.TryGetValue(sound, out info))
        {
			if(!s_spamFilter.Contains(sound))
			{
				s_spamFilter.Add(sound);
				Debug.LogWarning("Failed to play sound: " + sound);
			}
			
            return null;
        }

        if (!info.exist)
            return null;

        if (info.clip == null && load)
        {
            var clip = Resources.Load<AudioClip>(sound);

            if (clip == null)
            {
                info.exist = false;
                return null;
            }

            info.clip = clip;
        }

        return info;
    }
	
    /// <summary>
    /// Returns null for an empty or unmapped event.
    /// </summary>
    public static string GetUISound(string uiEvent)
    {
        if (string.IsNullOrEmpty(uiEvent))
        {
            return null;
        }

        string sound;

        if (!s_uiSounds.TryGetValue(uiEvent, out sound))
        {
            return null;
        }

        return sound;
    }

    /// <summary>
    /// Get the variation respect for the name
    /// </summary>
    static VariationStack GetVariation(string rootSound)
    {
        VariationStack res;
        
        if (!s_variations.TryGetValue(rootSound, out res))
        {
            return null;
        }

        return res;
    }

    /// <summary>
    /// Helper function to get the audio source info.
    /// </summary>
    /// <param name="audioSourceName">Audio source name.</param>
    static AudioSourceInfo GetAudioSourceInfo(string audioSourceName)
    {
        // Unlike Get, this logs a warning on every miss, because it does not use s_spamFilter.
        if (string.IsNullOrEmpty(audioSourceName))
            return null;
        
        AudioSourceInfo res;
        
        if (!s_audioSources.TryGetValue(audioSourceName, out res))
        {
            Debug.LogWarning("Failed to find audio source info: " + audioSourceName);
            return null;
        }

        return res;
    }
	
    /// <summary>
    /// When variationType is empty, soundPrefix is played directly. Otherwise soundPrefix is not
    /// used and a random variation of variationType is played.
    /// </summary>
    public static bool Play(string soundPrefix, string variationType, AudioSource source = null, bool loop = false)
	{
		if(string.IsNullOrEmpty(variationType))
			return SoundMgr.Play(soundPrefix, source, loop);
		return SoundMgr.PlayRandom(variationType, source, loop);
	}

    /// <summary>
	/// Play a SFX with volume and pitch
    /// </summary>
    /// <param name="sound">Sound.</param>
    /// <param name="source">Source. Set to null to play a UI sound. Set to AudioSource to play an sound from the source</param>
    /// <param name="loop">If set to <c>true</c> loop.</param>
    /// <param name="volume">Volume. Negative value means use sound's default volume</param>
    /// <param name="pitch">Pitch.</param>
    public static bool Play(string sound, AudioSource source = null, bool loop = false, float volume = -1, float pitch = 1, float startTime = 0)
    {
        // Returns true when the user has sound effects turned off, so callers treat the sound as
        // played. With no GameCore, sounds always play.
        if(GameCore.Instance != null && !GameCore.Instance.UserMgr.SoundsEffect)
            return true;//for don't play sound effect.

        var soundInfo = Get(sound, true);

        if (soundInfo == null)
        {
            return false;
        }

        AudioClip clip = soundInfo.clip;

        // A negative volume means the table volume: -1 with a table value of 80 plays at 0.8.
        float soundVolume = (volume < 0) ? soundInfo.volume : volume;

        // A null source plays a 2D sound through NGUITools. A looping sound takes over the source
        // itself, including its clip, time and pitch. A pitched one-shot goes to a separate
        // source, because AudioSource.PlayOneShot always uses the source's own pitch. Any other
        // sound plays as a one-shot over whatever the source is already playing.
        if (source == null)
        {
            NGUITools.PlaySound(clip, soundVolume, pitch);
        }
        else if (loop)
        {
            source.pitch = pitch;
            source.loop = loop;
            source.clip = clip;
            source.time = startTime;
            source.volume = soundVolume;
            source.Play();
        }
        else if (pitch != 1)
        {
            PlayOneShot(source, clip, soundVolume, pitch);            
        }
        else
        {
            source.PlayOneShot(clip, soundVolume);
        }

        return true;
    }
    #endregion

    #region SetSnapShotMode

    private static float CurrentTime
	{
		get { return Time.time; }
	}

    /// <summary>
    /// If the load fails, s_mixer stays null and mixer groups and snapshots are not available.
    /// </summary>
    static void LoadMixer()
	{
		s_mixer = Resources.Load<AudioMixer>(MIXER_RES_PATH);
		if(s_mixer == null)
		{
			Debug.LogError("Failed to load mixer, 'Mixer' file does not exist! " + MIXER_RES_PATH);
			return;
		}
	}

	/// <summary>
	/// Gets the mixer channel for the string "groupName" passed as a parameter
	/// </summary>
    /// <param name="groupName">Channel</param>
    static AudioMixerGroup GetMixerGroup(string groupName)
    {
		// Every lookup, found or not, is cached for the rest of the session. When more than one
		// group matches, the first one is used and a warning is logged.
		if(string.IsNullOrEmpty(groupName))
			return null;
		
		AudioMixerGroup mixerGroup;
		
		// Check if we have cached the mixer group
		if(s_mixerGroups.TryGetValue(groupName, out mixerGroup))
		{
			return mixerGroup;
		}
		// With no mixer, every group name is cached as null, so sources get no output group.
		if(s_mixer == null)
		{
			// Mixer not found
			// We don't want we to access the group every time on a missing mixer
			// So cache NULL
			s_mixerGroups.Add(groupName, null);
			return null;
		}
		AudioMixerGroup[] resGroups = s_mixer.FindMatchingGroups(groupName);
		if(resGroups == null || resGroups.Length == 0)
		{
			// Can't find a mixer that matches the name
			// Just cache the null value, so we don't have to look it up again for it
			s_mixerGroups.Add(groupName, null);
			return null;
		}
		
		if(resGroups.Length > 1)
		{
			Debug.LogWarning("Multiple mixer groups have the same name: " + groupName + ". May have unexpected behaviour.");
		}
		mixerGroup = resGroups[0];
		
		// Cache the result
		s_mixerGroups.Add(groupName, mixerGroup);
		
		return mixerGroup;
	}

	/// <summary>
	/// Returns false for a null source or an unknown setting name. When the configured group is
	/// missing, it falls back to Master; if Master is also missing, the output group becomes null.
	/// </summary>
	public static bool SetupAudioSource(AudioSource source, string audioSourceName)
	{
		if(source == null)
		{
			return false;
		}
		
        AudioSourceInfo asi = GetAudioSourceInfo(audioSourceName);
		if(asi == null)
		{
            Debug.LogError(string.Format("Failed to get AudioSourceInfo: {0} - {1}", audioSourceName,  source.gameObject.name));
			return false;
		}
		
		AudioMixerGroup group = GetMixerGroup(asi.group);
		if(group == null)
		{
			if(!string.IsNullOrEmpty(asi.group))
			{
                Debug.LogWarning(string.Format("Mixer group '{0}' does not exist, using default.", asi.group));
			}
			group = GetMixerGroup(MIXER_GROUP_DEFAULT);
		}
		
		// Initialize the audio source
		source.priority = asi.priority; 
		source.rolloffMode = asi.rolloff; 
		// 0 from the sheet gives 500.
		source.maxDistance = (asi.maxDistance > 0) ? asi.maxDistance : DEFAULT_MAX_DISTANCE;
		source.outputAudioMixerGroup = group;

        return true;
	}

    /// <summary>
    /// Plays the clip on a spare source on the same GameObject and copies the priority, rolloff,
    /// distance and mixer group from copySource. The spare is then scheduled for DelayedDestroy
    /// after clip.length / pitch seconds: a 2 second clip at pitch 0.5 gets 4 seconds, and at pitch
    /// 2 it gets 1 second. Returns the spare source.
    /// </summary>
    public static AudioSource PlayOneShot(AudioSource copySource, AudioClip clip, float volume = 1, float pitch = 1)
    {
        GameObject gameObject = copySource.gameObject;
        var source = GetPitchedAudioSource(gameObject);

        // Copy some of the original properties
        source.priority = copySource.priority;
        source.rolloffMode = copySource.rolloffMode;
        source.maxDistance = copySource.maxDistance;
        source.outputAudioMixerGroup = copySource.outputAudioMixerGroup;

        // Initialize
        source.loop = false;
        source.clip = clip;
        source.volume = volume;
        source.pitch = pitch;

        source.Play();

        // Schedule the sound to be destroyed after the clip is finished
        var destroy = DelayedDestroy.Schedule(source, clip.length / pitch, true);

		return source;
    }

    /// <summary>
    /// A spare source is one whose pitch is not 1, with no clip, not playing and not looping.
    /// Sources at pitch exactly 1, such as the object's main source, are never taken over. A spare
    /// that still holds a clip is skipped, and a new one is added instead.
    /// </summary>
    static AudioSource GetPitchedAudioSource(GameObject gameObject)
    {
        if (gameObject == null)
            return null;

        // Find a preallocated audio source: one that has pitch on
        // and doesn't have a clip, isn't playing and isn't looping
        // This is so that we don't destroy the looping sound on the object
        var sources = gameObject.GetComponents<AudioSource>();
        foreach (var src in sources)
        {
            if (src.pitch != 1.0f && src.clip == null && !src.isPlaying && !src.loop)
            {
                return src;
            }
        }

        // Have not found one we can use, create one
        var newSrc = gameObject.AddComponent<AudioSource>();
        InitAudioSource(newSrc);
        return newSrc;
    }

    // Basic Initialization of an AudioSource
    static void InitAudioSource(AudioSource source)
    {
        source.clip = null;
        // 0.99 rather than 1 marks this source as a spare for GetPitchedAudioSource, which never
        // reuses sources at pitch 1.
        source.pitch = 0.99f;
        source.loop = false;
        source.playOnAwake = false;
    }
	
	/// <summary>
	/// Preallocate the AudioSource
	/// This is used mostly in the initial loading of battle or other view where there might be lots of sound in the scene.
	///   This way, we don't have to create AudioSource while dragging
	/// </summary>
	/// <param name='obj'>Object.</param>
	/// <param name='count'>Number of AudioSource to be preallocated.</param>
	public static void PreAllocateAudioSource(GameObject obj, int count)
	{
		// Does nothing for a null object or a count of zero or less. Each source added here is set
		// up by InitAudioSource, so GetPitchedAudioSource can use it later.
		if(obj == null || count <= 0)
		{
			return;
		}
		
		// Create count number of empty AudioSources
		for(int i = 0; i < count; i ++)
		{
		    AudioSource source = obj.AddComponent<AudioSource>();
		    InitAudioSource(source);
		}
	}

    /// <summary>
    /// Does nothing when the mode is already the current one. When no entry has this mode, the
    /// current snapshot stays in place. Otherwise it switches to the first matching entry over
    /// k_snapShotTransition seconds.
    /// </summary>
    public static void SetSnapShotMode(SnapShotMode inMode)
    {
        if (s_currentSnapShot == null || s_currentSnapShot.m_mode != inMode)
        {
            SnapShotInfo info = s_snapShotInfos.Find(delegate (SnapShotInfo x)
            {
                return x.m_mode == inMode;
            });

            if (info != null)
            {
                s_currentSnapShot = info;
                s_currentSnapShot.m_snapShot.TransitionTo(k_snapShotTransition);
            }
        }
    }

    /// <summary>
    /// Replaces the snapshot list. Each row's mode and snapshot name are read from the sheet's
    /// "Mode" category, and rows whose snapshot name is not in the mixer are logged and left out.
    /// </summary>
    public static void LoadSnapShotInfo()
    {
        if (s_mixer == null)
        {
            Debug.LogError("Failed to load snapshot info. s_mixer is null.");
            return;
        }

        s_snapShotInfos = new List<SnapShotInfo>();
        Spreadsheet spreadsheet = new Spreadsheet(GameDataConst.SOUND_SNAPSHOT_INFO_FILE);

        foreach (var category in spreadsheet.Categories)
        {
            var count = spreadsheet.GetNumRows(category);
            for (int i = 0; i < count; ++i)
            {
                SnapShotInfo info = new SnapShotInfo();
                info.m_mode = spreadsheet.GetContainEnum<SnapShotMode>("Mode", "Mode", i, SnapShotMode.Unknown);
                info.m_snapShotName = spreadsheet.GetValue("Mode", "SnapShotName", i, string.Empty);

                info.m_snapShot = s_mixer.FindSnapshot(info.m_snapShotName);
                if (info.m_snapShot != null)
                    s_snapShotInfos.Add(info);
                else
                    Debug.LogError("Failed to find snapshot:" + info.m_snapShotName);
            }
        }
    }

    #endregion

    /// <summary>
    /// Creates the k_tutorialDialogue source with the "Dialogue" audio source setting.
    /// </summary>
    static void LoadTutorialDialogueSource()
    {
        LoadAudioSource(k_tutorialDialogue, "Dialogue");
    }

    /// <summary>
    /// Returns null when no source has been loaded for the category.
    /// </summary>
    public static AudioSource GetAudioSource(string category)
    {
        if (s_commonAudioSources.ContainsKey(category))
            return s_commonAudioSources[category];
        else
            return null;
    }

    /// <summary>
    /// The first call for a category creates its source, and later calls with other channels change
    /// nothing. SoundMgrObj must already exist, so this can only run once Initialize has created
    /// it.
    /// </summary>
    public static void LoadAudioSource(string category, string channel)
    {
        if (!s_commonAudioSources.ContainsKey(category))
        {
            var comSource = CreateAudioSource(category, channel);
            comSource.gameObject.transform.parent = SoundMgrObj.transform;
            s_commonAudioSources.Add(category, comSource);
        }
    }

    /// <summary>
    /// The result of SetupAudioSource is ignored, so an unknown channel still returns a source,
    /// with Unity's default settings.
    /// </summary>
    public static AudioSource CreateAudioSource(string inName, string inChannel)
    {
        var gameObj = new GameObject("CommonSource_" + inName);
        var source = gameObj.AddComponent<AudioSource>();
        SetupAudioSource(source, inChannel);
        return source;
    }

    private sealed class SoundVolume
    {
        public string sound;
        public float volume;

        public SoundVolume(string sound, float volume)
        {
            this.sound = sound;
            this.volume = volume;
        }
    }

    // Shuffled stack of the variations (and pitches) of a root sound
    private sealed class VariationStack
    {
        public string rootSound;
        /// <summary>
        /// The Count from the variation sheet, used as the highest index in root_1 to root_Max.
        /// </summary>
        public int Max;
        /// <summary>
        /// Entries not yet drawn in this cycle; NextVariation takes them from the end.
        /// </summary>
        private IList<Variation> m_variations;

        public VariationStack(string rootSound, int count)
        {
            this.rootSound = rootSound;
            Max = count;
            m_variations = new List<Variation>(count);
        }

        // Refill the stack with every variation and pitch, in random order
        private void Reset()
        {
            // Checks each name from root_1 to root_Max with Get and load false, so only names in
            // the table that are not marked missing are added, and no clip is loaded. A sound with
            // pitchVariations of 1 or less adds one entry at pitch 1. Otherwise it adds evenly
            // spaced pitches from pitchMin to pitchMax: 3 variations from 0.9 to 1.1 give 0.9, 1.0
            // and 1.1.
            m_variations.Clear();
            for (int index = 1; index <= Max; index++)
            {
                string sound = SoundMgr.GetVariationSound(rootSound, index);
                SoundInfo info = SoundMgr.Get(sound, false);
                if (info == null)
                {
                    continue;
                }

                if (info.pitchVariations <= 1)
                {
                    Variation variation = new Variation();
                    variation.index = index;
                    variation.pitch = 1.0f;
                    m_variations.Add(variation);
                }
                else
                {
                    for (int p = 0; p < info.pitchVariations; p++)
                    {
                        Variation variation = new Variation();
                        variation.index = index;
                        variation.pitch = Mathf.Lerp(info.pitchMin, info.pitchMax, (float)p / (float)(info.pitchVariations - 1));
                        m_variations.Add(variation);
                    }
                }
            }
            // The order in which entries are drawn comes from this shuffle.
            OUtility.Shuffle<Variation>(m_variations);
        }

        /// <summary>
        /// Takes the last entry from the list. When the list is empty, it is refilled first, so
        /// every entry is drawn once before any is repeated. Returns null when Max is 0 or no
        /// variation exists, and in that case Reset runs again on every call.
        /// </summary>
        public Variation NextVariation()
        {
            if (Max == 0)
            {
                return null;
            }

            int count = m_variations.Count;
            if (count == 0)
            {
                Reset();
                count = m_variations.Count;
            }

            if (count == 0)
            {
                return null;
            }

            int last = count - 1;
            Variation next = m_variations[last];
            m_variations.RemoveAt(last);
            return next;
        }

        /// <summary>
        /// index selects the root_index sound, and pitch is passed to Play.
        /// </summary>
        public sealed class Variation
        {
            public int index;
            public float pitch;
        }
    }
}
