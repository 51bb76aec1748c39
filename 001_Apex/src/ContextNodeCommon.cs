/*
 * Shows a screen only after making sure the client is in the node's game mode, running the screen
 * switch directly or once the mode change calls back.
 */
using System.Collections;
using net.velmevel.proto;
using UnityEngine;

public class ContextNodeCommon : ContextNodeScreen
{
    /// <summary>
    /// Kept for OnGameModeChanged, which takes no arguments.
    /// </summary>
    IDictionary m_param;
    protected GameMode m_mode = GameMode.GAMEMODE_NONE;

    public static new ContextNodeCommon Builder { get { return new ContextNodeCommon(); } }

    public ContextNodeCommon SetMode(GameMode _mode) { m_mode = _mode; return this; }

    public override void SwitchIn(IDictionary param)
    {
        m_param = param;

        CommonSwitchIn(m_mode, param, OnGameModeChanged);
    }
    protected virtual void OnGameModeChanged() { base.SwitchIn(m_param); }

    /// <summary>
    /// If the mode already matches, callback runs at once; otherwise it is handed to
    /// ChangeGameMode. IsJoinData true skips both.
    /// </summary>
    public static void CommonSwitchIn(GameMode myMode, IDictionary param, System.Action callback)
    {
        if (param.Contains("IsJoinData") && (bool)param["IsJoinData"]) return;
        bool showSfx = param.Contains(CommonParam.ShowSfx) && (bool)param[CommonParam.ShowSfx];

        if (ClientControl.Instance.GameMode == myMode) callback();
        else
        {
            var gameModeChanged = ClientControl.Instance.ChangeGameMode(myMode, showSfx, callback);
        }
    }
}
