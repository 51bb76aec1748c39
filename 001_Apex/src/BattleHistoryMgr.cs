/*
 * Keeps the local player's PvP attack and defend history as lists of UIReplayInfo, refreshed by a
 * request and response pair. UpdateBattleList clears both lists and sends a battle-list request,
 * and HandleCombatBattleListRsp fills and sorts them, then raises onHistoryUpdateComplete. Each
 * entry gets callbacks that lead back to this manager, so picking replay, share or stats in the UI
 * stores that entry in _curReplayInfo before anything is sent. HandleCombatReplayRsp later
 * compares the replay's battle id with _curReplayInfo before passing it to CombatMgr, and the
 * report-stats members read that same entry.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using I2.Loc;

using net.velmevel.proto;

public class BattleHistoryMgr : ICombatReportStatsInfoProvider,IPvpHistoryInfoProvider
{
	/// <summary>
	/// Set once a list request is sent and cleared when its response is handled; while it is set,
	/// UpdateBattleList only logs a warning.
	/// </summary>
	bool waiting;
	
	List<UIReplayInfo>	_attackHistory;
	
	List<UIReplayInfo> _defendHistory;
	
	/// <summary>
	/// The entry last chosen for replay, share or stats. It stays null until one of the Request
	/// methods runs, and GetReportStats and the Handle methods read it without a null check.
	/// </summary>
	UIReplayInfo	_curReplayInfo = null;
	
	UICombatReportStats _stats = null;

	bool _isPvpHistory = true;
	
	public event Action onHistoryUpdateComplete = delegate {
		
	};
	
	public IList<UIReplayInfo> AttackHistory
	{
		get
		{
			return _attackHistory;
		}
	}
	
	public IList<UIReplayInfo> DefendHistory
	{
		get
		{
			return _defendHistory;
		}
	}
	
	static BattleHistoryMgr _instance = null;
	
	/// <summary>
	/// Created on first access; the constructor is private, so this is the only way to get the
	/// manager.
	/// </summary>
	public static BattleHistoryMgr Instance
	{
		get
		{
			if(_instance == null)
			{
				_instance = new BattleHistoryMgr();
			}
			return _instance;
		}
	}
	
	BattleHistoryMgr()
	{
		_isPvpHistory = true;
		_attackHistory = new List<UIReplayInfo>();
		_defendHistory = new List<UIReplayInfo>();
		waiting = false;
	}
	
	public void UpdateBattleList()
	{
		if(!waiting)
		{
			// Clearing before the request leaves both lists empty until the response arrives.
			_attackHistory.Clear();
			_defendHistory.Clear();
			CombatMessage.SendCombatBattleListReq();
			waiting = true;
		}
		else
		{
			UnityEngine.Debug.LogWarning("battle history is already updating.");
		}
	}
	
	public void HandleCombatBattleListRsp(MsgCombatBattleListRsp listRsp)
	{
		if(listRsp.attackHistory.Count > 0)
		{
			// Attack entries are keyed by the local user id, and defend entries by the opponent
			// id.
			var localId = PlayerMgr.Instance.GetLocalPlayer().m_userId;
			foreach(MatchRecord record in listRsp.attackHistory)
			{
				UIReplayInfo info = new UIReplayInfo(localId,record);
				info.replayCallback+= RequestPvPCombatReplay;
				info.shareCallback += RequestPvPCombatShare;
				info.statsCallback += RequestPvPCombatStats;
				_attackHistory.Add(info);
			}
			// Sorted newest first: entries ending at 100 and 200 come out in the order 200, 100.
			_attackHistory.Sort((left, right) => {
				 return right.battleEndTime.CompareTo( left.battleEndTime );
			});
		}
		if(listRsp.defendHistory.Count > 0)
		{
			foreach(MatchRecord record in listRsp.defendHistory)
			{
				UIReplayInfo info = new UIReplayInfo(record.opponentId,record);
				info.replayCallback+= RequestPvPCombatReplay;
				info.shareCallback += RequestPvPCombatShare;
				info.statsCallback += RequestPvPCombatStats;
				// Only defend entries get a revenge callback.
				info.revengeCallback += RequestPvPCombatRevenge;
				info.result = InverseResult(record.result);	// from meta types(combat result) inverse to logic types(used to UI show)
				_defendHistory.Add(info);
			}
			
			_defendHistory.Sort((left, right) => {
											return right.battleEndTime.CompareTo( left.battleEndTime );
										});
		}
		
		if(listRsp.attackHistory.Count == 0 && listRsp.defendHistory.Count == 0)
		{
			UnityEngine.Debug.Log("No battle histories.");
		}
		
		// Raised even when both lists are empty. The flag is cleared only after the handlers
		// return.
		onHistoryUpdateComplete();
		waiting = false;       
	}
	
	void OutputLogInfo(UIReplayInfo info,bool defense)
	{
		string type;
		if(defense)
			type = "Defend";
		else
			type = "Attack";
		
		string str = string.Format("{0} id:[{1}] mode:[{2}] result:[{3}] attacker:[{4}] defender:[{5}]",type,info.battleId,info.mode,info.result,info.attacker.name,info.defender.name);
		UnityEngine.Debug.Log(str);
	}

	public void RequestCombatReplay(ReplayMode mode, long battleId)
	{
		CombatMessage.SendCombatReplayReq(mode,battleId);
	}
	
	#region ICombatHistoryInfoProvider implements
	
	public void RequestPvPCombatReplay(UIReplayInfo info)
	{		
		_curReplayInfo = info;
		// The entry is stored first so that HandleCombatReplayRsp can match the returned battle id
		// against it.
		CombatMessage.SendCombatReplayReq(ReplayMode.RM_HistoryReplay, info.battleId);
	}
	
	public void RequestPvPCombatShare(UIReplayInfo info)
	{
		_curReplayInfo = info;
		
		// The localized format string takes the attacker and defender names.
		string msg = string.Format(ScriptLocalization.Get("str_replay_share", false),_curReplayInfo.attacker.name,_curReplayInfo.defender.name);
		GamePanelChat.ShareReplay(_curReplayInfo.userId, _curReplayInfo.battleId, msg);		
	}

	public void RequestPvPCombatRevenge(UIReplayInfo info)
	{
		// long.Parse throws if revengeId is not numeric.
		CombatMessage.SendRevengeCombatInitReq(info.battleId, long.Parse(info.revengeId));
	}
	
	public void RequestPvPCombatStats(UIReplayInfo info)
	{
		_curReplayInfo = info;
	}
	
	public UIReplayInfo GetCurReplayInfo()
	{
		return _curReplayInfo;
	}
	
	/// <summary>
	/// History replays carry the current entry only if its battleId matches the response. Otherwise
	/// they, and all instant replays, load with null info. Any other mode is logged and dropped.
	/// </summary>
	public void HandleCombatReplayRsp(MsgCombatReplayRsp replayRsp)
	{		
		if(CombatReplayValidated(replayRsp))
		{
			UnityEngine.Debug.Log("Reply Data : SessionId : "+replayRsp.battleId+" Size : "+replayRsp.replayData.commands.Count);
			
			if(replayRsp.replayMode == ReplayMode.RM_HistoryReplay)
			{
				UIReplayInfo curInfo = GetCurReplayInfo();
				if(curInfo != null && (curInfo.battleId == replayRsp.battleId))
				{
					CombatMgr.Instance.HandleLoadReplay(curInfo,replayRsp);
				}
				else
				{
					CombatMgr.Instance.HandleLoadReplay(null,replayRsp);
				}
			}
			else if(replayRsp.replayMode == ReplayMode.RM_InstantReplay)
			{
				CombatMgr.Instance.HandleLoadReplay(null,replayRsp);
			}
			else
			{
				UnityEngine.Debug.LogError("Invalid combat replay mode,client will not handle it");
			}
			
			
		}
		else
		{
			UnityEngine.Debug.LogError("Validate Combat Replay rsp fail!!!");
		}
	}
		
	/// <summary>
	/// A response passes only if it has a header whose battleId, mode and scene are all flagged as
	/// specified.
	/// </summary>
	bool CombatReplayValidated(MsgCombatReplayRsp replayRsp)
	{
		if(replayRsp.replayData.header == null)
		{
			return false;
		}
		
		MsgCombatCommandSetHeader header = replayRsp.replayData.header;
		if(header.battleIdSpecified && header.modeSpecified && header.sceneSpecified )
		{
			
		}
		else
		{
			return false;
		}		
		
		return true;
	}	
	
	/// <summary>
	/// A victory or retreat in the record becomes a defeat and a defeat becomes a victory; any
	/// other value becomes Unknown.
	/// </summary>
	CombatResult InverseResult(CombatResult result)
	{
		if(result == CombatResult.CombatResult_Victory || result == CombatResult.CombatResult_Retreat)
		{
			return CombatResult.CombatResult_Defeat;
		}
		
		if(result == CombatResult.CombatResult_Defeat)
		{
			return CombatResult.CombatResult_Victory;
		}
		
		return CombatResult.CombatResult_Unknown;
	}
	
	
	#endregion
		
	/// <summary>
	/// Requests a history replay by id alone without touching _curReplayInfo, and always returns
	/// true.
	/// </summary>
	bool RequestPvPCombatReplay(long battleId)
	{
		RequestCombatReplay(ReplayMode.RM_HistoryReplay, battleId);
		
		return true;
	}
	
	public void RequestCombatReplaySummary(string userId, long battleId)
	{
		CombatMessage.SendCombatReplaySummaryReq(userId,battleId);		
	}
	
	/// <summary>
	/// Builds a standalone entry for a dialog. The replay callback is assigned, not added, and
	/// HandleRequestReplay does not set _curReplayInfo.
	/// </summary>
	public void HandleCombatReplaySummaryRsp(MsgCombatReplaySummaryRsp response)
	{
		UIReplayInfo info = new UIReplayInfo(response.userId,response.matchRecord);
		info.replayCallback = HandleRequestReplay;

		GameUI.OpenDialogResult result = GameUI.OpenDialog("ID_REPLAY", info, string.Empty);
	}
	
	void HandleRequestReplay(UIReplayInfo info)
	{
		RequestCombatReplay(ReplayMode.RM_HistoryReplay, info.battleId);
	}
	
	#region ICombatReportStatsInfoProvider implementation
	
	/// <summary>
	/// These stats properties read the local player again on each access.
	/// </summary>
	public int level
	{
		get
		{
			return PlayerMgr.Instance.GetLocalPlayer().level;
		}
	}
	
	public int rank
	{
		get
		{
			return PlayerMgr.Instance.GetLocalPlayer().rank;
		}
	}
	
	public int rating
	{
		get
		{
			return PlayerMgr.Instance.GetLocalPlayer().rating;
		}
	}
	
	public string nameStr
	{
		get
		{
			return PlayerMgr.Instance.GetLocalPlayer().name;
		}
	}

	/// <summary>
	/// Searches attack history first, then defend history; returns null if the id is in neither.
	/// </summary>
	public UIReplayInfo GetDetail(long battleId)
	{
		foreach(var detail in _attackHistory)
		{
			if(detail.battleId == battleId)
				return detail;
		}
		
		foreach(var detail in _defendHistory)
		{
			if(detail.battleId == battleId)
				return detail;
		}
		
		return null;
	}
	
    public void RequestUpdateHistory()
    {
        UpdateBattleList();
    }
	
	public System.Collections.Generic.ICollection<UIReplayInfo> GetAttackHistoryList()
	{
		return _attackHistory;
	}
	
	public System.Collections.Generic.ICollection<UIReplayInfo> GetDefendHistoryList()
	{
		return _defendHistory;
	}
	
	/// <summary>
	/// Builds a new stats object on each call. The viewing side is the defender or the attacker
	/// according to isDefender, an empty opponent name shows the localized "Neutral", the summaries
	/// are zero and the hero lists stay empty.
	/// </summary>
	public UICombatReportStats GetReportStats()
	{
		_stats  = new UICombatReportStats();
		_stats.playerHeroes = new List<UICombatReportHeroStatsInfo>();
		_stats.opponentHeros = new List<UICombatReportHeroStatsInfo>();
		
		var player = _curReplayInfo.isDefender ? _curReplayInfo.defender : _curReplayInfo.attacker;
		var opponent = _curReplayInfo.isDefender ? _curReplayInfo.attacker : _curReplayInfo.defender;
		
		_stats.playerName =player.name;
        
        if(string.IsNullOrEmpty(opponent.name))
        {
            _stats.opponentName = ScriptLocalization.Get("Neutral", false);
        }
        else
        {
            _stats.opponentName =opponent.name;
        }
		
		float playerSummary=0,opponentSummary = 0;

		_stats.playerSummary = (int)playerSummary;
		_stats.opponentSummary = (int)opponentSummary;
		
		
		return _stats;
	}
	
	UICombatReportHeroStatsInfo  CreateHeroStatsInfo(float playerPoints,float opponentPoints)
	{
		UICombatReportHeroStatsInfo rst = new UICombatReportHeroStatsInfo();
		
		return rst;
		
	}
	
	/// <summary>
	/// These three act on _curReplayInfo, so an entry must have been chosen first.
	/// </summary>
	public void HandleReplay()
	{		
		RequestPvPCombatReplay(_curReplayInfo);
	}
	
	public void HandleShare()
	{
		RequestPvPCombatShare(_curReplayInfo);
	}

	public void HandleRevenge()
	{
		RequestPvPCombatRevenge(_curReplayInfo);
	}
	
	public bool isPvpHistory{
		get{ return _isPvpHistory;}
	}
	
	public bool revengeable{
		get
		{
			return false;
		}
	}
	
	#endregion
}
