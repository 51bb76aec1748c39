/*
 * Shows the crusader screens, changing to crusader mode first when needed. On a mode change it
 * stores itself in the static findSnapshot, and the finish hook then runs SwitchInLocalizeStep and
 * clears that reference.
 */
using System.Collections;
using UnityEngine;

public class ContextNodeCrusader : ContextNodeScreen
{
    IDictionary m_param;

    static ContextNodeCrusader findSnapshot = null;
    public static void OnLoadedFinish()
    {
        if (findSnapshot != null) findSnapshot.SwitchInLocalizeStep();
        findSnapshot = null;
    }
    public static void OnLoadedBegin()
    {
        if (findSnapshot != null) findSnapshot.PreLoadStep();
    }

    void SwitchInLocalizeStep()
    {
        var mgr = CrusaderMgr.Instance;
        // A pending chest wins: inLv is set to the chest's round and the reward view opens.
        // Otherwise a positive inLv reopens that level's detail, and only with neither is the
        // plain screen shown.
        if (mgr.State != null && mgr.State.chestToOpen != null)
        {
            CrusaderNode.inLv = mgr.State.chestToOpen.round;
            CrusaderVisualMgr.Instance.RewardTocVisual();
        }
        else if (CrusaderNode.inLv > 0) CrusaderVisualMgr.Instance.EnterDetail(CrusaderNode.inLv, false);
        else base.SwitchIn(m_param);
    }

    void PreLoadStep()
    {
        bool back = m_param.Contains(CommonParam.IsThread) ? (bool)m_param[CommonParam.IsThread] : true;
    }

    public static new ContextNodeCrusader Builder { get { return new ContextNodeCrusader(); } }

    public override void SwitchIn(IDictionary param)
    {
        if (param.Contains("IsJoinData") && (bool)param["IsJoinData"]) return;

        // IgnoreOnce is a one-shot flag removed on use.
        if (param.Contains(CommonParam.IgnoreOnce) && (bool)param[CommonParam.IgnoreOnce])
        {
            param.Remove(CommonParam.IgnoreOnce);
            return;
        }

        m_param = param;
        bool showSfx = param.Contains(CommonParam.ShowSfx) && (bool)param[CommonParam.ShowSfx];

        // Already in crusader mode, so the screen is shown now and no hook is armed.
        if (ClientControl.Instance.GameMode == net.velmevel.proto.GameMode.GAMEMODE_CRUSADER) { base.SwitchIn(m_param); }
        else
        {
            findSnapshot = this;
            var gameModeChanged = ClientControl.Instance.ChangeGameMode(net.velmevel.proto.GameMode.GAMEMODE_CRUSADER, showSfx);
        }
    }
}
