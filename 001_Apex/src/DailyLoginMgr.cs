/*
 * Supplies the daily login reward calendar. Init loads a reward table keyed by month and day from
 * the dailyReward spreadsheet into a static dictionary; the static lookups and GetItems read it,
 * so Init must run first. CanReq tells whether today is later than the player's last claim, and
 * IsLocked ties the feature to campaign progress. NotifyLastClaimed shows the rewards held in
 * lastDailyRewards in a gains dialog. The IDailyRewardInfoProvider members feed the calendar UI,
 * using isReqOpen, which other code sets, to mark today's slot.
 */
using System;
using System.Collections.Generic;
using net.velmevel.proto;

/// <summary>
/// DailyLoginMgr
/// 
/// Manages daily reward.
/// 
/// </summary>
public class DailyLoginMgr : IDailyRewardInfoProvider {
	private static DailyLoginMgr s_instance;

	private static Dictionary<string, ResDailyReward> m_container;
    public bool isReqOpen;
    public List<GameThingInfo> lastDailyRewards;

    /// <summary>
    /// Singleton accessor
    /// </summary>
    public static DailyLoginMgr Instance {
        get {
            if(s_instance == null) {
				s_instance = new DailyLoginMgr();
            }
			return s_instance;
        }
    }

    private static string MakeKey(int month, int dayOfMonth)
    {
        // Keys join month and day with a dot, so month 3, day 14 becomes "3.14".
        return month + "." + dayOfMonth;
    }

    /// <summary>
    /// Initialize the instance.
    /// </summary>
    public void Init() {
        m_container = new Dictionary<string, ResDailyReward>();
		BuildRewardTable();
	}

	/// <summary>
	/// Generate daily reward master table.
	/// </summary>
    private void BuildRewardTable() {
		Spreadsheet ss = new Spreadsheet("dailyReward");
		foreach(string key in ss.Categories)
		{
			int row = ss.GetNumRows(key);
			// Tab names carry the month number after the word month, in any case: "Month3" lowers
			// to "month3" and parses as 3.
			int tab = int.Parse(key.ToLower().Replace("month", string.Empty));
			for (int i = 0; i < row; ++i) {
				ResDailyReward DailyReward = new ResDailyReward(ss, key, i);
				// Rows without a day of 1 or more are skipped, and a later row with the same month
				// and day overwrites the earlier one.
				if (DailyReward.dayOfMonth < 1)
					continue;

				m_container[MakeKey(tab, DailyReward.dayOfMonth)] = DailyReward;
			}
		}
	}

	/// <summary>
	/// Determines if is daily reward exist the specified month and dayOfMonth.
	/// </summary>
	/// <returns>true if daily reward exist, false otherwise.</returns>
	/// <param name="month">Month.</param>
	/// <param name="dayOfMonth">Day of month.</param>
	public static bool IsDailyRewardExist(int month, int dayOfMonth) {
        string key = MakeKey(month, dayOfMonth);
        return m_container.ContainsKey(key);
	}

	/// <summary>
	/// Gets the daily reward.
	/// </summary>
	/// <returns>The daily reward.</returns>
	/// <param name="month">Month.</param>
	/// <param name="dayOfMonth">Day of month.</param>
	public static ResDailyReward GetDailyReward(int month, int dayOfMonth) {
        string key = MakeKey(month, dayOfMonth);
        // Throws KeyNotFoundException when no reward exists for that day, so callers check
        // IsDailyRewardExist first, as GetItems does.
        return m_container[key];
	}

    public bool CanReq()
    {
        Player localPlayer = PlayerMgr.Instance.GetLocalPlayer();
        // With no player or no recorded claim date, no request is allowed.
        if (localPlayer == null)
            return false;

        ODate lastDailyDate = localPlayer.lastClaimDailyDate;
        if (lastDailyDate == null)
            return false;

        DateTime userNow = OUtility.UserNow;
        // Only a later date counts as a new day, so a later month with an earlier day still does.
        return (userNow.Year > lastDailyDate.year) ||
               (userNow.Year == lastDailyDate.year && (userNow.Month > lastDailyDate.month ||
               (userNow.Month == lastDailyDate.month && userNow.Day > lastDailyDate.day)));
    }

