/*
 * Layers up to three looping movement sounds per unit type and fades each layer in or out on its
 * own. TroopMovementSound builds each sound name from "combat", the lowercased unit type, a base
 * name and a size suffix. It maps a troop count through CombatMgr.GetArmySoundSize and starts the
 * layers cumulatively: small alone, small plus medium, or all three. Each TroopSound owns its own
 * AudioSource on the shared GameObject and runs a Stopped, FadingIn, Playing, FadingOut state
 * machine. Start and Stop only change state; volume moves only when Update is called.
 */
using UnityEngine;

public class TroopMovementSound
{
    const string k_small = "small";
    const string k_medium = "medium";
    const string k_large = "large";

    TroopSound m_smallSound;
    TroopSound m_mediumSound;
    TroopSound m_largeSound;

    // ----------------------------------------
    // Methods
    // ----------------------------------------
    public TroopMovementSound(GameObject myObject, net.velmevel.proto.UnitType inType, string baseName)
    {
        // Only the unit type is lowercased: INFANTRY with baseName "Movement" gives
        // "combatinfantryMovementsmall".
        m_smallSound = new TroopSound(myObject, "combat" + inType.ToString().ToLower() + baseName + k_small);
        m_mediumSound = new TroopSound(myObject, "combat" + inType.ToString().ToLower() + baseName + k_medium);
        m_largeSound = new TroopSound(myObject, "combat" + inType.ToString().ToLower() + baseName + k_large);
    }

    public void SetTroopCount(int count)
    {
        // Any size string other than the three constants, including null, stops all three layers.
        string count2Variation = CombatMgr.Instance.GetArmySoundSize(count);
        if (count2Variation == k_small)
        {
            m_smallSound.Start();
            m_mediumSound.Stop();
            m_largeSound.Stop();
        }
        else if (count2Variation == k_medium)
        {
            m_smallSound.Start();
            m_mediumSound.Start();
            m_largeSound.Stop();
        }
        else if (count2Variation == k_large)
        {
            m_smallSound.Start();
            m_mediumSound.Start();
            m_largeSound.Start();
        }
        else
        {
            m_smallSound.Stop();
            m_mediumSound.Stop();
            m_largeSound.Stop();
        }
    }

    public void Stop()
    {
        m_smallSound.Stop();
        m_mediumSound.Stop();
        m_largeSound.Stop();
    }

    public void Update()
    {
        m_smallSound.Update();
        m_mediumSound.Update();
        m_largeSound.Update();
    }
}

public class TroopSound
{
    enum State
    {
        Stopped,
        FadingIn,
        FadingOut,
        Playing
    }

    AudioSource m_source;
    string m_name = string.Empty;
    /// <summary>
    /// Null when SoundMgr has no entry for the name; Start then does nothing and both fade rates
    /// stay zero.
    /// </summary>
    SoundInfo m_info;
    float m_fadeInRate;
    float m_maxVolume = 1.0f;
    float m_fadeOutRate;
    State m_state;

    // ----------------------------------------
    // Methods
    // ----------------------------------------
    public TroopSound(GameObject myObject, string inName)
    {
        m_source = myObject.AddComponent<AudioSource>();
        bool success = SoundMgr.SetupAudioSource(m_source, "Combat");
        m_source.loop = true;

        m_name = inName;
        m_state = State.Stopped;
        m_source.volume = 0;
        m_info = SoundMgr.Get(m_name, true);

        if (m_info != null)
        {
            m_maxVolume = m_info.volume;
            // Rates are volume per second: a volume of 0.8 with fadein 2 gives 0.4 per second,
            // reaching full volume after 2 seconds of Update calls.
            m_fadeInRate = m_maxVolume / m_info.fadein;
            m_fadeOutRate = m_maxVolume / m_info.fadeout;
        }
    }

    bool IsPlaying
    {
        // FadingIn counts as playing, so Start during a fade-in does not restart the clip, while
        // Start during FadingOut plays again from zero volume.
        get { return m_state == State.Playing || m_state == State.FadingIn; }
    }

    public void Start()
    {
        if (m_info == null)
        {
            return;
        }

        if (!IsPlaying)
        {
            m_state = State.FadingIn;
            bool success = SoundMgr.Play(m_name, m_source, true);
            // Volume is reset after Play, so the fade begins from silence.
            m_source.volume = 0;
        }
    }

    public void Stop()
    {
        if (!IsPlaying)
        {
            // Sounds that are stopped or already fading out keep their state, so repeated Stop
            // calls do not restart a fade.
            return;
        }

        m_state = State.FadingOut;
    }

    public void Update()
    {
        switch (m_state)
        {
            case State.FadingIn:
                // A non-positive rate skips the fade and jumps straight to m_maxVolume.
                if (m_fadeInRate > 0)
                {
                    float newVolume = m_source.volume + (m_fadeInRate * Time.deltaTime);
                    // Clamps the overshoot: at 0.4 per second with 0.1 s frames, a volume of 0.78
                    // would become 0.82 and is held at a max of 0.8.
                    if (newVolume >= m_maxVolume)
                    {
                        m_state = State.Playing;
                        newVolume = m_maxVolume;
                    }
                    m_source.volume = newVolume;
                }
                else
                {
                    m_source.volume = m_maxVolume;
                    m_state = State.Playing;
                }
                break;

            case State.FadingOut:
                if (m_fadeOutRate > 0)
                {
                    // The source keeps playing through the fade and is stopped only once the
                    // volume reaches zero.
                    float newVolume = m_source.volume - (m_fadeOutRate * Time.deltaTime);
                    if (newVolume <= 0)
                    {
                        m_state = State.Stopped;
                        newVolume = 0;
                        m_source.Stop();
                    }
                    m_source.volume = newVolume;
                }
                else
                {
                    m_source.volume = 0;
                    m_state = State.Stopped;
                    m_source.Stop();
                }
                break;

            case State.Stopped:
            case State.Playing:
            default:
                break;
        }
    }
}
