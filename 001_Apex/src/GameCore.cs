/*
 * Runs the client's startup on one persistent object that the rest of the game reaches through the
 * static Instance. Awake loads the built-in config file into the static Configurations and sets up
 * logging, the user and console managers, and the UI. StartGameCore then runs two coroutines side
 * by side. CheckLatestVersion asks a version server whether the build is current and may hold a
 * prompt open. StartGameManagers drives the ResourceMgr through update, initialize and preload,
 * overlays the updatable config, and brings up networking, purchases and the game managers. It
 * then waits for the version check before setting IsReady, and reports progress through ITask as
 * m_startStep out of TOTAL_START_STEP.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System;

using UnityEngine;

using App;

using CombatPrototype;

using ProtoBuf;
using I2.Loc;

using JetBrains.Annotations;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// Game startup controller.
/// 1.Prepare all necessary services
/// 2.Resource update check
/// 3.Client version check
/// </summary>
[SuppressMessage("Microsoft.Performance", "CA1822")]
public partial class GameCore : MonoBehaviour,ITask
{
    private ConfigCache m_configCache = new ConfigCache();

	/// <summary>
	/// Created in Awake but initialized only later, in StartGameManagers, after the game data
	/// services are up.
	/// </summary>
	private UserMgr m_userMgr;
    public UserMgr UserMgr {
        get { return m_userMgr; }
    }

	private ConsoleMgr m_consoleMgr;
    public ConsoleMgr ConsoleMgr
    {
        get { return m_consoleMgr; }
    }

    private string m_assetServer;
    public string AssetServer
    {
        get { return m_assetServer; }
        set { m_assetServer = value; }
    }

    public GameObject mainCamera;

    private string[] coreSystems =
    {
        "Managers/TimeMgr",
    };

    private static GameCore s_instance;
    /// <summary>
    /// Null until Awake has assigned s_instance, so callers that run earlier must handle null.
    /// </summary>
    public static ConfigCache CachedConfig
    {
        get { return s_instance==null ? null : s_instance.m_configCache; }
    }

    /// <summary>
    /// Used both as the Resources text asset loaded in Awake and as the file name SaveBuiltinConfig
    /// writes back under Assets/Resources.
    /// </summary>
    private const string BuiltinConfigName = "builtin_config";
    /// <summary>
    /// Asset name looked up inside the PrefabName bundle by LoadUpdatableConfig, not in Resources.
    /// </summary>
    private const string UpdatableConfigName = "config";
    /// <summary>
    /// Filled first from the built-in file during Awake, then loaded again from the updatable file
    /// after the resource update, so any value read before that second load comes only from the
    /// built-in file.
    /// </summary>
    public static Configurations Configuration
    {
        get { return s_configurations; }
    }

    /// <summary>
    /// Key/value copy of the built-in file, set only when that file loaded in Awake; it stays null
    /// if the file was missing.
    /// </summary>
    private static Dictionary<string, string> s_builtinConfigDct;

    // files and resources for preload
    private static string[] PRELOAD_ASSETBUNDLES =
    {
        LocalizationName,
        PrefabName, // add on 2016/7/28 for fix login out closed prefab issue
        RegionName,
        TextureName,
        "animationdata",
    };
    /// <summary>
    /// Passed to ResourceMgr.Init, while the longer preload list goes to BeginPreload later;
    /// PrefabName is in both because LoadUpdatableConfig reads the updatable config from that
    /// bundle.
    /// </summary>
    private static string[] ESSENTIAL_ASSETBUNDLES =
    {
        PrefabName,
    };
    
    // startup config file
	static Configurations s_configurations = new Configurations();

    public static GameCore Instance
    {
        get
        {
            return s_instance;
        }
    }

    private FPSDisplay m_fpsDrawer;

    /// <summary>
    /// Reports true when no GameCore exists yet or any more, so callers treat a missing instance as
    /// quitting.
    /// </summary>
    public static bool IsQuiting
    {
        get { return s_instance == null ? true : s_isQuiting; }
    }
    static bool s_isQuiting = false;

    /// <summary>
    /// Becomes true only at the very end of StartGameManagers; it stays false if startup quits
    /// early or never gets past the version wait.
    /// </summary>
    public bool IsReady { get; private set; }

    void Awake()
    {
        // Set before anything else so that the static accessors work for code called from the rest
        // of Awake.
        s_instance = this;

        DontDestroyOnLoad(gameObject);
        this.IsReady = false;

        LogReflector.Instance.Init();
        NotificationMgr.RegisterEvents();

        this.UseSceneMainCamera();

        // Setup/Initialize User manager
        m_userMgr = new UserMgr();

        m_consoleMgr = new ConsoleMgr();
        m_consoleMgr.ConnectToLog();

        // Loads the built-in config into s_configurations; it must run before the asset server and
        // log level below are read from Configuration.
        ShowAssistant();

        this.m_assetServer = Configuration[OStringKeys.KEY_UPDATE_SERVER];

		GameUI.Init();

        KeepDisplayContent();

        // The FPS component is optional; when present, its enabled state comes from the value
        // saved in PlayerPrefs.
        m_fpsDrawer = GetComponent<FPSDisplay>();
        if(m_fpsDrawer != null)
        {
            m_fpsDrawer.enabled = this.DisplayFPS;
        }

        // Log level defaults to 0 when the key is absent.
        DebugUtility.LogLevel = Configuration.GetInt(OStringKeys.KEY_LOG_LEVEL, 0);
    }

    void Update()
    {
        UpdateMenu();
    }

    void KeepDisplayContent()
    {
        // Keeps the screen on during play; AllowDisplayDim hands control back to the system
        // setting on pause and quit.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
    }

    void AllowDisplayDim()
    {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;
    }

    /// <summary>
    /// Debug builds report the live Time.timeScale; any other build always reports 1.
    /// </summary>
    public static float BaseTimescale
    {
        get
        {
            if (Debug.isDebugBuild)
            {
                return Time.timeScale;
            }
            return 1.0f;
        }
    }

    /// <summary>
    /// Saves the current scale so that Resume can restore it. A second Pause without a Resume is
    /// ignored, so the saved value is not overwritten with 0. Example: scale 1.5 → Pause stores 1.5
    /// and sets 0 → Resume sets 1.5 again.
    /// </summary>
    static public void Pause()
    {
        if( s_paused )
        {
            Debug.LogWarning("Even does not pause again!");
            return;
        }
        
        s_originalTimeScale = Time.timeScale;
        Time.timeScale = 0;
        s_paused = true;
    }

    /// <summary>
    /// Only undoes an earlier Pause; without one it warns and leaves the time scale alone.
    /// </summary>
    static public void Resume()
    {
        if( !s_paused )
        {
            Debug.LogWarning("Even does not resume!");
            return;
        }

        Time.timeScale = s_originalTimeScale;
        s_paused = false;
    }

    static float s_originalTimeScale = 0;
    static bool s_paused = false; // is game paused?

    /// <summary>
    /// On going to the background, the display may dim unless a cinematic is playing, and local
    /// notifications are posted. On return they are cancelled and the screen is kept awake again.
    /// </summary>
    void OnApplicationPause(bool pauseStatus)
    {
        if(pauseStatus) {
            if (!CinematicMgr.Instance.IsPlaying)
            {
                AllowDisplayDim();
            }
            NotificationMgr.PostNotifications();
        }
        else  {
            KeepDisplayContent();
            NotificationMgr.CancelNotifications();
        }
    }

    void OnApplicationQuit()
    {
        // Once this is set, IsQuiting reports true even though the instance still exists.
        s_isQuiting = true;
        AllowDisplayDim();
    }

    /// <summary>
    /// Unity runs a started coroutine up to its first yield at once, so CheckLatestVersion sets
    /// m_versionCheckInProgress before StartGameManagers begins. The later wait on that flag
    /// therefore cannot pass before the check has started, which is why the order of these two
    /// calls matters.
    /// </summary>
    public void StartGameCore()
    {
        StartCoroutine(CheckLatestVersion());
        StartCoroutine(StartGameManagers());
    }

    /// <summary>
    /// Each phase sets m_startStep and a localized description for the loading screen, then yields
    /// two frame ends before its next block of synchronous work so the new description can be
    /// drawn. Any wait on a manager polls its flag once per frame.
    /// </summary>
    IEnumerator StartGameManagers()
    {
        var mark1 = DebugUtility.Now;

        this.m_startStep = 0;
		ResourceMgr resourceMgr = ResourceMgr.Create();
		this.m_startStep++;
        this.m_stepDescription = ScriptLocalization.Get("Loading_Screen/Waiting_For_Resource_Manager");

        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();
        // Defaults when keys are absent: built-in resources on, a 15-second init timeout, 1
        // thread, preload mode 2.
        resourceMgr.UseBuiltinRes = Configuration.GetBool(OStringKeys.KEY_USE_BUILTIN_RES, true);
        resourceMgr.Init(
            Configuration.GetFloat(OStringKeys.KEY_RESMGR_INIT_TIMEOUT, 15f),
            Configuration.GetInt(OStringKeys.KEY_RESMGR_THREAD_COUNT,1),
            Configuration.GetInt(OStringKeys.KEY_RESMGR_PRELOADMODE,2),
            ESSENTIAL_ASSETBUNDLES);
        while(resourceMgr.IsStarting)
        {
            yield return null;
        }

        {
			// The asset server URL is the configured update server with Platform appended, e.g. a
			// configured "X/" becomes "X/AnyPlatform".
			string assetServer = this.AssetServer + Platform;
            
			string name = ONetworkClient.Instance.ServerAddr;
			// Drops everything from the last colon of the game server address, then appends
			// Platform; "host:8080" becomes "hostAnyPlatform".
			string logServer = name.Substring(0, name.LastIndexOf(":")) + Platform;           

			resourceMgr.BeginUpdate(assetServer, Configuration[OStringKeys.KEY_INITIAL_RES_VERSION], logServer);
            while(resourceMgr.IsUpdating)
            {            
                yield return null;
            }
        }

        // The initialize phase runs only when the config turns it on (default off).
        if(Configuration.GetBool(OStringKeys.KEY_RESMGR_AUTOINITIALIZE, false))
        {
			resourceMgr.BeginInitialize();

            while(resourceMgr.IsInitializing)
            {
                yield return null;
            }
		}

		resourceMgr.BeginPreload(PRELOAD_ASSETBUNDLES);
        while(resourceMgr.IsPreloading)
        {
            yield return null;
	    }

        // After preloading, the manager is also polled until it reports the whole run as done, and
        // only then is Success read.
        while(!resourceMgr.IsDone)
	    {
	        yield return null;
	    }
        
        // A failed resource run stops the game only when the fallback flag is on; otherwise
        // startup continues with the resources it has.
        if(!resourceMgr.Success)
        {
            if(Configuration.GetBool(OStringKeys.KEY_RESMGR_FALLBACK_ON_FAILURE, false))
            {
                GameCore.Exit();
                yield break;
            }
        }
        
        // The localization prefab is replaced from the bundle only when the built-in resources are
        // not reported up to date.
        if(!resourceMgr.IsBuiltinResUpToDate)
        {
            yield return StartCoroutine(UpdateLocalization());
        }
            
        this.m_startStep++;
        this.m_stepDescription = ScriptLocalization.Get("Loading_Screen/Waiting_For_Config_Loading");

        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();
        // This reads the updatable config from the prefab bundle into the same
        // Configurations already filled from the built-in file, so it must run after the resource
        // update and before any of the settings below are read.
        LoadUpdatableConfig();
        
        // Game config is loaded only after the updatable overlay, so it sees the merged settings.
        Configuration.LoadGameConfig();

        // Defaults include a 15-second request timeout, 15 client threads and a 2-second API retry
        // interval.
        ONetworkClient.Init(
            Configuration.GetBool(OStringKeys.KEY_NETWORKCLIENT_TIMEOUT_MECH, true),
            Configuration.GetBool(OStringKeys.KEY_NETWORKCLIENT_FREQUENCY_MECH, true),
            Configuration.GetFloat(OStringKeys.KEY_CLIENT_REQ_TIMEOUT, 15f), 
            Configuration.GetInt(OStringKeys.KEY_CLIENT_THREAD_COUNT, 15),
            Configuration.GetFloat(OStringKeys.KEY_SERVER_TIME_CHANGE_TOLERANCE, 20f),
            Configuration.GetFloat(OStringKeys.KEY_SERVER_LOW_RESPOND_TIME, 3f),
            Configuration.GetFloat(OStringKeys.KEY_API_RETRY_INTERVAL, 2f),
            Configuration.GetBool(OStringKeys.KEY_IS_HTTPHOST_SAMEAS_PING, true));
        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();
        // The quality levels and the console's completion list are read from the chaos bundle, which
        // is not preloaded: it is loaded here and kept.
        yield return StartCoroutine(ResourceMgr.LoadAssetBundle(CommonDef.AB_CHAOS, CommonDef.AB_CHAOS));
        // The resolution selector must exist before qualities load; the resolution switch runs as
        // a nested coroutine only when the selector says one is needed.
        ResolutionSelector.Create();
        GameQualities.Load();
        if(ResolutionSelector.Instance != null
            && ResolutionSelector.Instance.IsSwitchRequired)
        {
            yield return StartCoroutine(ResolutionSelector.Instance.SwitchResolutionProcess());
        }

        TipMgr.Init();

        // The purchase provider's debug mode defaults to off.
        OIap.Register(new StandaloneIapServiceProvider(Configuration.GetBool(OStringKeys.KEY_IAP_DEBUG_MODE, false)));
        
        this.m_startStep++;
        // With the flag on, the Ixnelix service is set up; otherwise only the BI switch is
        // applied. The later wait on OIxnelix.IsReady is made in both cases.
        if(Configuration.GetBool(OStringKeys.KEY_USE_FUN_IAP_WXF,true))
        {
            this.m_stepDescription = ScriptLocalization.Get("Loading_Screen/Enable_Local_IAP_Service");
            
            yield return new WaitForEndOfFrame();
            // Keys default to empty strings when absent; dev and advertise modes default to on.
            OIxnelix.Init(Configuration.Get(OStringKeys.KEY_IXNELIX_GAMEKEY, string.Empty),
                Configuration.Get(OStringKeys.KEY_CLIENT_SECRET, string.Empty),
                Configuration.Get(OStringKeys.KEY_FLURRY_KEY, "<FLURRY_API_KEY>"),
                Configuration.GetBool(OStringKeys.KEY_DEV_MODE, true),
                Configuration.GetBool(OStringKeys.KEY_ADVERTISE_MODE, true));
        }
        else
        {
            OBi.Enabled = Configuration.GetBool(OStringKeys.KEY_BI_ENABLED, true);
        }

        this.m_startStep++;
        this.m_stepDescription = ScriptLocalization.Get("Loading_Screen/Enable_Network_Service");

        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();
        GlobalConfig.Instance.Initialize();

        // If a core system prefab fails to load or instantiate, the app quits and this coroutine
        // ends with IsReady still false.
        if(!SetupCoreSystem())
        {
            Debug.LogError("Brush Game File Failed");
            Application.Quit();
            yield break;
        }
        this.m_startStep++;
        this.m_stepDescription = ScriptLocalization.Get("Loading_Screen/Loading_Related_Resources");

        yield return new WaitForEndOfFrame();

        yield return new WaitForEndOfFrame();
        // Real time spent in each of the next four groups of Init calls is logged, and
        // totalStepTime sums them for the last of these logs.
        float stepStart = Time.realtimeSinceStartup;
        float totalStepTime = 0f;
        PreCalcClient.Init();
        SoundMgr.Initialize();
        BackgroundMusicMgr.Initialize();
        m_userMgr.Init();
        LootMgr.Init();
        CampaignMgr.Init();
        StoreMgr.Init();
        PremiumShopMgr.Init();
        PvpMgr.Init();

        CharacterDef.Init();
        this.m_startStep++;

        var servicesTime = Time.realtimeSinceStartup - stepStart;
        totalStepTime += servicesTime;
        Debug.Log("@janedoe resmgr=" + servicesTime.ToString());

        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        stepStart = Time.realtimeSinceStartup;
        HeroMgr.Init();

        this.m_startStep++;
        var heroesTime = Time.realtimeSinceStartup - stepStart;
        totalStepTime += heroesTime;
        Debug.Log("@janedoe hero=" + heroesTime.ToString());

        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        stepStart = Time.realtimeSinceStartup;

        PlayerMgr.Init();
        
        BuildingBehavior.Init();
        ManorMgr.Init();
        ManorUnitMgr.Init();
        ItemMgr.Init();
        RuneMgr.Init();
        AbilityDataGrowthMod.Init();
        AbilityDataStatMod.Init();
        AbilityDataBehaviorFXPack.Init();
        AbilityDataPayloadFXPack.Init();
        AbilityDataFXPack.Init();
        AbilityDataBehavior.Init();
        AbilityDataPayload.Init();
        AbilityData.Init();
        DungeonMgr.Init();
        CombatMgr.Instance.Init();
        CrusaderMgr.Init();
        PlayerBuffMgr.Init();
        TimelyTriggerMgr.Init();
        // Campaign setup is split: Init runs in the earlier group, and InitItemLink runs only
        // after ItemMgr and the other data managers have been initialized.
        CampaignMgr.InitItemLink();

        this.m_startStep++;

        var managersTime = Time.realtimeSinceStartup - stepStart;
        totalStepTime += managersTime;
        Debug.Log("@janedoe DungeonMgr=" + managersTime.ToString());

        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();
        stepStart = Time.realtimeSinceStartup;

        QuestMgr.Instance.Initialize();
        TutorialMgr.Initialize();
        GameEventMgr.Instance.Initialize();
        ClientContext.Instance.Init();
        ArmoryMgr.Init();
        DailyLoginMgr.Instance.Init();
        QuestionnaireMgr.Instance.Initialize();

        this.m_startStep++;
        this.m_stepDescription = ScriptLocalization.Get("Loading_Screen/Loading_Sound_Effect");

        var questsTime = Time.realtimeSinceStartup - stepStart;
        totalStepTime += questsTime;
        Debug.Log(@"@janedoe temprealtime1=" + questsTime.ToString()+@"zz,zz2="+totalStepTime.ToString());

        yield return new WaitForEndOfFrame();
        yield return new WaitForEndOfFrame();

        var elapsed = DebugUtility.Now - mark1;

        // Waits for CheckLatestVersion, including any optional prompt the player must dismiss. For
        // a forced update the prompt loop keeps that coroutine running, so this wait does not end.
        while(m_versionCheckInProgress)
        {
            yield return null;
        }

        if(m_needForcedUpdate)
        {
            Debug.LogWarning("VERSION too OLD while waiting NGUI Init===\n");
        }
        else
        {
            bool doneVersionProcessing = false;
            // The Ixnelix-service description is shown only if the service is not ready on the
            // first check. In that case, once it is ready, the upgrade text is shown for the
            // prompting interval (default 1 second) before continuing.
            while(!OIxnelix.IsReady)
            {
                if(!doneVersionProcessing)
                {
                    this.m_stepDescription = ScriptLocalization.Get("Loading_Screen/Enable_Local_IAP_Service"); 
                    doneVersionProcessing = true;
                }
                yield return null;
            }

            if(doneVersionProcessing)
            {
                this.m_stepDescription = ScriptLocalization.Get("Loading_Screen/Upgrade_to_the_Latest_Version");

                yield return new WaitForSeconds(Configuration.GetFloat(OStringKeys.KEY_VERSION_PROMPTING_INTERVAL, 1f));
            }

            // The last steps run in order: client control is told startup finished, leftover
            // notifications are cancelled, network responses are let through, and IsReady is set.
            ClientControl.Instance.OnGameCoreReady();

            NotificationMgr.CancelNotifications();

            ONetworkClient.Instance.CanProcessResponse = true;
            this.IsReady = true;
        }
    }

    /// <summary>
    /// Loads the localization bundle and, if it holds the localization prefab, destroys the
    /// built-in one and empties the I2 source list before instantiating the bundled copy, which
    /// persists across scenes. The bundle is unloaded once the copy exists. If the asset is
    /// missing, the built-in localization is kept.
    /// </summary>
    IEnumerator UpdateLocalization()
    {
        yield return StartCoroutine(ResourceMgr.LoadAssetBundle(LocalizationName, LocalizationName));
        UnityEngine.GameObject localizationObject = ResourceMgr.Load(LocalizationName, GameLauncher.LOCALIZATION, typeof(GameObject), true) as GameObject;
        if(localizationObject == null) {
            Debug.LogWarning("Asset " + GameLauncher.LOCALIZATION + " in " + LocalizationName + " is missing!");
        }
        else
        {       
            GameLauncher.DestroyBuiltinLocalization();
            I2.Loc.LocalizationManager.Sources.Clear();

            UnityEngine.GameObject newLocalization = GameObject.Instantiate(localizationObject) as UnityEngine.GameObject;
            newLocalization.name = localizationObject.name;
            DontDestroyOnLoad(newLocalization);

            ResourceMgr.UnloadAssetBundle(LocalizationName, LocalizationName);

            if(Debug.isDebugBuild)
            {
                Debug.Log("\nLoad External Localization Sucessful!\n");
            }
        }
    }

    /// <summary>
    /// Instantiates each core system path from Resources under this object, named after its path
    /// and kept across scenes. It returns false at the first path that fails to load or
    /// instantiate; instances made before that remain.
    /// </summary>
    bool SetupCoreSystem()
    {
        Transform dad = gameObject.transform;
        foreach(string coreSystem in coreSystems) {
            UnityEngine.Object manager = Resources.Load(coreSystem, typeof(UnityEngine.GameObject));
            if(manager == null) {
                Debug.LogError("Core System resource Can Not Load out! " + coreSystem);
                return false;
            }
            GameObject go = UnityEngine.Object.Instantiate(manager) as GameObject;

            if(go == null) {
                Debug.LogError("Core System scene Can Not Start! " + coreSystem);
                return false;
            }
            go.name = coreSystem;
            DontDestroyOnLoad(go);
            go.transform.parent = dad;
        }

        return true;
    }

	public static void Exit()
	{
		Application.Quit();
	}

	/// <summary>
	/// With a positive delay (default 1500 ms), asks the Android activity's restartGameCore method
	/// to relaunch after that many milliseconds, then quits. With zero or less it only quits.
	/// </summary>
	public static void Restart()
	{
        int restartDelayMilliseconds = Configuration.GetInt(OStringKeys.KEY_RESTART_DELAY, 1500);
        if(restartDelayMilliseconds > 0)
        {
	        var unityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
    		var unityActivity = unityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
    		unityActivity.Call("restartGameCore", restartDelayMilliseconds);
        }

        Application.Quit();
	}

	/// <summary>
	/// Returns the whole text of a Resources TextAsset, or logs a warning and returns defaultValue
	/// when no such asset exists.
	/// </summary>
	public static string GetConfig(string cfgFile, string defaultValue = "")
	{
		var txt = Resources.Load<TextAsset>(cfgFile);
		if(txt == null)
		{
			UnityEngine.Debug.LogWarning(String.Format("當前沒有配置文件【{0}】,使用默認值：{1}",cfgFile,defaultValue));
			return defaultValue;
		}
		return txt.text;
	}

    /// <summary>
    /// Parses the built-in file twice: into s_configurations for typed lookups and into
    /// s_builtinConfigDct for SaveBuiltinConfig. A missing file returns early and leaves both
    /// untouched.
    /// </summary>
    static private void ShowAssistant()
    {
        TextAsset txt = Resources.Load(BuiltinConfigName, typeof(TextAsset)) as TextAsset;
        if(txt == null)
        {
            Debug.LogWarning("May cause ERROR, Can Not Load out Config File! ");
            return;
        }
        else
        {
            if(Debug.isDebugBuild)
            {
                Debug.Log("Load Config File Sucessful!");
            }
		    if(!s_configurations.Load(txt.text))
		    {
				Debug.LogWarning("May cause ERROR, Config File Format Incorrect! ");
			}

            s_builtinConfigDct = PropertyFile.ReadString(txt.text);
        }

        if(Debug.isDebugBuild)
        {
            Debug.Log("Assistant Startup");
        }
    }

    /// <summary>
    /// Needs s_builtinConfigDct from Awake. An existing key is removed first so Add replaces its
    /// value, then the whole dictionary is written to the file under the project's Assets/Resources
    /// folder.
    /// </summary>
    public static void SaveBuiltinConfig(string key, string value)
    {
        if(s_builtinConfigDct.ContainsKey(key))
        {
            s_builtinConfigDct.Remove(key);
        }
        s_builtinConfigDct.Add(key, value);
        PropertyFile.Save(string.Format(@"Assets/Resources/{0}.txt", BuiltinConfigName), s_builtinConfigDct);
    }

    /// <summary>
    /// Reads the updatable config from the PrefabName bundle into the same Configurations. A
    /// missing asset returns before any unload, and on success the TextAsset is released once its
    /// text has been parsed.
    /// </summary>
    static private void LoadUpdatableConfig()
    {
        TextAsset txt = ResourceMgr.Load(PrefabName,UpdatableConfigName,typeof(TextAsset),true) as TextAsset;
        if(txt == null)
        {
            Debug.LogWarning("Can Not Load out Config File!\n");
            return;
        }
        else
        {
            if(Debug.isDebugBuild)
            {
                Debug.Log("Load External Config File Sucessful!");
            }
		    if(!s_configurations.Load(txt.text))
		    {
				Debug.LogWarning("Config File Format Incorrect!\n");
			}
        }

        if(Debug.isDebugBuild)
        {
            Debug.Log("SetAssistantParams end!\n");
        }

         // free memory for this bundle asset <= this asset is not used any more
         Resources.UnloadAsset(txt);
    }

    /// <summary>
    /// Stored in PlayerPrefs as the strings "True" or "False"; anything TryParse cannot read counts
    /// as false. The setter also switches the FPS component when it exists.
    /// </summary>
    public bool DisplayFPS
    {
        get 
        { 
            bool ret = false;
            bool.TryParse(PlayerPrefs.GetString(KEY_DISPLAY_FPS, "False"), out ret);
            return ret;
        }
        set 
        {
            if(m_fpsDrawer != null)
            {
                m_fpsDrawer.enabled = value;
            }
            PlayerPrefs.SetString(KEY_DISPLAY_FPS, value.ToString());
        }
    }
    private const string KEY_DISPLAY_FPS = "DisplayFPS";
    
    /// <summary>
    /// Acts only when more than one object is tagged MainCamera: the one assigned in mainCamera is
    /// destroyed and the field then points at the last other camera found. Example: assigned A,
    /// scene holds A and B → A is destroyed and mainCamera becomes B.
    /// </summary>
    private void UseSceneMainCamera()
    {
        GameObject[] mainCameraGameObjs = GameObject.FindGameObjectsWithTag("MainCamera");

        if(mainCameraGameObjs.Length <= 1)
            return;

        GameObject reserveGo = null;
        foreach(GameObject singleCameraGO in mainCameraGameObjs)
        {
            if(mainCamera == singleCameraGO) {
                GameObject.Destroy(singleCameraGO);
                continue;
            }
            reserveGo = singleCameraGO;
        }
        mainCamera = reserveGo;
    }

    public bool TaskHasProgress { get { return true; } }
    /// <summary>
    /// Example: after the config step m_startStep is 2, so progress is 2/9 ≈ 0.22.
    /// </summary>
    public float TaskProgress { get { return m_startStep / (float)TOTAL_START_STEP; } }
    public string TaskDescription { get { return this.m_stepDescription; } }

    private int m_startStep = 0;
    /// <summary>
    /// Must equal the number of m_startStep increments in StartGameManagers, currently nine, so
    /// progress ends at exactly 1.
    /// </summary>
    private const int TOTAL_START_STEP = 9;
    private string m_stepDescription = string.Empty;

    public bool VersionCanContinue { get { return m_versionCanContinue; } set { m_versionCanContinue = value; } }
    /// <summary>
    /// Set by either button callback to end the per-frame wait in ShowVersionNotification.
    /// </summary>
    private bool m_versionMessageConfirmed = false;
    private bool m_needForcedUpdate = false;
    /// <summary>
    /// Ends the prompt loop; only the ignore choice in ReadyToUpdate sets it true.
    /// </summary>
    private bool m_versionCanContinue = false;
    /// <summary>
    /// Filled by ShowVersionNotification and read by OpenUpdateLink when a button is pressed.
    /// </summary>
    private string m_updateLink = null;

    private bool m_versionCheckInProgress = false;
    static public string BundleVersion { get { return Application.version; } }
    /// <summary>
    /// Appended to the asset, log and version check URLs.
    /// </summary>
    static public string Platform { get { return "AnyPlatform"; } }

    /// <summary>
    /// Fetches version JSON from the configured URL and shows an update prompt when the server's
    /// version is newer. It reports one monitoring event and then clears m_versionCheckInProgress,
    /// which StartGameManagers waits on.
    /// </summary>
    IEnumerator CheckLatestVersion()
    {
        float queryStart = DebugUtility.Now;
        float queryEnd = 0f;
        this.m_versionCheckInProgress = true;
        this.m_needForcedUpdate = false;

        float latestVersionTimeout = Configuration.GetFloat(OStringKeys.KEY_VERSION_CHECK_TIMEOUT, 15f);
        bool jsonParsed = false;

        string serverAddr = Configuration.Get(OStringKeys.KEY_VERSION_CHECK_URL, string.Empty);
        if(string.IsNullOrEmpty(serverAddr))
        {
            Debug.Log("Can Not Get Version Info Server");
        }
        else
        {
            // The current second count goes into the query string, so each request URL is
            // different.
            string jsonAddress = string.Format("{0}{1}?v={2}", serverAddr, GameCore.Platform, OUtility.NowSecond);

            WWW www = new WWW(jsonAddress);
            bool timedOut = false;
            // The timeout is measured from queryStart and checked after each frame; on timeout the
            // request is left unfinished and disposed below.
            while(!www.isDone)
            {
                yield return null;
                if(DebugUtility.Now - queryStart > latestVersionTimeout) {
                    timedOut = true;
                    break;
                }
            }
            if(timedOut)
            {
                Debug.LogWarning("Time out for query the latest version !");
            }
            else if(!string.IsNullOrEmpty(www.error))
            {
                Debug.LogWarning("Can Not Get Version Info Server from " + jsonAddress + "\n with error " + www.error + "\n");
            }
            else
            {
                string jsonLatestPhoneInfo = www.text;
                if(string.IsNullOrEmpty(jsonLatestPhoneInfo))
                {
                    Debug.LogWarning("Can Not Get Latest Version Info!");
                }
                else
                {
                    object contentRoot = null;
                    bool jsonValid = true;
                   try
                   {
                        contentRoot = HSMiniJSON.Json.Deserialize(jsonLatestPhoneInfo);
                   }
                   catch(System.Exception e)
                   {
                        Debug.LogWarning("VersionQuery, JSON is wrong\n" + jsonLatestPhoneInfo + "\n"+ e.Message + "\n");
						jsonValid = false;
                   }

                    // The root must be a JSON object. A failed parse leaves contentRoot null, and
                    // the format warning is skipped because the exception was already logged.
                    Dictionary<string, object> dict = contentRoot as Dictionary<string, object>;
                    if(dict == null)
                    {
                        if(jsonValid)
                        {
                            Debug.LogWarning("VersionQuery, JSON Format Error\n" + jsonLatestPhoneInfo + "\n");
                        }
                    }
                    else
                    {
                        // Key "a" is read as the latest client version and key "b" as the update
                        // link; without "a", nothing is compared.
                        string rightVersion = OUtility.GetStringFromDict(dict, "a");
                        if(string.IsNullOrEmpty(rightVersion)) {
                            Debug.LogWarning("Version Check JSON Loading Exception! No Client Version On File!\n" + jsonLatestPhoneInfo + "\n");
                        }
                        else
                        {
                            jsonParsed = true;

                            // version check
                            string localVersion = BundleVersion;
                            // The out argument writes m_needForcedUpdate directly, which
                            // StartGameManagers checks later.
                            if(!IsVersionMatch(rightVersion, localVersion, out m_needForcedUpdate))
                            {
                                #region Handle the Update Link
                                string updateLink = null;
                                updateLink = OUtility.GetStringFromDict(dict, "b");
                                #endregion

                                // pop out update

                                queryEnd = DebugUtility.Now;

                                // The check waits here for the prompt, so m_versionCheckInProgress
                                // stays true until the prompt loop ends.
                                yield return StartCoroutine(ShowVersionNotification(rightVersion, localVersion, m_needForcedUpdate, updateLink));
                            }
                        }
                    }
                }
            }
            www.Dispose();
        }

        // queryEnd is set just before the prompt is shown, so the time reported covers only the
        // query. It does not include how long the player spends on the prompt.
        if(queryEnd == 0) {
            queryEnd = DebugUtility.Now;
        }

        float timelen = queryEnd - queryStart;

        string eventSrc = "VersionInfo";
        string eventResult;
        // Every path that did not parse a version, including a missing URL, an HTTP error or bad
        // JSON, is reported as "Time out".
        if(!jsonParsed)
        {
            eventResult = "Time out";
        }
        else
        {
            eventResult = "OK";
        }
        OIxnelix.TraceServiceMonitoring(eventSrc, eventResult, timelen, 0, 0);
        this.m_versionCheckInProgress = false;
    }

    /// <summary>
    /// Compares the first three parsed components from left to right, and the first difference
    /// decides. If the server's value is greater there, the result is a mismatch, and it is forced
    /// when the difference is in the first or second component. If the local value is greater, the
    /// result is a match. Unparseable input also counts as a match. Examples: 1.3.0 vs 1.2.9 →
    /// mismatch, forced; 1.2.5 vs 1.2.4 → mismatch, not forced; 1.2.0 vs 1.3.0 → match.
    /// </summary>
    public static bool IsVersionMatch(string latestVersion, string localVersion, out bool forcedUpdate) 
    {
        forcedUpdate = false;

        int[] latestValues = OUtility.ParseVersion(latestVersion);
        if(latestValues == null) {
            Debug.LogWarning("Wrong format latestVersion " + latestVersion + "!\n");
            return true;
        }
        int[] localValues = OUtility.ParseVersion(localVersion);
        if(localValues == null) {
            Debug.LogWarning("Wrong format localVersion " + localVersion + "!\n");
            return true;
        }

        bool isMatch = true;
        for(int i = 0; i < 3; ++i)
        {
            if(latestValues[i] == localValues[i]) {
                continue;
            }
            else if(latestValues[i] > localValues[i]) {
                isMatch = false;

                if(i < 2) {
                    forcedUpdate = true;
                }

                break;
            }
            break;
        }
        return isMatch;
    }

    /// <summary>
    /// Lets other code show the same prompt outside the startup check; it does not wait for the
    /// result.
    /// </summary>
    public void StartVersionNotification(string latestVersion, string localVersion, bool forcedUpdate, string updateLink)
    {
        this.m_versionCanContinue = false;
        StartCoroutine(ShowVersionNotification(latestVersion, localVersion, forcedUpdate, updateLink));
    }

    /// <summary>
    /// Falls back to the configured default link when the server gave none. Each pass shows the
    /// prompt, waits frame by frame for a button, and, unless the player chose to continue, waits
    /// the updating interval (default 1 second) before showing it again.
    /// </summary>
    IEnumerator ShowVersionNotification(string latestVersion, string localVersion, bool forcedUpdate, string updateLink)
    {
        if(string.IsNullOrEmpty (updateLink)) {
            updateLink = Configuration.Get(OStringKeys.KEY_DEFAULT_UPDATE_LINK, string.Empty);
        }
        m_updateLink = updateLink;
        m_versionCanContinue = false;

        // The loop ends only through ReadyToUpdate(false). The forced message box calls
        // ConfirmForcedUpdate, which never sets m_versionCanContinue, so a forced prompt is shown again
        // after each interval for as long as the app runs.
        while(!m_versionCanContinue)
        {
            this.m_versionMessageConfirmed = false;
            if(forcedUpdate)
            {
                // 强制更新通知滚动条
                GameUI.MessageBoxTop(
                    string.Format(UIUtility.GetLocal(StringKey.VERSION_UPDATE_MESSAGE_FORCED_FORMAT),
                                  localVersion,
                                  latestVersion),
                    UIUtility.GetLocal(StringKey.VERSION_UPDATE_MESSAGE_FORCED_TITLE),
                    UIUtility.GetLocal(StringKey.VERSION_UPDATE_MESSAGE_BUTTON_UPDATE),
                    ConfirmForcedUpdate,
                    false
                );
            }
            else
            {
                // 非强制更新弹出窗
                GameUI.Prompt(
                    string.Format(UIUtility.GetLocal(StringKey.VERSION_UPDATE_MESSAGE_OPTIONAL_FORMAT),
                                  localVersion,
                                  latestVersion),
                    UIUtility.GetLocal(StringKey.VERSION_UPDATE_MESSAGE_OPTIONAL_TITLE),
                    new Action<bool>(ReadyToUpdate),
                    UIUtility.GetLocal(StringKey.VERSION_UPDATE_MESSAGE_BUTTON_UPDATE),
                    UIUtility.GetLocal(StringKey.VERSION_UPDATE_MESSAGE_BUTTON_IGNORE),
                    false
                );
            }

            while(!m_versionMessageConfirmed)
            {
                yield return new WaitForEndOfFrame();
            }
            if(!m_versionCanContinue)
            {
                yield return new WaitForSeconds(Configuration.GetFloat(OStringKeys.KEY_VERSION_UPDATING_INTERVAL, 1f));
            }
        }
    }

    /// <summary>
    /// Marks the prompt as answered but leaves m_versionCanContinue false, so the loop shows it
    /// again.
    /// </summary>
    private void ConfirmForcedUpdate()
    {
        m_versionMessageConfirmed = true;
        OpenUpdateLink();
    }
    
    /// <summary>
    /// True opens the update link and keeps the loop going; false lets the game continue.
    /// </summary>
    private void ReadyToUpdate(bool yesIsTrue)
    {
        m_versionMessageConfirmed = true;
        if(yesIsTrue)
        {
            OpenUpdateLink();
        }
        else
        {
            m_versionCanContinue = true;
        }
    }

    /// <summary>
    /// An empty link or the literal "OAppStore" opens the store page for this app's bundle
    /// identifier; any other value is opened as a URL.
    /// </summary>
    private void OpenUpdateLink()
    {
        if(string.IsNullOrEmpty(m_updateLink) || m_updateLink == "OAppStore")
        {
            NPBinding.Utility.OpenStoreLink(Application.bundleIdentifier);
        }
        else
        {
            Application.OpenURL(m_updateLink);
        }
    }

    /// <summary>
    /// Called every frame from Update. Escape, which Unity also reports for the Android back
    /// button, opens the quit prompt only when none is open and CanPromptQuit allows it.
    /// </summary>
    void UpdateMenu() 
    {
        if(Input.GetKeyDown(KeyCode.Escape) && !m_promptingQuit)
        {
            if(CanPromptQuit())
            {
                PromptToQuit();
            }
        }
    }

    /// <summary>
    /// Blocks the prompt unless the UI is at a root screen, no prompt is showing and no tutorial
    /// lesson is running. On the user screen, any open dialog or the chat panel blocks it. On the
    /// campaign screen, region view blocks it. On the home screen it is allowed only while the
    /// troop school dialog is the current dialog. Other screens have no extra rule.
    /// </summary>
    bool CanPromptQuit()
    {
        if(!GameUI.IsRootScreen)
            return false;

        if(GameUI.IsPrompting)
            return false;

        if(TutorialMgr.InLessoning)
            return false;

        var screenName = GameUI.CurrentScreen;

        // To force the quit prompting should not be popped in these screens
        string curDialogName = GameUI.GetCurDialogName();

        switch(screenName)
        {
            case kUsrScreen:
            {
                if(curDialogName != null)
                    return false;

                if (GameUI.Common.ChatPanelActive)
                    return false;

                break;
            }
            case kCampaignScreen:
            {
                if (CampaignMgr.Instance.IsRegionView)
                {
                    return false;
                }
                break;
            }
        	case kHomeScreen:
            {
                if(curDialogName != UIStringDef.TROOPSCHOOL_DIALOG)
                {
                    return false;
                }
                break;
            }
        }

        return true;
    }

    /// <summary>
    /// The prompting flag is set only when the dialog opened or was queued, so a rejected open lets
    /// a later Escape try again.
    /// </summary>
    static public void PromptToQuit()
    {
        var ret = GameUI.Prompt(
                    UIUtility.GetLocal(StringKey.QUIT_PROMPGING_QUIT_MESSAGE),
                    UIUtility.GetLocal(StringKey.QUIT_PROMPGING_QUIT_TITLE),
                    QuitConfirmed);
        if(ret == GameUI.OpenDialogResult.Success || ret == GameUI.OpenDialogResult.Queued)
        {
            m_promptingQuit = true;
        }
    }

    /// <summary>
    /// Either answer clears the flag so Escape can prompt again; only yes exits.
    /// </summary>
    static void QuitConfirmed(bool yes)
    {
        m_promptingQuit = false;
        if(yes)
        {
            Exit();
        }
    }

    /// <summary>
    /// Shared by the static PromptToQuit and QuitConfirmed and read by UpdateMenu to avoid stacking
    /// quit prompts.
    /// </summary>
    static bool m_promptingQuit = false;
}
