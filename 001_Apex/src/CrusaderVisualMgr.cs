/*
 * Keeps one shared controller that draws the crusader map from server state: nodes, hero models,
 * chests, camera focus and the tier scene. Init finds the scene's CrusaderConfig and either
 * requests a restart through CrusaderMessage or uses state that already exists. OnCrusaderLoaded
 * or HandleCrusaderReset then feeds LoadTocVisual, which rebuilds the stage only when the level
 * changed, loading hero models one at a time through chained OnHeroLoaded callbacks. A chest
 * reward runs RewardTocVisual, then the PlayChestReward coroutine, then the reward screen, then
 * OnRewardConfirm. OnRewardConfirm either waits for a reset update or moves the camera on through
 * FocusNextLevel/EnterNextDetail, which read _cacheNextStage set beforehand.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CrusaderVisualMgr
{
	private const string ROOT_PATH = "TOC_VISUAL_CURSOR";

	private const string ROOT_DATA_PATH = "TOC_VISUAL_CURSOR_DIR";

	/// <summary>
	/// Created on first access to Instance; it is a plain class, so coroutines run on the
	/// CrusaderConfig component instead.
	/// </summary>
	private static CrusaderVisualMgr instance;

	private net.velmevel.proto.Crusader _CrusaderData;

	/// <summary>
	/// _focusLevel and _focusHeroIndex form a cursor over allLevels and each level's heroes while
	/// models load one after another; _handleLevel is the exclusive upper bound of that cursor.
	/// </summary>
	private int _focusLevel;

	private int _focusHeroIndex;

	private int _handleLevel;

	/// <summary>
	/// Maps a node's toc_level to the node; built once, when the config is first inited.
	/// </summary>
	private Dictionary<int, CrusaderNode> _TocPosDic;

	private CrusaderConfig _TocConfig;

	/// <summary>
	/// Level that the camera callbacks FocusNextLevel and EnterNextDetail open, which take no
	/// arguments; it must be set before they are handed to the camera.
	/// </summary>
	private int _cacheNextStage;

	/// <summary>
	/// Tier recorded when a reward is confirmed, or -1 for none; HandleCrusaderReset compares it
	/// with the tier that comes back.
	/// </summary>
	private int _cacheToOpenMudLv = -1;

	public static CrusaderVisualMgr Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new CrusaderVisualMgr();
			}
			return instance;
		}
	}

	public CrusaderConfig CameraCtrl => _TocConfig;

	public void Init()
	{
		_TocConfig = UnityEngine.Object.FindObjectOfType<CrusaderConfig>();
		// Without a config nothing else can run, so Init stops here and leaves the manager
		// unusable until it is called again.
		if (_TocConfig == null)
		{
			UnityEngine.Debug.LogWarning("\u4e16\u754c\u624b\u518cCameraCtrl\u914d\u7f6e\u7f3a\u5931");
		}
		else if (CrusaderMgr.Instance.State == null)
		{
			ReHandleToc();
		}
		else
		{
			OnCrusaderLoaded(false, 0L);
		}
	}

	/// <summary>
	/// The handler is subscribed before the request is sent so the update answering it is not
	/// missed. reset sets lastLoadStage to -1, so the next LoadTocVisual always rebuilds, and
	/// clears the recorded step extensions.
	/// </summary>
	public void ReHandleToc(bool reset = false)
	{
		if (reset)
		{
			_TocConfig.lastLoadStage = -1;
			ClearNodeStepRecords();
			CrusaderMgr.Instance.onCrusaderUpdate += HandleCrusaderReset;
		}
		else
		{
			CrusaderMgr.Instance.onCrusaderUpdate += OnCrusaderLoaded;
		}
		CrusaderMessage.SendRestartCrusaderReq();
	}

	private void OnCrusaderLoaded(bool isTimeOut, long still)
	{
		// Unsubscribing first makes the handler run once per request.
		CrusaderMgr.Instance.onCrusaderUpdate -= OnCrusaderLoaded;
		_CrusaderData = CrusaderMgr.Instance.State;
		if (_CrusaderData == null)
		{
			UnityEngine.Debug.LogWarning("\u4e16\u754c\u624b\u518c\u6570\u636e\u4e3a\u7a7a");
		}
		else
		{
			// Camera indices are zero-based, so level 5 is shown at index 4.
			_TocConfig.ExitToGlobalConfig(_CrusaderData.level - 1, immediately: true, null, false);
			if (!_TocConfig.inited)
			{
				_TocConfig.inited = true;
				_TocPosDic = new Dictionary<int, CrusaderNode>();
				// Falls back to every CrusaderNode in the scene when no list is configured; if two
				// nodes share a toc_level, the later one replaces the earlier in the map.
				CrusaderNode[] nodes = (_TocConfig.nodeLists == null || _TocConfig.nodeLists.Length < 1) ? UnityEngine.Object.FindObjectsOfType<CrusaderNode>() : _TocConfig.nodeLists;
				foreach (CrusaderNode item in nodes)
				{
					item.InitSceneInfo();
					_TocPosDic[item.toc_level] = item;
				}
			}
			LoadTocVisual(notifyLoaded: true);
		}
	}

	public void ClearNodeStepRecords()
	{
		if (_TocPosDic != null)
		{
			foreach (CrusaderNode value in _TocPosDic.Values)
			{
				value.ResetHandle();
			}
		}
	}

	private void LoadTocVisual(bool notifyLoaded)
	{
		if (_TocConfig == null)
		{
			UnityEngine.Debug.LogError("LoadTocVisual _TocPos is null!");
			return;
		}
		// When the stage is rebuilt, OnVisualLoaded comes at the end of the hero loading chain
		// instead, so alreadyLoaded stops it being called twice.
		bool alreadyLoaded = true;
		if (_TocConfig.lastLoadStage != _CrusaderData.level)
		{
			_TocConfig.lastLoadStage = _CrusaderData.level;
			CrusaderPrefabs.Instance.Clear();
			foreach (CrusaderNode value in _TocPosDic.Values)
			{
				value.Clear();
			}
			// Loading starts one index below the current level but not below the chest round:
			// level 5 gives 4, and a chest at round 6 raises it to 6.
			_focusLevel = _CrusaderData.level - 1;
			if (_CrusaderData != null && _CrusaderData.chestToOpen != null)
			{
				_focusLevel = Mathf.Clamp(_focusLevel, _CrusaderData.chestToOpen.round, int.MaxValue);
			}
			// At level 5 with 10 levels this gives 6, so indices 4 and 5 are loaded; with only 5
			// levels it gives 5 and only index 4 is loaded.
			_handleLevel = Mathf.Min(_CrusaderData.level + 1, _CrusaderData.allLevels.Count);
			_focusHeroIndex = 0;
			alreadyLoaded = false;
			// Null arguments only start the chain; nothing is attached to a node on this call.
			OnHeroLoaded(null, null);
		}
		RefreshNodes();
		SwitchVisualScene();
		if (notifyLoaded && alreadyLoaded)
		{
			OnVisualLoaded();
		}
	}

	private void SwitchVisualScene()
	{
		CrusaderPrefabs instance = CrusaderPrefabs.Instance;
		if (instance != null && instance.visualScenes != null)
		{
			int index = GetSceneIndex(_CrusaderData.tier);
			instance.visualScenes.SwitchTo(index);
		}
	}

	/// <summary>
	/// Maps tier to scene index: below 1 gives 0, tiers 1 to 6 give 0 to 5, and 7 or more stay at
	/// 5, so tier 3 gives 2 and tier 9 gives 5.
	/// </summary>
	private int GetSceneIndex(int tier)
	{
		if (tier < 1)
		{
			return 0;
		}
		if (tier >= 7)
		{
			return 5;
		}
		return tier - 1;
	}

	public void FromEnderStartToNow()
	{
		// inLv is cleared before the camera call and set to the current level after it returns.
		CrusaderNode.inLv = -1;
		if (_TocConfig != null)
		{
			_cacheNextStage = _CrusaderData.level;
			_TocConfig.ExitToGlobalConfig(-1, immediately: true, FocusNextLevel, toNext: false);
			CrusaderNode.inLv = _CrusaderData.level;
		}
	}

	private void HandleCrusaderReset(bool isTimeOut, long still)
	{
		CrusaderMgr.Instance.onCrusaderUpdate -= HandleCrusaderReset;
		_CrusaderData = CrusaderMgr.Instance.State;
		if (_CrusaderData == null)
		{
			UnityEngine.Debug.LogWarning("\u4e16\u754c\u624b\u518c\u6570\u636e\u4e3a\u7a7a");
			return;
		}
		// A tier recorded at reward confirm that is lower than the tier now reported means the
		// tier advanced; a timed centre message then opens the pre-battle screen through
		// OpenPreBattleScreen when it closes.
		if (_cacheToOpenMudLv > 0 && _cacheToOpenMudLv < _CrusaderData.tier)
		{
			GameUI.SwitchScreen("TocFullScreen", doTransition: false);
			string title = string.Format("\u795e\u79d8\u6307\u5f15", _CrusaderData.tier);
			string desc = $"\u9664\u4e0d\u70ed\uff1a\u6c5f\u6e56\u9ad8\u624b\uff0c\u8d64\u811a\u514d\u8d38\uff0c\u8df3\u8f6c{_CrusaderData.tier}\u91cc\u5f53\u843d\u53d1\u4e9b\u84ec\u677e\u5b50";
			GameUI.OpenDialogResult openDialogResult = GameUI.CenterMessage(desc, title, 3f, OpenPreBattleScreen);
			_cacheToOpenMudLv = -1;
		}
		else
		{
			CrusaderBattleSetupSnapshot data = new CrusaderBattleSetupSnapshot(_CrusaderData.level);
			GameUI.SwitchScreen("UI_PreBattleScreen", doTransition: false, data);
		}
		// Visuals reload without notifyLoaded, so OnVisualLoaded runs only if the stage is
		// rebuilt.
		LoadTocVisual(notifyLoaded: false);
	}

	private void OpenPreBattleScreen()
	{
		CrusaderBattleSetupSnapshot data = new CrusaderBattleSetupSnapshot(_CrusaderData.level);
		GameUI.SwitchScreen("UI_PreBattleScreen", doTransition: false, data);
	}

	/// <summary>
	/// Each model load calls back here, and each call begins at most one new load, so models load
	/// strictly one after another. HeroLoadState holds a zero-based level index, so its model goes
	/// to the node keyed level + 1. A hero without a local definition, or a level with no heroes
	/// left, makes the method call itself at once. At level 5 with 10 levels it loads all heroes of
	/// index 4, then index 5, and then ends in OnVisualLoaded.
	/// </summary>
	private void OnHeroLoaded(GameObject visual, object argState)
	{
		HeroLoadState loadState = argState as HeroLoadState;
		if (loadState != null)
		{
			int key = loadState.level + 1;
			if (_TocPosDic.ContainsKey(key))
			{
				_TocPosDic[key].Init(loadState.heroIndex, visual.transform);
			}
		}
		if (_focusLevel < _handleLevel)
		{
			List<net.velmevel.proto.MemHero> levelHeros = _CrusaderData.allLevels[_focusLevel].levelHeros;
			if (_focusHeroIndex < levelHeros.Count)
			{
				HeroDef def = HeroMgr.GetDef(levelHeros[_focusHeroIndex].id);
				if (def != null)
				{
					CharacterLoader.BeginLoad(def.GetModel(levelHeros[_focusHeroIndex].star), CharacterDef.LoadType.TOC, OnHeroLoaded, new HeroLoadState(_focusLevel, _focusHeroIndex));
					// HeroLoadState takes the index before it is incremented, so the callback
					// knows which hero slot the model fills.
					_focusHeroIndex++;
				}
				else
				{
					UnityEngine.Debug.LogWarning("\u6765\u81ea\u670d\u52a1\u5668\u7684\u82f1\u96c4\u9700\u8981\u672c\u5730\u5b9a\u4e49\u4fe1\u606f");
					OnHeroLoaded(null, null);
				}
			}
			else
			{
				_focusLevel++;
				_focusHeroIndex = 0;
				OnHeroLoaded(null, null);
			}
		}
		else
		{
			OnVisualLoaded();
			UnityEngine.Debug.Log("Toc\u52a0\u8f7d \u7ed3\u675f");
		}
	}

	public void RewardTocVisual()
	{
		if (_CrusaderData != null && _CrusaderData.chestToOpen != null)
		{
			int round = _CrusaderData.chestToOpen.round;
			_TocConfig.SetToDetailConfig(round, null, true);
			if (_TocPosDic.ContainsKey(round))
			{
				CrusaderNode node = _TocPosDic[round];
				GameUI.SwitchScreen("TocFullScreen", doTransition: false);
				// The wait times come from the config and set the three stages of the coroutine
				// below.
				_TocConfig.StartCoroutine(PlayChestReward(_TocConfig.toc_chest_appear_delay, _TocConfig.toc_chest_open_delay, _TocConfig.toc_chest_screen_delay, node));
			}
		}
		UnityEngine.Debug.Log("RewardTocVisual");
	}

	/// <summary>
	/// Shows the chest and its first effect, opens it with a second effect and a sound, then
	/// returns the camera to the overview and opens the reward screen, each step after its own
	/// wait.
	/// </summary>
	private IEnumerator PlayChestReward(float animWaitTime, float animSound, float animInterface, CrusaderNode node)
	{
		yield return new WaitForSeconds(animWaitTime);
		node.SetChest();
		FXMgr.PlayFX(R.TocReward_PW, node.Top);
		yield return new WaitForSeconds(animSound);
		node.OpenChest();
		FXMgr.PlayFX(R.TocReward_PS, node.Top);
		SoundMgr.PlayUISound(R.TocReward_Sound);
		yield return new WaitForSeconds(animInterface);
		_TocConfig.ExitToGlobalConfig(node.toc_level - 1, false, null, true);
		UIChestOpenInfo window = CrusaderRewardSnapshot.GetOpenInfo(_CrusaderData.chestToOpen.rewards);
		GameUI.SwitchScreen("RewardScreen_0", doTransition: false, window);
	}

	/// <summary>
	/// Rewards are added to the local player here before the open request is sent; reward kinds
	/// other than gem currency, rune and hero are ignored.
	/// </summary>
	public void OnRewardConfirm()
	{
		if (_CrusaderData != null && _CrusaderData.chestToOpen != null && _CrusaderData.chestToOpen.round > 0)
		{
			Player localPlayer = PlayerMgr.Instance.GetLocalPlayer();
			foreach (net.velmevel.proto.GameThingInfo reward in _CrusaderData.chestToOpen.rewards)
			{
				switch (reward.thing)
				{
				case net.velmevel.proto.GameThing.GameGemCurrency:
					localPlayer.gemCurrency += reward.count;
					break;
				case net.velmevel.proto.GameThing.GameRune:
					localPlayer.AddRune(reward.rune);
					break;
				case net.velmevel.proto.GameThing.GameHero:
				{
					net.velmevel.proto.MemHero summonedHeroInfo = HeroMgr.GetSummonedHeroInfo(reward.key, net.velmevel.proto.HeroState.HERO_STATE_INACTIVE);
					// The summoned hero is stored inactive whatever state the lookup returned.
					summonedHeroInfo.state = net.velmevel.proto.HeroState.HERO_STATE_INACTIVE;
					localPlayer.HeroMgr.AddHero(new Hero(summonedHeroInfo));
					break;
				}
				}
			}
			GameUI.SwitchScreen("TocFullScreen", doTransition: false);
			_cacheToOpenMudLv = _CrusaderData.tier;
			// Rounds at or above the configured _TOC_BOSS value (0 when unset) take the reset path
			// and wait for the next crusader update; earlier rounds bob the next node and move the
			// camera to it after a shake.
			if (_CrusaderData.chestToOpen.round >= GameCore.Configuration.GetInt("_TOC_BOSS", 0))
			{
				PlayerPrefs.DeleteKey("TOC-IS-BOSS_OPEN");
				PlayerPrefs.Save();
				ClearNodeStepRecords();
				CrusaderMgr.Instance.onCrusaderUpdate += HandleCrusaderReset;
			}
			else
			{
				int nextRound = _CrusaderData.chestToOpen.round + 1;
				CrusaderNode crusaderNode = _TocPosDic[nextRound];
				if (crusaderNode != null)
				{
					crusaderNode.Bob();
				}
				CrusaderNode.inLv = nextRound;
				_cacheNextStage = nextRound;
				_TocConfig.ShakeCameraForReward(EnterNextDetail);
			}
			// Sent after the handlers above are in place, so the update it causes is caught.
			CrusaderMessage.SendOpenChestReq(_CrusaderData.chestToOpen.round);
		}
		// Clearing the chest stops RefreshNodes and OnVisualLoaded from treating this round as
		// unopened again.
		_CrusaderData.chestToOpen = null;
	}

	private void FocusNextLevel()
	{
		_TocConfig.ExitToGlobalConfig(_cacheNextStage - 1, immediately: false, EnterNextDetail, toNext: true);
	}

	private void EnterNextDetail()
	{
		EnterDetail(_cacheNextStage, toNext: true);
	}

	/// <summary>
	/// Active marks only the node of the current level. The node after the chest round is skipped
	/// so OnRewardConfirm can bob it later; the chest round's own node bobs but keeps its chest as
	/// it is. Nodes below the level show an open chest, and nodes more than one above it get a
	/// locked fire. At level 5 with a chest at round 4, node 5 is skipped, node 4 only bobs, nodes
	/// 1 to 3 show open chests, node 6 only bobs, and nodes 7 and up are locked.
	/// </summary>
	private void RefreshNodes()
	{
		int chestRound = -1;
		if (_CrusaderData != null && _CrusaderData.chestToOpen != null && _CrusaderData.chestToOpen.round > 0)
		{
			chestRound = _CrusaderData.chestToOpen.round;
		}
		foreach (CrusaderNode value in _TocPosDic.Values)
		{
			value.Active(value.toc_level == _CrusaderData.level);
			if (chestRound > 0 && value.toc_level == chestRound + 1)
			{
				continue;
			}
			value.Bob();
			if (value.toc_level == chestRound)
			{
				continue;
			}
			if (value.toc_level < _CrusaderData.level)
			{
				value.SetChest();
				value.OpenChest();
			}
			else if (value.toc_level > _CrusaderData.level + 1)
			{
				CrusaderPrefabs.Instance.CreateLockedFire(value.Top);
			}
		}
	}

	private void OnVisualLoaded()
	{
		ContextNodeCrusader.OnLoadedBegin();
		if (_CrusaderData != null && _CrusaderData.chestToOpen != null && _CrusaderData.chestToOpen.round > 0)
		{
			int round = _CrusaderData.chestToOpen.round;
			// The chest round's node is cleared so the reward animation can set up its chest
			// again.
			CrusaderNode crusaderNode = _TocPosDic[round];
			if (crusaderNode != null)
			{
				crusaderNode.Clear();
			}
		}
		if (CameraCtrl != null)
		{
			CameraCtrl.OnMudLoaded();
		}
	}

	/// <summary>
	/// The pre-battle screen opens even for a level outside allLevels; only the camera move is
	/// skipped.
	/// </summary>
	public void EnterDetail(int level, bool toNext)
	{
		CrusaderBattleSetupSnapshot data = new CrusaderBattleSetupSnapshot(level);
		GameUI.SwitchScreen("UI_PreBattleScreen", doTransition: false, data);
		int levelIndex = level - 1;
		if (_CrusaderData == null || levelIndex >= _CrusaderData.allLevels.Count || _CrusaderData.allLevels[levelIndex] == null)
		{
			return;
		}
		if (toNext)
		{
			CameraCtrl.SetToDetailConfigInTurnNext(level, null);
		}
		else
		{
			CameraCtrl.SetToDetailConfig(level, null);
		}
	}

	public void ExitDetail()
	{
		int level = _CrusaderData.level - 1;
		// A set inLv that is not beyond the current level takes priority: level 5 with inLv 3
		// returns the camera to index 2, otherwise index 4.
		if (CrusaderNode.inLv > 0 && _CrusaderData.level >= CrusaderNode.inLv)
		{
			level = CrusaderNode.inLv - 1;
		}
		CameraCtrl.ExitToGlobalConfig(level, false, null, false);
		CrusaderNode.inLv = -1;
	}

	public CrusaderNode GetFocusNode()
	{
		if (_CrusaderData == null)
		{
			return null;
		}
		if (_TocPosDic.ContainsKey(_CrusaderData.level))
		{
			return _TocPosDic[_CrusaderData.level];
		}
		return null;
	}

	/// <summary>
	/// Carries the zero-based level index and hero slot of a pending model load to OnHeroLoaded.
	/// </summary>
	private sealed class HeroLoadState
	{
		public int level;

		public int heroIndex;

		public HeroLoadState(int level, int heroIndex)
		{
			this.level = level;
			this.heroIndex = heroIndex;
		}
	}
}
