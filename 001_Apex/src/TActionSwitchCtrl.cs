/*
 * Keeps a static table of named on/off switches that all instances and callers share. Execute
 * stores this action's value under its tag and completes.
 */
using UnityEngine;
using System.Collections.Generic;

public class TActionSwitchCtrl : TutorialAction
{
    private bool m_enable;
    private string m_tag = string.Empty;

    private static Dictionary<string, bool> s_ctrls = new Dictionary<string, bool>();
    /// <summary>
    /// A tag that has never been set reads as false.
    /// </summary>
    public static bool Get(string tag)
    {
        if (s_ctrls.ContainsKey(tag))
        {
            return s_ctrls[tag];
        }
        return false;
    }

    public static void Set(string tag, bool on)
    {
        // Adds the tag, or overwrites its earlier value.
        s_ctrls[tag] = on;
    }

    public TActionSwitchCtrl(string tag, bool enable)
    {
        m_tag = tag;
        m_enable = enable;
    }

    public override TutorialAction MakeCopy()
    {
        TActionSwitchCtrl copy = new TActionSwitchCtrl(m_tag, m_enable);
        return copy;
    }

    public override void Execute()
    {
        // Later calls to Get with this tag return the value stored here.
        s_ctrls[m_tag] = m_enable;
        ActionComplete();
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void UpdateAction()
    {
    }
}
