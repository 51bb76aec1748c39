using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// The model of the fortress's edit-team screen: the defend team and the shooting tower that
/// guards the fortress. Going on takes the team to the defender deployment.
/// </summary>
public class FortressEditTeamSnapshot : BattleEditTeamBasicSnapshot, IBattleEditFortressTeamInfoProvider
{
    public event Action onShootingTowerChanged = delegate () { };

    private Player m_owner;

    public FortressEditTeamSnapshot() : base(PlayerMgr.Instance.GetLocalPlayer().GetDefendTeam())
    {
        m_owner = PlayerMgr.Instance.GetLocalPlayer();
    }

    /// <summary>
    /// The team and the tower the editing starts from are the saved defense's; with no tower, none
    /// is selected.
    /// </summary>
    public void ResetPreDefenderTeam()
    {
        CombatMgr.Instance.m_preDefenderEditTeam = m_owner.GetDefendTeam();
        CombatMgr.Instance.PreEditTower = m_owner.defInfo != null && m_owner.defInfo.tower != null ? m_owner.defInfo.tower : new ShootingTower();
    }

    public UIEditTeamShootingTower GetTower()
    {
        UIEditTeamShootingTower tower = new UIEditTeamShootingTower();
        ShootingTower current = m_owner.defInfo != null ? m_owner.defInfo.tower : null;
        if (current != null)
        {
            tower.level = ManorMgr.Instance.GetTowerLevelFromType(current.type);
            ManorMgr.ShootingTowerDef def = ManorMgr.GetShootingTowerDef(current.type);
            tower.icon = def != null ? def.icon : string.Empty;
        }
        return tower;
    }

    public ICollection<UIEditTeamSelectShootingTower> GetSelectableTowers()
    {
        return ManorMgr.Instance.GetEditTeamSelectableTower();
    }

    public void ChangePvpTower(string type)
    {
        if (m_owner.defInfo == null)
        {
            m_owner.defInfo = new DefenderInfo();
        }
        if (m_owner.defInfo.tower == null)
        {
            m_owner.defInfo.tower = new ShootingTower();
        }
        m_owner.defInfo.tower.type = type;
        m_owner.defInfo.tower.level = ManorMgr.Instance.GetTowerLevelFromType(type);
        MsgChangeShootingTowerReq req = new MsgChangeShootingTowerReq();
        req.type = type;
        MessageBody body = new MessageBody();
        body.towerChangeReq = req;
        PreCalcClient.RequestServer(MessageId.MSG_TOWER_CAHNGE_REQ, body);
        onShootingTowerChanged();
    }

    /// <summary>
    /// Takes the team, with the places its heroes had in the saved defence, to the defender
    /// deployment. An empty team stays.
    /// </summary>
    public override bool TurnForward()
    {
        if (EditTeam.Count < 1)
        {
            return false;
        }
        DefenderInfo defender = new DefenderInfo();
        defender.tower = m_owner.defInfo != null ? m_owner.defInfo.tower : null;
        List<ProxyDefHero> saved = m_owner.GetDefendTeamSetting();
        foreach (string id in EditTeam)
        {
            ProxyDefHero hero = saved.Find(h => h.id == id);
            if (hero == null)
            {
                hero = new ProxyDefHero();
                hero.id = id;
            }
            defender.heros.Add(hero);
        }
        CombatMgr.Instance.m_preDefenderEditTeam = new List<string>(EditTeam);
        ClientContext.Instance.SwitchIn(ContextNodeType.DefendDeploy, "Override", defender);
        return true;
    }

    public override bool TurnBack()
    {
        ClientContext.Instance.SwitchOut();
        return true;
    }
}
