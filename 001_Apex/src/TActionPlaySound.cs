/*
 * Plays either background music or a tutorial dialogue sound and completes at once in Execute.
 * Music either crossfades to the clip or plays it from a start time; other sounds go through
 * PlayRandom on the tutorial dialogue audio source. Debug builds log each play.
 */
using UnityEngine;

public class TActionPlaySound : TutorialAction
{
    string m_name;
    string m_clip;
    float m_startTime;
    bool m_crossfade;
    /// <summary>
    /// Music is the default when the flag is not loaded.
    /// </summary>
    bool m_isMusic = true;

    public TActionPlaySound()
    {
    }
    public override void Execute()
    {
        if (m_isMusic)
        {
            if (Debug.isDebugBuild)
                Debug.Log("Tutorial Action:  PlaySound music \"" + m_name + "\" (clip=\"" + m_clip + "\", start=" + m_startTime + ", crossfade="+ m_crossfade +") executing.");

            if (m_crossfade)
                BackgroundMusicMgr.Crossfade(m_clip);
            else
                BackgroundMusicMgr.Play(m_clip, m_startTime);            
        }
        else
        {
            if (Debug.isDebugBuild)
                Debug.Log("Tutorial Action:  PlaySound sound \"" + m_name + "\" (clip=\"" + m_clip + "\") executing.");

            SoundMgr.PlayRandom(m_clip, SoundMgr.GetAudioSource(SoundMgr.k_tutorialDialogue));
        }

        ActionComplete();
    }
    public override void UpdateAction()
    {
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }
    public override TutorialAction MakeCopy()
    {
        return new TActionPlaySound { m_isMusic = m_isMusic, m_clip = m_clip, m_startTime = m_startTime, m_crossfade = m_crossfade };
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_name = ss.GetValue(tabName, "Name", row);
        m_clip = ss.GetValue(tabName, "Clip", row);
        // bool.TryParse writes false on failure, so an unparsable IsMusic value plays as a sound,
        // not music.
        bool.TryParse(ss.GetValue(tabName, "IsMusic", row, "true"), out m_isMusic);
        // Invariant culture lets "1.5" parse the same on any device locale; a failed parse gives
        // 0.
        float.TryParse(ss.GetValue(tabName, "StartTime", row, "0"), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out m_startTime);
        // An unparsable Crossfade value gives false, meaning direct play.
        bool.TryParse(ss.GetValue(tabName, "Crossfade", row, "false"), out m_crossfade);
    }
}
