/*
 * Runs an in-game debug panel built with NGUI, where each public OnButton handler performs one
 * developer action: GM requests to the server, toggles for logging, FPS and fullscreen, test
 * dialogs, screens and notifications, or a delayed restart. Start creates one button per
 * GameUserDefineDebugMenu element, stores it in m_userButs by id and hides the menu. Toggling the
 * debug button flips m_on; turning it on runs Progress on the element named by m_layer, and
 * turning it off hides every child. EnterLayer shows only a chosen set of button ids. Init reads
 * the DebugMenuEnabled setting and hides the parent object when the setting is false.
 */
using UnityEngine;
using System.Collections;
using System;
using VoxelBusters.NativePlugins;
using System.Collections.Generic;
using I2.Loc;

public class GameDebugMenu : MonoBehaviour
{
    /// <summary>
    /// Seconds to wait before QuitGame runs after a reset, tutorial or memory-class change; the
    /// reset message also prints it, so 3f shows as "3".
    /// </summary>
    const float QUIT_DELAY = 3f;

    /// <summary>
    /// Optional; FilterSort sets its defaultColor to the On or Off colour to show whether a layer
    /// is open.
    /// </summary>
    public UIButton buttonDebug;
    public Color buttonDebugColorOn = Color.white;
    public Color buttonDebugColorOff = Color.white;

    /// <summary>
    /// Instantiated once per user-defined element and must carry a GameUserDefineDebugButton,
    /// because InitUserButton calls Regeister on the component it finds.
    /// </summary>
    public GameObject button_user_prefab;

    /// <summary>
    /// Parent of the buttons for elements whose IsLayer is true; GridChildVisual and GridReposition
    /// also act on it, alongside this object.
    /// </summary>
    public UIGrid root_grid;

    /// <summary>
    /// The parent must be captured before Init and OnEnable can hide it or change its layer.
    /// Elements are initialised before InitUserButton enumerates them, and the menu always starts
    /// closed.
    /// </summary>
    void Start()
    {
        if (transform != null && transform.parent != null)
        {
            m_parentObject = transform.parent.gameObject;
        }
        GameUserDefineDebugMenu.Init();
        InitUserButton();

        SetDebugMenus(false);

        if (m_parentObject != null) NGUITools.SetLayer(m_parentObject.gameObject, 18);
     }

    /// <summary>
    /// m_on is the open state flipped by the debug button; m_layer names the element whose Progress
    /// runs when the menu opens, set to "&lt;General&gt;" after the buttons are built and changed
    /// by EnterLayer.
    /// </summary>
    bool m_on = false;
    string m_layer = null;

    /// <summary>
    /// fodbidDebugTotal is true unless the DebugMenuEnabled setting is true (missing counts as
    /// false). OnEnable is called directly so the parent is hidden at once, even when this
    /// component is already enabled.
    /// </summary>
    public void Init()
    {
        fodbidDebugTotal = !GameCore.Configuration.GetBool("DebugMenuEnabled", false);
        if(m_parentObject != null && !fodbidDebugTotal) NGUITools.SetLayer(m_parentObject.gameObject, 31);
        OnEnable();
    }

    /// <summary>
    /// Keyed by element Id; a repeated Id overwrites the earlier entry, while the earlier child
    /// object stays in the hierarchy.
    /// </summary>
    Dictionary<string, GameUserDefineDebugButton> m_userButs;
    GameObject m_parentObject;

    bool fodbidDebugTotal = false;

    /// <summary>
    /// Unity calls this on each enable, so re-enabling the menu hides the parent again while
    /// debugging is forbidden; before Init the flag is false and nothing happens.
    /// </summary>
    void OnEnable()
    {
        if (fodbidDebugTotal && m_parentObject != null)
        {
            NGUITools.SetActive(m_parentObject, false);
        }
    }

    public void OnButtonMenuDebugClick()
    {
        m_on = !m_on;

        SetDebugMenus(m_on);
    }

    /// <summary>
    /// Empty or unknown ids do nothing; otherwise the element's Progress receives this menu, so it
    /// can call back into methods such as EnterLayer.
    /// </summary>
    public void OnUserButtonClick(string id)
    {
        if (string.IsNullOrEmpty(id))
        {
            return;
        }

        GameUserDefineDebugElement ele = GameUserDefineDebugMenu.GetElement(id);
        if (ele == null)
        {
            return;
        }

        ele.Progress(this);
    }

