/*
 * Plays one looping music track through a single AudioSource on a persistent singleton, with
 * static wrappers that forward to the instance. Output volume is the product of a caller-set level
 * and the clip's level from its sound info. A crossfade is a two-step iTween chain: the current
 * track fades to zero, then OnFadeoutCompleted swaps the clip and fades it up, with m_crossfading
 * marking the chain as running. A successful direct Play during the chain stops the tween and
 * clears that state first.
 */
using UnityEngine;

public class BackgroundMusicMgr : MonoBehaviour, IDisableObfuscation
{
    private static BackgroundMusicMgr s_instance;
    private static bool s_enabled = true;
    
    public AudioSource source;

    private float m_controlVolume = 1.0f;   // volume control, range 0~1
    private float m_clipVolume = 1.0f;      // volume set in the clip's sound info
    private string m_currentMusic = null;
    private string m_crossfadingMusic = null;
    private bool m_crossfading = false;

    public static void Initialize()
    {
        if (s_instance != null)
            return;

        // Constructing with the component type runs Awake at once, so s_instance is set before
        // this returns; the guard above stops repeated calls from making a second player.
        var obj = new GameObject("BackgroundMusicMgr", typeof(BackgroundMusicMgr));
        DontDestroyOnLoad(obj);

        if (GameCore.Instance != null)
            obj.transform.SetParent(GameCore.Instance.gameObject.transform, false);
    }

    public static bool MusicEnabled
    {
        get
        {
            return s_enabled;
        }

        set
        {
            // Stored even before an instance exists; the instance applies it when it is created.
            s_enabled = value;
            if (s_instance != null)
            {
                s_instance.Mute = !s_enabled;
            }
        }
    }

    public static bool Play(string music, float startTime = 0)
    {
        if (s_instance == null)
            return false;

        return s_instance._Play(music, startTime);
    }

    public static void Crossfade(string music)
    {
        if (s_instance == null)
            return;

        s_instance._Crossfade(music);
    }

    public static void Fadeout()
    {
        Crossfade(null);
    }

    public static float Volume
    {
        get
        {
            return s_instance._Volume;
        }

        set
        {
            s_instance._Volume = value;
        }
    }

    public static bool IsPlaying
    {
        get { return (s_instance._IsPlaying);  }
    }

    void Awake()
    {
        s_instance = this;
        if (source == null)
        {
            source = gameObject.GetComponent<AudioSource>();

            if (source == null)
                source = gameObject.AddComponent<AudioSource>();
        }

        SoundMgr.SetupAudioSource(source, "Music");
        source.loop = true;
        // Both volume factors are still 1 here, so the source starts at full volume until a clip
        // sets its own level.
        source.volume = RealVolume;
        source.ignoreListenerVolume = true;
        source.mute = !s_enabled;
    }

    public bool Mute
    {
        get { return (source.mute); }
        set { source.mute = value; }
    }

    public float _Volume
    {
        get { return m_controlVolume; }
        set
        {
            m_controlVolume = value;
            // Applied immediately, but a running crossfade tween keeps writing its own values
            // through UpdateCrossfade and overrides this until the tween ends.
            source.volume = RealVolume;
        }
    }

    private float RealVolume
    {
        // Example: control 0.5 and clip volume 0.8 give a source volume of 0.4.
        get { return m_controlVolume * m_clipVolume; }
    }

    public bool _IsPlaying
    {
        get { return source != null && source.isPlaying; }
    }

    private bool _Crossfade(string music)
    {
        if (m_crossfading)
        {
            // if previous crossfade not done,
            // stop the tween first
            iTween.Stop(gameObject);
        }

        m_crossfadingMusic = music;
        m_crossfading = true;

        // first fade out current
        // remaining code will be invoked after fadeout done
        float fadeoutTime = 0.075f;
        // With no current music, or no sound info for it, the short default fadeout time is kept.
        SoundInfo sndInfo = SoundMgr.Get(m_currentMusic, false);
        if (sndInfo != null)
        {
            // use existing one
            fadeoutTime = sndInfo.fadeout;
        }

        // fadeout current music first
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", source.volume,
            "to", 0,
            "time", fadeoutTime,
            "onupdate", "UpdateCrossfade",
            "oncomplete", "OnFadeoutCompleted"
        ));

        return true;
    }

    private bool _Play(string music, float startTime)
    {
        var sndInfo = SoundMgr.Get(music, true);

        if (sndInfo == null)
        {
            return false;
        }

        if (m_crossfading)
        {
            iTween.Stop(gameObject);
            // The stopped tween never reaches its completion callback, so any queued crossfade
            // target is dropped in favor of this track.
            OnFadeinCompleted();
        }

        m_currentMusic = music;
        m_clipVolume = sndInfo.volume;
        source.clip = sndInfo.clip;
        source.time = startTime;
        source.volume = RealVolume;
        source.Play();

        return true;
    }

    // following are iTween callbacks, should not change their names

    public void UpdateCrossfade(float val)
    {
        source.volume = val;
    }

    public void OnFadeoutCompleted()
    {
        // Recorded before the lookup so m_currentMusic matches what is audible, including null
        // after a fade to silence.
        m_currentMusic = m_crossfadingMusic;

        var sndInfo = SoundMgr.Get(m_crossfadingMusic, true);
        if (sndInfo == null)
        {
            // no music
            source.clip = null;
            // Nothing to fade in: stop playback and end the chain here, which is how Fadeout
            // finishes.
            source.Stop();
            OnFadeinCompleted();
            return;
        }

        m_clipVolume = sndInfo.volume;
        source.clip = sndInfo.clip;
        // Starts at the zero volume left by the fadeout, so the clip begins silent before the
        // tween raises it to control times clip volume.
        source.Play();

        // fade in
        iTween.ValueTo(gameObject, iTween.Hash(
            "from", 0,
            "to", RealVolume,
            "time", sndInfo.fadein,
            "onupdate", "UpdateCrossfade",
            "oncomplete", "OnFadeinCompleted"
        ));
    }

    public void OnFadeinCompleted()
    {
        m_crossfadingMusic = null;
        m_crossfading = false ;
    }
}
