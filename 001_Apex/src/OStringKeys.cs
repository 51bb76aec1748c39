/*
 * Keys of the start configuration that GameCore reads through Configuration: the built-in
 * Resources/builtin_config text and the updatable "config" of the prefab bundle, both key=value
 * lines (see 001_Apex/Resources/builtin_config.txt). The key texts are this class's own; they are
 * spelled like the start's other keys (serverAddr, userName, loginTimeout).
 */
namespace App;

public class OStringKeys
{
    // resources and updates
    public const string KEY_UPDATE_SERVER = "updateServer";
    public const string KEY_INITIAL_RES_VERSION = "initialResVersion";
    public const string KEY_USE_BUILTIN_RES = "useBuiltinRes";
    public const string KEY_RESMGR_INIT_TIMEOUT = "resMgrInitTimeout";
    public const string KEY_RESMGR_THREAD_COUNT = "resMgrThreadCount";
    public const string KEY_RESMGR_PRELOADMODE = "resMgrPreloadMode";
    public const string KEY_RESMGR_AUTOINITIALIZE = "resMgrAutoInitialize";
    public const string KEY_RESMGR_FALLBACK_ON_FAILURE = "resMgrFallbackOnFailure";

    // version check
    public const string KEY_VERSION_CHECK_URL = "versionCheckUrl";
    public const string KEY_VERSION_CHECK_TIMEOUT = "versionCheckTimeout";
    public const string KEY_VERSION_PROMPTING_INTERVAL = "versionPromptingInterval";
    public const string KEY_VERSION_UPDATING_INTERVAL = "versionUpdatingInterval";
    public const string KEY_DEFAULT_UPDATE_LINK = "defaultUpdateLink";

    // network client
    public const string KEY_NETWORKCLIENT_TIMEOUT_MECH = "networkClientTimeoutMech";
    public const string KEY_NETWORKCLIENT_FREQUENCY_MECH = "networkClientFrequencyMech";
    public const string KEY_CLIENT_REQ_TIMEOUT = "clientReqTimeout";
    public const string KEY_CLIENT_THREAD_COUNT = "clientThreadCount";
    public const string KEY_SERVER_TIME_CHANGE_TOLERANCE = "serverTimeChangeTolerance";
    public const string KEY_SERVER_LOW_RESPOND_TIME = "serverLowRespondTime";
    public const string KEY_API_RETRY_INTERVAL = "apiRetryInterval";
    public const string KEY_IS_HTTPHOST_SAMEAS_PING = "isHttpHostSameAsPing";

    // services
    public const string KEY_IAP_DEBUG_MODE = "iapDebugMode";
    public const string KEY_USE_FUN_IAP_WXF = "useFunIapWxf";
    public const string KEY_IXNELIX_GAMEKEY = "ixnelixGameKey";
    public const string KEY_CLIENT_SECRET = "clientSecret";
    public const string KEY_FLURRY_KEY = "flurryKey";
    public const string KEY_DEV_MODE = "devMode";
    public const string KEY_ADVERTISE_MODE = "advertiseMode";
    public const string KEY_BI_ENABLED = "BiEnabled"; // as OFunplus reads it

    // the app
    public const string KEY_LOG_LEVEL = "logLevel";
    public const string KEY_RESTART_DELAY = "restartDelay";
}
