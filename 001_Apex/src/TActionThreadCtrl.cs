/*
 * Opens or aborts a tutorial thread by lesson ID through TutorialMgr and completes in Execute; an
 * empty ID completes without doing anything.
 */
using UnityEngine;

public class TActionThreadCtrl : TutorialAction
{
    private bool m_on;
    private string m_id;

    public TActionThreadCtrl()
    {
    }

    public override void Execute()
    {
        if (string.IsNullOrEmpty(m_id))
        {
            ActionComplete();
            return;
        }

        if (m_on)
        {
            TutorialMgr.Instance.OpenThread(m_id);
        }
        else
        {
            TutorialMgr.Instance.AbortThread(m_id);
        }

        ActionComplete();
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_id = ss.GetValue(tabName, "Lesson Id", row, string.Empty);
        // Any value containing "y" after lowercasing opens the lesson; anything else aborts it.
        m_on = ss.GetValue(tabName, "On", row, string.Empty).ToLower().Contains("y");
    }

    public override TutorialAction MakeCopy()
    {
        TActionThreadCtrl copy = new TActionThreadCtrl
        {
            m_id = m_id,
            m_on = m_on
        };
        return copy;
    }

    /// <summary>
    /// Nothing is undone here; the thread change is made in Execute, and the step completes there.
    /// </summary>
    public override void Abort()
    {
    }

    public override void UpdateAction()
    {
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }
}