    /// <summary>
    /// Needs a campaign node chosen beforehand in CampaignMgr. The GM argument is
    /// "id=&lt;userId&gt;/&lt;campaignId&gt;", and the player data request that follows pulls the
    /// updated state.
    /// </summary>
    public void OnButtonMenuCurrentCampaignClick()
    {
        string campaign = CampaignMgr.Instance.debugCampaignId;
        if (string.IsNullOrEmpty(campaign))
        {
            GameUI.Message("Debug: should select a campaign node before complete current action.", GameUI.MessageType.Normal);
            return;
        }

        GameUI.Message("Debug: try to finish campaign '" + campaign + "'", GameUI.MessageType.Normal);

        Player player = PlayerMgr.Instance.GetLocalPlayer();
        ONetworkClient.Instance.RequestGm("campaign", "id=" + player.m_userId.ToString() + "/" + campaign);
        PlayerMessage.SendPlayerDataReq(-1);
    }

    public void OnButtonMenuResetClick()
    {
        // Local preferences are wiped before the server reset is requested, and the restart
        // follows after QUIT_DELAY seconds.
        PlayerPrefs.DeleteAll();
        ONetworkClient.Instance.RequestGm("resetbyid", "id=" + PlayerMgr.Instance.GetLocalPlayer().m_userId.ToString());
        Invoke("QuitGame", QUIT_DELAY);
        GameUI.MessageBox(string.Format("All your game data has been reset!\nGame will quit in {0} seconds!", QUIT_DELAY), "RESET");
    }

    /// <summary>
    /// Switch languages.
    /// </summary>
    public void OnButtonMenuLanguageClick()
    {
        // Moves to the next language in the list and wraps around: with [English, French, German],
        // French goes to German and German goes to English. A current language that is not in the
        // list falls back to the first entry, and a single-entry list returns early.
        Debug.Log("SystemLanguage: " + Application.systemLanguage.ToString());
        List<string> languages = LocalizationManager.GetAllLanguages();

        if (languages.Count == 1)
        {
            Debug.LogWarning("There's only one language available: " + languages[0]);
            return;
        }

        foreach (string language in languages)
        {
            Debug.Log("Language found: " + language);
        }

        string newLanguage = null;
        string currentLanguage = LocalizationManager.CurrentLanguage;
        for(int i = 0; i < languages.Count; i++)
        {
            if(currentLanguage == languages[i])
            {
                newLanguage = languages[(i + 1) % languages.Count];
            }
        }

        if (string.IsNullOrEmpty(newLanguage))
        {
            newLanguage = languages[0];
            Debug.LogWarning("Current language is not supported, use first language available: " + newLanguage);
        }

        Debug.Log("CurrentLanguage: " + currentLanguage + " NewLanguage: " + newLanguage);
        LocalizationManager.CurrentLanguage = newLanguage;
    }

    public void OnButtonMenuLogClick()
    {
        GamePanelLog.Visible = !GamePanelLog.Visible;
    }

    public void OnButtonMenuHideUI()
    {
        GameUI.ChangeUIStatus(false);
    }

    public void OnButtonMenuNewStatue()
    {
        RandomHeroSummoned(true);
    }

    public void OnButtonMenuNewHero()
    {
        RandomHeroSummoned(false);
    }

    void RandomHeroSummoned(bool isStatue)
    {
        // Random.Range with int bounds excludes the maximum, so ids run from "Hero_001" to
        // "Hero_021" (for example 7 gives "Hero_007") and star from 1 to 5. Quality is fixed at 1,
        // and the model is taken for that same quality.
        HeroDef def = HeroMgr.GetDef("Hero_" + UnityEngine.Random.Range(1, 22).ToString("d3"));
        if (def == null)
        {
            return;
        }

        UIHeroSummonedInfo info = new UIHeroSummonedInfo();
        info.statue = isStatue;
        info.id = def.id;
        info.name = def.DisplayName;
        info.unitType = def.type;
        info.quality = 1;
        info.model = def.GetModel(1);
        info.star = UnityEngine.Random.Range(1, 6);

        GameUI.OpenDialog("HeroSummoned", info);
    }

    public void OnButtonMenuAddPlayerLevel()
    {
        Player player = PlayerMgr.Instance.GetLocalPlayer();
        PlayerMgr.LevelStaticInfo cur = PlayerMgr.Instance.GetLevelStaticInfo(player.level);
        if(cur == null)
        {
            return;
        }
        // Treats player.exp as a running total and subtracts each earlier level's exp to get
        // progress within the current level; the request adds cur.exp minus that progress. For
        // example, at level 3 with exp 250 and earlier levels of 100 and 120, progress is 30, so
        // cur.exp 150 requests 120.
        int offset = player.exp;
        for (int i = 1; i < player.level; ++i)
        {
            offset -= PlayerMgr.Instance.GetLevelStaticInfo(i).exp;
        }
        offset = (cur.exp - offset);

        ONetworkClient.Instance.RequestGm("addplayerxp", "id=" + player.m_userId.ToString() + "/" + offset);
        PlayerMessage.SendPlayerDataReq(-1);
    }

