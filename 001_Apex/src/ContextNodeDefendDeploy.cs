using System.Collections;
using UnityEngine;

/// <summary>
/// Defender deployment in Battle mode; reusing an active battle clears deploy and combat state
/// first.
/// </summary>
public class ContextNodeDefendDeploy : IClientContextNode
{
    public static ContextNodeDefendDeploy Builder { get { return new ContextNodeDefendDeploy(); } }

    public virtual void SwitchIn(IDictionary param)
    {
        if (ClientControl.Instance.GameMode != net.velmevel.proto.GameMode.GAMEMODE_BATTLE) ClientControl.Instance.ChangeGameMode(net.velmevel.proto.GameMode.GAMEMODE_BATTLE);
        else
        {
            DeployMgr.Instance.Clear();
            CombatObjMgr.Instance.Clear();
        }

        // "Override" carries a DefenderInfo here (ClientContext reads no such key); it is
        // removed after use so a reopen does not redeploy it.
        net.velmevel.proto.DefenderInfo defender = param.Contains("Override") ? (net.velmevel.proto.DefenderInfo)param["Override"] : null;
        
        DeployMgr.Instance.isDefendDeploy = true;
        CombatMgr.Instance.DeployDefender(defender);
        if (defender != null) param.Remove("Override");
    }

    public virtual void Update() { }
}
