/*
 * Opens the dialog named by m_dialog, passing the table's Data value or null, then switches the
 * screen as its base does; an empty m_screen skips that switch.
 */
using System.Collections;
using UnityEngine;

public class ContextNodeDialog : ContextNodeScreen
{
    protected string m_dialog;

    public static new ContextNodeDialog Builder { get { return new ContextNodeDialog(); } }

    public ContextNodeDialog SetDialog(string dialog) { m_dialog = dialog; return this; }

    public override void SwitchIn(IDictionary param)
    {
        object data = param.Contains("Data") ? param["Data"] : null;
        GameUI.OpenDialogResult result = GameUI.OpenDialog(m_dialog, data, string.Empty);
        base.SwitchIn(param);
    }
}
