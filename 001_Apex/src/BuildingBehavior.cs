/*
 * Manages the manor's buildings on the client through three stores. The first is a static table of
 * per-type, per-rating design data that Init loads. The second is a per-type dictionary of server
 * building instances that ResetBuildingInst rebuilds. The third is the scene BuildingCtrl objects
 * that ResetBuildingScene binds to those instances, so ResetBuildingScene must run after
 * ResetBuildingInst. Unlock checks mark instances unlocked and queue their types, and
 * PlayUnlockBuilding drains that queue by focusing the camera and playing the unlock on scene
 * objects. Taps go through HandleBuildingSelectionChanged and OpenBuildingScreen, which route each
 * type to its screen, with a set-name dialog before the PvP fortress screen.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using net.velmevel.proto;
using System.Timers;

/// <summary>
/// Design-sheet row for one building type at one rating, filled by LoadFromDesignSheets. Text cells
/// missing from the sheet stay as the empty string. exp and produceRes are not read by that loader.
/// </summary>
public class ResBuildingInfo
{
    public string icon = string.Empty;
    public string prefab = string.Empty;
    public string ruinsPrefab = string.Empty;
    public BuildingType type;
    public int rating ;
    public string name = string.Empty;
    public string unlockDescription = string.Empty;
    public string description = string.Empty;    
    public ResourceType produceRes;
    public int exp;

    public string unlockNoticeTitle;
    public string unlockNoticeContent;

    public int playerLevel ;
    public string pveReq;

    public string item;
}

public class BuildingBehavior : MonoBehaviour, IGameEventHandler
{
    /// <summary>
    /// Raised by HandleBuildingSelectionChanged for both selections and deselections. The empty
    /// default handler lets it be invoked without a null check.
    /// </summary>
    public event Action<BuildingType,bool,string> onBuildingSelectionChanged = (a,b,c) => {};
    /// <summary>
    /// Scene building objects found by ResetBuildingScene. Because it starts empty,
    /// ClearBuildingScene and EntryBuildingPreview do nothing before the first scene reset.
    /// </summary>
    BuildingCtrl[] m_buildings = new BuildingCtrl[0];
    CityBuildingGodraysMgr m_buildingGodrays;

    /// <summary>
    /// Every BuildingCtrl found in the scene, keyed by type. This includes controls the server sent
    /// no instance for. GetCtrl reads it.
    /// </summary>
    Dictionary<BuildingType, BuildingCtrl> buildingsList = new Dictionary<BuildingType, BuildingCtrl>();
    /// <summary>
    /// Server building state keyed by type and replaced as a whole by ResetBuildingInst. GetInst
    /// returns null for any type not in it.
    /// </summary>
    Dictionary<BuildingType, BuildingInst> buildingInstsList = new Dictionary<BuildingType, BuildingInst>();

    /// <summary>
    /// Set in Awake, so the last BuildingBehavior to wake wins. DontDestroyOnLoad keeps it across
    /// scene loads.
    /// </summary>
    static BuildingBehavior s_instance;
    public static BuildingBehavior Instance
    {
        get { return s_instance; }
    }

    const int NUM_BUILDING_TYPES = 13;
    const int NUM_RATINGS = 3;

    /// <summary>
    /// Indexed [(int)type, rating], and shared by every instance of this class. A type index of 13
    /// or more, or a rating outside 0..2, makes the store in LoadFromDesignSheets throw
    /// IndexOutOfRangeException.
    /// </summary>
    private static ResBuildingInfo[,] s_buildingStaticInfos
        = new ResBuildingInfo[NUM_BUILDING_TYPES, NUM_RATINGS];

    void Awake()
    {
        s_instance = this;
        UnityEngine.Object.DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Ticks every building instance, but only while the client is in manor mode. Instances receive
    /// no elapsed time outside that mode.
    /// </summary>
    void Update()
    {
    	if(ClientControl.Instance.GameMode == GameMode.GAMEMODE_MANOR)
		{
			foreach(var val in buildingInstsList.Values)
			{
				val.Update(Time.deltaTime);
			}
		}
    }

    bool m_isInit = false;
    /// <summary>
    /// Registers for player-level events at most once, however often it is called. This class never
    /// removes the handler.
    /// </summary>
    public void InitPlayerRegister()
    {
        if (!m_isInit)
        {
            EventTriggerMgr.Instance.AddTriggerHandler(GameEventType.GAME_EVENT_TYPE_PLAYERLEVEL, this);
            m_isInit = true;
        }
    }

    /// <summary>
    /// Rebuilds the instances from the server list, adding each one to the dictionary before
    /// InitInst runs on it. A duplicate type in datas makes Dictionary.Add throw ArgumentException,
    /// and the entries added before it stay in place.
    /// </summary>
    public void ResetBuildingInst(ICollection<BuildingInfo> datas)
    {
        buildingInstsList.Clear();

        foreach (BuildingInfo info in datas)
        {
            BuildingInst inst = new BuildingInst();
            buildingInstsList.Add(info.type, inst);
            inst.InitInst(info);
        }
    }

    /// <summary>
    /// Types waiting for their unlock animation. PlayUnlockBuilding takes them from the end, so the
    /// type queued last plays first.
    /// </summary>
    List<BuildingType> m_playUnlockType = new List<BuildingType>();
    public bool playerUnlockBuilding
    {
        get { return m_playUnlockType.Count > 0; }
    }
    /// <summary>
    /// Rune lock state as of the last ResetBuildingScene, or the last CheckRuneTabUnlock that
    /// returned false. CheckRuneTabUnlock compares against it to spot the tutorial flag appearing.
    /// </summary>
    bool m_lastRuneLock = false;

    /// <summary>
    /// Seconds that PlayBuildingUnlock waits after playing the queued unlocks.
    /// </summary>
    const float PLAY_UNLOCK_CAMERA_MOVE_INTERVAL = 3.0f;

    public void HandleGameEvent(GameEventType type, params object[] args)
    {
        if (type == GameEventType.GAME_EVENT_TYPE_PLAYERLEVEL)
        {
            if (ClientControl.Instance.GameMode == GameMode.GAMEMODE_MANOR)
            {
                // The event comes before the player's level is set; its argument is the new level.
                CheckUnlockBuilding((int)args[0]);
            }
        }
    }

    /// <summary>
    /// Binds scene objects to server instances and must run after ResetBuildingInst. Each control
    /// takes its rating and lock state from its instance, then has all levels disabled before
    /// LoadBuilding runs. Controls with no instance are still registered in buildingsList, with
    /// every level disabled.
    /// </summary>
    public void ResetBuildingScene()
    {                                   
        m_buildings = FindObjectsOfType(typeof(BuildingCtrl)) as BuildingCtrl[];
		m_buildingGodrays = UnityEngine.Object.FindObjectOfType(typeof(CityBuildingGodraysMgr)) as CityBuildingGodraysMgr;

        // Taking the snapshot here means the next CheckRuneTabUnlock reports only a change made
        // after entering the scene.
        m_lastRuneLock = !TutorialMgr.Instance.HasToken("tutorial_flag_get_rune");
        foreach (BuildingCtrl ctrl in m_buildings)
        {
            if (!buildingInstsList.ContainsKey(ctrl.type))
            {
                ctrl.DisableAllLevels();
                buildingsList[ctrl.type] = ctrl;
                continue;
            }

            BuildingInst inst = buildingInstsList[ctrl.type];
            ctrl.rating = inst.rating;
            ctrl.isLock = inst.isLock;
            ctrl.DisableAllLevels();
            ctrl.LoadBuilding();
            buildingsList[ctrl.type] = ctrl;

            if (ctrl.type == BuildingType.BUILDING_SHOP)
            {
                // The shop is the only building that also parks airship merchants. Nothing is
                // parked while the store table has not been loaded.
                if (StoreMgr.s_resStoreInfos != null)
                {
                    foreach (ResStoreInfo staticInfo in StoreMgr.s_resStoreInfos.Values)
                    {
                        if (staticInfo.IsAirship())
                        {
                            string shopName = staticInfo.storeName;

                            //根据商店列表中该商店是否工作，确定Airship模型是否要驻足
                            if ("ItemStore" == shopName)
                            {
                                // The ItemStore airship parks whenever its object loads, with no
                                // work check and no leave time. The continue skips the
                                // scheduled-merchant logic below.
                                if (StoreMgr.Instance.LoadMerchantObject(shopName))
                                    StoreMgr.Instance.merchantObjectList[shopName].Park();
                                continue;
                            }

                            net.velmevel.proto.Store store = null;
                            // Other airships park only if the server listed the store, the store
                            // is working, and its object loads. The conditions short-circuit in
                            // that order, so no object is loaded for a store that is not working.
                            if ((StoreMgr.Instance.merchantList.TryGetValue(shopName, out store))
                                && StoreMgr.Instance.IsMerchantWork(store)
                                && StoreMgr.Instance.LoadMerchantObject(shopName))
                            {                                
                                // The remaining stay in seconds is handed to the merchant object
                                // before it parks.
                                int seconds = StoreMgr.Instance.GetMerchantLeaveTime(store);

                                StoreMgr.Instance.merchantObjectList[shopName].LeaveTime = seconds;
                                StoreMgr.Instance.merchantObjectList[shopName].Park();
                            }
                        }
                    }
                }
            }
        }
    }

    public void ClearBuildingScene()
    {
        // Skips controls destroyed with their scene, since m_buildings still holds references from
        // the last ResetBuildingScene.
        foreach (BuildingCtrl ctrl in m_buildings)
        {
			if(ctrl == null)
				continue;
			
            ctrl.DisableAllLevels();
        }
    }

    public void ShowGodrays()
    {
        if (m_buildingGodrays != null)
        {
            m_buildingGodrays.ShowGodrays();
        }
    }

    public void HideGodrays()
    {
        if (m_buildingGodrays != null)
        {
            m_buildingGodrays.HideGodrays();
        }
    }

    /// <summary>
    /// Hides every building level. Unlike ClearBuildingScene it has no null check, so every object
    /// from the last scene reset must still be alive.
    /// </summary>
    public void EntryBuildingPreview()
    {
        foreach (BuildingCtrl ctrl in m_buildings)
        {
            ctrl.DisableAllLevels();
        }
    }

    /// <summary>
    /// Called with the new level before that level is stored on the player. Every instance whose
    /// CheckUnLock returns true is queued; an unlocked shop also requests both scheduled merchants,
    /// and an unlocked fortune teller refreshes its data. The whole queue is then played at once,
    /// including types queued earlier by the other Check methods.
    /// </summary>
    public void CheckUnlockBuilding(int level)
    {
        if (this.buildingInstsList == null)
            return;

        foreach (BuildingInst inst in buildingInstsList.Values)
        {
            if (inst.CheckUnLock(level))
            {
                if (inst.type == BuildingType.BUILDING_SHOP)
                {
					// Both scheduled merchant stores are requested as soon as the shop opens up.
					PlayerMessage.SendStoreUpdateReq("ScheduledMerchant1");
					PlayerMessage.SendStoreUpdateReq("ScheduledMerchant2");
                }

                if (inst.type == BuildingType.BUILDING_FORTUNETELLER)                
                    FortuneTellerMgr.SendRefreshDataReq();
                
                m_playUnlockType.Add(inst.type);
            }
        }

        PlayUnlockBuilding();
    }

    /// <summary>
    /// Unlocks the TOC once crusader mode is enabled, and clears isLock here on the client before
    /// any animation plays. With inCity the type is queued for the next PlayUnlockBuilding.
    /// Otherwise only the centered notice is shown and nothing is queued.
    /// </summary>
    public void CheckTocBuildingUnlock(bool inCity=true)
    {
        // GetInst returns null for a type the server did not send, which is passed over; the same
        // holds for the other Check methods.
        BuildingInst inst = GetInst(BuildingType.BUILDING_TOC);
        if (inst != null && inst.isLock && CrusaderMgr.Instance.IsCrusaderEnable())
        {
            inst.isLock = false;
            if (inCity)
                m_playUnlockType.Add(BuildingType.BUILDING_TOC);
            else
            {
                ResBuildingInfo info = inst.StaticInfo;
                if (info != null)
                    GameUI.CenterMessage(info.unlockNoticeContent, info.unlockNoticeTitle);
            }
        }
    }

    /// <summary>
    /// Returns true when the rune tutorial flag has appeared since the stored state, and shows the
    /// rune unlock notice. Only a false result updates m_lastRuneLock.
    /// </summary>
    public bool CheckRuneTabUnlock()
    {
        bool lastLock = m_lastRuneLock;
        bool currentLock = !TutorialMgr.Instance.HasToken("tutorial_flag_get_rune");
        if (lastLock && !currentLock)
        {
            GameUI.CenterMessage("TUTORIAL/RUNE_UNLOCK_CONTENT", "TUTORIAL/RUNE_UNLOCK_TITLE");
            return true;
        }

        m_lastRuneLock = currentLock;

        return false;
    }

    /// <summary>
    /// Follows the same queue-or-notice pattern as CheckTocBuildingUnlock. It fires once
    /// normal-difficulty chapter 2 can be played.
    /// </summary>
    public void CheckTreasureBuildingUnlock(bool inCity=true)
    {
        BuildingInst inst = GetInst(BuildingType.BUILDING_TREASURE);
        if (inst != null && inst.isLock && CampaignMgr.Instance.CanDoChapter(CampaignDifficulty.CampaignDifficultyNormal, 2))
        {
            inst.isLock = false;
            if (inCity)
                m_playUnlockType.Add(BuildingType.BUILDING_TREASURE);
            else
            {
                ResBuildingInfo info = inst.StaticInfo;
                if (info != null)
                    GameUI.CenterMessage(info.unlockNoticeContent, info.unlockNoticeTitle);
            }
        }
    }

    /// <summary>
    /// Follows the same queue-or-notice pattern as CheckTocBuildingUnlock. It fires once DungeonMgr
    /// reports the dungeon list enabled.
    /// </summary>
    public void CheckDungeonBuildingUnlock(bool inCity=true)
    {
        BuildingInst inst = GetInst(BuildingType.BUILDING_DUNGEON);
        if (inst != null && inst.isLock && DungeonMgr.Instance.IsDungeonListEnable())
        {
            inst.isLock = false;
            if (inCity)
                m_playUnlockType.Add(BuildingType.BUILDING_DUNGEON);
            else
            {
                ResBuildingInfo info = inst.StaticInfo;
                if (info != null)
                    GameUI.CenterMessage(info.unlockNoticeContent, info.unlockNoticeTitle);
            }
        }
    }

	/// <summary>
	/// Follows the same queue-or-notice pattern as CheckTocBuildingUnlock. It fires once the local
	/// player can PvP.
	/// </summary>
	public void CheckFortressBuildingUnlock(bool inCity=true)
	{
		BuildingInst inst = GetInst(BuildingType.BUILDING_FORTRESS);
		if(inst != null && inst.isLock && PlayerMgr.Instance.GetLocalPlayer().CanPvP)
		{
			inst.isLock = false;
			if(inCity)
				m_playUnlockType.Add(BuildingType.BUILDING_FORTRESS);
			else
			{
				ResBuildingInfo info = inst.StaticInfo;
				if(info != null)
				{
					GameUI.CenterMessage(info.unlockNoticeContent, info.unlockNoticeTitle);
				}
			}
		}
	}

	/// <summary>
	/// Unlike the other Check methods, this one does not clear isLock itself. The decision comes
	/// from inst.CheckUnLock with the local player's current level.
	/// </summary>
	public void CheckAllianceBuildingUnlock(bool inCity=true)
	{
		BuildingInst inst = GetInst(BuildingType.BUILDING_ALLIANCE);
		if(inst != null && inst.isLock && inst.CheckUnLock(PlayerMgr.Instance.GetLocalPlayer().level))
		{
			if(inCity)
				m_playUnlockType.Add(BuildingType.BUILDING_ALLIANCE);
			else
			{
				ResBuildingInfo info = inst.StaticInfo;
				if(info != null)
				{
					GameUI.CenterMessage(info.unlockNoticeContent, info.unlockNoticeTitle);
				}
			}		
		}
	}

    /// <summary>
    /// Coroutine that plays any queued unlocks and then waits PLAY_UNLOCK_CAMERA_MOVE_INTERVAL.
    /// With an empty queue it ends at once, without waiting.
    /// </summary>
    public IEnumerator PlayBuildingUnlock()
    {
        if (playerUnlockBuilding)
        {
            PlayUnlockBuilding();
            yield return new WaitForSeconds(PLAY_UNLOCK_CAMERA_MOVE_INTERVAL);
        }
    }

    /// <summary>
    /// Drains the queue from its end, and always returns false. Only the first type that has a
    /// scene control focuses the camera; types with no control are dropped without effect. Example:
    /// with the queue [TOC, DUNGEON], DUNGEON focuses the camera and unlocks, then TOC unlocks
    /// without refocusing. Remove deletes the first matching entry, so each pass still shortens the
    /// list even when a type is queued twice.
    /// </summary>
    bool PlayUnlockBuilding()
    {
        bool first = true;
        while (playerUnlockBuilding)
        {
            //i play unlock building here
            BuildingType type = m_playUnlockType[m_playUnlockType.Count - 1];
            BuildingCtrl ctrl = GetCtrl(type);
            if (ctrl != null)
            {
                if (first)
                {
                    ctrl.FocusCamera();
                    first = false;
                }
                ctrl.UnLockBuilding();
            }
            m_playUnlockType.Remove(type);
        }

        return false;
    }

    /// <summary>
    /// A missing type returns null and is logged only in debug builds.
    /// </summary>
    public BuildingInst GetInst(net.velmevel.proto.BuildingType type)
    {
        if (buildingInstsList.ContainsKey(type))
        {
            return buildingInstsList[type];
        }
        if (Debug.isDebugBuild)
            Debug.Log("not found BuildingCtrl by type:" + type);
        return null;
    }

    public BuildingCtrl GetCtrl(net.velmevel.proto.BuildingType type)
    {
        if (buildingsList.ContainsKey(type))
        {
            return buildingsList[type];
        }
        return null;
    }

	/// <summary>
	/// Must run before GetStatic, GetBuildingInfo or GetTopBuildingRating can return data; until
	/// then every slot is null.
	/// </summary>
	public static void Init()
	{
		// load from design sheets
		LoadFromDesignSheets();
	}
	
	/// <summary>
	/// Reads every row of every category, and each row's type and rating select its slot. A later
	/// row with the same pair replaces an earlier one. Missing type or rating cells default to 0,
	/// so such a row lands in slot [0,0].
	/// </summary>
	private static void LoadFromDesignSheets()
	{
		var sheet = new Spreadsheet("BuildingInfo");
		
		foreach(var cat in sheet.Categories)
		{
			int numRows = sheet.GetNumRows(cat);
			
			for (int i = 0; i < numRows; ++i)
			{
				ResBuildingInfo staticInfo = new ResBuildingInfo();
				staticInfo.type = sheet.GetContainEnum<net.velmevel.proto.BuildingType>(cat, "Building Type", i, (net.velmevel.proto.BuildingType)0);
				staticInfo.rating = sheet.GetInt(cat, "Rating", i, 0);
				staticInfo.playerLevel = sheet.GetInt(cat, "PlayerLevel", i, 0);
				staticInfo.pveReq = sheet.GetString(cat, "PveRequire", i, string.Empty);
				staticInfo.name = sheet.GetString(cat, "LocTagName", i, string.Empty);
				staticInfo.description = sheet.GetString(cat, "LocTagDesc", i, string.Empty);
                staticInfo.unlockDescription = sheet.GetString(cat, "LocTagUnlockDesc", i, string.Empty);
                staticInfo.unlockNoticeContent = sheet.GetString(cat, "LocTagUnlockNoticeContent", i, string.Empty);
                staticInfo.unlockNoticeTitle = sheet.GetString(cat, "LocTagUnlockNoticeTitle", i, string.Empty);
				staticInfo.icon = sheet.GetString(cat, "Icon", i, string.Empty);
				staticInfo.prefab = sheet.GetString(cat, "prefab", i, string.Empty);
				staticInfo.ruinsPrefab = sheet.GetString(cat, "RuinsPrefab", i, string.Empty);
                staticInfo.item = sheet.GetString(cat, "Item", i, string.Empty);

				s_buildingStaticInfos[(int)staticInfo.type, staticInfo.rating] = staticInfo;
			}
		}	
	}

	public static ResBuildingInfo GetStatic(
        net.velmevel.proto.BuildingType type,    
        int rating
    )
	{
        // Rating 0 means no building, so it yields null without reading the table. For example,
        // GetStatic(type, 2) reads slot [(int)type, 2].
        if (rating == 0) return null;

        return s_buildingStaticInfos[(int)type, rating];
	}
	
	/// <summary>
	/// 获得与给定玩家等级完全相同的建筑信息
	/// </summary>
	/// <returns>The building info.</returns>
	/// <param name="exactPlayerLevel">Exact player level.</param>
    public static ResBuildingInfo GetBuildingInfo(int exactPlayerLevel)
    {
        // Scans by type first and then by rating. When several rows share the level, the lowest
        // type index wins, then the lowest rating.
        for (int i = s_buildingStaticInfos.GetLowerBound(0); i <= s_buildingStaticInfos.GetUpperBound(0); ++i)
        {
            for (int j = s_buildingStaticInfos.GetLowerBound(1); j <= s_buildingStaticInfos.GetUpperBound(1); ++j)
            {
                if (s_buildingStaticInfos[i, j] != null && s_buildingStaticInfos[i, j].playerLevel == exactPlayerLevel)
                {
                    return s_buildingStaticInfos[i, j];
                }
            }
        }

        return null;
    }

    /// <summary>
    /// Each rating is stored at the index of its own value, so this gives the highest filled
    /// rating. For example, slots 1 and 2 filled gives 2.
    /// </summary>
    public static int GetTopBuildingRating( net.velmevel.proto.BuildingType type )
    {
        int result = 0;
        // Every rating is scanned; result is the rating of the last filled slot, or 0 when all
        // are empty.
        for (int i = 0; i < NUM_RATINGS; ++i)
        {
            if (s_buildingStaticInfos[(int)type, i] != null)
                result = s_buildingStaticInfos[(int)type,i].rating;            
        }

        return result;
    }

    /// <summary>
    /// gemCurrency  传入计算的复制，无法自动减去
    /// </summary>
    public ErrorCode CheckBuildingComplete(net.velmevel.proto.BuildingType type, int gemCurrency)
    {
        // Only the instance's existence and the gem balance are checked, in that order. An unknown
        // type therefore reports MANOR_BUILD_WRONG_REQUEST even when gems are also short.
        BuildingInst inst = GetInst(type);

        if (inst == null)
        {
            return ErrorCode.MANOR_BUILD_WRONG_REQUEST;
        }

        Player player = PlayerMgr.Instance.GetLocalPlayer();
        if (player.gemCurrency < gemCurrency)
        {
            return ErrorCode.PLAYER_GEM_CURRENCY_NOT_ENOUGH;
        }

        return ErrorCode.NONE;
    }

    public ErrorCode CheckBuildingCondition(
        net.velmevel.proto.BuildingType type,
        int rating // index, start from 1
    )
    {
        // Example: with ratings 1 and 2 in the table, rating 3 fails and rating 2 passes. A type
        // with no rows has top rating 0, so any rating above 0 fails for it.
        if (rating > GetTopBuildingRating(type))
        {
            return ErrorCode.MANOR_BUILD_WRONG_REQUEST;
        }

        return ErrorCode.NONE;
    }

    /// <summary>
    /// Frame entry set in the Inspector. prefab is not serialized and is filled on demand by
    /// GetConstructionFrame.
    /// </summary>
    [Serializable]
    public class ConstructionFrameCfg
    {
        public float size;
        [NonSerialized]
        public GameObject prefab;
    }

    /// <summary>
    /// Read in array order by GetConstructionFrame, which takes the first entry whose size exceeds
    /// the footprint.
    /// </summary>
    public ConstructionFrameCfg[] constructionFrames;

    public GameObject constructionEffect;

    /// <summary>
    /// Uses the larger horizontal extent of the size. The first frame whose size is strictly
    /// greater is chosen, and the last frame catches everything else. With sizes 2, 4, 6: a
    /// footprint of 3 picks 4, while 4, or 3 by 5, or 10 all pick 6. An empty array logs a warning
    /// and returns null.
    /// </summary>
    public GameObject GetConstructionFrame(Vector3 size)
    {
        ConstructionFrameCfg frame = null;
        float sizeMax = Mathf.Max(size.x, size.z);
        for (int i = 0; i < constructionFrames.Length; i++)
        {
            if (sizeMax >= constructionFrames[i].size &&
                i != constructionFrames.Length - 1)
            {
                continue;
            }

            frame = constructionFrames[i];
            break;
        }

        if (frame == null)
        {
            Debug.LogWarning("Suitable construction frame not found for size=" + sizeMax);
            return null;
        }

        if (frame.prefab == null)
        {
            // The resource name uses the size with one decimal, so a size of 4 becomes
            // building_construction_frame_4.0.
            string res = "building_construction_frame_" + frame.size.ToString("0.0");
            GameObject go = null;
            if (go == null)
            {
                Debug.LogWarning("Construction frame not found: \"" + res + "\"");
                return null;
            }
            frame.prefab = go;
        }

        return frame.prefab;
    }

    /// <summary>
    /// Does nothing for a type without an instance, and a locked building shows its localized
    /// unlock text instead. Otherwise it plays the tap godray and switches to the type's screen.
    /// force skips the name check only for the fortress, and forceToTab reaches only the hero
    /// temple select screen.
    /// </summary>
    public  void OpenBuildingScreen(BuildingType type, string context, bool buildingEnter = true, bool force = false, int forceToTab = 0)
    {
        BuildingInst inst = GetInst(type);
        
        if(inst != null)
        {
            if (inst.isLock)
            {
                string unlockDescription = UIUtility.GetLocal(inst.StaticInfo.unlockDescription);
                GameUI.Message(unlockDescription, GameUI.MessageType.Warning);
                return;
            }

            if (m_buildingGodrays != null)
                m_buildingGodrays.TapCityGodRayEffect(type);
            
            switch (type)
            {
                case BuildingType.BUILDING_HEROTEMPLE: //if tap hero temple , switch to hero temple screen
                    {
                        // Reuses the current provider only when it is a PlayerSnapshot. Otherwise
                        // it creates a snapshot of the local player and installs it as the shared
                        // provider.
                        PlayerSnapshot snapShot = null;
                        if (GameUI.Common.PlayerInfoProvider != null)
                        {
                            snapShot = GameUI.Common.PlayerInfoProvider as PlayerSnapshot;
                        }
                        if (snapShot == null)
                        {
                            snapShot = new PlayerSnapshot(PlayerMgr.Instance.GetLocalPlayer());
                            GameUI.Common.PlayerInfoProvider = snapShot;
                        }

                        // Entering from anywhere other than the building always leads to the
                        // select screen. The cleared flag stays set on the shared snapshot.
                        if (!buildingEnter)
                        {
                            snapShot.TurnToList = false;
                        }

                        if (snapShot.TurnToList)
                        {
                            ClientContext.Instance.SwitchIn(ContextNodeType.HeroTemple, "BI", context);
                        }
                        else
                        {
                            ClientContext.Instance.SwitchIn(ContextNodeType.HeroTempleSelect, "Snapshot", snapShot, "BI", context, "forceToTab", forceToTab);
                        }
						
						TutorialMgr.Instance.SetEventCondition(TutorialEventCondition.In_HeroTemple);
                    }
                    break;
                case BuildingType.BUILDING_SHOP: //if tap emporium, switch to emporium screen
					PremiumShopMgr.Instance.OpenShop("resources", context);
                    break;
                case BuildingType.BUILDING_ALLIANCE: // if tap alliance , switch 
    				// Players outside an alliance get the join screen plus a fresh alliance list
    				// request.
    				if (AllianceMgr.Instance.isInAlliance)
						AllianceMgr.Instance.OpenAllianceMain(context);
    				else
    				{
						AllianceMgr.Instance.OpenAlliancejoin(context);
						AllianceMessage.SendAllianceListReq();
    				}
                    break;
                case BuildingType.BUILDING_TREASURE:
                    ClientContext.Instance.SwitchIn(ContextNodeType.ChestRoom, "BI", context);
					TutorialMgr.Instance.SetEventCondition(TutorialEventCondition.In_ChestBuilding);
                    break;                
                case BuildingType.BUILDING_TOC: // TOC
                    ClientContext.Instance.SwitchIn(ContextNodeType.Crusader);
                    break;
                // The event area opens no screen here.
                case BuildingType.BUILDING_EVENTAREA: // Event
                    break;
                case BuildingType.BUILDING_DUNGEON:
                    ClientContext.Instance.SwitchIn(ContextNodeType.RolList);
                    break;
                case BuildingType.BUILDING_FORTUNETELLER:
				    GameUI.SwitchScreen("FortuneTeller", false, PlayerMgr.Instance.GetLocalPlayer().fortuneTellerMgr, context);
                    break;
                case BuildingType.BUILDING_FORTRESS:
                    // Without a player name, the set-name dialog opens, and m_setNameForPvp makes
                    // OnPlayerNameSet reopen this screen with force.
                    if (PlayerMgr.Instance.GetLocalPlayer().hasSetName || force)
                    {
				        TutorialMgr.Instance.AddEventCondition( TutorialEventCondition.In_PvpBuilding );
                        ClientContext.Instance.SwitchIn(ContextNodeType.PvpSetup);
                    }
                    else
                    {
                        PopupSetPlayerName();
                        m_setNameForPvp = true;
                    }
                    break;
                default:
                    Debug.LogWarning("Not able to enter " + type);
                    break;
            }
            // Runs for every unlocked instance whatever the switch chose, including the default
            // case.
            CharacterDef.GetInfo((int)type);
        }
    }

    /// <summary>
    /// Selecting a locked building shows a warning instead, and the event is not raised.
    /// Deselections of locked buildings still go through. After the event, a deselection stops
    /// there; a selection refreshes the buildings HUD and plays the type's tap sound, and types not
    /// listed in the switch play no sound.
    /// </summary>
    public void HandleBuildingSelectionChanged(BuildingType type, bool select, string context = "")
    {
        BuildingInst inst = GetInst(type);
        if (inst != null && select == true && inst.isLock)
        {
            string unlockDescription = UIUtility.GetLocal(inst.StaticInfo.unlockDescription);
            GameUI.Message(unlockDescription, GameUI.MessageType.Warning);
            return;
        }

        onBuildingSelectionChanged(type, select, context);

        if (!select)
            return;

        ManorMgr.Instance.InitBuildingsHUD();
        string soundKey = string.Empty;

        switch (type)
        {
            case BuildingType.BUILDING_CASTLE: soundKey = "tap_castle"; break ;
            case BuildingType.BUILDING_HEROTEMPLE: soundKey = "tap_herotemple"; break;
            case BuildingType.BUILDING_FORTRESS: soundKey = "tap_fortress"; break;
            case BuildingType.BUILDING_SHOP: soundKey = "tap_emporium"; break;
            case BuildingType.BUILDING_ALLIANCE: soundKey = "tap_alliance"; break;
            case BuildingType.BUILDING_GEMMINE: soundKey = "tap_gem_mine"; break ;
            case BuildingType.BUILDING_FORTUNETELLER: soundKey = "tap_fortune_teller"; break;
            case BuildingType.BUILDING_TOC: soundKey = "tap_toc"; break ; // TOC
            case BuildingType.BUILDING_TREASURE: soundKey = "tap_treasure"; break ;
            case BuildingType.BUILDING_DUNGEON: soundKey = "tap_dungeon"; break ;
            case BuildingType.BUILDING_EVENTAREA: 
                soundKey = "tap_eventarea";
                // The event area shows its unlock description on every tap, whether or not it is
                // locked.
                if (inst != null) 
                { 
                    string unlockDescription = UIUtility.GetLocal(inst.StaticInfo.unlockDescription); 
                    GameUI.Message(unlockDescription, GameUI.MessageType.Warning);
                } 
                break ; // Event
            default:
                return;
        }

        SoundMgr.PlayUISound(soundKey);
    }

    public string soundConstructionBegin;
    public string soundUnderConstruction;
    public string soundBuildComplete;
    public string soundUpgradeComplete;
    public string soundPlacement;

    //debug purpose
    static public bool showBuildingView;

    /// <summary>
    /// Debug overlay, drawn only in manor mode with showBuildingView set.
    /// </summary>
    void OnGUI()
    {
        if (ClientControl.Instance == null)
            return;

        if (ClientControl.Instance.GameMode != GameMode.GAMEMODE_MANOR)
            return;

        if (!showBuildingView)
            return;

        GUILayout.Label("Level UP:");
    }

    public int GetConsumeOfFinishTrain(UnitType type)
    {
        return 0;
    }

    public void CancelTrain(UnitType type)
    {
    }

    public bool FinishTrainTroop()
    {
        return true;
    }

    /// <summary>
    /// Set when PvP entry was blocked by a missing name, so that OnPlayerNameSet knows to try
    /// again.
    /// </summary>
    bool m_setNameForPvp;

    void PopupSetPlayerName()
    {
        var info = new UISetPlayerNameInfo();
        info.cancelledCallback = OnSetPlayerNameCancelled;
        info.confirmedCallback = OnSetPlayerNameConfirmed;
        
        GameUI.OpenDialog("SetPlayerName", info, "screen_manor_enter_pvp");
    }
    
    /// <summary>
    /// Cancelling also retries entry. Because the retry passes force, PvP setup opens even without
    /// a name.
    /// </summary>
    void OnSetPlayerNameCancelled()
    {
        m_setNameForPvp = true;
        OnPlayerNameSet();
    }

    /// <summary>
    /// Subscribes before sending the request. HandleOnPlayerNameChanged unsubscribes itself, so
    /// each confirmation handles one name change.
    /// </summary>
    void OnSetPlayerNameConfirmed(string playerName)
    {
        PlayerMgr.Instance.GetLocalPlayer().OnPlayerNameChanged += HandleOnPlayerNameChanged;
        PlayerMessage.SendPlayerSetNameReq(playerName);
    }
    
    void HandleOnPlayerNameChanged(string oldName, string newName)
    {
        PlayerMgr.Instance.GetLocalPlayer().OnPlayerNameChanged -= HandleOnPlayerNameChanged;    
        OnPlayerNameSet();
    }

    /// <summary>
    /// Always closes the dialog, then clears the flag before reopening. Later calls to this method
    /// therefore return without entering again.
    /// </summary>
    void OnPlayerNameSet()
    {
        GameUI.CloseDialog("SetPlayerName");

        if (m_setNameForPvp == false)
            return;

        m_setNameForPvp = false;
        // try to enter PVP screen again
        OpenBuildingScreen(BuildingType.BUILDING_FORTRESS, "after_set_playername", true, true);
    }
}