    public void OnButtonMenuConsole()
    {
        GameUI.OpenDialog("Console");
    }

    /// <summary>
    /// -99 marks the level as not yet captured; the first press stores the current
    /// DebugUtility.LogLevel so later presses can restore it.
    /// </summary>
    int m_originalLogLevel = -99;
    public void OnButtonMenuLogSwitch()
    {
        if (m_originalLogLevel == -99)
        {
            m_originalLogLevel = DebugUtility.LogLevel;
        }

        // While the level equals the stored original it is switched to 4 and reported as off; any
        // other value is put back to the original and reported as on.
        if (DebugUtility.LogLevel == m_originalLogLevel)
        {
            DebugUtility.LogLevel = 4;
            GameUI.Message("Log [FF0000]Off", GameUI.MessageType.Normal);
        }
        else
        {
            DebugUtility.LogLevel = m_originalLogLevel;
            GameUI.Message("Log [00FF00]On", GameUI.MessageType.Normal);
        }
    }

    /// <summary>
    /// Flips the tutorial debug switch and restarts after QUIT_DELAY; when TutorialMgr has no
    /// instance it only shows the message and restarts.
    /// </summary>
    public void OnButtonMenuTutorial()
    {
        if (TutorialMgr.Instance == null)
        {
            Invoke("QuitGame", QUIT_DELAY);
            GameUI.MessageBox(string.Format("Tutorial System not exist!\nGame will quit in 3 seconds!", !TutorialMgr.IsDebugDisable()));
            return;
        }

        TutorialMgr.Instance.DebugDisableSwicth();
        Invoke("QuitGame", QUIT_DELAY);
        GameUI.MessageBox(string.Format("Tutorial Function now is {0}\nGame will quit in 3 seconds!", !TutorialMgr.IsDebugDisable()), "EXIT");
    }

    public void OnButtonMenuReplayShare()
    {
        GamePanelChat.ShareReplay(PlayerMgr.Instance.GetLocalPlayer().m_userId, 1234, "[MyName] VS [Opponent's Name]");
    }

    public void OnButtonMenuFPS()
    {
        GameCore.Instance.DisplayFPS = !GameCore.Instance.DisplayFPS;
    }

    public void OnButtonScheduledTest()
    {
        StoreMgr.Instance.DebugFlyMerchant("ScheduledMerchant1");
        GameUI.Message("Play ScheduledMerchant animaiton");
    }

    public void OnButtonMenuNetworkLog()
    {
        // With no network client the press is ignored; otherwise the flag is flipped and the new
        // state is shown in green or red.
        if (ONetworkClient.Instance == null)
            return;

        ONetworkClient.Instance.LogEnabled = !ONetworkClient.Instance.LogEnabled;
        string msg = "Network Message Log is ";
        string msgState;
        if (ONetworkClient.Instance.LogEnabled)
            msgState = "[00FF00]ENABLED";
        else
            msgState = "[FF0000]DISABLED";
        GameUI.Message(msg + msgState + "[FFFFFF] now.");
    }

    public void OnButtonMenuReportProfiler()
    {
    }

    public void OnButtonMenuClearProfiler()
    {
    }

    public void OnButtonMenuUploadProfiler()
    {
        DebugUtility.UploadProfilerInfo();
    }

    public void OnButtonMenuLocalNotification()
    {
        // Schedules a single, non-repeating local notification 15 seconds ahead through NPBinding;
        // an empty returned id counts as failure.
        int seconds = 15;
        IDictionary userInfo = new Dictionary<string, string>();
        userInfo["data"] = "custom data";

        // iOS Specific
        CrossPlatformNotification.iOSSpecificProperties iOSProperties = new CrossPlatformNotification.iOSSpecificProperties();
        iOSProperties.HasAction = true;
        iOSProperties.AlertAction = "alert action";

        // Android Specific
        CrossPlatformNotification.AndroidSpecificProperties AndroidProperties = new CrossPlatformNotification.AndroidSpecificProperties();
        AndroidProperties.ContentTitle = "content title";
        AndroidProperties.TickerText = "ticker ticks over here";
        AndroidProperties.LargeIcon = "NotificationIcon.png";

        // Common to all platforms
        CrossPlatformNotification notification = new CrossPlatformNotification();
        notification.AlertBody = "alert body";
        notification.FireDate = System.DateTime.Now.AddSeconds(seconds);
        notification.RepeatInterval = eNotificationRepeatInterval.NONE;
        notification.SoundName = "Notification.mp3";
        notification.UserInfo = userInfo;
        notification.iOSProperties = iOSProperties;
        notification.AndroidProperties = AndroidProperties;

        string id = NPBinding.NotificationService.ScheduleLocalNotification(notification);
        if (string.IsNullOrEmpty(id))
        {
            GameUI.Message("Local Notification schedule failed.", GameUI.MessageType.Error);
        }
        else
        {
            // Only format argument {1}, the seconds, appears in the text, so the id is not shown.
            GameUI.Message(string.Format("A local notification is scheduled in {1} seconds.\nPlease leave the app to see it.", id, seconds), GameUI.MessageType.Success);
        }
    }

