/*
 * Opens a dialog and its screen only after the client is in m_mode, using the shared
 * CommonSwitchIn so the work runs at once or after the mode change.
 */
using System.Collections;
using net.velmevel.proto;
using UnityEngine;

public class ContextNodeModeDialog : ContextNodeDialog
{
    protected GameMode m_mode = GameMode.GAMEMODE_NONE;
    protected IDictionary m_param;

    public static new ContextNodeModeDialog Builder { get { return new ContextNodeModeDialog(); } }

    public ContextNodeModeDialog SetMode(GameMode mode) { m_mode = mode; return this; }

    public override void SwitchIn(IDictionary param) 
    {
        m_param = param;
        ContextNodeCommon.CommonSwitchIn(m_mode, param, OnGameModeChanged);
    }
    protected virtual void OnGameModeChanged() { base.SwitchIn(m_param); }
}