    public bool IsLocked()
    {
        // Locked until the campaign chapter named by the pvpUnlockChapter setting is finished.
        return !CampaignMgr.Instance.IsCampaignFinished(GameCore.Configuration.Get("pvpUnlockChapter", string.Empty));
    }

    public void NotifyLastClaimed()
    {
        UIGameThingGainsSnapshot snapshot = new UIGameThingGainsSnapshot();
        snapshot.title = "dailyTitle";
        snapshot.desc = "dailyCongratsDescription";
        snapshot.needLoc = true;

        snapshot.items = new List<UIGameThingInfo>();

        if(this.lastDailyRewards != null)
        {
            foreach(GameThingInfo gtInfo in lastDailyRewards)
            {
                UIGameThingGainInfo reward = new UIGameThingGainInfo();
                reward.oldCount = SnapshotUtility.GtToCombatReward(gtInfo, reward, PlayerMgr.Instance.GetLocalPlayer(), true);
                if(reward.itemType == UIItemType.Resource)
                {
                    // A limit of zero or less counts as uncapped, and a default resource type
                    // skips the check.
                    if(reward.resourceType != default(ResourceType))
                    {
                        int maxAmount = PlayerMgr.Instance.GetResourceLimit(reward.resourceType);
                        if(maxAmount > 0)
                        {
                            if(maxAmount <= (PlayerMgr.Instance.GetLocalPlayer().GetResource(reward.resourceType)))
                            {
                                // 최대 횟수에 도달한 경우 지급하지 않는 자원은 Msg
                                continue;
                            }
                        }
                    }
                }

                if(reward != null)
                    snapshot.items.Add(reward);
            }
        }

        GameUI.OpenDialogResult snapshotResult = GameUI.OpenDialog(DialogType.GainGameThing, snapshot, string.Empty);
    }
	
	#region IDailyRewardInfoProvider


	public IList<UIDailyRewardItemInfo> GetItems() {
        DateTime userNow = OUtility.UserNow;
		IList<UIDailyRewardItemInfo> rewards = new List<UIDailyRewardItemInfo>();
            Player player = PlayerMgr.Instance.GetLocalPlayer();

            int index = player.monthClaimDailyRewardCount;
        // Always builds exactly 28 slots. With monthClaimDailyRewardCount 5, days 1-4 are Claimed,
        // day 5 is Ready when isReqOpen is set and Claimed otherwise, and days 6-28 stay None.
        for (int i = 1; i <= 28; i++) {
			UIDailyRewardItemInfo info = new UIDailyRewardItemInfo();
			info.day =	i;
			info.claim = UIDailyClaimState.None;
            if (info.day < index)
            {     
				info.claim =	UIDailyClaimState.Claimed;
            }
            else if (info.day == index)
            {
                if (this.isReqOpen)
                {
                    info.claim = UIDailyClaimState.Ready;
                }
                else
                {
                    info.claim = UIDailyClaimState.Claimed;
                }   
            
                        
            }
            
			// Rewards are looked up for the current month, so each slot shows that month's table
			// entry or nothing.
			if (IsDailyRewardExist(userNow.Month, i)) {
				info.rewardInfo = GetDailyReward(userNow.Month, i).GetDefault();
			} else {
				info.rewardInfo = null;
			}

			rewards.Add(info);
		}
        return rewards;
	}
	
	public bool TurnBack() {
		ClientContext.Instance.SwitchOut(ContextNodeType.None);
		return true;
	}
	
	public int ResetLeftTime() {
        DateTime userNow = OUtility.UserNow;
		// Days left in the current month; for example, 30 - 12 = 18 on the 12th of a 30-day month.
		return DateTime.DaysInMonth(userNow.Year, userNow.Month) - userNow.Day;
	}
	#endregion
	
	
}
