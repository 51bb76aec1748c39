using System;
using System.Collections;
using UnityEngine;

/// <summary>
/// A persistent singleton that raises onLocalDayChanged when OUtility.Now moves to a new date,
/// checked once a minute.
/// </summary>
public class DailyTimerMgr : MonoBehaviour
{
    private static DailyTimerMgr s_instance = null;
    public static DailyTimerMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject go = new GameObject("DailyTimerMgr");
                DontDestroyOnLoad(go);
                s_instance = go.AddComponent<DailyTimerMgr>();
            }
            return s_instance;
        }
    }

    const float CHECK_STEP = 60f;
    DateTime m_lastDate;
    /// <summary>
    /// Starting with an empty delegate lets the event be invoked without a null check.
    /// </summary>
    public Action onLocalDayChanged = delegate { };
    void Start()
    {
        StartCoroutine(CheckDayChangeLoop());
    }

    IEnumerator CheckDayChangeLoop()
    {
        while (true)
        {
            yield return new WaitForSeconds(CHECK_STEP);
            DateTime curDate = OUtility.Now;
            // m_lastDate starts at its default value, so the first check after a minute always
            // fires; only a later date counts as a day change.
            if (curDate.Date > m_lastDate.Date)
            {
                m_lastDate = curDate;
                onLocalDayChanged();
            }
        }
    }
}
