/*
 * Plays the city's looping ambience, chosen by a configuration value, on a persistent object whose
 * active state follows IsEnabled. Enabling the object starts the sound with a CrossfadeSound.
 * Fadeout instead fades the current sound with FadeoutSound and, when that ends or cannot start,
 * turns IsEnabled off, which deactivates the object and stops the source in OnDisable. The
 * instance is created only by setting IsEnabled to true while none exists.
 */
using UnityEngine;

public class CityAmbienceMgr : MonoBehaviour 
{
    private static CityAmbienceMgr s_instance;
    private static bool s_enabled = true;
    
    public AudioSource source;

    private CrossfadeSound m_crossfade;
    private FadeoutSound m_fadeout;
    private SoundInfo m_currentSoundInfo;

    private static void CreateInstance()
    {
        if (s_instance != null)
            return;

        // Creating the object runs Awake and OnEnable at once, so s_instance is set and the
        // ambience starts before this returns.
        var obj = new GameObject("CityAmbienceMgr", typeof(CityAmbienceMgr));
        DontDestroyOnLoad(obj);

        if (GameCore.Instance != null)
            obj.transform.SetParent(GameCore.Instance.gameObject.transform, false);
    }

    public static bool IsEnabled
    {
        get
        {
            return s_enabled;
        }

        set
        {
            if (value)
            {
                if (s_instance == null)
                {
                    CreateInstance();
                }

                if (s_enabled)
                {
                    // Re-enabling while a fadeout is pending makes StartAmbience cancel that
                    // fadeout and crossfade the sound back in.
                    if (s_instance.m_fadeout != null)
                        s_instance.StartAmbience();
                }
            }

            if (s_enabled == value)
                return;

            s_enabled = value;
            if (s_instance != null)
            {
                // Deactivation goes through OnDisable, which cancels fades and stops the source;
                // activation goes through OnEnable, which starts the ambience again.
                s_instance.gameObject.SetActive(s_enabled);
            }
        }
    }
        
    public static void Fadeout()
    {
        if (s_instance != null)
            s_instance.BeginFadeout();
    }

    private void Awake()
    {
        s_instance = this;
        if (source == null)
        {
            source = gameObject.GetComponent<AudioSource>();

            if (source == null)
                source = gameObject.AddComponent<AudioSource>();
        }

        SoundMgr.SetupAudioSource(source, Values.FOLDER_SND_AMBIENCE);
        source.loop = true;
    }

    private void OnEnable()
    {
        StartAmbience();
    }

    private void OnDisable()
    {
        CancelCrossfade();
        CancelFadeout();

        if (source != null)
            source.Stop();
    }

    private void StartAmbience()
    {
        CancelFadeout();

        // the value may not be set correctly when DB is incomplete
        // so we have to update at the beginning 
        string soundName = GameCore.Configuration.Get(Values.CITY_BACKGROUND_AMBIENCE, string.Empty);
        var sndInfo = SoundMgr.Get(soundName, false);
        if (sndInfo == null)
            return;

        // Kept so BeginFadeout knows the fadeout time of the sound now playing.
        m_currentSoundInfo = sndInfo;
        CancelCrossfade();
        var fadetime = sndInfo.fadein;
        m_crossfade = CrossfadeSound.Begin(source, soundName, sndInfo.volume, fadetime, OnCrossfadeFinished);
        // Later fades target the fade-in source, which may be a clone created by the crossfade.
        if (m_crossfade != null)
            source = m_crossfade.FadeinSource;
    }

    private void CancelCrossfade()
    {
        if (m_crossfade != null)
        {
            m_crossfade.Cancel();
            m_crossfade = null;
        }
    }

    private void OnCrossfadeFinished()
    {
        // done
        if (m_crossfade != null)
            m_crossfade = null;
    }

    private void BeginFadeout()
    {
        if (m_currentSoundInfo == null)
        {
            // Nothing has played, so there is nothing to fade; switch off at once.
            IsEnabled = false;
            return;
        }

        m_fadeout = FadeoutSound.Begin(source, m_currentSoundInfo.fadeout, false, OnFadeoutFinished);
        // if it failed to start, we are done. Otherwise, wait fadeout finish to change flag
        if (m_fadeout == null)
        {
            IsEnabled = false;
        }
    }

    private void CancelFadeout()
    {
        if (m_fadeout != null)
        {
            m_fadeout.Cancel();
            m_fadeout = null;
        }
    }

    private void OnFadeoutFinished()
    {
        // done, make source inactive
        if (m_fadeout != null)
            m_fadeout = null;
        IsEnabled = false;
    }
}
