using System;
using UnityEngine;
using net.velmevel.proto;
using App;

/// <summary>
/// Drives the client from a ready core to the game: it starts the core, logs in once both the core
/// and the sign-in service are ready, loads the player's data, enters the city (or the mode a
/// loader forced) and owns the current game mode. It sits in the core scene beside GameCore.
/// </summary>
public class ClientControl : MonoBehaviour
{
    // Set by GameCoreLoader before the core scene loads.
    public static bool SkipLogin;
    public static GameMode ForceGameMode;
    public static string CustomTag;

    private static ClientControl s_instance;

    public static ClientControl Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// Previous mode, new mode; raised after the new mode's state was entered.
    /// </summary>
    public event Action<GameMode, GameMode> onGameModeChanged;

    private GameMode m_gameMode = GameMode.GAMEMODE_NONE;
    private IClientState m_state;
    private Action m_onChanged;
    private bool m_coreReady;
    private bool m_readyToLogin;
    private bool m_loggingIn;
    private bool m_tutorialStarted;

    public GameMode GameMode
    {
        get { return m_gameMode; }
    }

    /// <summary>
    /// True once the player is logged in and the player's data has arrived.
    /// </summary>
    public bool IsReady { get; private set; }

    void Awake()
    {
        s_instance = this;
        DontDestroyOnLoad(gameObject);
    }

    void Start()
    {
        GameCore.Instance.StartGameCore();
    }

    void Update()
    {
        // The lesson the player's progress calls for starts once the lesson state has arrived
        // (TutorialMgr is ready); Update runs it.
        if (IsReady && TutorialMgr.Instance.IsReady)
        {
            if (!m_tutorialStarted)
            {
                m_tutorialStarted = true;
                TutorialMgr.Instance.StartTutorial();
            }
            TutorialMgr.Instance.UpdateTutorial();
        }
    }

    void OnDestroy()
    {
        if (s_instance == this)
        {
            s_instance = null;
        }
    }

    public void OnGameCoreReady()
    {
        Debug.Log("[ClientControl] game core ready");
        m_coreReady = true;
        ONetworkClient.Instance.onLogin += HandleLogin;
        LevelMgr.Instance.onLoadingEnd += HandleLevelLoaded;
        // Without the sign-in service the login goes ahead as soon as the core is ready.
        if (SkipLogin)
        {
            m_readyToLogin = true;
        }
        TryLogin();
    }

    /// <summary>
    /// The sign-in service is ready (signed in, or sign-in skipped).
    /// </summary>
    public void OnReadyToLogin()
    {
        Debug.Log("[ClientControl] ready to login");
        m_readyToLogin = true;
        TryLogin();
    }

    private void TryLogin()
    {
        if (!m_coreReady || !m_readyToLogin || m_loggingIn || IsReady)
        {
            return;
        }
        m_loggingIn = true;
        Login();
    }

    private void Login()
    {
        // A signed-in account logs in under its id; otherwise under the configured user name.
        var session = OFunplus.Session;
        string user = session != null ? session.GetFpid() : ONetworkClient.Instance.UserName;
        Debug.Log("[ClientControl] login as " + user);
        ONetworkClient.Instance.RequestLogin(user, GameCore.Configuration.Get(OStringKeys.KEY_IXNELIX_GAMEKEY, string.Empty));
    }

    private void HandleLogin(ONetworkClient.Error error, string message)
    {
        switch (error)
        {
            case ONetworkClient.Error.None:
                Debug.Log("[ClientControl] logged in, user id " + ONetworkClient.Instance.UserId);
                PlayerMessage.PlayerDataChanged += HandlePlayerData;
                PlayerMessage.SendPlayerDataReq(-1);
                break;
            case ONetworkClient.Error.Redirect:
                Login();
                break;
            default:
                Debug.LogWarning("[ClientControl] login failed: " + message);
                Invoke("Login", GameCore.Configuration.GetFloat("loginRetryDelay", 3f));
                break;
        }
    }

    private void HandlePlayerData(Player player)
    {
        PlayerMessage.PlayerDataChanged -= HandlePlayerData;
        m_loggingIn = false;
        IsReady = true;
        Debug.Log("[ClientControl] player data of " + player.name + " received");
        // The chat client connects for the player now known (its id and world channel).
        RtmMgr.Instance.RequestInfo(true);

        if (ForceGameMode != GameMode.GAMEMODE_NONE && ForceGameMode != GameMode.GAMEMODE_MANOR)
        {
            ChangeGameMode(ForceGameMode);
        }
        else
        {
            // The city and its home screen.
            ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
        }
    }

    /// <summary>
    /// Leaves the current mode's state and enters the new one. The callback runs once the mode's
    /// level has loaded, or at once for a mode that loads none. False when already in that mode.
    /// </summary>
    public bool ChangeGameMode(GameMode mode, bool showSfx = false, Action callback = null)
    {
        if (mode == m_gameMode)
        {
            return false;
        }
        Debug.Log("[ClientControl] game mode " + m_gameMode + " -> " + mode);

        if (m_state != null)
        {
            m_state.OnExitState();
        }
        GameMode previous = m_gameMode;
        m_gameMode = mode;
        m_state = StateOf(mode);
        m_onChanged = callback;
        if (m_state != null)
        {
            m_state.OnEnterState();
        }
        if (onGameModeChanged != null)
        {
            onGameModeChanged(previous, mode);
        }

        if (m_state == ManorMgr.Instance)
        {
            ManorMgr.Instance.Request(CustomTag);
        }
        else if (m_state == CrusaderMgr.Instance)
        {
            CrusaderMgr.Instance.Requeset(CustomTag);
        }
        else if (mode == GameMode.GAMEMODE_CAMPAIGN && previous != GameMode.GAMEMODE_MANOR)
        {
            // The campaign map stands in the city's level: from the city it opens at once, from
            // elsewhere once the city's level is back.
            LevelMgr.Instance.LoadLevelAsync(ManorMgr.Instance.ManorUrl, OnCampaignLevelLoaded);
        }
        else if (mode == GameMode.GAMEMODE_CAMPAIGN)
        {
            OnCampaignLevelLoaded(false);
            RunOnChanged();
        }
        else
        {
            RunOnChanged();
        }
        return true;
    }

    private static IClientState StateOf(GameMode mode)
    {
        if (mode == GameMode.GAMEMODE_MANOR)
        {
            return ManorMgr.Instance;
        }
        if (mode == GameMode.GAMEMODE_CRUSADER)
        {
            return CrusaderMgr.Instance;
        }
        return null;
    }

    /// <summary>
    /// The campaign node waiting for its map enters its chapter, then opens its screen.
    /// </summary>
    private void OnCampaignLevelLoaded(bool error)
    {
        ContextNodeCampaign.OnCampaignLoadedBegin();
        ContextNodeCampaign.OnCampaignLoadedFinish();
    }

    /// <summary>
    /// What to do once the level being loaded is there.
    /// </summary>
    public void SetOnChangedCallback(Action callback)
    {
        m_onChanged = callback;
    }

    public void TutorialSetScene(GameMode mode)
    {
        ChangeGameMode(mode);
    }

    private void HandleLevelLoaded(string levelName)
    {
        RunOnChanged();
    }

    private void RunOnChanged()
    {
        Action callback = m_onChanged;
        m_onChanged = null;
        if (callback != null)
        {
            callback();
        }
    }

    public void HandleUICommand(string cmd, object[] cmdArgs)
    {
        Debug.LogWarning("[ClientControl] no handler for UI command " + cmd + " in mode " + m_gameMode);
    }
}