    /// <summary>
    /// m_previousScreen is the screen to return to after the loading test;
    /// m_loadingScreenLayoutIndex selects the next loading layout to show.
    /// </summary>
    string m_previousScreen = null;
    int m_loadingScreenLayoutIndex = 0;

    public void OnButtonMenuTestLoadingScreen()
    {
        // The screen is recorded only when the current screen is not Loading, so repeated presses
        // keep the first return target.
        if(GameUI.CurrentScreen != "Loading")
        {
            m_previousScreen = GameUI.CurrentScreen;
        }
        
        string layoutName = "normal";

        if(GameUI.Common.screenLoading != null)
        {
            GameScreenLoading.LayoutCfg[] layouts = GameUI.Common.screenLoading.layouts;
            layoutName = layouts[m_loadingScreenLayoutIndex].name;
            // Cycles through the layouts; with 3 layouts, presses show indexes 0, 1, 2, 0.
            m_loadingScreenLayoutIndex = (m_loadingScreenLayoutIndex + 1) % layouts.Length;
        }

        float duration = 5;
        GameUI.SwitchScreen("Loading", true, new UIScreenLoadingPassby(new TestLoadingTask(duration), layoutName));
        GameUI.Message("Switched to loading screen \"[00FFFF]" + layoutName + "[FFFFFF]\" layout.\nThis is for debug purpose.");

        // Any pending close is cancelled first, so the 5-second timer restarts from the latest
        // press. With no recorded screen, no close is scheduled and the loading screen stays.
        if (!string.IsNullOrEmpty(m_previousScreen))
        {
            if (IsInvoking("CloseTestLoadingScreen"))
            {
                CancelInvoke("CloseTestLoadingScreen");
            }

            Invoke("CloseTestLoadingScreen", duration);
        }
    }

    /// <summary>
    /// Clearing the field lets the next test record the current screen again.
    /// </summary>
    void CloseTestLoadingScreen()
    {
        GameUI.SwitchScreen(m_previousScreen);
        m_previousScreen = null;
    }

    public void OnButtonMenuException()
    {
        // Throws from a button handler so the game's handling of an unhandled exception can be
        // observed.
        throw new System.Exception("Test manual exception!");
    }

    public void OnButtonMenuTestLoadCharacter()
    {
        // Starts loading at once and repeats every 2 seconds. Nothing in this class cancels the
        // repeat, so each press adds another repeating call.
        InvokeRepeating("TestLoadCharacter", 0, 2);
    }

    void TestLoadCharacter()
    {
        CharacterLoader.BeginLoad("RIG_HC017_L01", CharacterDef.LoadType.Combat, OnTestLoadCharacterLoaded);
    }

    /// <summary>
    /// Unloads the asset and then drops its cache entry, so the next repeat loads the character
    /// again instead of reusing it.
    /// </summary>
    void OnTestLoadCharacterLoaded(GameObject loadedAsset, object passby)
    {
        if(loadedAsset != null)
        {
            CharacterDef.Unload(loadedAsset);
        }

        CharacterDef.RemoveCached("RIG_HC017_L01", CharacterDef.LoadType.Combat);
    }

    public void OnButtonMenuLogout()
    {
        // The message box callback is QuitGame, so confirming the box restarts the game.
        OIxnelix.Logout();
        GameUI.MessageBox("Accout logout, you need to restart the app.", "Logout", null, QuitGame);
    }

    public void OnButtonMenuUserCenter()
    {
        OIxnelix.ShowUserCenter();
    }

    public void OnButtonMenuQuestionnaire()
    {
        WebBrowser.Instance.LoadURL("http://www.google.com", null, null);
    }

    public void OnButtonMenuRestartClick()
    {
        GameCore.Restart();
    }

