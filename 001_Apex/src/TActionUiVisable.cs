/*
 * Shows or hides a UI element found by name through ButtonMgr. Execute rebuilds the name.
 * UpdateAction then applies the visibility once and completes, and it also completes when no
 * element has that name. Abort reactivates the element, and only a hiding step reports a
 * cancelable effect.
 */
using UnityEngine;

public class TActionUiVisable : TutorialAction
{
    private bool m_visable;
    private string m_ui = string.Empty;

    /// <summary>
    /// Holds the rebuilt name from Execute; it is kept apart from m_ui so the sheet value stays
    /// unchanged and copies rebuild it again.
    /// </summary>
    private string useUI = string.Empty;

    public TActionUiVisable()
    {
    }

    public override void Execute()
    {
        if (string.IsNullOrEmpty(m_ui))
        {
            ActionComplete();
            return;
        }

        useUI = TutorialUtility.RebuildFormat(m_ui);
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_ui = ss.GetString(tabName, "UI Type", row, string.Empty);
        // The value is uppercased and checked for "Y", so "yes" shows the element and a blank cell
        // hides it.
        m_visable = ss.GetString(tabName, "Visable", row, string.Empty).ToUpper().Contains("Y");
    }

    public override void UpdateAction()
    {
        if (Complete)
        {
            return;
        }

        GameBasicUI ui = ButtonMgr.Instance.GetUI(useUI);

        if (null == ui)
        {
            ActionComplete();
            return;
        }

        ui.gameObject.SetActive(m_visable);
        ActionComplete();
    }

    public override TutorialAction MakeCopy()
    {
        TActionUiVisable copy = new TActionUiVisable
        {
            m_ui = m_ui,
            m_visable = this.m_visable
        };
        return copy;
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void Abort()
    {
        GameBasicUI ui = ButtonMgr.Instance.GetUI(useUI);
        if (null == ui)
        {
            return;
        }

        ui.gameObject.SetActive(true);
    }

    public override bool CancelableAfterEffect
    {
        get
        {
            return !m_visable;
        }
    }
}
