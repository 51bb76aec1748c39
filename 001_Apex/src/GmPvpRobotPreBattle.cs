/*
 * Supplies the data for the role setup screen of a debug PvP fight against a robot opponent, and
 * for the team edit step that follows. One shared provider instance holds the opponent id. Once
 * GetRsp receives the server reply, the provider builds the hero list and power from it and raises
 * OnRolDataUpdate. EnterEdit passes the opponent id on to GmPvpEditTeamSnapshot, which confirms or
 * leaves the edit screen.
 */
using System.Collections.Generic;
using net.velmevel.proto;
using I2.Loc;
using UnityEngine;

public class GmPvpRobotPreBattle : IBattleBaseSetupInfoProvider , IRolSetupInfoProvider
{
    public event System.Action OnRolDataUpdate;
    private static GmPvpRobotPreBattle m_instance;
    private string opponent;
    private MsgPvpRobotRsp rsp;

    public GmPvpRobotPreBattle()
    {
        // The empty handler keeps OnRolDataUpdate non-null, so GetRsp can raise it without a
        // check.
        OnRolDataUpdate += delegate {};
    }

    public static GmPvpRobotPreBattle GetInstance( string id)
    {
        if (m_instance == null)
        {
            m_instance = new GmPvpRobotPreBattle();
        }
        // Each call reuses the single instance and overwrites the opponent id; a reply stored for
        // an earlier opponent stays until GetRsp replaces it.
        m_instance.opponent = id;
        return m_instance;
    }

    public static GmPvpRobotPreBattle Instance {
        get {
            return m_instance;
        }
    }

    public bool IsTestGroup()
    {
        return true;
    }

    public void GetRsp(MsgPvpRobotRsp rsp)
    {
        this.rsp = rsp;
        OnRolDataUpdate();
    }

    public UICampaignBaseInfo GetCampaignInfo()
    {
        UICampaignInfo info = new UICampaignInfo();
        info.armyHeros = new List<UIBattlePveHeroInfo>();
        // Before a reply arrives, the hero list is empty and enemiesPower keeps its default.
        if (rsp != null)
        {
            foreach (HeroInfo heroInfo in rsp.heroes)
            {
                UIBattlePveHeroInfo uiHeroInfo = new UIBattlePveHeroInfo();
                HeroDef def = HeroMgr.GetDef(heroInfo.id);
                // Heroes whose id has no local definition are skipped.
                if (def == null)
                {
                    continue;
                }
                uiHeroInfo.level = heroInfo.level;
                uiHeroInfo.colorRank = heroInfo.colorRank;
                uiHeroInfo.name = def.DisplayName;
                uiHeroInfo.starRating = heroInfo.star;
                uiHeroInfo.unitType = def.type;
                uiHeroInfo.heroProfession = def.Profession;
                uiHeroInfo.heroIcon = def.portrait;
                uiHeroInfo.roleIcon = def.RoleIcon;
                uiHeroInfo.heroModel = def.GetModel(heroInfo.star);
                uiHeroInfo.torsoModel = def.torsoModel;
                info.armyHeros.Add(uiHeroInfo);
            }
            info.enemiesPower = rsp.power;
        }
        // Loot is always an empty list.
        info.loots = new List<UIGameThingInfo>();
        info.campaignName = j.StringTable.Get(94853);
        info.campaignDescription = j.StringTable.Get(94882);
        return info;
    }

    public int food {
        get {
            return 0;
        }
    }

    public int foodCapacity {
        get {
            return 0;
        }
    }

    public bool Back()
    {
        ClientContext.Instance.SwitchOut( ContextNodeType.None );
        return true;
    }

    public bool EnterEdit()
    {
        GameUI.SwitchScreen( j.StringTable.Get(53565), false , new GmPvpEditTeamSnapshot(opponent) );
        return true;
    }

    public UICombatRewardDetail GetRewardDetail(string id)
    {
        return null;
    }

    public void ReqUpdate()
    {
    }

    public UIRolTipsInfo GetRolTips( int index )
    {
        return null;
    }

}

public class GmPvpEditTeamSnapshot : PvpEditTeamSnapshot
{
    private string opponent;

    public GmPvpEditTeamSnapshot( string opponent)
    {
        this.opponent = opponent;
    }

    override public bool TurnForward()
    {
        // At least one hero must be in the team; otherwise a message box is shown and the screen
        // stays open.
        if (EditTeam.Count < 1)
        {
             GameUI.MessageBox(ScriptLocalization.Get(j.StringTable.Get(57643)));
            return false;
        }

        SaveTeam();
        // Deducts one gem from the owner locally, after the team is saved.
        owner.gemCurrency -= 1;
        CombatObjMgr.Instance.Clear();

        TutorialMgr.Instance.OnEventTrigger(TutorialEventTrigger.EditTeamConfirm);
        Debug.Log( j.StringTable.Get(94973) );
        return true;
    }
    /// <summary>
    /// Leaves to the Manor context, whereas the provider's Back switches to None.
    /// </summary>
    override public bool TurnBack()
    {
        //go back
        ClientContext.Instance.SwitchOut( ContextNodeType.Manor );
        return true;
    }
}
