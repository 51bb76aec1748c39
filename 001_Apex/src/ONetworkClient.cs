/*
 * Runs the game's HTTP traffic from one Unity component that survives scene loads. It handles
 * three kinds of request: a login GET that returns session data as JSON, serialized message
 * requests POSTed to a single service address, and a GM command GET. RequestLogin, RequestServer
 * and RequestGm each start a coroutine. WaitForRequest stamps each message with the user id,
 * session id and an increasing index, resends on timeouts, HTTP errors or a resend reply, and
 * queues each decoded MsgSet by its messageIndex. Queued sets are released strictly in index order
 * once CanProcessResponse is true, and HandleResponse either shows an error for a message or
 * passes its body to the matching game handler. Login fills the ids that later headers carry, each
 * successful response's cookie replaces the one sent next, and failures reach callers through
 * onLogin and onError.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;

public class ONetworkClient : MonoBehaviour
{
    // constants

    private const float LOGIN_TIMEOUT_DEFAULT = 10;

    /// <summary>
    /// PlayerPrefs key holding LogEnabled as bool text; the LogEnabled setter writes it and Awake
    /// reads it back with Boolean.TryParse.
    /// </summary>
    private const string LOG_ENABLED_PREF_KEY = "NetworkLogEnabled";

    // headers

    private const string TIMEOUT_STATUS_CODE = "manual_timeout";
    /// <summary>
    /// Error text used in logs and onError when a request was abandoned locally, because a dropped
    /// request has no WWW error of its own.
    /// </summary>
    private const string TIMEOUT_ERROR = "timeout";
    /// <summary>
    /// Status code GetStatusCode returns when a finished request has no STATUS header and the
    /// device reports no network reachability.
    /// </summary>
    private const string NETWORK_NOT_REACHABLE_STATUS_CODE = "no_network";
    private const string UNKNOWN_STATUS_CODE = "";

    /// <summary>
    /// UpdateCookies looks up the response value under this key and stores it in m_headers under
    /// HEADER_KEY_COOKIE, so every later request sends it back.
    /// </summary>
    private const string HEADER_KEY_SET_COOKIE = "SET-COOKIE";
    private const string HEADER_KEY_COOKIE = "COOKIE";

    public static readonly string k_customUserName = "customUserName";
    public static readonly string k_customUserOption = "customUserOption";
    public static readonly string k_customServerAddress = "customServerAddress";
    public static readonly string k_customServerOption = "customServerOption";
    
    // params
    
    private static ONetworkClient s_instance = null;
    /// <summary>
    /// Retry policy defaults, all replaced by Init. They are, in order: seconds before an in-flight
    /// request is abandoned (zero or less turns this off), attempts per failure, total seconds of
    /// retrying before the last attempt is forced, the gap below which a retry is delayed, and that
    /// delay.
    /// </summary>
    private static float s_manualTimeout = 15f;
    private static int s_maxRetryCount = 15;
    private static float s_maxRetryTimeout = 20f;
    private static float s_minRetryWindow = 3f;
    private static float s_retryWindowWait = 2f;
    /// <summary>
    /// Gates TraceService; while false no request timing is reported.
    /// </summary>
    private static bool s_traceServiceEnabled = false;
    /// <summary>
    /// When true, a login response naming a different redirect address switches m_serverAddr and
    /// ends the login with Error.Redirect.
    /// </summary>
    private static bool s_acceptRedirect = false;
    /// <summary>
    /// When true, a request that still fails after its retries asks the player whether to try again
    /// instead of giving up at once.
    /// </summary>
    private static bool s_errorRetryPrompt = false;
    
    // attrs
    
    private bool m_retrying;
    /// <summary>
    /// Identity sent in every request header. The login response fills it; the session id may also
    /// come from the launch arguments read in Awake.
    /// </summary>
    private string m_userId;
    private string m_sessionId;
    /// <summary>
    /// Service address ending in /service.do. Requests are POSTed here, login appends /open, and GM
    /// requests replace the service.do part with GM.
    /// </summary>
    private string m_serverAddr;
    private string m_assetServer;
    private string m_userName = "player";
    
    /// <summary>
    /// Index stamped on the next request header, incremented after each use.
    /// </summary>
    private int m_messageIndex;
    /// <summary>
    /// Index of the next response set to dispatch; sets with a higher index wait in
    /// m_pendingResponses until every lower one has been handled.
    /// </summary>
    private int m_responseMessageIndex;
    
    /// <summary>
    /// Decoded response sets keyed by messageIndex, shared by all running WaitForRequest
    /// coroutines. Whichever coroutine reaches the dispatch step drains every consecutive entry,
    /// including sets that other coroutines received.
    /// </summary>
    private Dictionary<int, MsgSet> m_pendingResponses = new Dictionary<int, MsgSet>();
    
    private NetworkMonitor m_monitor;
    /// <summary>
    /// Set by ListenMessageBoxEvent when a login dialog closes; the login coroutine polls it each
    /// frame.
    /// </summary>
    private bool m_versionConfirmed = false;
    
    private bool m_logEnabled = false;
    
    /// <summary>
    /// Last app version announced, and the realtime after which that same version may be announced
    /// again. The interval is read from configuration once; -1 means not read yet.
    /// </summary>
    private string m_latestVersion;
    private float m_versionNotifyInterval = -1;
    private float m_nextVersionNotifyTime = 0;
    
    /// <summary>
    /// Dispatch gate: responses are stored while it is false and handled only after it becomes
    /// true.
    /// </summary>
    private bool m_canProcessResponse = false;
    
    /// <summary>
    /// Outcome of the last GM request: the response text, or the WWW error when GMHasError is true.
    /// </summary>
    private string m_gmResult;
    private bool m_gmHasError;
    
	/// <summary>
	/// Extra headers sent with every WWW; only the cookie entry is added here, by UpdateCookies,
	/// and ClearCookies removes it.
	/// </summary>
	private Dictionary<string, string> m_headers = new Dictionary<string, string>();
	
	/// <summary>
	/// Shared by all request coroutines. It is Waiting while a retry prompt is open, so a second
	/// failing request waits on the same prompt instead of opening another; OnRetryPromptClosed
	/// then sets Retry or Cancel.
	/// </summary>
	private RetryPromptChoice m_errorRetryPromptChoice;
	
    // events
    
    public enum Error
    {
        None,           // 无错误
        Redirect,       // 重定向
        Timeout,        // 超时
        Network,        // 网络错误
        Server,         // 服务器异常
        Unknown = 99    // 未知
    }
    
    /// <summary>
    /// State of the shared retry prompt; None also covers the case where GameUI.Prompt did not
    /// report the dialog as shown or queued.
    /// </summary>
    private enum RetryPromptChoice
    {
        None,
        Waiting,
        Retry,
        Cancel
    }
    
    /// <summary>
    /// Raised with a message id and text when a request ends with a recorded error, or when a
    /// response carries an exception or a precalc error.
    /// </summary>
    public event Action<MessageId, string /* Message */> onError;
    /// <summary>
    /// Raised once per login outcome, with Error.None and a null message on success; a login that
    /// starts an asset hot update never raises it.
    /// </summary>
    public event Action<Error, string /* Message */> onLogin;

    
    // static function
    
    public static void Init(bool traceServiceEnabled, bool acceptRedirect, float manualTimeout, int maxRetryCount, float maxRetryTimeout, float minRetryWindow, float retryWindowWait, bool errorRetryPrompt)
    {
        // Stored in static fields, so the policy covers every request started afterwards; a
        // request already in its retry loop picks up new values at its next check.
        s_traceServiceEnabled = traceServiceEnabled;
        s_acceptRedirect = acceptRedirect;
        
        s_manualTimeout = manualTimeout;
        s_maxRetryCount = maxRetryCount;
        s_maxRetryTimeout = maxRetryTimeout;
        s_minRetryWindow = minRetryWindow;
        s_retryWindowWait = retryWindowWait;
        
        s_errorRetryPrompt = errorRetryPrompt;
    }

    // mono function
    void Start()
    {
        // Message numbering restarts at zero when the component starts.
        m_messageIndex = 0;
        Debug.Log("m_userName: " + m_userName);
    }
    
    // static property
    
    public static ONetworkClient Instance
    {
        // Set by the most recent Awake and cleared on application quit, so it is null before any
        // instance wakes and after quit.
        get { return s_instance; }
    }
    
    // property
    
    public string ServerAddr
    {
        get { return m_serverAddr; }
    }
    
    public NetworkMonitor Monitor
    {
        get { return m_monitor; }
    }
    
    public bool LogEnabled
    {
        get { return m_logEnabled; }
        set
        {
            // An unchanged value skips the write; a change is stored as bool text and saved at
            // once, so the next Awake restores it.
            if (m_logEnabled == value)
            {
                return;
            }
            m_logEnabled = value;
            PlayerPrefs.SetString(LOG_ENABLED_PREF_KEY, value.ToString());
            PlayerPrefs.Save();
        }
    }
    
    public bool CanProcessResponse
    {
        get { return m_canProcessResponse; }
        set { m_canProcessResponse = value; }
    }
    
    // mono function
    void Awake()
    {
        // Registers this component as the shared instance before the rest of Awake runs.
        s_instance = this;
        // With no stored preference, logging defaults to on in debug builds and off otherwise;
        // stored text that does not parse as a bool turns it off.
        string defaultLogEnabled = Debug.isDebugBuild.ToString();
        if (!Boolean.TryParse(PlayerPrefs.GetString(LOG_ENABLED_PREF_KEY, defaultLogEnabled), out m_logEnabled))
        {
            m_logEnabled = false;
        }
        
        string[] argSplit = Application.srcValue.Split('?');
        if (argSplit.Length > 1)
        {
            Debug.Log("argv: " + argSplit[1]);
            string[] argSplit1 = argSplit[1].Split('&');
            if (argSplit1.Length > 0)
            {
                string argServerAddr = argSplit1[0];
                m_serverAddr = "http://" + argServerAddr + "/service.do";
                
                string argAssetServer = argServerAddr;
                if (argSplit1.Length > 1)
                {
                    argAssetServer = argSplit1[1];
                }
                GameCore.Instance.AssetServer = "http://" + argAssetServer + "/asset/";
                
                if (argSplit1.Length > 2)
                {
                    m_userName = argSplit1[2];
                }
                if (argSplit1.Length > 3)
                {
                    m_sessionId = argSplit1[3];
                }
            }
        }
        else
        {
            // Without launch arguments both values come from configuration, and the session id
            // stays unset until login fills it.
            m_serverAddr = GameCore.Configuration["serverAddr"];
            m_userName = GameCore.Configuration["userName"];
        }
        
        // Keeps this component and its running coroutines alive across scene loads.
        DontDestroyOnLoad(s_instance);
        
        // Monitor that tracks in-flight requests, created with the configured minimum show time
        // (default 1).
        m_monitor = new NetworkMonitor(GameCore.Configuration.GetFloat("networkMonitorMinShowTime", 1f));
    }
    
    void Update()
    {
        // Advances the request monitor once per frame.
        if (m_monitor != null)
        {
            m_monitor.Update();
        }
    }

    // property
    
    public string UserId
    {
        get { return m_userId; }
        set { m_userId = value; }
    }
    
    public string UserName
    {
        get { return m_userName; }
        set { m_userName = value; }
    }
    
    public void OnApplicationQuit()
    {
        // Drops the shared reference so Instance returns null during shutdown.
        s_instance = null;
    }
    

    // function

    public void RequestLogin(string playerName, string key)
    {
        // The outcome arrives only through onLogin; the coroutine handle is not kept, so the login
        // cannot be stopped from here.
        Coroutine co = StartCoroutine(WaitForLogin(playerName, key));
    }
    
    private IEnumerator WaitForLogin(string playerName, string key)
    {
        // Deadline in DebugUtility.Now units: the configured loginTimeout after the start, ten by
        // default.
        float timeout = GameCore.Configuration.GetFloat("loginTimeout", LOGIN_TIMEOUT_DEFAULT);
        float startTime = DebugUtility.Now;
        float endTime = startTime + timeout;

        // The query string carries the player name, the key as appId, the app and config versions,
        // the platform and the essential assets version.
        string addonVersion = ResourceMgr.Instance.GetEssentialAssetsVersion();
        // m_serverAddr already ends in /service.do, so the login URL ends in /service.do/open
        // followed by the query.
        string serviceUrl = m_serverAddr + "/open";
        string scriptPath = string.Format("{0}?user={1}&appId={2}&appVersion={3}&configVersion={4}&platform={5}&addonVersion={6}",
            serviceUrl, playerName, key, GameCore.BundleVersion,
            GameCore.Configuration["configVersion"], GameCore.Platform, addonVersion);
        
        if (m_logEnabled)
        {
            Debug.Log("Request--->" + scriptPath + System.Environment.NewLine);
        }
        // A GET, since no body is given, carrying any cookie stored by an earlier response.
        var www = new WWW(scriptPath, null, m_headers);
        // Polled once per frame. At the deadline the request is dropped, the trace records
        // manual_timeout, and onLogin receives Error.Timeout.
        while (!www.isDone)
        {
            // manual timeout
            if (endTime <= DebugUtility.Now)
            {
                string errMsg = "login timeout!";
                SafeDisposeWWW(ref www);
                
                TraceService("login", serviceUrl, TIMEOUT_STATUS_CODE, startTime);
                
                Debug.LogWarning(errMsg);
                if (onLogin != null)
                {
                    onLogin(Error.Timeout, errMsg);
                }
                yield break;   // 停止轮询
            }
            
            yield return null;
        }
        
        // The request finished in time; its HTTP status is traced before the error check.
        TraceService("login", serviceUrl, GetStatusCode(www), startTime);
        
        Error error = Error.None;
        string errorMsg = null;
        // A WWW error ends the login as Error.Network without reading cookies or body.
        if (!string.IsNullOrEmpty(www.error))
        {
            error = Error.Network;
            errorMsg = www.error;
            Debug.LogWarning("login failed: " + errorMsg);
            
            if (onLogin != null)
            {
                onLogin(error, errorMsg);
            }
            yield break;
        }

        {
            // Any Set-Cookie value is stored before the body is checked, so the cookie is kept
            // even when the body is rejected below.
            UpdateCookies(www);
            
            // The raw body is kept under lastUri only for the log messages below.
            string responseJson = www.text;
            string lastUri = responseJson;
            object loginJson = null;
            try
            {
                // A parse failure ends the login as Error.Server with a bad-response message.
                loginJson = HSMiniJSON.Json.Deserialize(responseJson);
            }
            catch (Exception e)
            {
                error = Error.Server;
                errorMsg = "login failed: Bad response";
                Debug.LogWarning(errorMsg + System.Environment.NewLine + 
                    "lastUri: " + lastUri + System.Environment.NewLine + 
                    "error: " + e.Message + System.Environment.NewLine);
            
                if (onLogin != null)
                {
                    onLogin(error, errorMsg);
                }
                yield break;
            }
            
            // The JSON must be an object; an array, a string or null ends the login as
            // Error.Server.
            var loginResponse = loginJson as Dictionary<string, object>;
            if (loginResponse == null)
            {
                error = Error.Server;
                errorMsg = "login failed: Invalid response";
                Debug.LogWarning(errorMsg + System.Environment.NewLine + "lastUri: " + lastUri + System.Environment.NewLine);

                if (onLogin != null)
                {
                    onLogin(error, errorMsg);
                }
                yield break;
            }
            
            // redirect
            if (s_acceptRedirect)
            {
                // A redirect equal to the current address is ignored and login continues. A
                // different one drops the cookie, switches the address and ends with
                // Error.Redirect, without sending any request to the new address.
                string serverAddr = OUtility.GetStringFromDict(loginResponse, "redirect");
                if (!string.IsNullOrEmpty(serverAddr))
                {
                    if (serverAddr != m_serverAddr)
                    {
                        ClearCookies();
                        m_serverAddr = serverAddr;
                        error = Error.Redirect;
                        errorMsg = "redirect to " + serverAddr + System.Environment.NewLine;
                        Debug.Log("login: " + errorMsg);
                        if (onLogin != null)
                        {
                            onLogin(error, errorMsg);
                        }
                        yield break;
                    }
                }
            }
            // Only the code text 0000 counts as success; any other value ends the login as
            // Error.Server, with the code appended to the message.
            string errCode = OUtility.GetStringFromDict(loginResponse, "code");
            if (errCode != "0000")
            {
                error = Error.Server;
                errorMsg = "login failed: " + errCode + System.Environment.NewLine;
                Debug.LogWarning("login failed: " + errorMsg);
                if (onLogin != null)
                {
                    onLogin(error, errorMsg);
                }
                yield break;
            }
            // Both values overwrite any set in Awake and are required; an empty one ends the login
            // as Error.Server.
            m_userId = OUtility.GetStringFromDict(loginResponse, "id");
            m_sessionId = OUtility.GetStringFromDict(loginResponse, "sessionId");
            if (string.IsNullOrEmpty(m_userId) || string.IsNullOrEmpty(m_sessionId))
            {
                error = Error.Server;
                errorMsg = "login failed: username / session is empty!";
                Debug.LogWarning("login failed: " + errorMsg);
                if (onLogin != null)
                {
                    onLogin(error, errorMsg);
                }
                yield break;
            }
            Debug.Log("m_userId: " + m_userId);
            
            // Only text that Boolean.TryParse reads as true triggers the account update; other
            // text is ignored.
            string forceUpdateAccount = OUtility.GetStringFromDict(loginResponse, "forceUpdateAccount");
            if (!string.IsNullOrEmpty(forceUpdateAccount))
            {
                bool forceUpdate;
                if (Boolean.TryParse(forceUpdateAccount, out forceUpdate))
                {
                    if (forceUpdate)
                    {
                        GameCore.Instance.UserMgr.UpdateUserAccountInfo();
                    }
                }
            }
            
            // VersionCanContinue is set true before HandleAppUpdate, so the login pauses only if
            // that call or the notification it starts clears the flag. It resumes when the flag
            // returns to true or GameCore.Instance goes away.
            string appVersion = OUtility.GetStringFromDict(loginResponse, "appVersion");
            if (!string.IsNullOrEmpty(appVersion))
            {
                string url = OUtility.GetStringFromDict(loginResponse, "url");

                GameCore.Instance.VersionCanContinue = true;
                HandleAppUpdate(appVersion, url);
                
                while (GameCore.Instance != null && !GameCore.Instance.VersionCanContinue)
                {
                    yield return null;
                }
            }

            // A hot-update version and URL together start the asset update dialog. This coroutine
            // then yields forever and never raises onLogin, because confirming that dialog
            // restarts the game.
            string resourceListVersion = OUtility.GetStringFromDict(loginResponse, "noticeVersion");
            string resourceListUri = OUtility.GetStringFromDict(loginResponse, "updateUrl");
            if (!string.IsNullOrEmpty(resourceListVersion) && !string.IsNullOrEmpty(resourceListUri))
            {
                this.HandleAssetUpdate(resourceListVersion, resourceListUri);
                
                // wait for the restart
                while (true)
                {
                    yield return null;
                }
            }
            else
            {
                // Without a hot update, the file value is compared with the configured firstUrl. A
                // mismatch shows a dialog and the login waits for it to close; the check is
                // skipped when firstUrl is empty or get-server-list. A null file value always
                // shows a dialog and waits.
                string file = OUtility.GetStringFromDict(loginResponse, "file");
                if (file != null)
                {
                    string firstUrl = GameCore.Configuration["firstUrl"];
                    if (!string.IsNullOrEmpty(firstUrl) && firstUrl != "get-server-list" && file != firstUrl)
                    {
                        GameUI.OpenDialogResult result = 
                            GameUI.MessageBox(
                                string.Format(UIUtility.GetLocal("108_008", false), firstUrl, file),
                                UIUtility.GetLocal("108_003", false),
                                UIUtility.GetLocal("108_002", false),
                                ListenMessageBoxEvent);
                        
                        while (!m_versionConfirmed)
                        {
                            yield return new WaitForEndOfFrame();
                        }
                    }
                }
                else
                {
                    GameUI.MessageBox(
                        UIUtility.GetLocal("108_007", false),
                        UIUtility.GetLocal("108_009", false),
                        UIUtility.GetLocal("108_002", false),
                        ListenMessageBoxEvent);
                    
                    while (!m_versionConfirmed)
                    {
                        yield return new WaitForEndOfFrame();
                    }
                }
            }
        }

        // Reached only on success, with error still None and errorMsg null.
        if (onLogin != null)
        {
            onLogin(error, errorMsg);
        }
    }
    
    /// <summary>
    /// Close callback shared by both login dialogs; it releases the wait loops above.
    /// </summary>
    void ListenMessageBoxEvent()
    {
        m_versionConfirmed = true;
    }
    
    public void RequestGm(string gmCmd, string gmParam)
    {
        // The result is published through GMResult and GMHasError once the coroutine finishes.
        Coroutine co = StartCoroutine(WaitForGm(gmCmd, gmParam));
    }

    public string GMResult
    {
        get { return m_gmResult; }
    }
    
    public bool GMHasError
    {
        get { return m_gmHasError; }
    }

    public IEnumerator WaitForGm(string gmCmd, string gmParam)
    {
        // The GM address replaces everything from the last service.do with GM, so .../service.do
        // becomes .../GM. m_serverAddr must contain service.do, or Substring throws.
        string reqStr = String.Format("{0}?gmCmd={1}&gmParam={2}", m_serverAddr.Substring(0, m_serverAddr.LastIndexOf("service.do")) + "GM", gmCmd, gmParam);
        var www = new WWW(reqStr, null, m_headers);
        // Yielding the WWW waits for completion with no manual timeout.
        yield return www;
        if (!String.IsNullOrEmpty(www.error))
        {
            m_gmHasError = true;
            m_gmResult = www.error;
            Debug.LogWarning("GM error: " + reqStr + " :" + www.error);
        }
        else
        {
            // Only a successful GM response updates the stored cookie.
            UpdateCookies(www);
            m_gmHasError = false;
            m_gmResult = www.text;
            Debug.Log("GMResult: " + www.text);
        }
    }
    
    /// <summary>
    /// The result depends only on LogEnabled; messageId is not consulted.
    /// </summary>
    private bool ShouldLogRequest(MessageId messageId)
    {
        if (m_logEnabled)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// Drives one message to an outcome. It builds and serializes the request once, sends it, and
    /// retries on a local timeout, an HTTP error or a RETRY_REQUIRED reply. It then queues the
    /// decoded set, waits for CanProcessResponse and dispatches every consecutive pending set.
    /// Errors go to onError at the end, and the monitor entry opened here is closed there.
    /// </summary>
    public IEnumerator WaitForRequest(MessageId messageId, MessageBody body)
    {
        // request

        string errMsg = null;
        
        MsgProto req = new MsgProto();
        MessageHeader header = new MessageHeader();
        header.id = messageId;
        header.userid = m_userId;
        header.sessionid = m_sessionId;
        // Post-increment: the first request after Start carries index 0, the next 1, and so on.
        header.messageIndex = m_messageIndex++;
        req.header = header;
        // Without a body the request carries only its header.
        if (body != null)
        {
            req.body = body;
        }

        MemoryStream reqData = new MemoryStream();
        EvnoRia reqSerializer = new EvnoRia();
        // Serialized once; every retry resends these same bytes, so a retry keeps the original
        // message index.
        reqSerializer.Serialize(reqData, req);
        
        if (ShouldLogRequest(messageId))
        {
            Debug.Log("Request[" + header.messageIndex + "]: " + messageId.ToString());
        }

        int monitorID = 0;
        if (m_monitor != null)
        {
            // The monitor id stays 0 when there is no monitor; it is passed back to EndRequest at
            // the end.
            monitorID = m_monitor.BeginRequest(messageId);
        }

        // send
        
        string messageIdStr = messageId.ToString();
        // Drops four characters from each end of the enum name to form the trace name:
        // MSG_PLAYER_DATA_RSP has 19 characters, so Substring(4, 11) gives PLAYER_DATA.
        messageIdStr = messageIdStr.Substring(4, messageIdStr.Length - 8);      // 去除前缀和后缀
        
        bool isManualTimeout = false;
        bool noManualReconnect = false;
        byte[] sendBytes = reqData.ToArray();
        float startTime = DebugUtility.Now;
        // POST of the serialized request with the current cookie header.
        WWW www = new WWW(m_serverAddr, sendBytes, m_headers);
        while (!www.isDone)
        {
            // A zero or negative s_manualTimeout turns the local timeout off. Otherwise an overdue
            // request shows message 2001, is marked isManualTimeout and is released, which leaves
            // www null.
            if (s_manualTimeout > 0 && (DebugUtility.Now - startTime > s_manualTimeout))
            {
                GameUI.Message("2001", GameUI.MessageType.Error);
                isManualTimeout = true;
                SafeDisposeWWW(ref www);
                break;
            }
            yield return null;
        }
        // After a manual timeout www is null, so the status is passed explicitly instead of read
        // from the request.
        TraceService(messageIdStr, m_serverAddr, isManualTimeout ? TIMEOUT_STATUS_CODE : GetStatusCode(www), startTime);

        // Outer loop. It runs once normally, again after a RETRY_REQUIRED reply, and again each
        // time the player chooses retry from the prompt.
        while (true)
        {
            // retry start
            float lastRequestTime = DebugUtility.Now;
            // Each pass of the outer loop gets a fresh retry budget and elapsed-time total.
            int retryCount = s_maxRetryCount;
            float retryTimeInterval = 0;
            // Retries while the last attempt timed out locally, the server asked for a resend, or
            // WWW reported an error, and budget remains. With the defaults and a silent server:
            // the first retry waits 2 s because deltaTime is about 0, then times out after 15 s.
            // The second sees deltaTime 17 and total 17 and retries at once. The third sees total
            // 32 > 20, so its budget drops to one and it is the last.
            while ((isManualTimeout || noManualReconnect || (www != null && !string.IsNullOrEmpty(www.error))) && (retryCount > 0))
            {
                // start retry

                if (!m_retrying)
                {
                    m_retrying = true;
                }

                // deltaTime covers the previous delay plus the previous attempt, because
                // lastRequestTime is reset at the top of every pass.
                var deltaTime = DebugUtility.Now - lastRequestTime;
                retryTimeInterval += deltaTime;
                // A budget of one lets this pass send one final attempt, after which the loop
                // ends.
                if (retryTimeInterval > s_maxRetryTimeout)
                {
                    retryCount = 1;     // final retry
                }
                lastRequestTime = DebugUtility.Now;

                // error buffer
                if (noManualReconnect)
                {
                    // A resend the server asked for skips the delay and is sent immediately.
                    noManualReconnect = false;
                }
                else
                {
                    // An attempt that failed within s_minRetryWindow of the previous one is
                    // delayed by s_retryWindowWait seconds; slower failures retry immediately.
                    if (deltaTime < s_minRetryWindow)
                    {
                        Debug.LogWarning("[Network] Fast fail! " + (isManualTimeout ? TIMEOUT_ERROR : www.error) + " retry after " + s_retryWindowWait + " seconds...");
                        yield return new WaitForSeconds(s_retryWindowWait);
                    }
                    else
                    {
                        Debug.LogWarning("[Network] Fast fail! " + (isManualTimeout ? TIMEOUT_ERROR : www.error) + " retry now...");
                    }
                }

                retryCount--;
                // The timeout flag is cleared before the new attempt, so only that attempt's
                // outcome decides the next pass.
                isManualTimeout = false;
                startTime = DebugUtility.Now;
                www = new WWW(m_serverAddr, sendBytes, m_headers);
                while (!www.isDone)
                {
                    if (s_manualTimeout > 0)
                    {
                        if (DebugUtility.Now - startTime > s_manualTimeout)
                        {
                            GameUI.Message("2001", GameUI.MessageType.Error);
                            isManualTimeout = true;
                            SafeDisposeWWW(ref www);
                            break;
                        }
                    }
                    yield return null;
                }
                // Retry traces carry a trailing dash, as in PLAYER_DATA-, to tell them apart from
                // first attempts.
                TraceService(messageIdStr + "-", m_serverAddr, isManualTimeout ? TIMEOUT_STATUS_CODE : GetStatusCode(www), startTime);
            }

            // isManualTimeout is tested first because www is null after a local timeout.
            if (!isManualTimeout && string.IsNullOrEmpty(www.error))
            {
                // http success
                
                if (m_retrying)
                {
                    m_retrying = false;
                }
                try
                {
                    // The cookie from a successful response replaces the stored one before the
                    // body is decoded.
                    UpdateCookies(www);

                    // An empty body queues nothing, but pending sets from earlier responses are
                    // still dispatched below.
                    if (www.bytes.Length > 0)
                    {
                        MemoryStream respData = new MemoryStream(www.bytes);
                        EvnoRia respSerializer = new EvnoRia();
                        // A decoding failure, a null result or a duplicate index (Dictionary.Add
                        // throws) lands in the catch below and becomes a Bad response error for
                        // onError.
                        MsgSet respMsgSet = respSerializer.Deserialize(respData, null, typeof(MsgSet)) as MsgSet;
                        
                        // common
                        if (respMsgSet.messages.Count == 1)
                        {
                            // A set holding exactly one message flagged RETRY_REQUIRED is
                            // discarded, and the same bytes are resent through the retry loop with
                            // a full budget.
                            MsgProto respMsg = respMsgSet.messages[0];
                            if (respMsg.header.errSpecified)
                            {
                                if (respMsg.header.err == ErrorCode.RETRY_REQUIRED)
                                {
                                    SafeDisposeWWW(ref www);
                                    noManualReconnect = true;
                                    continue;
                                }
                            }
                        }
                        
                        // Sets at or beyond the next expected index are queued. An index of -1
                        // means the server failed to handle the request: the first message's error
                        // is shown, or a generic one when the set is empty. Any other lower index
                        // is dropped without notice.
                        int messageIndex = respMsgSet.messageIndex;
                        if (messageIndex >= m_responseMessageIndex)
                        {
                            if (m_logEnabled)
                            {
                                if (respMsgSet.messages.Count > 0)
                                {
                                    Debug.Log("MessageSet has " + respMsgSet.messages.Count + " Messages! messageIndex:" + messageIndex + " firstMsg: " + respMsgSet.messages[0].header.id.ToString());
                                }
                                else
                                {
                                    Debug.Log("MessageSet has " + messageIndex + " messages!");
                                }
                            }
                            
                            m_pendingResponses.Add(messageIndex, respMsgSet);
                        }
                        else if (messageIndex == -1)
                        {
                            if (respMsgSet.messages.Count > 0)
                            {
                                GameUI.Message(UIUtility.GetLocal(respMsgSet.messages[0].header.err.ToString(), false), GameUI.MessageType.Error);
                            }
                            else
                            {
                                GameUI.Message(UIUtility.GetLocal("precachedMessage_SERVER_HANDLE_REQUEST_FAILED", false), GameUI.MessageType.Error);
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    // The error is kept for onError at the end, but the loop still goes on to
                    // dispatch.
                    errMsg = "Bad response: [" + e.Message + "] at path: [" + www.text;
                    Debug.LogWarning(errMsg);
                }
                
                // Stored responses wait here, checked once per frame, until CanProcessResponse is
                // set.
                while (!m_canProcessResponse)
                {
                    yield return null;
                }
                try
                {
                    // pop m_pendingResponses to start listeners
                    MsgSet respMsgSet = null;
                    // Drains consecutive indices only. With m_responseMessageIndex 3 and sets 4
                    // and 5 stored, nothing is dispatched; when 3 arrives, 3, 4 and 5 are handled
                    // in order and the next expected index becomes 6.
                    while (m_pendingResponses.TryGetValue(m_responseMessageIndex, out respMsgSet))
                    {
                        // The entry is removed and the index advanced before handlers run. A
                        // handler that throws therefore leaves later entries for the next drain,
                        // and its own set is not handled again.
                        bool ret = m_pendingResponses.Remove(m_responseMessageIndex);
                        m_responseMessageIndex++;
                        if (respMsgSet != null)
                        {
                            foreach (MsgProto respMsg in respMsgSet.messages)
                            {
                                HandleResponse(respMsg);
                            }
                        }
                        
                        if (m_logEnabled)
                        {
                            Debug.Log("process response pop: " + m_responseMessageIndex + " success!");
                        }
                    }
                }
                catch (Exception e)
                {
                    errMsg = "error in response process:" + e.Message + System.Environment.NewLine + e.StackTrace;
                    Debug.LogWarning(errMsg);
                }
                // Success, including a bad response, ends the outer loop.
                break;
            }
            else
            {
                // A local timeout reports TIMEOUT_ERROR; other failures report the WWW error text.
                errMsg = (isManualTimeout ? TIMEOUT_ERROR : www.error);
                Debug.LogWarning("Request Failed: " + errMsg);

                // Without the prompt option the failure is final.
                if (!s_errorRetryPrompt)
                {
                    break;
                }
                // Only one prompt at a time: if another request's prompt is open, this coroutine
                // waits on that same choice.
                if (m_errorRetryPromptChoice != RetryPromptChoice.Waiting)
                {
                    GameUI.OpenDialogResult result = GameUI.Prompt(
                        string.Format(UIUtility.GetLocal("502_025", false), errMsg), 
                        UIUtility.GetLocal("not_prompt_again", false), 
                        OnRetryPromptClosed,
                        UIUtility.GetLocal("wifi_settings", false), 
                        UIUtility.GetLocal("retry", false));
                    // Success or Queued means the dialog will call OnRetryPromptClosed. Any other
                    // result leaves the choice at None, which ends the request below.
                    if ((result == GameUI.OpenDialogResult.Success) || (result == GameUI.OpenDialogResult.Queued))
                    {
                        m_errorRetryPromptChoice = RetryPromptChoice.Waiting;
                        Debug.Log("Player choice: " + result);
                    }
                    else
                    {
                        m_errorRetryPromptChoice = RetryPromptChoice.None;
                        Debug.LogWarning("Player choice: " + result);
                    }
                }
                // Polled once per frame until OnRetryPromptClosed records a choice.
                while (m_errorRetryPromptChoice == RetryPromptChoice.Waiting)
                {
                    yield return null;
                }
                // Cancel or None gives up. Retry runs the outer loop again, and its retry loop
                // resends because the timeout flag or WWW error is still set.
                if (m_errorRetryPromptChoice != RetryPromptChoice.Retry)
                {
                    break;
                }
                Debug.Log("Network error! Player goes to reload.");
            }
        }
            
        // handle exception
        try
        {
            // Releases the last request after success or failure. onError fires only when an error
            // text was recorded, and an exception from a handler is logged instead of rethrown.
            SafeDisposeWWW(ref www);
            if (!string.IsNullOrEmpty(errMsg) && (onError != null))
            {
                onError(messageId, errMsg);
            }
        }
        catch (Exception e)
        {
            Debug.LogWarning("Exception! " + e.Message);
        }
        
        // stop timer
        if (m_monitor != null)
        {
            // Closes the monitor entry opened by BeginRequest.
            m_monitor.EndRequest(monitorID);
        }
    }
    
    /// <summary>
    /// Indicates if we're still sending or waiting for response.
    /// </summary>
    public bool InConnectDisplay()
    {
        // False when no monitor exists; otherwise the monitor decides.
        if (m_monitor != null)
        {
            return m_monitor.InConnectDisplay();
        }
        return false;
    }
    
    /// <summary>
    /// Drops the stored cookie so the next request carries none; login calls it before switching to
    /// a redirect address.
    /// </summary>
    private void ClearCookies()
    {
        if (m_headers.ContainsKey(HEADER_KEY_COOKIE))
        {
            bool ret = m_headers.Remove(HEADER_KEY_COOKIE);
        }
        Debug.LogWarningFormat("Remove cookies!");
    }
    /// <summary>
    /// Copies Set-Cookie from a finished response into the Cookie header of later requests. The
    /// whole value replaces the previous cookie, and a response without Set-Cookie leaves it
    /// unchanged.
    /// </summary>
    private void UpdateCookies(WWW www)
    {
        string cookie = null;
        if (www.responseHeaders.TryGetValue(HEADER_KEY_SET_COOKIE, out cookie))
        {
            if (m_headers.ContainsKey(HEADER_KEY_COOKIE))
            {
                Debug.LogWarning("Cookies will be replaced!");  
            }
            else
            {
                Debug.Log("Cookies received" + System.Environment.NewLine);
            }
            
            m_headers[HEADER_KEY_COOKIE] = cookie;
        }
    }
    
    /// <summary>
    /// Callback of the retry prompt; it ends the Waiting state for every request waiting on it.
    /// </summary>
    private void OnRetryPromptClosed(bool retry)
    {
        m_errorRetryPromptChoice = retry ? RetryPromptChoice.Retry : RetryPromptChoice.Cancel;
    }
    
    /// <summary>
    /// Fire-and-forget: the coroutine runs on this component and reports only through response
    /// handlers and onError.
    /// </summary>
    public void RequestServer(MessageId messageId, MessageBody body = null)
    {
        Coroutine co = StartCoroutine(WaitForRequest(messageId, body));
    }

    /// <summary>
    /// Like ShouldLogRequest, this depends only on LogEnabled.
    /// </summary>
    private bool ShouldLogResponse(MessageId messageId)
    {
        if (m_logEnabled)
        {
            return true;
        }
        return false;
    }
    
    /// <summary>
    /// True for the seven ids whose dispatch handlers receive header.err; for these ids an error
    /// flag does not stop normal dispatch in HandleResponse.
    /// </summary>
    private bool HandlesErrorItself(MessageId messageId)
    {
        switch (messageId)
        {
            case MessageId.MSG_STORE_UPDATE_RSP:
            case MessageId.MSG_STORE_REFRESH_RSP:
            case MessageId.MSG_PREMIUM_SHOP_UPDATE_RSP:
            case MessageId.MSG_PREMIUM_SHOP_BUY_RSP:
            case MessageId.MSG_ALLIANCE_LIST_RSP:
                return true;
        }
        switch (messageId)
        {
            case MessageId.MSG_ALLIANCE_DETAIL_RSP:
            case MessageId.MSG_PREMIUM_SHOP_PREBUY_RSP:
                return true;
        }
        return false;
    }
    
    /// <summary>
    /// Checks in order: a null request gives empty text, an unfinished one manual_timeout, missing
    /// headers empty text, a STATUS header its code, no reachability no_network, and anything else
    /// empty text.
    /// </summary>
    public static string GetStatusCode(WWW request)
    {
        if (request == null)
        {
            return string.Empty;
        }
        if (!request.isDone)
        {
            return TIMEOUT_STATUS_CODE;
        }
        if (request.responseHeaders == null)
        {
            Debug.LogWarning("WWW Response Headers is null!");
            return string.Empty;
        }
        if (request.responseHeaders.ContainsKey("STATUS"))
        {
            return GetStatusCode(request.responseHeaders["STATUS"]);
        }
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            return NETWORK_NOT_REACHABLE_STATUS_CODE;
        }
        Debug.LogWarning("WWW Status Code not found!");
        return string.Empty;
    }
    
    /// <summary>
    /// Takes the second space-separated field, so HTTP/1.1 200 OK gives 200. Fewer than three
    /// fields, as in HTTP/1.1 200, gives empty text.
    /// </summary>
    public static string GetStatusCode(string statusString)
    {
        var parts = statusString.Split(' ');
        if (parts.Length < 3)
        {
            Debug.LogWarning("WWW Status Code format error! " + statusString);
            return string.Empty;
        }
        return parts[1];
    }
    
    /// <summary>
    /// Debug helper that logs each response header as key: value.
    /// </summary>
    public static void PrintResponseHeaders(WWW www)
    {
        foreach (var header in www.responseHeaders)
        {
            Debug.LogFormat("{0}: {1}", header.Key, header.Value);
        }
    }
    
    /// <summary>
    /// Disposes only a finished request; an unfinished one is just dropped. Either way the caller's
    /// variable becomes null, so callers must not read it afterwards.
    /// </summary>
    public static void SafeDisposeWWW(ref WWW www)
    {
        if (www == null)
        {
            return;
        }
        if (www.isDone)
        {
            www.Dispose();
        }
        www = null;
    }
    
    /// <summary>
    /// Modal box with the numeric error code formatted into the SERVER_ERROR_CODE text; NONE shows
    /// nothing.
    /// </summary>
    private static void ShowServerErrorBox(ErrorCode errCode)
    {
        if (errCode == ErrorCode.NONE)
        {
            return;
        }
        
        string titleMsg = UIUtility.GetLocal("SERVER_ERROR", false);
        string okMsg = UIUtility.GetLocal("OK", false);
        string localMsg = UIUtility.GetLocal("SERVER_ERROR_CODE", false);
        string errMsg = string.Format(localMsg, (int)errCode);
        GameUI.MessageBox(errMsg, titleMsg, okMsg, null, true);
    }

    /// <summary>
    /// Shows the same text as ShowServerErrorBox as a transient error message instead of a box;
    /// NONE shows nothing.
    /// </summary>
    private static void ShowServerErrorMessage(ErrorCode errCode)
    {
        if (errCode == ErrorCode.NONE)
        {
            return;
        }

        string localMsg = UIUtility.GetLocal("SERVER_ERROR_CODE", false);
        string errMsg = string.Format(localMsg, (int)errCode);
        GameUI.Message(errMsg, GameUI.MessageType.Error);
    }
    
    /// <summary>
    /// Looks up the text by error name, so ErrorCode.RETRY_REQUIRED reads
    /// precachedMessage_RETRY_REQUIRED; NONE shows nothing.
    /// </summary>
    public static void DefaultError(ErrorCode err)
    {
        if (err == ErrorCode.NONE)
        {
            return;
        }
        
        string msg = UIUtility.GetLocal(string.Format("precachedMessage_{0}", err.ToString()), false);
        GameUI.Message(msg, GameUI.MessageType.Error);
    }

    /// <summary>
    /// Shows a box only for the four codes that have their own text. It returns false for any other
    /// code, or when the lookup gives empty text, so the caller falls back to
    /// ShowServerErrorMessage.
    /// </summary>
    private bool TryShowErrorBox(ErrorCode errCode)
    {
        string errorMessage = string.Empty;
        switch(errCode)
        {
            case ErrorCode.PLAYER_NAME_VALUE_INVAILD:
                errorMessage = UIUtility.GetLocal("precachedMessage_FORMAT_NAME", false);
                break;
            case ErrorCode.PLAYER_GEM_CURRENCY_NOT_ENOUGH:
            case ErrorCode.STORE_GOODS_NOT_ENOUGH_CURRENCY:
            case ErrorCode.CRUSADER_RESTART_TIME_ERROR:
                errorMessage = UIUtility.GetLocal(string.Format("precachedMessage_{0}", errCode.ToString()), false);
                break;
        }
        
        if (string.IsNullOrEmpty(errorMessage))
        {
            return false;
        }
        
        GameUI.OpenDialogResult result = GameUI.MessageBox(
            errorMessage,
            null,
            null,
            null,
            false);
        
        return true;
    }
    
    /// <summary>
    /// Works in two stages. If a message has an error flag and its id does not handle its own
    /// errors, an error is shown for that id and nothing else happens. Otherwise the version and
    /// asset headers are processed and the body goes to the handler for its id.
    /// </summary>
    private void HandleResponse(MsgProto respMsg)
    {
        if (respMsg.header.errSpecified)
        {
            if (!HandlesErrorItself(respMsg.header.id))
            {
                switch (respMsg.header.id)
                {
                    case MessageId.MSG_EXCEPTION_RSP:
                        // The server's description is optional; onError gets empty text when the
                        // body or exceptionRsp is missing.
                        string exceptionDes = "";
                        if (respMsg.body != null)
                        {
                            MsgExceptionRsp msg = respMsg.body.exceptionRsp;
                            if (msg != null)
                            {
                                exceptionDes = msg.description;
                            }
                        }
                        ShowServerErrorBox(respMsg.header.err);
                        if (onError != null)
                        {
                            onError(respMsg.header.id, exceptionDes);
                        }
                        Debug.LogWarning("response err:" + respMsg.header.err + System.Environment.NewLine + exceptionDes + System.Environment.NewLine);
                        break;

                    case MessageId.MSG_PRE_CALC_RSP:
                        // Without a preCalcRsp body the error is only logged, and both onError and
                        // the on-screen message are skipped.
                        if((respMsg.body == null) || (respMsg.body.preCalcRsp == null))
                        {
                            Debug.LogWarning("response not found for precalc success");
                            return;
                        }

                        if (onError != null)
                        {
                            onError(respMsg.header.id, "PRE_CALC_FALIED, " + respMsg.header.err.ToString());
                        }
                        
                        ShowServerErrorMessage(respMsg.header.err);
                        Debug.LogWarning("Message Precalc error pre code!=  " + respMsg.header.err);
                        break;

                    case MessageId.MSG_PLAYER_SET_NAME_RSP:
                        {
                            // A naming error shows the text looked up by the error name as a
                            // warning.
                            string localErrorMessage = UIUtility.GetLocal(string.Format("precachedMessage_{0}", respMsg.header.err.ToString()), false);
                            GameUI.Message(localErrorMessage, GameUI.MessageType.Warning);
                        }
                        break;
                    case MessageId.MSG_MANOR_ENTER_RSP:
                        {
                            string localErrorMessage = UIUtility.GetLocal(string.Format("precachedMessage_{0}", respMsg.header.err.ToString()), false);
                            GameUI.MessageBox(localErrorMessage, null, null, null, false);
                            ManorMgr.Instance.SafeEnterManor();
                        }
                        break;

                    case MessageId.MSG_OPEN_CHEST_RSP:
                        // An error on opening a chest switches the client context to Manor without
                        // showing a message.
                        ClientContext.Instance.SwitchTo(ContextNodeType.Manor);
                        break;

                    case MessageId.MSG_ALLIANCE_GUARDIANS_RSP:
                        // Every error code takes the default branch and shows the numeric message.
                        switch (respMsg.header.err)
                        {
                            default:
                                ShowServerErrorMessage(respMsg.header.err);
                                break;
                        }
                        break;
                        
                    default:
                        // Other ids try the dedicated box first and fall back to the numeric
                        // message.
                        if(!TryShowErrorBox(respMsg.header.err))
                        {
                            ShowServerErrorMessage(respMsg.header.err);
                        }
                        break;
                }
                // Error handling ends here; this message gets no version, asset or body handling.
                return;
            }
        }
        
        // Any message that passes the error stage may carry a newer app version or an asset update
        // in its header.
        if (respMsg.header.version != null)
        {
            HandleVersionUpdate(respMsg.header.version);
        }
        
        if (respMsg.header.asset != null)
        {
            HandleAssetInfo(respMsg.header.asset);
        }
        
        if (ShouldLogResponse(respMsg.header.id))
        {
            Debug.Log("Message response ID = " + respMsg.header.id.ToString());
        }
        
        #region game process command
        
        // Dispatch by id. Most handlers read respMsg.body directly, so a body-less message with
        // one of these ids throws, and the drain loop in WaitForRequest catches the exception.
        switch (respMsg.header.id)
        {
            // Reached only without an error flag, so the description is just logged.
            case MessageId.MSG_EXCEPTION_RSP:
                Debug.LogWarning(respMsg.body.exceptionRsp.description);
                break;
            
            // 系统消息
            
            case MessageId.MSG_RTM_INFO_RSP:
                SystemMessage.HandleRtmInfoRsp(respMsg.body.rtmInfoRsp);
                break;
            case MessageId.MSG_CHANGE_WORLD_CHANNEL_RSP:
                SystemMessage.HandleChangeWorldChannelRsp(respMsg.body.changeWorldChannelRsp);
                break;
                
            // 玩家个人数据
                
            case MessageId.MSG_PLAYER_DATA_RSP:
                PlayerMessage.HandlePlayerDataRsp(respMsg.body.playerDataRsp);
                break;

            case MessageId.MSG_PLAYER_BEHAVIOUR_INFO_RSP:
                PlayerMessage.HandlePlayerBehaviourInfoRsp(respMsg.body.playerBehaviourInfoRsp);
                break;
            case MessageId.MSG_PLAYER_UPDATE_ICON_RSP:
                PlayerMessage.HandlePlayerUpdateIconRsp(respMsg.body.playerUpdateIconRsp);
                break;
            case MessageId.MSG_PLAYER_UPDATE_TIME_ZONE_RSP:
                PlayerMessage.HandlePlayerUpdateTimeZoneRsp(respMsg.body.playerUpdateTimeZoneRsp);
                break;
            case MessageId.MSG_PLAYER_BUFFS_NTY:
                PlayerMessage.HandleBuffsNty(respMsg.body.playerBuffsNotify);
                break;
            case MessageId.MSG_PLAYER_SET_NAME_RSP:
                PlayerMessage.HandlePlayerSetNameRsp(respMsg.body.playerSetNameRsp);
                break;
            case MessageId.MSG_ID_NAME_MAPPING_RSP:
                PlayerMessage.HandleIdNameMappingRsp(respMsg.body.idNameMappingRsp);
                break;
            case MessageId.MSG_GAME_DATA_UPDATE_NTY:
                PlayerMessage.HanldeGameDataChangedNty(respMsg.body.gameDataUpdateNty);
                break;
            case MessageId.MSG_PLAYER_PUSH_EVENT_NTY:
                PlayerMessage.HandlePlayerPushEventNty(respMsg.body.playerPushEventNty);
                break;

            // PVP

            case MessageId.MSG_PVP_LEADER_BOARD_RSP:
                PlayerMessage.HandlePvpLeaderBoardRsp(respMsg.body.pvpLeaderBoardRsp);
                break;
            case MessageId.MSG_PVP_HISTORY_RSP:
                PlayerMessage.HandlePvpHistoryRsp(respMsg.body.pvpHistoryRsp);
                break; 
            case MessageId.MSG_PVP_REFILL_RSP:
                PlayerMessage.HandlePvpRefillRsp(respMsg.body.pvpRefillRsp);
                break;
            case MessageId.MSG_PVP_LEVEL_CHANGED_NTY:
                PlayerMessage.HandlePvpLevelChangedNty(respMsg.body.pvpLevelChangedNty);
                break;

            // 十字军

            case MessageId.MSG_CRUSADER_NTY:
                CrusaderMessage.HandleCrusaderNty(respMsg.body.crusaderNty);
                break;

            // 地牢

            case MessageId.MSG_DUNGEON_NTY:
                DungeonMessage.HandleDungeonNty(respMsg.body.dungeonNty);
                break;

            // 后台统计
                
            case MessageId.MSG_BI_LOG:
                OBi.HandleServerBiLog(respMsg.body.biLog);
                break;
                
            // 攻防
                
            case MessageId.MSG_COMBAT_OPPONENT_LIST_RSP:
                ManorMgr.Instance.HanldeCombatOpponentListRsp(respMsg.body.combatOpponentListRsp);
                break;
            
            case MessageId.MSG_COMBAT_INIT_RSP:
                CombatMgr.Instance.HandleLoadBattle(respMsg.body.combatInitRsp);
                break;
            case MessageId.MSG_COMBAT_START_RSP:
                CombatMgr.Instance.HandleCombatStartRsp(respMsg.body.combatStartRsp);
                break;
            case MessageId.MSG_COMBAT_END_RSP:
                CombatMgr.Instance.HandleCombatResult(respMsg.body.combatEndRsp);
                break;
            case MessageId.MSG_CAMPAIGN_RAID_RSP:
                CampaignMgr.HandleCampaignRaidRsp(respMsg.body.campaignRaidRsp);
                break;
                
            case MessageId.MSG_COMBAT_BATTLE_LIST_RSP:
                BattleHistoryMgr.Instance.HandleCombatBattleListRsp(respMsg.body.combatBattleListRsp);
                break;
            case MessageId.MSG_COMBAT_REPLAY_RSP:
                BattleHistoryMgr.Instance.HandleCombatReplayRsp(respMsg.body.combatReplayRsp);
                break;
            case MessageId.MSG_COMBAT_REPLAY_SUMMARY_RSP:
                BattleHistoryMgr.Instance.HandleCombatReplaySummaryRsp(respMsg.body.combatReplaySummaryRsp);
                break;
                
            // 内城
                
            case MessageId.MSG_MANOR_ENTER_RSP:
                ManorMgr.Instance.HandleManorEnterRsp(respMsg.body.manorEnterRsp);
                break;
            case MessageId.MSG_MANOR_GATHER_RSP:
                ManorMgr.Instance.HandleManorGatherRsp(respMsg.body.manorGatherRsp);
                break;
            case MessageId.MSG_MANOR_BUILD_CANCEL_RSP:
                ManorMgr.Instance.HandleManorBuildCancelRsp(respMsg.body.manorBuildCancelRsp);
                break;

            // 预计算

            case MessageId.MSG_PRE_CALC_RSP:
                PreCalcClient.HandlePreCalcRsp(respMsg.body.preCalcRsp);
                break;

            // 事件系统

            case MessageId.MSG_EVENT_DATA_RSP:
                GameEventMgr.HandleEventDataRsq(respMsg.body.eventDataRsp);
                break;
            case MessageId.MSG_EVENT_CAMPAIGN_TRIGGER:
                PlayerMgr.Instance.GetLocalPlayer().TriggerCampaignFinish(respMsg.body.eventCampaignTrigger);
                break;

            // 物品

            case MessageId.MSG_ITEM_UPDATE:
                ItemMessage.HandleItemUpdate(respMsg.body.itemUpdate);
                break;

            // 符文

            case MessageId.MSG_RUNE_POWER_UP_RSP:
                RuneMessage.HandleRunePowerUp(respMsg.body.runePowerUpRsp);
                break;
            case MessageId.MSG_OPEN_CHEST_RSP:
                ItemMessage.HandleChestOpen(respMsg.body.openChestRsp);
                break;
            case MessageId.MSG_RUNE_UPDATE:
                RuneMessage.HandleRuneUpdate(respMsg.body.runeUpdateNty);
                break;
                
            // 家族

            case MessageId.MSG_ALLIANCE_LIST_RSP:
                AllianceMessage.HandleAllianceListRsp(respMsg.body.allianceListRsp, respMsg.header.err);
                break;
            case MessageId.MSG_ALLIANCE_FIND_RSP:
                AllianceMessage.HandleAllianceFindRsp(respMsg.body.allianceFindRsp);
                break;
            case MessageId.MSG_ALLIANCE_CREATE_RSP:
                AllianceMessage.HandleAllianceCreateRsp(respMsg.body.allianceCreateRsp);
                break;
            case MessageId.MSG_ALLIANCE_DISMISS_RSP:
                AllianceMessage.HandleAllianceDismissRsp();
                break;
            case MessageId.MSG_ALLIANCE_JOIN_RSP:
                AllianceMessage.HandleAllianceJoinRsp(respMsg.body.allianceJoinRsp);
                break;
            case MessageId.MSG_ALLIANCE_QUIT_RSP:
                AllianceMessage.HandleAllianceQuitRsp();
                break;
            case MessageId.MSG_ALLIANCE_DETAIL_RSP:
                AllianceMessage.HandleAllianceDetailRsp(respMsg.body.allianceDetailRsp, respMsg.header.err);
                break;
            case MessageId.MSG_ALLIANCE_KICK_RSP:
                AllianceMessage.HandleAllianceKickRsp(respMsg.body.allianceKickRsp);
                break;
            case MessageId.MSG_ALLIANCE_REPOSITION_RSP:
                AllianceMessage.HanldeAllianceRepositionRsp(respMsg.body.allianceRepositionRsp);
                break;
            case MessageId.MSG_ALLIANCE_APPLICATIONS_RSP:
                AllianceMessage.HandleAllianceApplicationsRsp(respMsg.body.allianceApplicationsRsp);
                break;
            case MessageId.MSG_ALLIANCE_APPLICATION_OP_RSP:
                AllianceMessage.HandleAllianceApplicationOpRsp(respMsg.body.allianceApplicationOpRsp);
                break;
            case MessageId.MSG_ALLIANCE_CHANGE_SETTING_RSP:
                AllianceMessage.HandleAllianceChangeSettingRsp(respMsg.body.allianceChangeSettingRsp);
                break;
            case MessageId.MSG_ALLIANCE_GROUP_MAIL_RSP:
                AllianceMessage.HandleAllianceGroupMailRsp();
                break;
            case MessageId.MSG_ALLIANCE_GUARDIANS_RSP:
                AllianceMessage.HandleAllianceGuardiansRsp(respMsg.body.allianceGuardiansRsp);
                break;
            case MessageId.MSG_ALLIANCE_GUARDIAN_DISPATCH_RSP:
                AllianceMessage.HandleAllianceGuardianDispatchRsp(respMsg.body.allianceGuardianDispatchRsp);
                break;
            case MessageId.MSG_ALLIANCE_GUARDIAN_RECALL_RSP:
                AllianceMessage.HandleAllianceGuardianRecallRsp(respMsg.body.allianceGuardianRecallRsp);
                break;
            case MessageId.MSG_ALLIANCE_GUARDIANS_HIREABLE_RSP:
                AllianceMessage.HandleAllianceGuardiansHireableRsp(respMsg.body.allianceGuardiansHireableRsp);
                break;
            case MessageId.MSG_ALLIANCE_RAIDS_BRIEF_RSP:
                AllianceMessage.HandleAllianceRaidsBriefRsp(respMsg.body.allianceRaidsBriefRsp);
                break;
            case MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_DETAIL_RSP:
                AllianceMessage.HandleAllianceRaidsChapterDetailRsp(respMsg.body.allianceRaidsChapterDetailRsp);
                break;
            case MessageId.MSG_ALLIANCE_RAIDS_LOOT_DETAIL_RSP:
                AllianceMessage.HandleAllianceRaidsLootDetailRsp(respMsg.body.allianceRaidsLootDetailRsp);
                break;
            case MessageId.MSG_ALLIANCE_RAIDS_LOOT_REQUEST_RSP:
                AllianceMessage.HandleAllianceRaidsLootRequestRsp(respMsg.body.allianceRaidsLootRequestRsp);
                break;
            case MessageId.MSG_ALLIANCE_RAIDS_CHAPTER_RESET_RSP:
                AllianceMessage.HandleAllianceRaidsChapterResetRsp(respMsg.body.allianceRaidsChapterResetRsp);
                break;
            case MessageId.MSG_ALLIANCE_WITHDRAW_RSP:
                AllianceMessage.HandleAllianceWithdrawRsp(respMsg.body.allianceWithdrawRsp);
                break;


            // 英雄

            case MessageId.MSG_HERO_POWER_CHANGED_NTY:
                HeroMessage.HandleHeroPowerChangeNty(respMsg.body.heroPowerChangedNty);
                break;

            case MessageId.MSG_DEFENDER_TEAM_NTY:
                HeroMessage.HandleDefendTeamNty(respMsg.body.defendTeamNty);
                break;

            // 商店
            case MessageId.MSG_STORE_UPDATE_RSP:
                PlayerMessage.HandleStoreUpdateRsp(respMsg.body.storeUpdateRsp, respMsg.header.err);
                break;
            case MessageId.MSG_STORE_REFRESH_RSP:
                PlayerMessage.HandleStoreRefreshRsp(respMsg.body.storeRefreshRsp, respMsg.header.err);
                break;
            case MessageId.MSG_STORE_BUY_RSP:
                PlayerMessage.HandleStoreBuyRsp(respMsg.body.storeBuyRsp);
                break;
            case MessageId.MSG_PREMIUM_SHOP_UPDATE_RSP:
                PlayerMessage.HandlePremiumShopUpdateRsp(respMsg.body.premiumShopUpdateRsp, respMsg.header.err);
                break;
            case MessageId.MSG_PREMIUM_SHOP_BUY_RSP:
                // The one handler here that tolerates a missing body; it receives null instead.
                PremiumShopMgr.Instance.HandlePremiumShopBuyRsp(respMsg.header.err, respMsg.body != null ? respMsg.body.premiumShopBuyRsp : null);
                break;
            case MessageId.MSG_PREMIUM_SHOP_PREBUY_RSP:
                PremiumShopMgr.Instance.HandlePremiumShopPreBuyRsp(respMsg.header.err);
                break;
            
            // 邮件
            case MessageId.MSG_MAIL_LIST_RSP:
                PlayerMessage.HandleMailListRsp(respMsg.body.mailListRsp);
                break;
            case MessageId.MSG_MAIL_OP_RSP:
                PlayerMessage.HandleMailOpRsp(respMsg.body.mailOpRsp);
                break;
            case MessageId.MSG_MAIL_SEND_RSP:
                PlayerMessage.HandleMailSendRsp();
                break;

            // 任务
            
            case MessageId.MSG_QUEST_UPDATE_RSP:
                QuestMgr.HandleQuestUpdateRsp(respMsg.body.questUpdateRsp);
                break;
            
            // 锦标赛世界排行
            
            case MessageId.MSG_TOURNAMENT_QUERY_RSP:
                TournamentMessage.TriggerHandleQueryRsp(respMsg.body.tournamentQueryRsp);
                break;
            
            // 成就统计
            
            
            // 用户
            
            case MessageId.MSG_QUERY_USER_INFO_BY_SNS_RSP:
                UserMgr.HandleQueryUserInfoBySnsRsp(respMsg.body.queryUserInfoBySnsRsp);
                break;
            
            // 教程
            
            case MessageId.MSG_TUTORIAL_LESSON_UPDATE:
            // The three tutorial ids share one handler that receives the id and the whole body.
            case MessageId.MSG_TUTORIAL_LESSON_COMPLETE:
            case MessageId.MSG_TUTORIAL_RESET:
                TutorialMessage.HandleTutorialResponse(respMsg.header.id, respMsg.body);
                break;
            
            // 算卦
            
            case MessageId.MSG_FORTUNE_TELLER_DOREWARD_RSP:
                PlayerMessage.HandleFortuneTellerDoRewardRsp(respMsg.body.fortuneTellerDoRewardRsp);
                break;
            case MessageId.MSG_FORTUNE_TELLER_INFO_RSP:
                PlayerMessage.HandleFortuneTellerInfoRsp(respMsg.body.fortuneTellerInfoRsp);
                break;
            
            // daily bonus
            
            case MessageId.MSG_DAILY_REWARD_RSP:
                PlayerMessage.HandleDailyRewardRsp(respMsg.body.dailyRewardRsp);
                break;
            
            // 控制台

            case MessageId.TEST_MSG_PVP_ROBOT_RSP:
                DebugConsoleMgr.HandleCmdPvpRobotRsp(respMsg.body.pvpRobotRsp);
                break;

            case MessageId.MSG_CLIENT_ERROR:
                LogReflector.Instance.MessageComplete();
                break;

            // Unlisted ids are logged and otherwise ignored.
            default:
                Debug.LogWarning("No response listener: " + respMsg.header.id);
                break;
        }
        
        #endregion
    }
    
    /// <summary>
    /// Read from configuration on first use, defaulting to 1800 seconds; a negative configured
    /// value is read again on every call.
    /// </summary>
    private float VersionNotifyInterval
    {
        get
        {
            if (m_versionNotifyInterval < 0)
            {
                m_versionNotifyInterval = GameCore.Configuration.GetFloat("versionNotifyInterval", 30 * 60);
            }
            return m_versionNotifyInterval;
        }
    }
    
    /// <summary>
    /// Version info from a message header; an empty version is logged and ignored.
    /// </summary>
    private void HandleVersionUpdate(MessageVersion version)
    {
        if ((version == null) || string.IsNullOrEmpty(version.version))
        {
            Debug.LogWarning("HandleVersionUpdate: version is empty");
            return;
        }
        HandleAppUpdate(version.version, version.link);
    }
    
    /// <summary>
    /// Throttled per version: the same version is announced again only after VersionNotifyInterval
    /// seconds of realtime, while a different one is handled at once. With the default interval,
    /// version A at t=100 sets the next time to 1900, so A at t=500 is ignored but B at t=500 is
    /// checked. The throttle is updated before the match test, so matching versions are throttled
    /// too.
    /// </summary>
    private void HandleAppUpdate(string version, string link)
    {
        string latestVersion = version;
        float curTime = Time.realtimeSinceStartup;
        
        if ((m_latestVersion == latestVersion) && (m_nextVersionNotifyTime > curTime))
        {
            return;
        }
        
        m_latestVersion = latestVersion;
        m_nextVersionNotifyTime = curTime + VersionNotifyInterval;
        
        string currentVersion = GameCore.BundleVersion;
        
        bool forceUpdate;
        // A match only logs; otherwise GameCore starts the notification with the forceUpdate flag
        // from the match test.
        if (GameCore.IsVersionMatch(latestVersion, currentVersion, out forceUpdate))
        {
            Debug.LogWarning("Version confirmed: " + version);
            return;
        }
        
        if (GameCore.Instance != null)
        {
            GameCore.Instance.StartVersionNotification(latestVersion, currentVersion, forceUpdate, link);
        }
    }
    
    /// <summary>
    /// Requires infoSpecified and non-empty info; the version is passed on unchecked.
    /// </summary>
    private void HandleAssetInfo(MessageAsset asset)
    {
        if ((asset == null) || (!asset.infoSpecified) || string.IsNullOrEmpty(asset.info))
        {
            return;
        }
        HandleAssetUpdate(asset.version, asset.info);
    }
    
    /// <summary>
    /// Records the hot update with ResourceMgr, then shows a top-level dialog whose confirm button
    /// restarts the game.
    /// </summary>
    private void HandleAssetUpdate(string version, string info)
    {
        ResourceMgr.SetHotUpdates(version, info);

        GameUI.OpenDialogResult result = GameUI.MessageBoxTop(
            string.Format(UIUtility.GetLocal("108_032", false)),
            UIUtility.GetLocal("108_029", false),
            UIUtility.GetLocal("108_030", false),
            OnAssetForcedUpdateDialogConfirmed);

    }

    void OnAssetForcedUpdateDialogConfirmed()
    {
        GameCore.Restart();
    }
    
    /// <summary>
    /// Reports name, URL, status code and the DebugUtility.Now time elapsed since startTime, but
    /// only when Init enabled tracing.
    /// </summary>
    private static void TraceService(string name, string url, string statusCode, float startTime)
    {
        if (!s_traceServiceEnabled)
        {
            return;
        }
        OIxnelix.TraceServiceMonitoring(name, url, statusCode, DebugUtility.Now - startTime);
    }
}
