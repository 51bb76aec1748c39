/*
 * Enables or disables the collider of a named button. UpdateAction waits until ButtonMgr can find
 * the button, then applies the setting and completes. Abort sets the collider to the opposite
 * state.
 */
using UnityEngine;

public class TActionSetButtonEnable : TutorialAction
{
    private bool m_enable;
    private bool set;
    private string m_button = string.Empty;

    public override void Execute()
    {
        set = false;
    }

    public override void UpdateAction()
    {
        if (set)
        {
            return;
        }

        GameButton btn = ButtonMgr.Instance.GetButton(m_button);
        if (null != btn)
        {
            Collider collider = btn.GetComponent<Collider>();
            if (null != collider)
            {
                collider.enabled = m_enable;
            }
            // Set even when the button has no collider, so the step still completes.
            set = true;

            ActionComplete();
        }
    }

    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_button = ss.GetValue(tabName, "Button Type", row, string.Empty);
        // Any value containing "y" after lowercasing enables the button; blank or other text
        // disables it.
        m_enable = ss.GetValue(tabName, "Enable", row, string.Empty).ToLower().Contains("y");
    }

    public override TutorialAction MakeCopy()
    {
        TActionSetButtonEnable copy = new TActionSetButtonEnable
        {
            m_enable = this.m_enable,
            m_button = this.m_button
        };
        return copy;
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
    }

    public override void Abort()
    {
        set = true;

        GameButton btn = ButtonMgr.Instance.GetButton(m_button);
        if (null != btn)
        {
            Collider collider = btn.GetComponent<Collider>();
            if (null != collider)
            {
                // Abort applies the opposite of m_enable, so a disabling step turns the collider
                // back on.
                collider.enabled = !m_enable;
            }
        }
    }

    public override bool CancelableAfterEffect
    {
        // Only a disabling step reports that its effect can be cancelled.
        get
        {
            return !m_enable;
        }
    }
}
