/*
 * Drives the client's home-city scene. It loads shooting-tower definitions and stats from
 * spreadsheets into static tables, enters the city level after the server's enter reply, and while
 * the game is in manor mode it keeps the building HUDs, the free-chest effect and the ambience
 * sound up to date. A Manage request adds an EnterCityHelper, and HandleManorEnterRsp rebuilds the
 * buildings and calls LoadManorLevel, whose load callback OnManorLevelLoaded leads to
 * OnManorSceneReady for unlock checks, tutorial hooks and the first HUD pass. Update then repeats
 * the HUD pass every five seconds and the chest check every 101 frames, and both read the
 * selection kept by HandleBuildingSelectionChanged. Static Init must run before any tower lookup,
 * and Start must run before OnManorSceneReady or GuideBuildings, since both set the waitTime of
 * the invoker entry that Start creates.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using I2.Loc;
using net.velmevel.proto;

/// <summary>
/// Manages everything related to a single manor.
/// </summary>
public class ManorMgr : MonoBehaviour, IClientState, ITask, ICancelable, ICityInfoProvider
{
    /// <summary>
    /// One row of the tower spreadsheet, filled by LoadShootingTowerDefs and stored under its type.
    /// The fortress rating decides whether a tower is unlocked and which level it has.
    /// </summary>
    public class ShootingTowerDef
    {
        public string type = string.Empty;
        public string stats = string.Empty;
        public string ability = string.Empty;
        /// <summary>
        /// Fortress rating a tower needs before it counts as unlocked; rows that leave the column
        /// empty get 1.
        /// </summary>
        public int unlockLv = 1;
        /// <summary>
        /// Fortress ratings at which the tower gains a level. Each threshold at or below the
        /// current rating adds one level on top of level 1.
        /// </summary>
        public List<int> upgradeLevel = new List<int>();
        public string icon = string.Empty;
    }

    private const string CAMERA_NAME = "ManorMgr";

    private const string FX_OF_FREE_CHEST_HUD = "fx_chest_free_hud";
    /// <summary>
    /// Counted in Update calls. Update counts from 0 to this value and refreshes the chest on the
    /// next call, so with 100 the refresh runs once every 101 frames.
    /// </summary>
    private const int FX_FREE_CHEST_UPDATE_RATE = 100;
    #region static manor state

    /// <summary>
    /// Raised by HanldeCombatOpponentListRsp with the opponents from the server, in reply to
    /// RequestSearch.
    /// </summary>
    public event Action<ICollection<CombatOpponentInfo>> onSearchResponse;
    /// <summary>
    /// These events start with static no-op handlers, so NotifyBuildingStatusChanged and
    /// HandleBuildingSelectionChanged can raise them without a null check.
    /// </summary>
    public event Action<string> onPlayerItemChanged = IgnorePlayerItemChanged;
    public event Action<BuildingType, bool, string> onBuildingSelectionChanged = IgnoreBuildingSelectionChanged;
    public event Action<BuildingType> onBuildingStatusChanged = IgnoreBuildingStatusChanged;

    string m_manorUrl = string.Empty;
    public string ManorUrl
    {
        get
        {
            return m_manorUrl;
        }
        set
        {
            m_manorUrl = value;
        }
    }
    /// <summary>
    /// Tested by HandlePlayerDataChanged and set to null when a Manage level load finishes.
    /// </summary>
    MsgManorEnterRsp m_manorEnterRsp;

    /// <summary>
    /// Type of the selected building, or BUILDING_NONE. HandleBuildingSelectionChanged compares
    /// against it to drop repeated selects and stray deselects.
    /// </summary>
    BuildingType m_buildingSelectionType = BuildingType.BUILDING_NONE;
    /// <summary>
    /// Cached info of the selected building. It is the same object GetOrCreateBuildingInfo keeps in
    /// m_UIBuildingInfos, so later refills of that entry show up here too.
    /// </summary>
    UIBuildingInfo m_buildingSelection;

    bool m_enterForTheFirstTime = true;

    /// <summary>
    /// Chosen by Request and read again in OnManorLevelLoaded to decide whether the building scene
    /// is reset.
    /// </summary>
    ManorMode m_mode;

    string getLocalUserId
    {
        get
        {
            return PlayerMgr.Instance.GetLocalPlayer().m_userId;
        }
    }

    #endregion .static manor state

    #region stats def
    /// <summary>
    /// Filled once by Init and keyed by tower type. If two rows share a type, the later row wins.
    /// </summary>
    static Dictionary<string, ShootingTowerDef> s_shootingTowerDef = new Dictionary<string, ShootingTowerDef>();
    /// <summary>
    /// Keyed by the id each HeroStatsDef reads from its row; duplicate ids keep the last row
    /// loaded.
    /// </summary>
    static Dictionary<string, HeroStatsDef> s_shootingTowerStatsDef = new Dictionary<string, HeroStatsDef>();
    #endregion .static stats def

    #region MonoBehaviour

    /// <summary>
    /// Created in Start around InitBuildingsHUD. OnManorSceneReady and GuideBuildings change its
    /// waitTime before scheduling it, and InitBuildingsHUD cancels it on entry so a pending run
    /// cannot fire again after a direct call.
    /// </summary>
    private InvokerEntry m_initBuildingsHUD;
    static ManorMgr s_instance;
    /// <summary>
    /// Lazily creates a GameObject with this component on first access. Awake runs inside
    /// AddComponent and marks it DontDestroyOnLoad, so the same manager survives city level loads.
    /// </summary>
    public static ManorMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                s_instance = new GameObject("ManorMgr").AddComponent<ManorMgr>();
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Picks uniformly among towers whose unlockLv is below 2, that is, the ones available from the
    /// start. At least one such definition must be loaded: on an empty list Random.Range(0, 0)
    /// returns 0 and list[0] throws.
    /// </summary>
    public static ShootingTowerDef GetRandomShootingTowerBaseDef()
    {
        var list = new List<ShootingTowerDef>();
        foreach (var item in s_shootingTowerDef.Values)
        {
            if (item.unlockLv < 2)
            {
                list.Add(item);
            }
        }
        return list[UnityEngine.Random.Range(0, list.Count)];
    }

    /// <summary>
    /// Returns null for an unknown id or before Init has run.
    /// </summary>
    public static HeroStatsDef GetShootingTowerStats(string id)
    {
        if (s_shootingTowerStatsDef.ContainsKey(id))
        {
            return s_shootingTowerStatsDef[id];
        }
        return null;
    }

    /// <summary>
    /// Reads every row of every category into a HeroStatsDef; each definition parses its own
    /// columns through LoadFrom.
    /// </summary>
    private static void LoadShootingTowerStats()
    {
        var ss = new Spreadsheet("Shootingtower");
        foreach (var cat in ss.Categories)
        {
            int rowNum = ss.GetNumRows(cat);
            for (int i = 0; i < rowNum; ++i)
            {
                var def = new HeroStatsDef();
                def.LoadFrom(ss, cat, i);
                s_shootingTowerStatsDef[def.id] = def;
            }
        }
    }

    /// <summary>
    /// Returns null for an unknown type or before Init has run. GetTowerLevelFromType relies on
    /// this null to return 0.
    /// </summary>
    public static ShootingTowerDef GetShootingTowerDef(string type)
    {
        if (s_shootingTowerDef.ContainsKey(type))
        {
            return s_shootingTowerDef[type];
        }
        return null;
    }

    /// <summary>
    /// Builds one ShootingTowerDef per spreadsheet row, with defaults for missing cells: unlockLv
    /// 1, empty strings elsewhere.
    /// </summary>
    private static void LoadShootingTowerDefs()
    {
        var ss = new Spreadsheet("ShootingTower");
        foreach (var cat in ss.Categories)
        {
            int rowNum = ss.GetNumRows(cat);
            for (int i = 0; i < rowNum; ++i)
            {
                var def = new ShootingTowerDef();
                def.unlockLv = ss.GetInt(cat, "unlock_tax_level", i, 1);
                def.ability = ss.GetString(cat, "ability", i, string.Empty);
                def.stats = ss.GetString(cat, "stats", i, string.Empty);
                def.type = ss.GetString(cat, "type", i, string.Empty);

                // upgrade_level holds ratings separated by semicolons. For example "3;6;9" becomes
                // [3, 6, 9], and an empty cell gives no thresholds.
                string[] upgradeLvs = ss.GetString(cat, "upgrade_level", i, string.Empty).Split(new char[] { ';' });
                foreach (string level in upgradeLvs)
                {
                    // Skips the empty pieces left by a blank cell or a trailing or doubled
                    // semicolon.
                    if (string.IsNullOrEmpty(level))
                        continue;
                    try
                    {
                        int lv = int.Parse(level);
                        def.upgradeLevel.Add(lv);
                    }
                    catch (Exception)
                    {
                        // A piece that is not an integer is logged and dropped, and the rest of
                        // the row still loads.
                        Debug.LogError("unrecogonised int [upgrade_level]  @ " + level);
                    }
                }

                def.icon = ss.GetString(cat, "icon", i, string.Empty);

                s_shootingTowerDef[def.type] = def;
            }
        }
    }
    
    /// <summary>
    /// Loads both tower tables. Call this before any static lookup, because those lookups only read
    /// the dictionaries it fills.
    /// </summary>
    public static void Init()
    {
        LoadShootingTowerDefs();
        LoadShootingTowerStats();
    }

    /// <summary>
    /// Hooks building selection and local-player events, then creates the invoker entry for the HUD
    /// pass. If no local player exists yet, the player events stay unhooked.
    /// </summary>
    public void Start()
    {
        BuildingBehavior.Instance.onBuildingSelectionChanged += HandleBuildingSelectionChanged;
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        if (player != null)
        {
            player.OnPlayerDataChanged += HandlePlayerDataChanged;
			player.OnPlayerItemChanged += HandlePlayerItemChanged;
        }
        m_initBuildingsHUD = new InvokerEntry(InitBuildingsHUD, 0f, 1f);
    }

    void Awake()
    {
        DontDestroyOnLoad(this);
    }

    /// <summary>
    /// Callback given to LevelMgr.LoadLevelAsync by LoadManorLevel. An aborted load returns before
    /// any scene or effect state is touched.
    /// </summary>
    void OnManorLevelLoaded(bool aborted)
    {
        if (aborted)
        {
            return;
        }
        // clean the city status
        switch (m_mode)
        {
        case ManorMode.Manage:
            // status of city
            BuildingBehavior.Instance.ResetBuildingScene();

            // Cleared after a Manage load so HandlePlayerDataChanged no longer treats the city as
            // freshly entered.
            m_manorEnterRsp = null;
            break;

        case ManorMode.Visit:
            // status of city
            break;
        }

        // refresh the domain
        OnManorSceneReady();
        if (m_enterForTheFirstTime)
        {
            m_enterForTheFirstTime = false;
            // something to do at the first startup
            var ft = Time.realtimeSinceStartup;
        }
        // Lets UpdateFreeChestHud show the chest effect from now until the game mode leaves manor
        // mode.
        m_cityTagForFx = true;
        // The handler is removed before it is added so that repeated level loads never subscribe
        // it twice.
        ClientControl.Instance.onGameModeChanged -= HandleGameModeChangedForFx;
        ClientControl.Instance.onGameModeChanged += HandleGameModeChangedForFx;
    }

    /// <summary>
    /// Clears the effect flag on any switch to a mode other than manor. It stays subscribed, and
    /// the next level load sets the flag again.
    /// </summary>
    void HandleGameModeChangedForFx(GameMode previous, GameMode state)
    {
        if (state == GameMode.GAMEMODE_MANOR)
        {
            return;
        }
        m_cityTagForFx = false;
    }
    /// <summary>
    /// When a claim can be requested, it subscribes a one-shot reply handler before sending the
    /// request so the reply cannot be missed. Otherwise it opens the daily-login screen at once
    /// with isReqOpen false.
    /// </summary>
    public void DailyLogin()
    {
        if (DailyLoginMgr.Instance.CanReq())
        {
            DailyLoginMgr.Instance.isReqOpen = true;
            PlayerMessage.onDailyRewardRsp += HandleDailyRewardRsp;
            PlayerMessage.SendDailyClaimReq();
        }
        else
        {
            DailyLoginMgr.Instance.isReqOpen = false;
            SwitchToDailyLogin();
        }
    }
    void HandleDailyRewardRsp(int n, ODate date, List<GameThingInfo> rewards)
    {
        // Unsubscribes itself first, so each request leads to exactly one screen switch.
        PlayerMessage.onDailyRewardRsp -= HandleDailyRewardRsp;
        Player p = PlayerMgr.Instance.GetLocalPlayer();
        DailyLoginMgr.Instance.lastDailyRewards = rewards;
        p.monthClaimDailyRewardCount = n;
        p.lastClaimDailyDate = date;
        // Stores the claim count, date and rewards on the local player and the login manager, then
        // opens the daily-login screen 0.5 seconds later.
        Invoker.Instance.Invoke(new InvokerFunc(SwitchToDailyLogin), 0.5f);
    }

    void SwitchToDailyLogin()
    {
        ClientContext.Instance.SwitchIn(ContextNodeType.DailyLogin);
    }

    /// <summary>
    /// The preview tag short-circuits to Preview and leaves m_mode unchanged. Any other tag, or
    /// null, records the mode first.
    /// </summary>
    public void Request(string customTag = null, ManorMode mode = ManorMode.Manage)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("[EnterCity] Request: custom tag=");
        }

        if (customTag == EnterCityHelper.MODE_PREVIEW)
        {
            Preview();
            return;
        }

        m_mode = mode;

        switch (m_mode)
        {
        case ManorMode.Manage:
            // request City information
            EnterCityHelper h = NGUITools.AddMissingComponent<EnterCityHelper>(gameObject);
            break;

        case ManorMode.Visit:
            // status of city
            break;
        }
    }

    /// <summary>
    /// Shows the main screen and building preview without requesting city data or loading a level.
    /// </summary>
    public void Preview()
    {
        // switch to city screen
        GameUI.SwitchScreen(GFUI.MAIN_SCREEN, true);

        BuildingBehavior.Instance.EntryBuildingPreview();
    }

    /// <summary>
    /// Notifies EnterCityHelper, then loads the level at ManorUrl asynchronously with
    /// OnManorLevelLoaded as its callback. If LoadLevelAsync returns false, only a warning is
    /// logged and no callback is set up.
    /// </summary>
    void LoadManorLevel()
    {
        EnterCityHelper.OnManorEntered();
        if (!LevelMgr.Instance.LoadLevelAsync(ManorUrl, OnManorLevelLoaded, ScriptLocalization.Get("screens/MainScreen/loading"), this))
        {
            Debug.LogWarning("Can't enter a MANOR which is not loaded: " + ManorUrl);
            return;
        }

        if (Debug.isDebugBuild)
        {
            Debug.Log("[CITY-ENTER]" + ManorUrl);
        }
    }

    /// <summary>
    /// Runs the four building unlock checks before reading playerUnlockBuilding, so the camera is
    /// reset to its saved settings only when none of those checks unlocked a building.
    /// </summary>
    void OnManorSceneReady()
    {
        BuildingBehavior.Instance.CheckTocBuildingUnlock();
        BuildingBehavior.Instance.CheckDungeonBuildingUnlock();
        BuildingBehavior.Instance.CheckTreasureBuildingUnlock();
        BuildingBehavior.Instance.CheckFortressBuildingUnlock();

        if (CityCamera.Instance != null)
        {
            if (!BuildingBehavior.Instance.playerUnlockBuilding)
            {
                // not building unlocked
                CityCamera.Instance.RestoreSettings("ManorMgr");
            }
        }

		TutorialMgr.Instance.OnEventTrigger(TutorialEventTrigger.ManorEntry);
		TutorialMgr.Instance.SetEventCondition(TutorialEventCondition.In_Manor);
        CityTroopVisual.Instance.NotifyManorEntry();

        // The first HUD pass is delayed by one second after the scene is ready, not run at once.
        m_initBuildingsHUD.waitTime = 1f;
        Invoker.Instance.Invoke(m_initBuildingsHUD);

        // The unlock animation runs as a coroutine on this component, so it keeps going across
        // frames while the rest of this method finishes.
        Coroutine co = StartCoroutine(BuildingBehavior.Instance.PlayBuildingUnlock());
        BackgroundMusicMgr.Crossfade(GameCore.Configuration["music_city"]);
        CityAmbienceMgr.IsEnabled = true;
    }

    /// <summary>
    /// Skips the server round trip and loads the first city level straight away with the buildings
    /// already in BuildingBehavior.
    /// </summary>
    public void SafeEnterManor()
    {
        Debug.LogError("LWC FURTUNE CRASH ENTER CITY");
        ManorUrl = EnterCityHelper.CITY1;
        LoadManorLevel();
    }

    /// <summary>
    /// Only sends the request and returns true in every case. The opponent list arrives later
    /// through onSearchResponse.
    /// </summary>
    public bool RequestSearch()
    {
        CombatMessage.SendCombatOpponentListReq();

        return true;
    }

    #endregion

    #region IClientState

    /// <summary>
    /// UI events are wired only while the client is in this state, which keeps the indoor counter
    /// limited to screens and dialogs opened in the city.
    /// </summary>
    public void OnEnterState()
    {
        RegisterUIEvents();
    }

    /// <summary>
    /// Unhooks the UI events, which also zeroes the indoor count, and fades the city ambience out.
    /// </summary>
    public void OnExitState()
    {
        UnregisterUIEvents();
        CityAmbienceMgr.Fadeout();
    }

    #endregion

    #region protocols

    /// <summary>
    /// Clears the old building scene before anything else, then stores time merchants and resets
    /// the building instances from the reply, and only then loads the city level so the scene is
    /// built from fresh data.
    /// </summary>
    public void HandleManorEnterRsp(MsgManorEnterRsp rsp)
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("[RECV] manor enter: ");
        }
        BuildingBehavior.Instance.ClearBuildingScene();

        if (rsp.timeMerchant != null)
        {
            foreach (Store s in rsp.timeMerchant)
            {
                if (s != null)
                {
                    // Merchants are keyed by name: null entries are skipped and a repeated name
                    // overwrites the earlier store.
                    StoreMgr.Instance.merchantList[s.name] = s;
                }
            }
        }

        ManorUrl = EnterCityHelper.CITY1;
        BuildingBehavior.Instance.ResetBuildingInst(rsp.buildings);

        LoadManorLevel();
    }

    public void HandleManorBuildCancelRsp(MsgManorBuildCancelRsp rsp)
    {
    }

    public void HandleManorGatherRsp(MsgManorGatherRsp rsp)
    {
    }

    /// <summary>
    /// Forwards the opponent list only when something is subscribed, because onSearchResponse has
    /// no default handler.
    /// </summary>
    public void HanldeCombatOpponentListRsp(MsgCombatOpponentListRsp rsp)
    {
        if (onSearchResponse != null)
        {
            onSearchResponse(rsp.opponents);
        }
    }

    #endregion

    #region fortress
    /// <summary>
    /// Level is 1 plus the number of upgrade thresholds the fortress rating has reached. For
    /// thresholds [3, 6, 9] and rating 7 the result is 3. It returns 0 when there is no fortress
    /// controller or the type is unknown.
    /// </summary>
    public int GetTowerLevelFromType(string type)
    {
        BuildingCtrl ctrl = BuildingBehavior.Instance.GetCtrl(BuildingType.BUILDING_FORTRESS);
        ShootingTowerDef def = ManorMgr.GetShootingTowerDef(type);

        if (ctrl != null)
        {
            if (def != null)
            {
                int rating = ctrl.rating;
                int level = 1;
                foreach (int lv in def.upgradeLevel)
                {
                    if (rating >= lv)
                    {
                        level += 1;
                    }
                }
                return level;
            }
        }
        return 0;
    }

    /// <summary>
    /// get all tower that player got, with their levels and block status
    /// </summary>
    /// <returns></returns>
    public ICollection<UIEditTeamSelectShootingTower> GetEditTeamSelectableTower()
    {
        // Builds an entry for every loaded tower, or returns an empty list when there is no
        // fortress instance. Locked towers stay at level 1 with block set, and the entry matching
        // the tower being edited is marked selected.
        List<UIEditTeamSelectShootingTower> list = new List<UIEditTeamSelectShootingTower>();
        string type = CombatMgr.Instance.PreEditTower.type;

        var bi = BuildingBehavior.Instance.GetInst(BuildingType.BUILDING_FORTRESS);
        if (bi != null)
        {
            // Rating comes from the building instance here, while the other tower methods read it
            // from the controller.
            int rating = bi.rating;

            foreach (var s in s_shootingTowerDef.Values)
            {
                UIEditTeamSelectShootingTower ut = new UIEditTeamSelectShootingTower();
                ut.type = s.type;
                ut.level = 1;
                ut.block = false;

                if (rating >= s.unlockLv)
                {//unlocked
                    foreach (int lv in s.upgradeLevel)
                    {
                        if (rating >= lv)
                        {
                            ut.level += 1;
                        }
                    }
                }
                else
                {//locked
                    ut.block = true;
                }
                ut.icon = s.icon;
                ut.selected = s.type == type;
                ut.name = s.type;

                list.Add(ut);
            }
        }
        return list;
    }

    /// <summary>
    /// Lists only the towers that change at the next fortress rating. With rating 4, the check uses
    /// 5: a tower with unlockLv 5 is new, and one with thresholds [5, 8] reaches level 2 and is
    /// marked as an upgrade.
    /// </summary>
    public ICollection<UIFortressUpgradeTowerInfo> GetNextUpgradeTowers()
    {
        List<UIFortressUpgradeTowerInfo> list = new List<UIFortressUpgradeTowerInfo>();
        var bi = BuildingBehavior.Instance.GetCtrl(BuildingType.BUILDING_FORTRESS);
        if (bi != null)
        {
            // Looks one fortress rating ahead and lists only towers that are newly unlocked at
            // that rating or that reach an upgrade threshold at that rating.
            int rating = bi.rating + 1;

            foreach (var s in s_shootingTowerDef.Values)
            {
                if (rating < s.unlockLv)
                {
                    continue;
                }

                UIFortressUpgradeTowerInfo ut = new UIFortressUpgradeTowerInfo();

                // A tower unlocked before the next rating is not new, and it is listed only if one
                // of its thresholds equals the next rating.
                ut.isNew = rating == s.unlockLv;
                ut.isUpgrade = false;
                ut.level = 1;
                foreach (int l in s.upgradeLevel)
                {
                    if (rating >= l)
                    {
                        ut.level += 1;
                        // isUpgrade is set only by a threshold first reached at the next rating.
                        if (l == rating)
                        {
                            ut.isUpgrade = true;
                        }
                    }
                }
                ut.icon = s.icon;

                if (ut.isNew || ut.isUpgrade)
                {
                    list.Add(ut);
                }
            }
        }

        return list;
    }
    #endregion
    #region free chest
    /// <summary>
    /// True once the free chest feature is unlocked and the current local time is at or past any of
    /// the bronze, silver or golden next-free times, which are stored as milliseconds.
    /// </summary>
    public bool IsChestFreeNow
    {
        get
        {
            if (!ChestSnapshot.IsFreeUnlocked())
            {
                return false;
            }
            Player p = PlayerMgr.Instance.GetLocalPlayer();
            DateTime c = OUtility.Now;
            DateTime b = OUtility.MsToLocalTime(p.freeChest.nextFreeBronze);
            DateTime s = OUtility.MsToLocalTime(p.freeChest.nextFreeSilver);
            DateTime g = OUtility.MsToLocalTime(p.freeChest.nextFreeGolden);
            return (c - b).TotalSeconds >= 0 || (c - s).TotalSeconds >= 0 || (c - g).TotalSeconds >= 0;
        }
    }

    private Transform m_chestHud;
    /// <summary>
    /// Looks up the chest HUD under the fortune teller building and caches it. Any exception along
    /// the path, such as a missing controller or child, returns null and leaves the cache empty, so
    /// the next call tries again.
    /// </summary>
    private Transform FindChestHud()
    {
        if (m_chestHud == null)
        {
            try
            {
                var fortune_tell_bi = BuildingBehavior.Instance.GetCtrl(BuildingType.BUILDING_FORTUNETELLER);
                var fortune_tell = fortune_tell_bi.transform;
                var hud_2 = fortune_tell.FindChild("hud_view");
                var chest = hud_2.FindChild("gp_chest_type");
                m_chestHud = chest;
            }
            catch (Exception)
            {
                return null;
            }
        }
        return m_chestHud;
    }

    /// <summary>
    /// Handle of the effect playing over the chest HUD, or null when none is shown. StopFreeChestFx
    /// resets it so a later update can start a new one.
    /// </summary>
    IFXInstance m_freeChestFx;
    private bool m_cityTagForFx;
    void StopFreeChestFx()
    {
        if (m_freeChestFx != null)
        {
            FXMgr.StopFX(m_freeChestFx);
            m_freeChestFx = null;
        }
    }
    /// <summary>
    /// Shows the effect only while the level-load flag is set and a chest is free, and stops it in
    /// both other cases. The mode handler is removed before it is added, so repeated updates keep a
    /// single subscription.
    /// </summary>
    public void UpdateFreeChestHud()
    {
        // remove fx if any
        if (m_cityTagForFx)
        {
            if (IsChestFreeNow)
            {
                ClientControl.Instance.onGameModeChanged -= HandleGameModeChangedForChestFx;
                ClientControl.Instance.onGameModeChanged += HandleGameModeChangedForChestFx;
                // add fx if not found
                if (m_freeChestFx == null)
                {
                    // With no HUD found this returns without playing anything, and the next
                    // periodic update tries again.
                    var hud = FindChestHud();
                    if (hud == null)
                    {
                        return;
                    }
                    m_freeChestFx = FXMgr.PlayFX(FX_OF_FREE_CHEST_HUD, hud.position, default(Quaternion));
                }
            }
            else
            {
                StopFreeChestFx();
            }
        }
        else
        {
            StopFreeChestFx();
        }
    }

    /// <summary>
    /// Stops the effect when the game leaves manor mode and then unsubscribes itself;
    /// UpdateFreeChestHud subscribes it again when needed.
    /// </summary>
    private void HandleGameModeChangedForChestFx(GameMode previous, GameMode state)
    {
        if (state == GameMode.GAMEMODE_MANOR)
        {
            return;
        }
        StopFreeChestFx();
        ClientControl.Instance.onGameModeChanged -= HandleGameModeChangedForChestFx;
    }
    #endregion
    #region hud
    /// <summary>
    /// Seconds between regular HUD passes, and also how long GuideBuildings keeps the guide view
    /// before the invoker runs InitBuildingsHUD.
    /// </summary>
    private const float S_HUD_UPDATE_INTERVAL = 5;
    /// <summary>
    /// Real time at which Update runs the next HUD pass. It starts at 0, so the first Update in
    /// manor mode runs one at once.
    /// </summary>
    private float m_hudUpdateTime;
    private int m_chestFreeUpdateCounter;
    /// <summary>
    /// One UIBuildingInfo per building type, reused and refilled on each lookup.
    /// </summary>
    private Dictionary<BuildingType, UIBuildingInfo> m_UIBuildingInfos = new Dictionary<BuildingType, UIBuildingInfo>();
    /// <summary>
    /// Enters guide mode: godrays are shown and every HUD is updated with guide set, which forces
    /// it visible. The scheduled InitBuildingsHUD later ends guide mode.
    /// </summary>
    public bool GuideBuildings()
    {
        BuildingBehavior.Instance.ShowGodrays();
        m_inGuide = true;
        // Casts the integers 1 to 12 to building types. The NONE check skips any of them that maps
        // to BUILDING_NONE.
        for (int i = 1; i < 13; i++)
        {
            BuildingType type = (BuildingType)i;
            if (type == BuildingType.BUILDING_NONE)
            {
                continue;
            }
            UpdateBuildingHUD(type, m_inGuide);
        }
        m_initBuildingsHUD.waitTime = S_HUD_UPDATE_INTERVAL;
        Invoker.Instance.Invoke(m_initBuildingsHUD);
        return true;
    }

    bool m_inGuide;
    /// <summary>
    /// Does nothing outside manor mode. In manor mode it runs the timed HUD pass unless guide mode
    /// is on, and counts frames for the chest update.
    /// </summary>
    void Update()
    {
        if (ClientControl.Instance.GameMode == GameMode.GAMEMODE_MANOR)
        {
            if (!m_inGuide)
            {
                if (m_hudUpdateTime < Time.realtimeSinceStartup)
                {
                    InitBuildingsHUD();
                }
            }
            if (m_chestFreeUpdateCounter < FX_FREE_CHEST_UPDATE_RATE)
            {
                m_chestFreeUpdateCounter++;
            }
            else
            {
                m_chestFreeUpdateCounter = 0;
                UpdateFreeChestHud();
            }
        }
    }

    /// <summary>
    /// Cancels any pending scheduled run, moves the next timed pass five seconds ahead, leaves
    /// guide mode and hides godrays before updating every HUD. It works the same whether the
    /// invoker or Update calls it.
    /// </summary>
    public void InitBuildingsHUD()
    {
        bool tag = Invoker.Instance.CancelInvoke(m_initBuildingsHUD);
        m_hudUpdateTime = Time.realtimeSinceStartup + S_HUD_UPDATE_INTERVAL;

        m_inGuide = false;
        BuildingBehavior.Instance.HideGodrays();
        for (int i = 1; i < 13; i++)
        {
            BuildingType type = (BuildingType)i;
            if (type == BuildingType.BUILDING_NONE)
            {
                continue;
            }
            UpdateBuildingHUD(type, m_inGuide);
        }
    }

    /// <summary>
    /// Raises onBuildingStatusChanged for the given type.
    /// </summary>
    public void NotifyBuildingStatusChanged(BuildingType type)
    {
        onBuildingStatusChanged(type);
    }

    /// <summary>
    /// Raises onBuildingSelectionChanged only on a real change. Selecting the current type again,
    /// or deselecting a type that is not selected, returns without an event.
    /// </summary>
    void HandleBuildingSelectionChanged(BuildingType type, bool selected, string city = "")
    {
        if (selected)
        {
            if (m_buildingSelectionType == type)
            {
                return;
            }
            m_buildingSelectionType = type;
            m_buildingSelection = GetBuildingInfo(type);
            onBuildingSelectionChanged(type, selected, city);
        }
        else
        {
            if (m_buildingSelectionType != type)
            {
                return;
            }
            m_buildingSelectionType = BuildingType.BUILDING_NONE;
            m_buildingSelection = null;
            onBuildingSelectionChanged(type, selected, city);
        }
    }

    /// <summary>
    /// True only when a building is selected and its controller owns this exact HUD object.
    /// </summary>
    public bool IsCurSelectBuilding(UIBuildingHUD hud)
    {
        if (m_buildingSelectionType == BuildingType.BUILDING_NONE)
        {
            return false;
        }
        BuildingCtrl ctrl = BuildingBehavior.Instance.GetCtrl(m_buildingSelectionType);
        if (ctrl != null)
        {
            return ctrl.GetBuildingHUD() == hud;
        }

        return false;
    }
    public void HideBuildingHUD(BuildingType type)
    {
        var ctrl = BuildingBehavior.Instance.GetCtrl(type);
        if (ctrl != null)
        {
            var hud = ctrl.GetBuildingHUD();
            if (hud != null)
            {
                hud.Hide();
            }
        }
    }

    /// <summary>
    /// Leaves the HUD untouched when the building has no instance, controller, info or HUD.
    /// </summary>
    void UpdateBuildingHUD(BuildingType type, bool guide)
    {
        // shared logic
        if (type == BuildingType.BUILDING_NONE)
        {
            if (Debug.isDebugBuild)
            {
                Debug.Log("[City] UpdateBuildingHUD: skip building type NONE");
                return;
            }
        }

        BuildingInst inst = BuildingBehavior.Instance.GetInst(type);
        BuildingCtrl ctrl = BuildingBehavior.Instance.GetCtrl(type);

        if (inst == null || ctrl == null)
        {
            return;
        }

        UIBuildingInfo info = GetBuildingInfo(type);
        if (info == null)
        {
            return;
        }

        Player player = PlayerMgr.Instance.GetLocalPlayer();

        UIBuildingHUD hud = ctrl.GetBuildingHUD();

        if (hud == null)
        {
            return;
        }
        hud.ResetFollowTarget(ctrl.GetHUD());
        hud.SetName(info.name, inst.isLock);
        bool isIdle = true;
        // Upgrading, training or both make a building busy; every other status counts as idle.
        switch (info.status)
        {
        case UIBuildingStatus.Upgrading:
        case UIBuildingStatus.Training:
        case UIBuildingStatus.UpgradingAndTraining:
            isIdle = false;
            break;
        default:
            break;
        }
        // Guide mode treats every building as idle and clears the ready flags, so each HUD is
        // shown with no ready marker.
        if (guide)
        {
            isIdle = true;
            hud.FortuneTellerReady = false;
            hud.ShopReady = false;
            hud.AllianceApply = false;
        }
        else
        {
            switch (type)
            {
            case BuildingType.BUILDING_FORTUNETELLER:
                hud.FortuneTellerReady = player.fortuneTellerMgr.fortuneTellerCount > 0;
                break;
            case BuildingType.BUILDING_ALLIANCE:
                hud.AllianceApply = false;
                break;
            default:
                break;
            }
        }
        // in guide mode, show all building status
        if (m_buildingSelectionType == type || isIdle || hud.AllianceApply || hud.FortuneTellerReady || hud.ShopReady)
        {
            hud.Show();
        }
        else
        {
            hud.Hide();
        }
    }

    /// <summary>
    /// Rewrites every field on each call: level from the rating, status reset to Idle, and text
    /// from the static data. A missing static record falls back to level 1 data for the type.
    /// </summary>
    void FillBuildingInfo(UIBuildingInfo info, BuildingInst inst)
    {
        info.level = inst.rating;
        info.status = UIBuildingStatus.Idle;

        ResBuildingInfo static_info = inst.StaticInfo;
        if (static_info == null)
        {
            static_info = BuildingBehavior.GetStatic(inst.type, 1);
        }

        info.name = static_info.name;
        info.description = static_info.description;
        info.icon = static_info.icon;

        // Checks the next rating, so the requirement text describes what blocks the upgrade from
        // the current level.
        ErrorCode errorIsBarracksInsufficient = BuildingBehavior.Instance.CheckBuildingCondition(inst.type, inst.rating + 1);

        // Upgradable while the type's top rating is above the current one, whatever the condition
        // check returns.
        info.upgradable = BuildingBehavior.GetTopBuildingRating(inst.type) > inst.rating;
        // Requirement text: the localized resource message for missing resources, an empty string
        // for a too-low player level, the error name for any other error, and null when nothing
        // blocks the upgrade.
        if (errorIsBarracksInsufficient != ErrorCode.NONE)
        {
            if (errorIsBarracksInsufficient == ErrorCode.MANOR_BUILD_BUILD_RES_NOT_ENOUGH)
            {
                info.requirement = ScriptLocalization.Get("speciallist/BuildingListItem/2condition_error1");
            }
            else if (errorIsBarracksInsufficient == ErrorCode.CAMPAIGN_PLAYER_LV_NOT_ENOUGH)
            {
                info.requirement = string.Empty;
            }
            else
            {
                info.requirement = errorIsBarracksInsufficient.ToString();
            }
        }
        else
        {
            info.requirement = null;
        }
    }

    /// <summary>
    /// Reuses the cached object so holders such as m_buildingSelection see the refreshed values. It
    /// expects an instance to exist for the type.
    /// </summary>
    UIBuildingInfo GetOrCreateBuildingInfo(BuildingType type)
    {
        UIBuildingInfo info;
        if (!m_UIBuildingInfos.TryGetValue(type, out info))
        {
            info = new UIBuildingInfo();
        }
        FillBuildingInfo(info, BuildingBehavior.Instance.GetInst(type));
        m_UIBuildingInfos[type] = info;
        return info;
    }

    void HandlePlayerItemChanged(string id, Player.ItemEvent e)
    {
        if (onPlayerItemChanged != null)
        {
            onPlayerItemChanged(id);
        }
    }

    /// <summary>
    /// Ignores changes to any player other than the local one.
    /// </summary>
    void HandlePlayerDataChanged(Player p)
    {
        if (p != PlayerMgr.Instance.GetLocalPlayer())
        {
            return;
        }
        if (m_manorEnterRsp != null)
        {
            // already refreshed by enter city
            return;
        }
    }

    public int BattleNum
    {
        get { return 0; }
    }

    /// <summary>
    /// Wraps a stat change as a plain number entry with an empty extra string.
    /// </summary>
    UIHeroStatChangedEntry CreateStatChangedEntry(string statType, int value, int step)
    {
        return new UIHeroStatChangedEntry(statType, value, step, UIValueType.Number, string.Empty);
    }

    #endregion
    #region query
    /// <summary>
    /// BUILDING_NONE returns null with no cache entry. Every other type is refilled through
    /// GetOrCreateBuildingInfo and stamped with its type.
    /// </summary>
    public UIBuildingInfo GetBuildingInfo(BuildingType building)
    {
        UIBuildingInfo info = null;

        switch (building)
        {
        case BuildingType.BUILDING_NONE:
            return null;
        case BuildingType.BUILDING_FORTRESS:
            info = GetOrCreateBuildingInfo(building);
            break;
        default:
            info = GetOrCreateBuildingInfo(building);
            break;
        }

        if (info != null)
        {
            info.type = building;
        }

        return info;
    }
    #endregion

    /// <summary>
    /// Hides the old selection's HUD before clearing it. The follow-up call then sees NONE equal to
    /// NONE and raises a deselect event for BUILDING_NONE with an empty city.
    /// </summary>
    public void ResetSelection()
    {
        HideBuildingHUD(m_buildingSelectionType);
        m_buildingSelectionType = BuildingType.BUILDING_NONE;
        m_buildingSelection = null;
        HandleBuildingSelectionChanged(m_buildingSelectionType, false, string.Empty);

        if (CityCamera.Instance != null)
        {
            CityCamera.Instance.ResetSelection();
        }
    }

    #region ICancelable

    public void CancelIt()
    {
    }

    #endregion

    #region UI control

    /// <summary>
    /// Connect UI events to handling methods, used to drive the city ambience sound.
    /// </summary>
    void RegisterUIEvents()
    {
        GameUI.OnScreenSwitchBegin += HandleScreenSwitchBegin;
        GameUI.OnDialogOpened += HandleDialogOpened;
        GameUI.OnDialogClosed += HandleDialogClosed;
    }
    /// <summary>
    /// Number of indoor screens and dialogs open now. Ambience changes only when this count crosses
    /// zero.
    /// </summary>
    int m_indoorCount = 0;
    void UnregisterUIEvents()
    {
        m_indoorCount = 0;
        GameUI.OnScreenSwitchBegin -= HandleScreenSwitchBegin;
        GameUI.OnDialogOpened -= HandleDialogOpened;
        GameUI.OnDialogClosed -= HandleDialogClosed;
    }

    /// <summary>
    /// Screens that count as indoors. Entries are matched by exact string equality.
    /// </summary>
    static string[] INDOOR_SCREENS = new string[]{
                    GFUI.HERO_SCREEN,
                    GFUI.BUILDING_LIST_SCREEN,
                    GFUI.DRAGON_FORGE_UPGRADE_SCREEN,
                    GFUI.TAVERN_BOOZE_SCREEN,
                    GFUI.KNIGHTS_LIST_SCREEN,
                    GFUI.KNIGHTS_TRAINING_SCREEN,
                    GFUI.KNIGHTS_EXTENSION_SCREEN,
                    GFUI.BUILDING_GREENHOUSE_SCREEN,
                    GFUI.HERO_RETRACTOR_SCAN_SCREEN,
                    GFUI.HERO_RETRACTOR_SCREEN,
                    GFUI.KNIGHTS_RETRACTOR_SCREEN,
                };
    /// <summary>
    /// Dialogs that count as indoors, matched the same way.
    /// </summary>
    static string[] INDOOR_DIALOGS = new string[]{
                    GFUI.DIALOG_HERO_ATTRIBUTE_DETAIL,
                    GFUI.DIALOG_TAVERN_BROADCAST_LOCK,
                    GFUI.DIALOG_HERO_SKILL,
                    GFUI.DIALOG_HERO_ARMOR_HT_HELMET,
                    GFUI.DIALOG_HERO_ARMOR_UPG_HELMET,
                    GFUI.DIALOG_HERO_ARMOR_HT_CLOTH,
                    GFUI.DIALOG_HERO_ARMOR_UPG_CLOTH,
                    GFUI.DIALOG_HERO_ARMOR_HT_SHOE,
                    GFUI.DIALOG_HERO_ARMOR_UPG_SHOE,
                    GFUI.DIALOG_HERO_ARMOR_HT_JEWELRY,
                    GFUI.DIALOG_HERO_ARMOR_UPG_JEWELRY,
                    GFUI.DIALOG_HERO_ARMOR_HT_ARMOR,
                    GFUI.DIALOG_HERO_ARMOR_UPG_ARMOR,
                    GFUI.DIALOG_HERO_ARMOR_HT_DRAGON,
                    GFUI.DIALOG_HERO_ARMOR_UPG_DRAGON,
                    GFUI.DIALOG_KNIGHT_DELETE_BATCH,
                    GFUI.DIALOG_KNIGHT_DELETE_CONFIRM,
                    GFUI.DIALOG_KNIGHT_INFO_DETAIL,
                    GFUI.DIALOG_KNIGHT_PRODUCE_CONFIRM,
                    GFUI.DIALOG_KNIGHT_PRODUCE_SUCCESS,
                    GFUI.DIALOG_KNIGHT_UPGRADE_CONFIRM,
                    GFUI.DIALOG_KNIGHT_UPGRADE_SUCCESS,
                    "HeroEGG_Retractor",
                    GFUI.DIALOG_DCONFIRM_BATCH_RETRACT,
                    GFUI.DIALOG_SLIDE_SHOW,
                    GFUI.DIALOG_BULK_EXCHANGE,
                    GFUI.DIALOG_BEGIN_CIRCLE_INPUT,
                    GFUI.DIALOG_BATCH_RESULT
                };

    /// <summary>
    /// Moving between two indoor screens gives no net change, outdoor to indoor gives +1, and
    /// indoor to outdoor gives -1.
    /// </summary>
    void HandleScreenSwitchBegin(string fromScreen, string toScreen)
    {
        int countChange = 0;
        // from screen check
        if (Array.Exists<string>(INDOOR_SCREENS, s => s == fromScreen))
        {
            --countChange;
        }
        if (Array.Exists<string>(INDOOR_SCREENS, s => s == toScreen))
        {
            ++countChange;
        }

        UpdateIndoorCount(countChange);
    }

    void HandleDialogOpened(string dialog, string param)
    {
        if (Array.Exists<string>(INDOOR_DIALOGS, d => d == dialog))
        {
            UpdateIndoorCount(1);
        }
    }

    void HandleDialogClosed(string dialog, string param)
    {
        if (Array.Exists<string>(INDOOR_DIALOGS, d => d == dialog))
        {
            UpdateIndoorCount(-1);
        }
    }

    /// <summary>
    /// Acts only when the count crosses zero. Opening an indoor dialog over an indoor screen goes
    /// from 1 to 2 and changes nothing, and leaving the last one, from 1 to 0, turns the ambience
    /// back on. A negative count is treated like zero.
    /// </summary>
    void UpdateIndoorCount(int change)
    {
        var old = m_indoorCount;
        m_indoorCount += change;
        if (old > 0 && m_indoorCount <= 0)
        {
            // The indoor die out
            CityAmbienceMgr.IsEnabled = true;
        }
        else if (old <= 0 && m_indoorCount > 0)
        {
            // start indoor
            CityAmbienceMgr.Fadeout();
        }
    }

    #endregion

    #region ITask

    public bool TaskHasProgress
    {
        get { return true; }
    }

    /// <summary>
    /// Reports the troop visual's progress, or 0 when no troop visual exists.
    /// </summary>
    public float TaskProgress
    {
        get
        {
            if (CityTroopVisual.Instance == null)
            {
                return 0.0f;
            }
            return CityTroopVisual.Instance.TaskProgress;
        }
    }

    public string TaskDescription
    {
        get { return string.Empty; }
    }

    #endregion

    /// <summary>
    /// No-op default handlers for the events above, so each event has a subscriber from
    /// construction.
    /// </summary>
    static void IgnorePlayerItemChanged(string id)
    {
    }

    private static void IgnoreBuildingSelectionChanged(BuildingType type, bool selected, string city)
    {
    }

    private static void IgnoreBuildingStatusChanged(BuildingType type)
    {
    }
}
