/*
 * Plays a cutscene by loading a named level asynchronously, finding a USSequencer in it and
 * playing it. The tutorial's LoadingBlock stays set from Execute until the load callback settles
 * it, and a load that cannot start, a load error or a missing sequencer each complete the action
 * at once. While the cutscene plays, a helper object that survives the level load sets a 4x
 * playback rate while a finger is down and 1x when it lifts. UpdateAction polls the sequencer each
 * frame and, once it reports complete, runs Abort to tear down the helper before completing.
 */
using UnityEngine;
using WellFired;
public class TActionCutScene : TutorialAction
{
    string m_id;
    string m_sceneName;
    USSequencer m_sequence;

    GameObject m_seqServer = null;

    public TActionCutScene()
    {
        m_id = string.Empty;
    }
    public override void Execute()
    {
        TutorialMgr.Instance.LoadingBlock = true;
        // If the load cannot start, the block is lifted and the action ends here, so the tutorial
        // is not left blocked with no callback pending.
        if (!LevelMgr.Instance.LoadLevelAsync(m_sceneName, OnLevelLoaded))
        {
            TutorialMgr.Instance.LoadingBlock = false;
            ActionComplete();
            return;
        }
        // The switch to the empty screen is registered only after the load has started
        // successfully.
        ClientControl.Instance.SetOnChangedCallback(SwitchToEmptyScreen);
    }

    void CreateSer() {
        // Destroying any earlier helper first keeps only one pair of finger detectors subscribed
        // to this action.
        if (m_seqServer != null) {
            GameObject.DestroyImmediate(m_seqServer);
        }
        m_seqServer = new GameObject("SeqServer");
        // DontDestroyOnLoad keeps the helper and its finger hooks alive through scene changes.
        UnityEngine.Object.DontDestroyOnLoad(m_seqServer);
        // speed up
        FingerDownDetector fingerDownDetector = m_seqServer.AddComponent<FingerDownDetector>();
        fingerDownDetector.OnFingerDown += OnFingerDown;
        FingerUpDetector fingerUpDetector = m_seqServer.AddComponent<FingerUpDetector>();
        fingerUpDetector.OnFingerUp += OnFingerUp;
    }

    void OnFingerDown(FingerDownEvent eventData) {
        m_sequence.SetPlaybackRate(4.0f);
    }

    void OnFingerUp(FingerUpEvent eventData) {
        m_sequence.SetPlaybackRate(1.0f);
    }

    public override void UpdateAction()
    {
        if (Complete)
            return;
        if (m_sequence == null)
            return;
        if (!m_sequence.IsComplete)
            return;
        // end action
        Abort();
        ActionComplete();
    }

    void OnLevelLoaded(bool error)
    {
        if (error)
        {
            TutorialMgr.Instance.LoadingBlock = false;
            ActionComplete();
            return;
        }
        USSequencer sequence = Object.FindObjectOfType<USSequencer>();
        if (sequence == null)
        {
            TutorialMgr.Instance.LoadingBlock = false;
            ActionComplete();
            return;
        }
        // The block is lifted before playback starts, and m_sequence is assigned only after Play,
        // so UpdateAction keeps returning early until the sequence is running.
        TutorialMgr.Instance.LoadingBlock = false;
        CreateSer();
        sequence.Play();
        m_sequence = sequence;
    }

    void SwitchToEmptyScreen()
    {
        GameUI.SwitchScreen("Empty", true, null);
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }
    public override TutorialAction MakeCopy()
    {
        // Only configuration is copied; the copy's sequencer and helper start null.
        return new TActionCutScene { m_id = m_id, m_sceneName = m_sceneName };
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_id = ss.GetValue(tabName, "Name", row);
        m_sceneName = ss.GetValue(tabName, "Scene Name", row);
    }
    
    public override void Abort()
    {
        if (m_seqServer != null) {
            GameObject.DestroyImmediate(m_seqServer);
            m_seqServer = null;
        }
        if (m_sequence != null && m_sequence.IsPlaying)
        {
            m_sequence.Stop();
            m_sequence.gameObject.SetActive(false);
            m_sequence = null;
        }
    }
}
