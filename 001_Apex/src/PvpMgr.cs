/*
 * Holds the static PVP configuration and relays PVP server responses. Init reads the rating sheet
 * into reward tiers grouped by league, the league sheet into one entry per league, and a
 * semicolon-separated config value into refill prices; GetTires, GetLeageInfo and GetRefillCost
 * only read what Init stored, so Init must run first. The Handle methods pass each response to the
 * static events, which PvpSetupSnapshot (refills) and PvpTiersSnapshot (leaderboard) subscribe to.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

using net.velmevel.proto;

/// <summary>
/// PvP 管理器.
/// </summary>
public class PvpMgr : MonoBehaviour
{
    /// <summary>
    /// PVP排名响应处理.
    /// </summary>
    public static event Action<MsgPvpLeaderBoardRsp> onPvpLeaderBoardResponse = IgnorePvpLeaderBoardResponse;

    /// <summary>
    /// PVP重置响应处理.
    /// </summary>
    public static event Action<MsgPvpRefillRsp> onPvpRefillResponse = IgnorePvpRefillResponse;

    /// <summary>
    /// 获取PvP管理器 (lazy create).
    /// </summary>
    public static PvpMgr Instance
    {
        get
        {
            // The instance is made on first access by creating a new GameObject and adding this
            // component to it; s_instance is assigned only here.
            if (s_instance == null)
            {
                GameObject mgr = new GameObject(j.StringTable.Get(76477));
                s_instance = mgr.AddComponent<PvpMgr>();
            }

            return s_instance;
        }
    }

    /// <summary>
    /// 处理PVP排名表响应.
    /// </summary>
    /// <param name="rsp"></param>
    public static void HandlePvpLeaderboardResponse(MsgPvpLeaderBoardRsp rsp)
    {
        // The event always holds its private no-op handler, which outside code cannot unsubscribe,
        // so this call has a target even before any snapshot subscribes.
        onPvpLeaderBoardResponse(rsp);
    }

    /// <summary>
    /// 处理PVP重置响应.
    /// </summary>
    /// <param name="rsp"></param>
    public static void HandlePvpRefillResponse(MsgPvpRefillRsp rsp)
    {
        onPvpRefillResponse(rsp);
    }

    /// <summary>
    /// PvP管理器初始化操作.
    /// </summary>
    public static void Init()
    {
        s_tires = new Dictionary<LeagueType, List<PvpTiresInfo>>();

        // 读取积分配置表.
        var ratingSpreadsheet = new Spreadsheet(j.StringTable.Get(76490));
        // Every tab of the rating sheet is read; rows with the same league from any tab are
        // appended to one list in tab and row order, which GetRewardList and GetRewardTips rely
        // on.
        foreach (string tab in ratingSpreadsheet.Categories)
        {
            int row = ratingSpreadsheet.GetNumRows(tab);
            for (int r = 0; r < row; ++r)
            {
                PvpTiresInfo tiresInfo = new PvpTiresInfo();
                tiresInfo.Load(ratingSpreadsheet, tab, r);

                if (!s_tires.ContainsKey(tiresInfo.league))
                {
                    s_tires[tiresInfo.league] = new List<PvpTiresInfo>();
                }

                s_tires[tiresInfo.league].Add(tiresInfo);
            }
        }

        s_leagues = new Dictionary<LeagueType, PvpLeagueInfo>();

        // 读取积分段位表.
        var leagueSpreadsheet = new Spreadsheet(j.StringTable.Get(76507));
        foreach (string tab in leagueSpreadsheet.Categories)
        {
            int row = leagueSpreadsheet.GetNumRows(tab);
            for (int r = 0; r < row; ++r)
            {
                PvpLeagueInfo leagueInfo = new PvpLeagueInfo();
                leagueInfo.Load(leagueSpreadsheet, tab, r);

                // A later row with the same league replaces an earlier one, so each league keeps
                // only its last row.
                s_leagues[leagueInfo.league] = leagueInfo;
            }
        }

        string refillCostConfig = GameCore.Configuration.Get(j.StringTable.Get(76526), string.Empty);
        if (string.IsNullOrEmpty(refillCostConfig))
        {
            // With the config value empty, the refill price array is left as it was.
            return;
        }

        // Example: a value of "10;20;50" gives prices [10, 20, 50], indexed by refill count;
        // int.Parse throws on any token that is not an integer, including an empty one from a
        // trailing semicolon.
        string[] changeTokens = refillCostConfig.Split(';');
        s_refillChangePrice = new int[changeTokens.Length];
        for (int i = 0; i < changeTokens.Length; i++)
        {
            s_refillChangePrice[i] = int.Parse(changeTokens[i]);
        }
    }

    /// <summary>
    /// 获取对应等级的积分段位信息.
    /// </summary>
    /// <param name="exactPlayerLevel"></param>
    /// <returns></returns>
    public static PvpLeagueInfo GetLeageInfo(int exactPlayerLevel)
    {
        // Scans every league entry and returns one whose level equals the given level exactly, or
        // null when none matches; if several share a level, dictionary enumeration order decides
        // which is returned.
        foreach (var leageInfo in s_leagues.Values)
        {
            if (leageInfo.level == exactPlayerLevel)
            {
                return leageInfo;
            }
        }

        return null;
    }

    /// <summary>
    /// 获取对应次数的刷新费用.
    /// </summary>
    /// <param name="time">剩余次数.</param>
    /// <returns>消耗费用.</returns>
    public static int GetRefillCost(int time)
    {
        // Counts outside 0 to refillChangeMax - 1 use the last priced slot. Example with
        // refillChangeMax 3 and prices [10, 20, 50]: time 1 gives 20, time 5 or -1 gives 50. With
        // the default of 1, every count gets the first price.
        if (time < 0 || time >= refillChangeMax)
        {
            return s_refillChangePrice[refillChangeMax - 1];
        }

        return s_refillChangePrice[time];
    }

    public static List<PvpTiresInfo> GetTires(LeagueType league)
    {
        // The league must have had at least one row in the rating sheet; the dictionary indexer is
        // used directly.
        return s_tires[league];
    }

    /// <summary>
    /// 进入PVP排名界面.
    /// </summary>
    /// <param name="context">返回的上下文</param>
    public static bool OpenPVP(string context = "")
    {
        if (!PlayerMgr.Instance.GetLocalPlayer().CanPvP)
        {
            GameUI.Message(UIUtility.GetLocal(j.StringTable.Get(8063) + ErrorCode.PVP_LEVEL_TOO_LOW.ToString(), false), GameUI.MessageType.Warning);
            return false;
        }

        GameUI.SwitchScreen(j.StringTable.Get(53515), false, new PvpSetupSnapshot(), context);

        return true;
    }

    private static void IgnorePvpLeaderBoardResponse(MsgPvpLeaderBoardRsp rsp)
    {
        // Nothing.
    }

    private static void IgnorePvpRefillResponse(MsgPvpRefillRsp rsp)
    {
        // Nothing.
    }

    private static PvpMgr s_instance;

    private static Dictionary<LeagueType, List<PvpTiresInfo>> s_tires;
    private static int[] s_refillChangePrice;

    private static Dictionary<LeagueType, PvpLeagueInfo> s_leagues;

    /// <summary>
    /// 每日最大的刷新次数.
    /// </summary>
    public static int refillChangeMax = 1;
}

/// <summary>
/// PvP 积分奖励配置信息.
/// </summary>
public class PvpTiresInfo
{
    public void Load(Spreadsheet sheet, string tab, int row)
    {
        league = sheet.GetEnum(tab, j.StringTable.Get(76553), row, LeagueType.LeagueNone);

        rankMax = sheet.GetInt(tab, j.StringTable.Get(76566), row, 1);
        rankMin = sheet.GetInt(tab, j.StringTable.Get(76583), row, -1);
        // A missing or negative minimum rank marks the tier as having no lower rank bound.
        if (rankMin < 0)
        {
            rankMinInf = true;
        }

        ratingMin = sheet.GetInt(tab, j.StringTable.Get(76600), row, 1);

        pvpPoint = sheet.GetInt(tab, j.StringTable.Get(76621), row, 0);

        gemCurrency = sheet.GetInt(tab, j.StringTable.Get(76646), row, 0);

        itemRewards = new GameThingInfo[PvpTiresInfo.maxday];
        for (int i = 0; i < PvpTiresInfo.maxday; i++)
        {
            // Column names use the 1-based day number while the array is 0-based: day column 1
            // fills itemRewards[0], which PvpTiersSnapshot reads on Sunday, since DayOfWeek
            // numbers Sunday as 0.
            string key = sheet.GetString(tab, j.StringTable.Get(76671) + (i + 1) + j.StringTable.Get(76680), row, string.Empty);
            int count = sheet.GetInt(tab, j.StringTable.Get(76671) + (i + 1) + j.StringTable.Get(76695), row, 0);

            itemRewards[i] = new GameThingInfo();
            // A day with no item key or a zero count becomes an empty GameNone entry, so every
            // slot is non-null.
            if (string.IsNullOrEmpty(key) || count == 0)
            {
                itemRewards[i].thing = GameThing.GameNone;
                itemRewards[i].count = 0;
            }
            else
            {
                itemRewards[i].thing = GameThing.GameItem;
                itemRewards[i].key = key;
                itemRewards[i].count = count;
            }
        }

        locTitleKey = sheet.GetString(tab, j.StringTable.Get(76704), row, string.Empty);
    }

    public LeagueType league;

    public int rankMax;
    public int rankMin;
    public bool rankMinInf;
    public int ratingMin;

    public int pvpPoint;
    public int gemCurrency;
    public GameThingInfo[] itemRewards;
    public string locTitleKey;

    public const int maxday = 7;
}