    public void OnButtonMenuMemoryClassClick()
    {
        // Cycles the forced class through 0 to 3 (stored 3 becomes 0), shows it as
        // DeviceProbe.MemorySizeClass, and restarts after QUIT_DELAY.
        int orign = PlayerPrefs.GetInt("MemorySizeClass", 0);
        orign = ((orign + 1) % 4);
        PlayerPrefs.SetInt("MemorySizeClass", orign);
        GameUI.Message(string.Format("Forced SystemMemoryClass to {0}", (DeviceProbe.MemorySizeClass)orign), GameUI.MessageType.Success);
        Invoke("QuitGame", QUIT_DELAY);
    }

    public void OnButtonMenuAbilityWindowFullscreen()
    {
        UIAbilityWindow.Fullscreen = !UIAbilityWindow.Fullscreen;
        string s = "AbilityWindow Fullscreen {0}";
        string sop;
        if(UIAbilityWindow.Fullscreen)
            sop = "[00FF00]On";
        else
            sop = "[FF0000]Off";
        GameUI.Message(string.Format(s, sop));
    }

    /// <summary>
    /// Restarts through GameCore rather than quitting. It is called by name in several Invoke
    /// calls, so renaming it breaks them.
    /// </summary>
    public void QuitGame()
    {
        GameCore.Restart();
    }

    /// <summary>
    /// Elements whose IsLayer is true go under root_grid and the rest under this object; each child
    /// is named "ub_" plus the element Id. m_layer ends as "&lt;General&gt;", so the first open
    /// runs that element.
    /// </summary>
    void InitUserButton()
    {
        m_userButs = new Dictionary<string, GameUserDefineDebugButton>();
        foreach (var ele in GameUserDefineDebugMenu.Elements)
        {
            GameObject root = ele.IsLayer ? root_grid.gameObject : this.gameObject;
            GameObject child = NGUITools.AddChild(root, this.button_user_prefab);
            child.name = "ub_" + ele.Id;

            GameUserDefineDebugButton btn = child.GetComponent<GameUserDefineDebugButton>();
            btn.Regeister(ele.Id, this);

            m_userButs[ele.Id] = btn;
        }

        m_layer = "<General>";
    }

    /// <summary>
    /// Toggles every direct child of both this object and root_grid, including children that were
    /// not created from the prefab.
    /// </summary>
    void GridChildVisual(bool on)
    {
        for (int i = 0; i < this.transform.childCount; i++)
        {
            Transform t = this.transform.GetChild(i);
            NGUITools.SetActive(t.gameObject, on);
        }

        for (int i = 0; i < this.root_grid.transform.childCount; i++)
        {
            Transform t = this.root_grid.transform.GetChild(i);
            NGUITools.SetActive(t.gameObject, on);
        }
    }

    /// <summary>
    /// Hides all buttons, records the layer so the next open returns to it, and shows only the
    /// listed ids that have a button, ignoring unknown ids. It then marks the debug button as on
    /// and queues a reposition. m_on is not changed here.
    /// </summary>
    public void EnterLayer(string layer, ICollection<string> eles)
    {
        this.GridChildVisual(false);
        m_layer = layer;
        foreach (var ele in eles)
        {
            if (this.m_userButs.ContainsKey(ele))
            {
                NGUITools.SetActive(this.m_userButs[ele].gameObject, true);
            }
        }

        this.FilterSort(true);
    }

    void SetDebugMenus(bool on)
    {
        // Opening shows nothing directly; only the layer element's Progress decides which buttons
        // appear. If no element matches m_layer, opening does nothing.
        if (on)
        {
            GameUserDefineDebugElement m_layerEle = GameUserDefineDebugMenu.GetElement(m_layer);
            if (m_layerEle != null)
            {
                m_layerEle.Progress(this);
            }
        }
        else
        {
            this.GridChildVisual(false);
            this.FilterSort(on);
        }
    }

    /// <summary>
    /// Invoke with zero delay runs GridReposition on a later frame instead of now, after the
    /// SetActive calls made in this frame.
    /// </summary>
    void FilterSort(bool on)
    {
        if(this.buttonDebug != null)
        {
            this.buttonDebug.defaultColor = (on ? this.buttonDebugColorOn : this.buttonDebugColorOff);
        }
        
        Invoke("GridReposition", 0f);
    }

    /// <summary>
    /// Repositions this object's own UIGrid, if it has one, and root_grid, so that hidden buttons
    /// leave no gaps.
    /// </summary>
    void GridReposition()
    {
        UIGrid grid = this.GetComponent<UIGrid>();
        if(grid != null)
        {
            grid.Reposition();
        }

        if(this.root_grid != null)
        {
            this.root_grid.Reposition();
        }
    }
}
