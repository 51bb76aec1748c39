/*
 * Backs the PVP main screen: it reads the local player's tickets, gold, rating and points live,
 * keeps the opponent list from the last search and the server's refill count, and answers the
 * screen's buttons. At most one instance is subscribed at a time; the newest, held in s_current,
 * listens for search results, player data changes and refill responses. The chosen opponent is a
 * static index shared with PvpEditTeamSnapshot, which spends the ticket and starts the fight after
 * Fight switches into the team edit step.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using net.velmevel.proto;

using Object = System.Object;

/// <summary>
/// PVP匹配界面快照，要求在界面进入时被调用.
/// </summary>
public class PvpSetupSnapshot : IBattlePvpInfoProvider
{
    public PvpSetupSnapshot()
    {
        opponents = new List<CombatOpponentInfo>();

        // Default no-op handlers let SelectOpponent and HandleSearchResponse raise the events
        // before the view subscribes.
        this.OnPvpMatchSelectViewRefresh = DefaultSelectViewRefresh;
        this.OnPvpMatchRefresh = DefaultMatchRefresh;
        // The snapshot of an earlier entry is let go, so only the one now shown keeps receiving
        // responses.
        if (s_current != null)
        {
            ManorMgr.Instance.onSearchResponse -= s_current.HandleSearchResponse;
            PlayerMgr.Instance.GetLocalPlayer().OnPlayerDataChanged -= s_current.OnLocalPlayerDataChanged;
            PvpMgr.onPvpRefillResponse -= s_current.OnPvpRefillResponse;
        }
        // s_current is how the next constructor finds the handlers to remove, since the handlers
        // are instance methods.
        s_current = this;
        ManorMgr.Instance.onSearchResponse += HandleSearchResponse;
        PlayerMgr.Instance.GetLocalPlayer().OnPlayerDataChanged += OnLocalPlayerDataChanged;
        PvpMgr.onPvpRefillResponse += OnPvpRefillResponse;
    }

    public event Action OnPvpMatchSelectViewRefresh;

    public event Action OnPvpMatchRefresh;

    public void OnScreenVisable()
    {
        // The refill answer arrives through PvpMgr.onPvpRefillResponse and sets remainRefillCount.
        PlayerMessage.SendPvpRefillReq(true);
        CombatMessage.SendCombatOpponentListReq(true);
    }

    private void OnPvpRefillResponse(MsgPvpRefillRsp param)
    {
        // The server's count is the only source of remainRefillCount, which starts at 0 and so
        // prices refills at the first slot until a response arrives.
        remainRefillCount = param.nowCount;
    }

    private void OnLocalPlayerDataChanged(Player player)
    {
    }

    private void HandleSearchResponse(ICollection<CombatOpponentInfo> searchCombatOpponents)
    {
        // The previous list is replaced, not merged, so GetMatchList reflects the latest search.
        opponents = searchCombatOpponents;

        OnPvpMatchRefresh();
    }

    /// <summary>
    /// Ticket, gold, rating and point values are read from the local player on every access, so
    /// local deductions elsewhere show at once.
    /// </summary>
    public int ticket
    {
        get
        {
            return PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResPvpTicket);
        }
    }

    public int maxTicket
    {
        get
        {
            return PlayerMgr.Instance.GetResourceLimit(ResourceType.ResPvpTicket);
        }
    }

    public int gold
    {
        get
        {
            return PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResGoldCurrency);
        }
    }

    public int rating
    {
        get
        {
            return PlayerMgr.Instance.GetLocalPlayer().rating;
        }
    }

    public int point
    {
        get
        {
            return PlayerMgr.Instance.GetLocalPlayer().GetResource(ResourceType.ResPvpCurrency);
        }
    }

    public int refreshCost
    {
        get
        {
            return GameCore.Configuration.GetInt(j.StringTable.Get(76771), 0);
        }
    }

    public int ticketCost
    {
        get
        {
            return 1; // Just consume one point for an PVP battle.
        }
    }

    public int refillCost
    {
        get
        {
            // Looks up the price by the count from the last refill response; see
            // PvpMgr.GetRefillCost for the clamping.
            return PvpMgr.GetRefillCost(remainRefillCount);
        }
    }

    public UIPVPPlayerTeamInfo GetOwnTeam()
    {
        UIPVPPlayerTeamInfo teamInfo = new UIPVPPlayerTeamInfo();

        Player local = PlayerMgr.Instance.GetLocalPlayer();
        teamInfo.playerID = local.m_userId.ToString();
        teamInfo.name = local.name;
        teamInfo.level = local.level;
        teamInfo.playerIcon = local.portrait;

        // The own team shown here is the defend team, which EditTeam opens for editing, not the
        // PVP attack team.
        List<string> heroList = local.GetDefendTeam();
        teamInfo.power = SnapshotUtility.CalcLocalTeamPower(heroList);
        teamInfo.rating = local.rating;
        teamInfo.heroes = new List<UIBattlePlayerHeroInfo>();
        foreach (ProxyDefHero setting in local.GetDefendTeamSetting())
        {
            Hero heroInst = local.HeroMgr.GetHero(setting.id);
            UIBattlePlayerHeroInfo heroInfo = SnapshotUtility.CreateUIBattlePvePlayerHeroInfo(HeroItemStatus.Common, heroInst.info, 1.0f);
            heroInfo.column = setting.column;
            heroInfo.row = setting.row;
            teamInfo.heroes.Add(heroInfo);
        }

        return teamInfo;
    }

    /// <summary>
    /// The opponents of the last search, in the order the server sent them.
    /// </summary>
    public IList<UIPVPPlayerTeamInfo> GetMatchList()
    {
        // Builds one entry per opponent, in the collection's order, with each hero placed at the
        // column and row the server gave.
        List<UIPVPPlayerTeamInfo> matchList = new List<UIPVPPlayerTeamInfo>();
        foreach (CombatOpponentInfo opponent in opponents)
        {
            UIPVPPlayerTeamInfo teamInfo = new UIPVPPlayerTeamInfo();
            teamInfo.playerID = opponent.userId;
            teamInfo.name = opponent.name;
            teamInfo.level = opponent.level;
            teamInfo.playerIcon = opponent.portrait;
            teamInfo.power = opponent.power;
            teamInfo.rating = opponent.rating;
            teamInfo.fightCost = opponent.cost;
            teamInfo.heroes = new List<UIBattlePlayerHeroInfo>();
            foreach (HeroInfo hero in opponent.heros)
            {
                UIBattlePlayerHeroInfo heroInfo = SnapshotUtility.CreateUIBattlePvePlayerHeroInfo(HeroItemStatus.Common, hero.id, hero.level, hero.star, hero.colorRank);
                heroInfo.column = hero.col;
                heroInfo.row = hero.row;
                teamInfo.heroes.Add(heroInfo);
            }
            matchList.Add(teamInfo);
        }

        return matchList;
    }

    #region (Pvp主界面)按钮动作

    /// <summary>
    /// 打开PVP榜单界面
    /// </summary>
    public bool Rankings()
    {
        GameUI.SwitchScreen(j.StringTable.Get(75510), true, new PvpTiersSnapshot(j.StringTable.Get(53515)), j.StringTable.Get(76859));

        return true;
    }

    /// <summary>
    /// 打开PVP战报界面
    /// </summary>
    public bool History()
    {
        GameUI.SwitchScreen(j.StringTable.Get(53544), true, BattleHistoryMgr.Instance, j.StringTable.Get(76916));

        return true;
    }

    /// <summary>
    /// PVP规则
    /// </summary>
    public bool Rule()
    {
        UIRuleInfo info = new UIRuleInfo();
        info.title = j.StringTable.Get(76971);
        info.content = j.StringTable.Get(77000);
        GameUI.OpenDialogResult ret = GameUI.OpenDialog(j.StringTable.Get(54857), info);
        return true;
    }

    /// <summary>
    /// 添加Pvp挑战次数
    /// </summary>
    public bool Refill()
    {
        Player local = PlayerMgr.Instance.GetLocalPlayer();
        // Nothing is refilled, nor charged, with the tickets already full or without the gems.
        if (ticket >= maxTicket || local.gemCurrency < refillCost)
        {
            return false;
        }
        // The ticket increase and gem charge are applied locally before the server is told with
        // SendPvpRefillReq(false); the gem charge uses refillCost for the same remainRefillCount
        // as the check above.
        int actualIncrease = local.AddResource(ResourceType.ResPvpTicket, int.MaxValue);
        local.gemCurrency -= refillCost;

        PlayerMessage.SendPvpRefillReq(false);

        return true;
    }

    /// <summary>
    /// 刷新竞技场对手列表
    /// </summary>
    public bool Refresh()
    {
        // Short on gold, the player gets a recharge dialog and nothing is spent.
        if (gold < refreshCost)
        {
            UIResourceRechargeInfo rechargeInfo = new UIResourceRechargeInfo();
            rechargeInfo.desc = string.Format(UIUtility.GetLocal(j.StringTable.Get(11872), false), UIUtility.GetLocal(j.StringTable.Get(11458), false));
            GameUI.OpenDialog(j.StringTable.Get(11975), rechargeInfo, j.StringTable.Get(77033));
            return false;
        }

        // Gold is deducted locally first; the new opponents arrive through
        // ManorMgr.onSearchResponse into HandleSearchResponse, which raises OnPvpMatchRefresh.
        PlayerMgr.Instance.GetLocalPlayer().AddResource(ResourceType.ResGoldCurrency, -refreshCost);
        ManorMgr.Instance.RequestSearch();
        
        return true;
    }

    /// <summary>
    /// 返回主城
    /// </summary>
    public bool Back()
    {
        TutorialMgr.Instance.RemoveEventCondition(TutorialEventCondition.In_PvpBuilding);

        ClientContext.Instance.SwitchOut(ContextNodeType.None);

        return true;
    }

    /// <summary>
    /// 编辑玩家英雄小队信息
    /// </summary>
    public bool EditTeam()
    {
        TutorialMgr.Instance.RemoveEventCondition(TutorialEventCondition.In_PvpBuilding);

        ClientContext.Instance.SwitchIn(ContextNodeType.PvpDefTeam);

        return true;
    }

    /// <summary>
    /// 兑换界面
    /// </summary>
    public bool Redeem()
    {
        StoreMgr.Instance.OpenStore(j.StringTable.Get(77092), j.StringTable.Get(77115));

        return true;
    }

    /// <summary>
    /// 开始Pvp匹配
    /// </summary>
    public bool Fight(string key)
    {
        // The key must parse as an integer (int.Parse throws otherwise) and match the index last
        // chosen through SelectOpponent; with no choice made it is still -1, so Fight returns
        // false. Example: SelectOpponent("2") then Fight("2") goes on, Fight("1") does not.
        int opponentIndex = int.Parse(key);
        if (opponentIndex != selectPvpOpponentIndex)
        {
            return false;
        }

        // Only checks that a ticket is left; the ticket itself is spent in
        // PvpEditTeamSnapshot.TurnForward.
        if (ticket <= 0)
        {
            /*无挑战次数*/
            return false;
        }

        // The tutorial condition removed here is added back by PvpEditTeamSnapshot.TurnBack.
        TutorialMgr.Instance.RemoveEventCondition(TutorialEventCondition.In_PvpBuilding);
        ClientContext.Instance.SwitchIn(ContextNodeType.PvpEditTeam);

        return true;
    }

    /// <summary>
    /// 选定宿敌.
    /// </summary>
    public bool SelectOpponent(string key)
    {
        // Stored statically, so the choice survives a new snapshot and is read by
        // PvpEditTeamSnapshot when it sends the combat request.
        selectPvpOpponentIndex = int.Parse(key);
        OnPvpMatchSelectViewRefresh();

        return true;
    }

    #endregion

    /// <summary>
    /// 选定对手界面刷新的默认处理
    /// </summary>
    private static void DefaultSelectViewRefresh()
    {
    }

    /// <summary>
    /// 匹配界面重新加载的默认处理
    /// </summary>
    private static void DefaultMatchRefresh()
    {
    }

    /// <summary>
    /// -1 means no opponent chosen yet.
    /// </summary>
    public static int selectPvpOpponentIndex = -1;

    private static PvpSetupSnapshot s_current;

    private int remainRefillCount;

    /// <summary>
    /// Starts empty and is replaced by each search response.
    /// </summary>
    private ICollection<CombatOpponentInfo> opponents;
}
