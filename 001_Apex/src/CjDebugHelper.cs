/*
 * Measures how long each labelled phase lasts, keyed by category, and writes the timings to the
 * Unity log. Record opens or advances a phase; Flush closes the category. The two share one map
 * through a lazily created singleton component.
 */
using System.Collections.Generic;
using UnityEngine;


public class CjDebugHelper : MonoBehaviour
{
    /// <summary>
    /// Set only by the Instance getter, which creates a new GameObject whenever this is null.
    /// </summary>
    private static CjDebugHelper s_instance = null;

    private class Phase
    {
        public float startTime = 0.0f;
        public string label = string.Empty;
        public string category = string.Empty;
    }

    /// <summary>
    /// Holds at most one open phase per category; Flush removes the entry, so a later Record starts
    /// fresh.
    /// </summary>
    private Dictionary<string, Phase> m_logMap = new Dictionary<string, Phase>();

    public static CjDebugHelper Instance
    {
        get 
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject(DebugConstants.CjDebugHelperName);
                s_instance = go.AddComponent<CjDebugHelper>();
            }
            return s_instance;
        }
    }

    /* Methods */
    public void Record(string category, string inLabel)
    {
        if (m_logMap.ContainsKey(category))
        {
            Phase phase = m_logMap[category];
            // Recording the same label again keeps the original start time. A new label logs the
            // previous one first: Record("a") at 1.0s, then Record("b") at 3.5s, logs "a" taking
            // 2.5.
            if (inLabel != phase.label)
            {
                LogElapsed(phase);
                phase.label = inLabel;
                phase.startTime = Time.timeSinceLevelLoad;
            }
        }
        else
        {
            Phase phase = new Phase();
            phase.category = category;
            phase.label = inLabel;
            phase.startTime = Time.timeSinceLevelLoad;
            m_logMap.Add(category, phase);
        }
    }

    public void Flush(string category, string label)
    {
        if (m_logMap.ContainsKey(category))
        {
            Phase phase = m_logMap[category];
            LogElapsed(phase);
            // Written after the elapsed line, and only when the category exists; an unknown
            // category logs nothing.
            Debug.Log(DebugConstants.PhaseLogPrefix + category + DebugConstants.PhaseLogLabelSeparator + label);
            m_logMap.Remove(category);
        }
    }

    private void Update()
    {
    }

    private void LogElapsed(Phase scope)
    {
        // Phases with a null or empty label are not timed in the log.
        if (!string.IsNullOrEmpty(scope.label))
        {
            float time = Time.timeSinceLevelLoad - scope.startTime;
            Debug.Log(DebugConstants.PhaseLogPrefix + scope.category + DebugConstants.PhaseLogLabelSeparator + scope.label + DebugConstants.PhaseLogTimeSeparator + time + DebugConstants.PhaseLogTimeSuffix);
        }
    }
}
