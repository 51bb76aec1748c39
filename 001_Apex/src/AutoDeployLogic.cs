/*
 * Places a unit on the deploy cell saved in the local player's current battle team settings, and
 * falls back to the centre strategy when no saved cell can be used. Reset caches those settings,
 * so it must run before GetPosition for saved cells to count.
 */
using UnityEngine;

public class AutoDeployLogic : IDeployLogic {
    HeroMgr.BattleTeamSettings m_teamSettings;

    // On failure to read, play 'Center' strategy.
    IDeployLogic m_defaultLogic = new CenterDeployLogic();

    public AutoDeployLogic() {
    }

    public void Reset() {
        m_defaultLogic.Reset();

        this.m_teamSettings = null;
        HeroMgr heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;

        if(heroMgr != null) {
            this.m_teamSettings = heroMgr.GetTeamSettings(heroMgr.CurrentBattleTeamType,
                    heroMgr.CurrentBattleTeamSecondaryType);
        }
    }

    public Vector3 GetPosition(string id, DeployAreaArmy area, net.velmevel.proto.UnitType inType) {
        if(area == null) {
            return Vector3.zero;
        }

        if(this.m_teamSettings != null) {
            HeroMgr.BattleTeamHeroSettings teamSettings = this.m_teamSettings.Find(id);

            if(teamSettings != null) {
                // A saved cell is used only if it is flagged valid and is still free for a
                // single-cell footprint; otherwise the centre logic chooses.
                if(teamSettings.hasValidPos && area.CanOccupy(null, teamSettings.deployPos, CenterDeployLogic.DeployGrid)) {
                    return area.GridToWorld(teamSettings.deployPos);
                }
            }
        }

        return this.m_defaultLogic.GetPosition(id, area, inType);
    }
}
