/*
 * Runs asset-bundle startup and updating through a Stateless state machine, then serves loaded
 * bundles by reference count. The public calls Init, BeginUpdate, BeginInitialize and BeginPreload
 * each fire one trigger. Each state's entry action starts a coroutine that fires the next trigger
 * when it ends, so control moves from Starting through the manifest check and downloads, then hot
 * updates, then Updated, an optional initialize or preload, and finally AllDone; failures go to an
 * Error dialog and then Fini. Downloads go through SmartDownload, which leaves a finished WWW in a
 * shared table for the caller to take out. Cache versions and CRCs come from the builtin manifest,
 * the server manifest or hot-update entries kept in PlayerPrefs.
 */
using UnityEngine;
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;
using Stateless;
using I2.Loc;

/// <summary>
/// One instance is kept alive across scene loads and reached through static members. The task
/// members at the end report progress and a localized state text.
/// </summary>
public class ResourceMgr : MonoBehaviour, ITask, IDisableObfuscation
{
    /// <summary>
    /// PlayerPrefs keys. The three manifest keys record the last fully downloaded server manifest:
    /// its CRC, an update counter and its text. RESOURCE_INITIALIZED_KEY is compared with the
    /// builtin CRC. The hot-update keys hold the pending list, its version, a done flag and an
    /// attempt count.
    /// </summary>
    const string MANIFEST_CRC_KEY = "ManifestCRC";
    const string MANIFEST_VERSION_KEY = "ManifestVersion";
    const string MANIFEST_CONTENT_KEY = "ManifestContent";
    const string RESOURCE_INITIALIZED_KEY = "ResourceInitialized";
    const string HOT_UPDATES_READY_KEY = "HotUpdatesReady";
    const string HOT_UPDATES_VERSION_KEY = "HotUpdatesVersion";
    const string HOT_UPDATES_KEY = "HotUpdates";
    const string HOT_UPDATES_RETRY_KEY = "HotUpdatesRetry";
    const string INIT_ASSETS = "init_assets";

    /// <summary>
    /// Bookkeeping for one loaded bundle, shared by every caller that loaded the same bundle name.
    /// </summary>
    public class LoadedAssetBundleEntry
    {
        public AssetBundle bundle;
        public int refCount;

        public LoadedAssetBundleEntry( AssetBundle bundle )
        {
            this.bundle = bundle;
            // Starts at 1 because the load that creates the entry is its first reference. Later
            // loads add one, each unload removes one, and the bundle is unloaded when the count
            // reaches zero.
            this.refCount = 1;
        }
    }

    /// <summary>
    /// Optional hook that Load checks before the bundle table. If it returns true, Load returns res
    /// as it is, even null, and skips the loaded bundles.
    /// </summary>
    public delegate bool ExternalLoaderDelegate( string bundle, string name, Type type, out UnityEngine.Object res );
    public static ExternalLoaderDelegate ExternalLoader;

    public enum State
    {
        Init,
        Starting,
        Started,
        CheckingManifest,
        LoadingManifest,
        DownloadingAssets,
        DownloadingHotUpdates,
        Updated,
        Initializing,
        Initialized,
        Preloading,
        Error,
        AllDone,
        Fini,
    }

    bool m_useBuiltinRes = false;    // Used AssetBundle in resource folder instead of PersistentAssetBundle
    string m_assetBaseURL;          // External resource address
    string m_serverAssetBaseURL;    // Server side resources address for hot updates
    /// <summary>
    /// Prefix for the server CRC file name. When it is empty the file is plain manifest_crc.txt,
    /// otherwise it is the prefix, an underscore and that name.
    /// </summary>
    string m_assetFormat;
    /// <summary>
    /// Attempt counts and the timeout handed to SmartDownload. A timeout of 0 means manifest checks
    /// have no time limit.
    /// </summary>
    int m_checkManifestTryCount = 1;
    int m_downloadABTryCount = 2;
    float m_checkManifestTimeout = 0;
    const string BUILDIN_MANIFEST_CRC_DEFAULT = "0";
    const int DOWNLOAD_RETRY_MAX = 2;
    const float DOWNLOAD_RETRY_INTERVAL = 1;
    /// <summary>
    /// Asset names whose CRCs GetEssentialAssetsVersion adds up.
    /// </summary>
    string[] m_essentialAssets;

    enum UpdateTrigger
    {
        Start,                  // Start resource management begin
        Started,                // Start resource management end
        Skip,                   // Skip checking for updates
        Error,                  // Error raised
        ErrorConfirmed,         // ErrorPromptConfirmed

        CheckForUpdate,         // CheckingForResourceUpdate
        ManifestCRCLoaded,      // manifest crc exist
        NoDownloadNeeded,       // manifest unchanged, nothing to download
        ManifestDiffers,        // manifest differ for all
        DownloadCompleted,      // down completed

        HotUpdatesDone,         // hot updates processed

        /// <summary>
        /// 11 is also the implicit value here, since HotUpdatesDone counts to 10, so the numbering
        /// stays continuous.
        /// </summary>
        Initialize = 11,        // Load resource
        Initialized,            // does not load resource

        Preload,                // 预加载
        PreloadDone,            // We’ve done with resource management
    }
    /// <summary>
    /// Built in Awake. Every public Begin call and coroutine drives this machine, so it must exist
    /// before any of them run.
    /// </summary>
    Stateless.StateMachine<State, UpdateTrigger> m_sm;

    /// <summary>
    /// Counters shared by both download loops (server manifest diffs and hot updates). They are
    /// reset at the start of each loop and read by DownloadProgress and TotalDownload.
    /// </summary>
    int m_totalDownload = 0;
    int m_downloadedCount = 0;
    long m_totalDownloadSize = 0;
    long m_downloadedSize = 0;
    long m_downloadingSize = 0;
    /// <summary>
    /// Request currently in flight, set by SmartDownload and cleared when that request ends, so
    /// DownloadProgress can add its partial bytes.
    /// </summary>
    WWW m_downloadingWWW = null;
    string m_currentName;
    /// <summary>
    /// Last error text. It is shown by the Error dialog and TaskDescription, and PreloadingProcess
    /// checks it to stop.
    /// </summary>
    string m_error;

    /// <summary>
    /// Builtin manifest entries by asset name. UpdatingProcess and the hot-update pass remove
    /// assets here once a newer entry replaces them, so IsBuildin then reports false and URLs stop
    /// pointing at streaming assets.
    /// </summary>
    Dictionary<string, AssetManifestEntry> m_buildinAssets = new Dictionary<string, AssetManifestEntry>();
    /// <summary>
    /// Server manifest entries plus hot-update entries. As soon as it holds any entry,
    /// GetAssetEntry looks only here.
    /// </summary>
    Dictionary<string, AssetManifestEntry> m_allAssets = new Dictionary<string, AssetManifestEntry>();

    /// <summary>
    /// Bundles that finished loading. An entry is added once per name and removed when its count
    /// reaches zero.
    /// </summary>
    Dictionary<string, LoadedAssetBundleEntry> m_loadedAssetBundles = new Dictionary<string, LoadedAssetBundleEntry>();
    /// <summary>
    /// Names being loaded right now. A second loader of the same name waits while the name is in
    /// this set.
    /// </summary>
    HashSet<string> m_loadingAssetBundles = new HashSet<string>();
    /// <summary>
    /// Hands finished requests from SmartDownload to RetrieveDownloadResult, keyed by URL.
    /// </summary>
    Dictionary<string, WWW> m_downloadedWWWs = new Dictionary<string, WWW>();

    /// <summary>
    /// CRC text of the server manifest, reset to the builtin value at the start of each update
    /// check. It is also the version folder used in remote bundle URLs.
    /// </summary>
    string m_currentManifestCRC = null;
    /// <summary>
    /// Text of the builtin manifest_crc.txt, read by StartupProcess. It stays null until that read
    /// succeeds.
    /// </summary>
    string m_buildinManifestCRC = null;

    public static event Action OnProgressChanged;
    /// <summary>
    /// Set only by CheckForUpdateProcess, when the server CRC text differs from
    /// m_currentManifestCRC.
    /// </summary>
    bool m_needUpdate = false;
    float m_progress;
    string[] m_preloadBundles;

    /// <summary>
    /// Cache-busting query value for unversioned URLs. It is refreshed in Awake and before each
    /// CheckForUpdateProcess.
    /// </summary>
    string m_urlVersion;

    static ResourceMgr s_instance;
    public static ResourceMgr Instance
    {
        get { return s_instance; }
    }

    /// <summary>
    /// The singleton is assigned first, so static calls made later through Instance reach this
    /// object. The state machine starts in Init.
    /// </summary>
    void Awake()
    {
        s_instance = this;
        RefeshUrlVersion();
        InitStateMachine();
        DontDestroyOnLoad(this.gameObject);
    }

    void RefeshUrlVersion()
    {
        // The local time as 100-nanosecond ticks since 1601, written as decimal digits. Each
        // refresh gives a new number, so a URL built with it differs from any earlier one.
        m_urlVersion = DateTime.Now.ToFileTime().ToString();
    }

    public State CurrentState { get { return m_sm.State; } }

    /// <summary>
    /// Transition table. Init can Start (run StartupProcess) or Skip straight to Started. From
    /// Started, CheckForUpdate begins the manifest check and Skip goes directly to hot updates.
    /// Every update state can Skip to DownloadingHotUpdates, which always ends in Updated. From
    /// there the code initializes, preloads, or Skips to AllDone. Stateless raises an exception
    /// when a trigger is fired that the current state neither permits nor ignores.
    /// </summary>
    void InitStateMachine()
    {
        m_sm = new StateMachine<State, UpdateTrigger>(State.Init);

        m_sm.Configure(State.Init)
            .Permit(UpdateTrigger.Start, State.Starting)
            .Permit(UpdateTrigger.Skip, State.Started);

        // Error here leads to Started, not the Error state, so a failed builtin CRC read shows no
        // dialog and the update flow can still continue.
        m_sm.Configure(State.Starting)
            .OnEntry(OnEntryStarting)
            .Permit(UpdateTrigger.Error, State.Started)
            .Permit(UpdateTrigger.Started, State.Started);

        m_sm.Configure(State.Started)

            .Permit(UpdateTrigger.Skip, State.DownloadingHotUpdates)
            .Permit(UpdateTrigger.CheckForUpdate, State.CheckingManifest);

        // Reentry on Error runs OnEntryError again and opens another message box. A Skip arriving
        // late is ignored here instead of throwing. Confirming the box ends in Fini.
        m_sm.Configure(State.Error)
            .OnEntry(OnEntryError)
            .PermitReentry(UpdateTrigger.Error)
            .Ignore(UpdateTrigger.Skip)
            .Permit(UpdateTrigger.ErrorConfirmed, State.Fini);

        m_sm.Configure(State.CheckingManifest)
            .OnEntry(OnEntryCheckingManifest)
            .Permit(UpdateTrigger.Error, State.Error)
            .Permit(UpdateTrigger.Skip, State.DownloadingHotUpdates)
            .Permit(UpdateTrigger.ManifestCRCLoaded, State.LoadingManifest);

        m_sm.Configure(State.LoadingManifest)
            .Permit(UpdateTrigger.Error, State.Error)
            .Permit(UpdateTrigger.Skip, State.DownloadingHotUpdates)
            .Permit(UpdateTrigger.NoDownloadNeeded, State.DownloadingHotUpdates)
            .Permit(UpdateTrigger.ManifestDiffers, State.DownloadingAssets);

        m_sm.Configure(State.DownloadingAssets)
            .Permit(UpdateTrigger.Error, State.Error)
            .Permit(UpdateTrigger.Skip, State.DownloadingHotUpdates)
            .Permit(UpdateTrigger.DownloadCompleted, State.DownloadingHotUpdates);

        // Reached by Skip from Started or any update state, by NoDownloadNeeded, or by
        // DownloadCompleted. The entry action gets the transition so it can tell these cases
        // apart.
        m_sm.Configure(State.DownloadingHotUpdates)
            .OnEntry(OnEntryDownloadingHotUpdates)
            .Permit(UpdateTrigger.Error, State.Error)
            .Permit(UpdateTrigger.HotUpdatesDone, State.Updated);

        // Initialize and Initialized are only permitted here (Initialized also from Initializing),
        // and BeginInitialize checks CanFire for this reason.
        m_sm.Configure(State.Updated)
                .Permit(UpdateTrigger.Error, State.Error)
                .Permit(UpdateTrigger.Initialized, State.Initialized)
                .Permit(UpdateTrigger.Initialize, State.Initializing)
                .Permit(UpdateTrigger.Preload, State.Preloading)

                .Permit(UpdateTrigger.Skip, State.AllDone)    // Skip whole update
            ;

        m_sm.Configure(State.Initializing)
            .OnEntry(OnEntryInitializing)
            .Permit(UpdateTrigger.Error, State.Error)
            .Permit(UpdateTrigger.Initialized, State.Initialized);

        m_sm.Configure(State.Initialized)
            .Permit(UpdateTrigger.Error, State.Error)
            .Permit(UpdateTrigger.Preload, State.Preloading);

        m_sm.Configure(State.Preloading)
            .OnEntry(OnEntryPreloading)
            .Permit(UpdateTrigger.Error, State.Error)
            .Permit(UpdateTrigger.PreloadDone, State.AllDone);
    }

    private void OnEntryStarting()
    {
        StartCoroutine(StartupProcess());
    }

    /// <summary>
    /// Opens a yes/no dialog. If the dialog is shown or queued, the state becomes Prompting and
    /// SmartDownload waits for OnRetryPrompt. Any other result sets None, so SmartDownload gives up
    /// at once.
    /// </summary>
    void PromptRetry(string url, string error)
    {
        var result = GameUI.Prompt(string.Format(UIUtility.GetLocal("AUTO_UPDATE_PROMPT_RETRY_DLG_MSG", false), error, url), UIUtility.GetLocal("AUTO_UPDATE_PROMPT_RETRY_DLG_TITLE", false), OnRetryPrompt, UIUtility.GetLocal("AUTO_UPDATE_PROMPT_RETRY_DLG_YES", false), UIUtility.GetLocal("AUTO_UPDATE_PROMPT_RETRY_DLG_NO", false), false);
        if (result == GameUI.OpenDialogResult.Success || result == GameUI.OpenDialogResult.Queued)
            m_downloadRetryState = RetryState.Prompting;
        else
            m_downloadRetryState = RetryState.None;
    }

    void OnRetryPrompt(bool yesOrNo)
    {
        // Yes means SmartDownload starts a fresh round of attempts. No means it returns without a
        // result.
        m_downloadRetryState = yesOrNo ? RetryState.Retry : RetryState.Cancel;
    }

    /// <summary>
    /// Shows m_error. Closing the box fires ErrorConfirmed, which moves to Fini.
    /// </summary>
    void OnEntryError()
    {
        GameUI.MessageBox(string.Format(UIUtility.GetLocal("AUTO_UPDATE_ERROR_DLG_MSG", false), m_error), UIUtility.GetLocal("AUTO_UPDATE_ERROR_DLG_TITLE", false), UIUtility.GetLocal("AUTO_UPDATE_ERROR_DLG_CONFIRM", false), OnErrorPrompt, false);
    }

    void OnErrorPrompt()
    {
        m_sm.Fire(UpdateTrigger.ErrorConfirmed);
    }

    void OnErrorDetailConfirmed()
    {
        m_sm.Fire(UpdateTrigger.ErrorConfirmed);
    }

    void OnEntryCheckingManifest()
    {
        StartCoroutine(UpdatingProcess());
    }

    /// <summary>
    /// Skip from CheckingManifest or Started means UpdatingProcess never loaded the builtin
    /// manifest, so it is loaded here. From LoadingManifest or later it is already loaded.
    /// NoDownloadNeeded and DownloadCompleted also skip the reload for the same reason.
    /// </summary>
    void OnEntryDownloadingHotUpdates(StateMachine<State, UpdateTrigger>.Transition transition)
    {
        if (transition.Trigger == UpdateTrigger.Skip)
        {
            if (transition.Source == State.CheckingManifest || transition.Source == State.Started)
                LoadBuildinAssetsManifest();
        }

        StartCoroutine(DownloadHotUpdatesProcess());
    }

    void OnEntryInitializing()
    {
        StartCoroutine(InitializingProcess());
    }

    void OnEntryPreloading()
    {
        StartCoroutine(PreloadingProcess());
    }

    public static bool NeedUpdate
    {
        get { return s_instance.m_needUpdate; }
    }

    public bool UseBuiltinRes
    {
        get { return m_useBuiltinRes; }
        set { m_useBuiltinRes = value; }
    }

    public bool Success
    {
        get { return CurrentState == State.AllDone; }
    }

    /// <summary>
    /// True in builtin mode, with no asset URL, or when the last server CRC text equals the builtin
    /// one. A failed manifest check leaves the two equal because UpdatingProcess resets the current
    /// value first.
    /// </summary>
    public bool IsBuiltinResUpToDate
    {
        get { return m_useBuiltinRes || string.IsNullOrEmpty(m_assetBaseURL) || m_currentManifestCRC == m_buildinManifestCRC; }
    }

    /// <summary>
    /// Both end states count as done. Use Success to tell a finished update (AllDone) from an error
    /// end (Fini).
    /// </summary>
    public bool IsDone
    {
        get
        {
            State st = CurrentState;
            return st == State.AllDone || st == State.Fini;
        }
    }

    public bool IsStarting
    {
        get { return CurrentState == State.Starting; }
    }

    public bool IsUpdating
    {
        get
        {
            State st = CurrentState;
            return st == State.CheckingManifest || st == State.LoadingManifest || st == State.DownloadingAssets || st == State.DownloadingHotUpdates;
        }
    }

    public bool IsInitializing
    {
        get { return CurrentState == State.Initializing; }
    }

    public bool IsPreloading
    {
        get { return CurrentState == State.Preloading; }
    }

    /// <summary>
    /// While initializing or preloading it returns the preload fraction. Outside those states it
    /// returns the byte fraction of the current download loop, and AllDone forces 1.
    /// </summary>
    public float Progress
    {
        get
        {
            State st = CurrentState;
            if (st == State.AllDone)
                return 1f;
            else if (st == State.Initializing || st == State.Initialized || st == State.Preloading)
                return m_progress;
            else
                return DownloadProgress;
        }
    }

    /// <summary>
    /// Example: 1000 total bytes, 400 done, and a 200-byte bundle at 50% give (400 + 0.5 × 200) /
    /// 1000 = 0.5. With no total it returns 0.
    /// </summary>
    public float DownloadProgress
    {
        get
        {
            if (m_totalDownloadSize > 0)
            {
                float recv = m_downloadedSize;
                if (m_downloadingWWW != null)
                    recv += m_downloadingWWW.progress * m_downloadingSize;
                return recv / (float)m_totalDownloadSize;
            }
            else
            {
                return 0;
            }
        }
    }

    public float InitialPreloadProgress
    {
        get { return m_progress; }
    }

    public int TotalDownload
    {
        get { return m_totalDownload; }
    }

    public int DownloadedCount
    {
        get { return m_downloadedCount; }
    }

    /// <summary>
    /// The component is added while the GameObject is built, so Awake has already run and set the
    /// singleton when this returns.
    /// </summary>
    public static ResourceMgr Create()
    {
        GameObject go = new GameObject("ResourceMgr", typeof(ResourceMgr));
        return go.GetComponent<ResourceMgr>();
    }

    /// <summary>
    /// Returns the enumerator without starting it. The caller must run it as a coroutine and read
    /// NeedUpdate afterwards.
    /// </summary>
    public static IEnumerator CheckForUpdate()
    {
        return s_instance.CheckForUpdateProcess();
    }

    public static AssetBundle GetLoadedAssetBundle( string bundle )
    {
        LoadedAssetBundleEntry entry = s_instance.getLoadedAssetBundleEntry(bundle);
        return entry != null ? entry.bundle : null;
    }

    public static bool IsLoadingAssetBundle( string bundle )
    {
        return s_instance._isLoadingAssetBundle(bundle);
    }

    public static IEnumerator LoadAssetBundle( string bundle, string reason )
    {
        return s_instance._loadAssetBundle(bundle, reason);
    }

    public static void UnloadAssetBundle(string bundle, string reason)
    {
        s_instance._unloadAssetBundle(bundle, reason);
    }

    public static UnityEngine.Object Load(string bundle, string name)
    {
        return Load(bundle, name, typeof(UnityEngine.Object));
    }

    /// <summary>
    /// The order is the external hook, then the instance, then the loaded bundle table. The bundle
    /// must have been loaded with LoadAssetBundle first, otherwise this warns and returns null.
    /// Setting report to false mutes only the missing-asset warning.
    /// </summary>
    public static UnityEngine.Object Load(string bundle, string name, Type type, bool report = true)
    {
        UnityEngine.Object res;
        if (ExternalLoader != null && ExternalLoader(bundle, name, type, out res))
            return res;

        if (s_instance == null)
            return null;
        
        LoadedAssetBundleEntry entry = s_instance.getLoadedAssetBundleEntry(bundle);
        if (entry == null || entry.bundle == null)
        {
            Debug.LogWarning("AssetBundle not loaded: \"" + bundle + "\" while trying to load \"" + name + "\"");
            return null;
        }

        UnityEngine.Object obj = entry.bundle.LoadAsset(name, type);
        if (report && obj == null)
            Debug.LogWarning(string.Format("Asset \"{0}\" of type \"{1}\" not found in bundle \"{2}\".", name, type, bundle));
        return obj;
    }

    public static bool IsBuildin(string asset)
    {
        return s_instance._isBuildin(asset);
    }

    public static int GetAssetVersion(string asset, out uint crc)
    {
        return s_instance._getAssetVersion(asset, out crc);
    }

    public static string GetAssetUrl(string asset, out int version, out uint crc)
    {
        return s_instance._GetAssetUrl(asset, out version, out crc);
    }

    /// <summary>
    /// Stores the retry and timeout settings before firing Start. A call outside Init only logs a
    /// warning, but the settings are still overwritten.
    /// </summary>
    public void Init(float checkManifestTimeout, int checkManifestTryCount, int downloadABTryCount, string[] essentialAssets)
    {
        this.m_checkManifestTimeout = checkManifestTimeout;
        this.m_checkManifestTryCount = checkManifestTryCount;
        this.m_downloadABTryCount = downloadABTryCount;
        this.m_essentialAssets = essentialAssets;
        if (!m_sm.CanFire(UpdateTrigger.Start))
        {
            Debug.LogWarning("ResourceMgr can not init in state " + m_sm.State.ToString());
            return;
        }
        m_sm.Fire(UpdateTrigger.Start);
    }

    /// <summary>
    /// Builtin mode or an empty address fires Skip without a CanFire check. From Started this goes
    /// to hot updates with the builtin manifest loaded, and from Init it only reaches Started.
    /// Otherwise it fires CheckForUpdate, which needs the Started state.
    /// </summary>
    public void BeginUpdate(string assetAddress, string assetFormat, string serverAssetAddress)
    {
        this.m_assetBaseURL = assetAddress;
        this.m_assetFormat = assetFormat;
        this.m_serverAssetBaseURL = serverAssetAddress;

        if (m_useBuiltinRes || string.IsNullOrEmpty(assetAddress))
        {
            m_sm.Fire(UpdateTrigger.Skip);
            return;
        }

        if (!m_sm.CanFire(UpdateTrigger.CheckForUpdate))
        {
            Debug.LogWarning("ResourceMgr can not begin update in state " + m_sm.State.ToString());
            return;
        }
        m_sm.Fire(UpdateTrigger.CheckForUpdate);
    }

    /// <summary>
    /// If the stored initialized marker equals the builtin CRC, loading the global bundle is
    /// skipped and the machine goes straight to Initialized.
    /// </summary>
    public void BeginInitialize()
    {
        if (!m_sm.CanFire(UpdateTrigger.Initialize))
        {
            Debug.LogWarning("ResourceMgr can not begin initializing in state " + m_sm.State.ToString());
            return;
        }

        if (IsResourceInitialized())
            m_sm.Fire(UpdateTrigger.Initialized);
        else
            m_sm.Fire(UpdateTrigger.Initialize);
    }

    /// <summary>
    /// Valid from Updated or Initialized. The bundle list is stored before the trigger because the
    /// entry action reads it right away.
    /// </summary>
    public void BeginPreload(string[] preloadBundles)
    {
        if (!m_sm.CanFire(UpdateTrigger.Preload))
        {
            Debug.LogWarning("ResourceMgr can not begin preloading in state " + m_sm.State.ToString());
            return;
        }
        m_preloadBundles = preloadBundles;
        m_sm.Fire(UpdateTrigger.Preload);
    }

    /// <summary>
    /// Fires Skip without a CanFire check. From a state with no Skip rule, other than Error which
    /// ignores it, Stateless raises an exception.
    /// </summary>
    public void Skip()
    {
        m_sm.Fire(UpdateTrigger.Skip);
    }

    /// <summary>
    /// Looks only at the builtin table, which the update passes shrink. An asset replaced by a
    /// server or hot-update entry stops counting as builtin.
    /// </summary>
    bool _isBuildin(string asset)
    {
        AssetManifestEntry entry;
        if (!m_buildinAssets.TryGetValue(asset, out entry))
        {
            return false;
        }

        return true;
    }

    /// <summary>
    /// Returns version 0 and CRC 0 for an unknown asset. Callers treat version 0 as "no entry".
    /// </summary>
    int _getAssetVersion(string asset, out uint crc)
    {
        crc = 0;

        AssetManifestEntry entry = GetAssetEntry(asset);
        if (entry == null)
            return 0;

        crc = entry.crc;
        return entry.version;
    }

    /// <summary>
    /// Server and hot-update entries fully replace the builtin table once any exist. After that, an
    /// asset listed only in the builtin manifest is not found here.
    /// </summary>
    AssetManifestEntry GetAssetEntry(string asset)
    {
        AssetManifestEntry entry;
        if (m_allAssets.Count == 0)
        {
            return m_buildinAssets.TryGetValue(asset, out entry) ? entry : null;
        }
        else
        {
            return m_allAssets.TryGetValue(asset, out entry) ? entry : null;
        }
    }

    /// <summary>
    /// Chooses a URL in three steps. First the entry's own URL, which only hot-update entries
    /// carry. Next a remote URL under the current CRC folder for a non-builtin asset when a base
    /// URL is set. Last the streaming-assets copy. Version and CRC are filled from the same entry,
    /// or zeroed.
    /// </summary>
    string _GetAssetUrl(string asset, out int version, out uint crc)
    {
        AssetManifestEntry entry = GetAssetEntry(asset);
        if (entry == null)
        {
            crc = 0;
            version = 0;
        }
        else
        {
            crc = entry.crc;
            version = entry.version;
        }

        if (entry != null && !string.IsNullOrEmpty(entry.url))
        {
            return entry.url;
        }
        else if (!m_useBuiltinRes && !IsBuildin(asset) && !string.IsNullOrEmpty(m_assetBaseURL))
        {
            // 沙盒内先找，没有则尝试使用内置的Bundle
            return GetFullURL(m_assetBaseURL, asset + AB_EXT, m_currentManifestCRC);
        }
        else
        {
            return GetFullLocalPath(asset + AB_EXT);
        }
    }

    string GetFullURL(string urlPrefix, string obj, string versionDir = null)
    {
        if (!urlPrefix.StartsWith("http://") && !urlPrefix.StartsWith("https://"))
        {
            urlPrefix = "http://" + urlPrefix;
        }

        if (!urlPrefix.EndsWith("/"))
        {
            urlPrefix += "/";
        }

        if (!string.IsNullOrEmpty(versionDir))
        {
            // 自动更新的 AssetBundle 都有版本号，所以不需要 m_urlVersion
            return urlPrefix + versionDir + "/" + obj;
        }
        else
        {
            // 非AutoUpdate方式也用AssetBundle（用来区分场景而已），需要让 WWW(url) 每次都是不同的， 否则会取到第一次下载的缓存内容
            return urlPrefix + obj + "?v=" + m_urlVersion;
        }
    }

    string GetFullLocalPath(string obj)
    {
        string path = Path.Combine(Application.streamingAssetsPath, obj);

        // 没有 proto header 时，WWW 使用的地址要加上 file:// 前缀
        if (!path.Contains("://"))
        {
            path = "file://" + path;
        }

        // WWW 使用 file:// 时不能有空格
        path = path.Replace(" ", "%20");

        return path;
    }

    /// <summary>
    /// Example: format "x" gives "x_manifest_crc.txt".
    /// </summary>
    string ServerAssetManifestCRCFileName
    {
        get
        {
            return string.IsNullOrEmpty(m_assetFormat) ? MANIFEST_CRC_NAME : m_assetFormat + "_" + MANIFEST_CRC_NAME;
        }
    }

    LoadedAssetBundleEntry getLoadedAssetBundleEntry(string bundle)
    {
        LoadedAssetBundleEntry entry;
        return m_loadedAssetBundles.TryGetValue(bundle, out entry) ? entry : null;
    }

    bool _isLoadingAssetBundle(string bundle)
    {
        return m_loadingAssetBundles.Contains(bundle);
    }

    List<string> m_loadLog = new List<string>();

    /// <summary>
    /// Newest first, at most 30 lines. With 50 entries, i runs from 49 down to 20.
    /// </summary>
    public string PrintLoadLog()
    {
        StringBuilder sb = new StringBuilder();
        for (int end = Mathf.Max(m_loadLog.Count - 30, 0), i = m_loadLog.Count - 1; i >= end; --i)
            sb.AppendLine(m_loadLog[i]);
        return sb.ToString();
    }

    void AppendLoadLog(bool load, string bundle, string reason, string extra)
    {
    }
    /// <summary>
    /// Coroutine. A bundle that is already loaded only gains a reference. If another coroutine is
    /// loading it, this one waits and then either takes a reference or, if that load failed, loads
    /// the bundle itself. A failed load leaves no entry, so callers check GetLoadedAssetBundle
    /// afterwards.
    /// </summary>
    IEnumerator _loadAssetBundle(string bundle, string reason)
    {
        LoadedAssetBundleEntry entry = getLoadedAssetBundleEntry(bundle);
        if (entry != null)
        {
            // 已经加载就直接+1
            ++entry.refCount;
            AppendLoadLog(true, bundle, reason, "refCount+1");
            yield break;
        }
        else if (_isLoadingAssetBundle(bundle))
        {
            // 正在加载中，等待完成，没有成功时，才由等待者继续加载
            while (_isLoadingAssetBundle(bundle))
                yield return null;

            // 等加载完了，再来获取
            entry = getLoadedAssetBundleEntry(bundle);
            // The name left the loading set either because the load succeeded or because it
            // failed. Only a present entry with a live bundle counts as success.
            if (entry != null && entry.bundle != null)
            {
                // 如果加载完了，就+1
                ++entry.refCount;
                AppendLoadLog(true, bundle, reason, "wait refCount+1");
                yield break;
            }
            // 没有时，再由等待者继续加载，那就不是同时加载了

            AppendLoadLog(true, bundle, reason, "wait after no refCount");
        }

        // 开始加载
        m_loadingAssetBundles.Add(bundle);

        uint crc;
        int version = _getAssetVersion(bundle, out crc);
        string url = _GetAssetUrl(bundle, out version, out crc);

        // Version and CRC choose the cached copy. The update passes used the same values to
        // download bundles into the cache, so this normally reads from disk.
        WWW www = WWW.LoadFromCacheOrDownload(url, version, crc);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError("WWW<assetbundle> :" + url + " Error: " + www.error.ToString());
            m_loadingAssetBundles.Remove(bundle);
            AppendLoadLog(true, bundle, reason, "error:" + www.error);
            www.Dispose();
            yield break;
        }

        AssetBundle ab = www.assetBundle;
        www.Dispose();
        www = null;

        // A request can finish without an error and still not hold a bundle. The loading mark is
        // cleared on every exit path so waiting callers can continue.
        if (ab == null)
        {
            Debug.LogError("invalid assetBundle< " + bundle + ">, url = " + url);
            m_loadingAssetBundles.Remove(bundle);
            AppendLoadLog(true, bundle, reason, "invalid assetBundle, url = " + url);
            yield break;
        }

        entry = new LoadedAssetBundleEntry(ab);
        m_loadedAssetBundles.Add(bundle, entry);

        m_loadingAssetBundles.Remove(bundle);
        AppendLoadLog(true, bundle, reason, "success");
    }

    /// <summary>
    /// Removes one reference. The bundle is unloaded and the entry removed only when the count
    /// reaches zero. Unloading a name that is not loaded only logs.
    /// </summary>
    void _unloadAssetBundle(string bundle, string reason)
    {
        LoadedAssetBundleEntry entry = getLoadedAssetBundleEntry(bundle);
        if (entry == null)
        {
            Debug.LogWarning("AssetBundle not loaded, can not be unload: " + bundle);
            AppendLoadLog(false, bundle, reason, "not loaded");
            return;
        }

        --entry.refCount;
        if (entry.refCount > 0)
        {
            AppendLoadLog(false, bundle, reason, "refCount>0");
            return;
        }

        m_loadedAssetBundles.Remove(bundle);
        if (entry.bundle != null)
        {
            // False keeps objects already taken from the bundle alive and frees only the bundle
            // itself.
            entry.bundle.Unload(false);
            entry.bundle = null;
        }

        AppendLoadLog(false, bundle, reason, "success");
    }

    /// <summary>
    /// Invoke with a 0 delay runs DelayedFireError on a later frame, so the calling coroutine
    /// finishes its yield break before the state changes.
    /// </summary>
    void FireError()
    {
        Invoke("DelayedFireError", 0);
    }

    void DelayedFireError()
    {
        m_sm.Fire(UpdateTrigger.Error);
    }

    /// <summary>
    /// Downloads the server CRC text once per attempt with a fresh cache-busting value and no retry
    /// prompt. Any difference from m_currentManifestCRC sets NeedUpdate. A failed download only
    /// logs, and the state is not changed.
    /// </summary>
    IEnumerator CheckForUpdateProcess()
    {
        if (!m_useBuiltinRes)
        {
            RefeshUrlVersion();
            var url = GetFullURL(m_assetBaseURL, ServerAssetManifestCRCFileName);
            yield return StartCoroutine(SmartDownload(url, 0, 0, m_checkManifestTimeout, false, m_checkManifestTryCount));

            WWW www = RetrieveDownloadResult(url);
            if (www == null)
            {
                Debug.LogWarning(string.Format("CheckForUpdate: \"{0}\" {1}", m_downloadError, url));
            }
            else
            {
                string crc = www.text;
                www.Dispose();
                www = null;

                if (m_currentManifestCRC != crc)
                {
                    m_needUpdate = true;
                }
            }
        }
    }

    /// <summary>
    /// Coroutine for CheckingManifest. It fetches the server CRC, then the full manifest, then
    /// every bundle that differs, firing Skip on any manifest failure so the game falls back to
    /// what it has. Only a failed bundle download fires Error. The saved manifest keys are written
    /// only after every bundle has downloaded.
    /// </summary>
    IEnumerator UpdatingProcess()
    {
        // Starts from the builtin value so a failed check leaves IsBuiltinResUpToDate true and
        // remote URLs pointing at the builtin folder.
        m_currentManifestCRC = m_buildinManifestCRC;

        var url = GetFullURL(m_assetBaseURL, ServerAssetManifestCRCFileName);

        // 1. Wait for update prepared
        yield return StartCoroutine(SmartDownload(url, 0, 0, m_checkManifestTimeout, false, m_checkManifestTryCount));

        // 2. Check out manifest crc
        WWW www = RetrieveDownloadResult(url);
        if (www == null)
        {
            Debug.LogWarning(string.Format("CheckForUpdate: \"{0}\" {1}", m_downloadError, url));
            m_sm.Fire(UpdateTrigger.Skip);
            yield break;
        }

        uint manifestCrc = 0;
        string manifestCrcString = www.text;
        if (!uint.TryParse(manifestCrcString, out manifestCrc))
        {
            Debug.LogError("ManifestCRCDir is Invalid: " + manifestCrcString + ".");
            www.Dispose();
            m_sm.Fire(UpdateTrigger.Skip);
            yield break;
        }

        www.Dispose();
        www = null;

        // Save Current Manifest CRC
        m_currentManifestCRC = manifestCrcString;
        // Fired before the builtin manifest loads, so an error during that load is raised from
        // LoadingManifest, which permits Error.
        m_sm.Fire(UpdateTrigger.ManifestCRCLoaded);

        LoadBuildinAssetsManifest();

        // check from builtin version
        uint builtinAssetsCrc = 0;
        // Parsing fails if StartupProcess never read the builtin file, because the value is then
        // null.
        if (!uint.TryParse(m_buildinManifestCRC, out builtinAssetsCrc))
        {
            Debug.LogError("builtinManifestCrc is Invalid: " + m_buildinManifestCRC + ".");
            FireError();
            yield break;
        }

        // Equal CRCs mean the server holds exactly the shipped assets, so nothing is downloaded.
        if (manifestCrc == builtinAssetsCrc)
        {
            // No assets need to be updated
            m_sm.Fire(UpdateTrigger.NoDownloadNeeded);
            yield break;
        }

        // 3. Download all assets( comparing with builtin assets )
        string newManifestContent = null;
        bool updatedCounterChanged = false;
        // The counter becomes the cache version of the full manifest. Example: stored counter 3
        // with a saved CRC of "123" and a server CRC of "456" gives 4, so the cache fetches the
        // new manifest. An unchanged CRC keeps 3 and reuses the cached copy.
        int updatedCounter = PlayerPrefs.GetInt(MANIFEST_VERSION_KEY, 0);

        string savedManifestCrc = PlayerPrefs.GetString(MANIFEST_CRC_KEY, string.Empty);

        if (savedManifestCrc != manifestCrcString)
        {
            updatedCounter += 1;
            updatedCounterChanged = true;
        }

        var diffEntries = new List<AssetManifestEntry>();
        AssetManifestEntry[] newAllEntries = null;

        // The full manifest bundle is stored under the folder named by the CRC text.
        string allManifestUrl = GetFullURL(m_assetBaseURL, "version_.ab", manifestCrcString);     // 服务器上的Manifest文件必须是小写的，因为AssetBundle中文件名自动转为小写了
        yield return StartCoroutine(SmartDownload(allManifestUrl, updatedCounter, manifestCrc, m_checkManifestTimeout, true, m_checkManifestTryCount));

        www = RetrieveDownloadResult(allManifestUrl);
        if (www == null)
        {
            m_sm.Fire(UpdateTrigger.Skip);
            yield break;
        }

        newAllEntries = ParseAssetManifestEntries(www, ref newManifestContent);
        www.Dispose();
        www = null;

        if (newAllEntries == null)
        {
            m_sm.Fire(UpdateTrigger.Skip);
            yield break;
        }

        m_allAssets.Clear();

        // Every server entry goes into m_allAssets. Entries matching the builtin table are skipped
        // for download. Any other entry is queued, and its builtin copy is dropped so URL lookups
        // go remote.
        foreach (var entry in newAllEntries)
        {
            m_allAssets.Add(entry.asset, entry);

            AssetManifestEntry builtinEntry;
            if (m_buildinAssets.TryGetValue(entry.asset, out builtinEntry))
            {
                // builtin and CRC equals, no need to compare further
                if (builtinEntry.crc == entry.crc && builtinEntry.version == entry.version)
                    continue;

                // 确保VERSION里面的Entries都加载
                m_buildinAssets.Remove(entry.asset);
            }
            diffEntries.Add(entry);
        }

        // 没有更新计数活跃就说明不用更改，不须下载
        if (!updatedCounterChanged)
        {
            // An unchanged saved CRC means this manifest was fully downloaded before, since its
            // keys are only written at the end. The diffs are already cached, so this branch
            // downloads nothing.
            m_sm.Fire(UpdateTrigger.NoDownloadNeeded);
            yield break;
        }

        m_sm.Fire(UpdateTrigger.ManifestDiffers);

        // comparing with last updates
        string oldManifestContent = PlayerPrefs.GetString(MANIFEST_CONTENT_KEY, string.Empty);
        // An empty or unreadable previous manifest gives null, and CompareManifest then treats
        // every diff entry as new.
        var oldAllEntries = AssetManifestEntry.LoadString(oldManifestContent);
        if (oldAllEntries == null)
            Debug.LogWarning("Invalid manifest content " + newManifestContent);

        // Removes entries that are unchanged since the last completed update. Only bundles new in
        // this manifest are downloaded.
        var entries = CompareManifest(oldAllEntries, diffEntries.ToArray());
        if (entries != null)
        {
            // prepared to count downloading
            m_totalDownload = entries.Length;
            m_downloadedCount = 0;
            m_totalDownloadSize = 0;
            m_downloadedSize = 0;
            foreach (var entry in entries)
                m_totalDownloadSize += entry.size;

            // Downloading all AssetBundles
            for (int i = 0; i < entries.Length; ++i)
            {
                // count downloading
                var entry = entries[i];
                // Feeds DownloadProgress and TaskDescription for the bundle in flight.
                m_downloadingSize = entry.size;
                m_currentName = entry.asset;

                url = GetFullURL(m_assetBaseURL, entry.asset + AB_EXT, manifestCrcString);

                // The download is stored in the cache under the entry's version and CRC, so a
                // later LoadFromCacheOrDownload with the same values finds it.
                yield return StartCoroutine(SmartDownload(url, entry.version, entry.crc, 0, true, m_downloadABTryCount));

                www = RetrieveDownloadResult(url);
                if (www == null)
                {
                    SetAndLogError(string.Format("Error downloading AssetBundle [{0}/{1}] {2} => {3} URL[{4}]", m_downloadedCount + 1, m_totalDownload, entry, m_downloadError, url));
                    FireError();
                    yield break;
                }

                www.Dispose();
                www = null;

                // count downloading
                ++m_downloadedCount;
                m_downloadedSize += entry.size;
                m_downloadingWWW = null;
                NotifyProgressChange();
            }
        }

        // All Done, Save current state
        PlayerPrefs.SetString(MANIFEST_CONTENT_KEY, newManifestContent);
        // Written only after all bundles succeed. A run stopped partway leaves the old CRC saved,
        // so the next start counts a change and downloads again.
        PlayerPrefs.SetInt(MANIFEST_VERSION_KEY, updatedCounter);
        PlayerPrefs.SetString(MANIFEST_CRC_KEY, manifestCrcString);

        m_sm.Fire(UpdateTrigger.DownloadCompleted);
    }

    void SetAndLogError(string error)
    {
        m_error = error;
        Debug.LogError(error);
    }

    /// <summary>
    /// Returns the new entries whose asset is missing from the old list or whose CRC or version
    /// differs. A null new list gives null. Two old entries with the same asset name make
    /// Dictionary.Add throw.
    /// </summary>
    AssetManifestEntry[] CompareManifest(AssetManifestEntry[] oldEntries, AssetManifestEntry[] newEntries)
    {
        var oldDict = new Dictionary<string, AssetManifestEntry>();
        if (oldEntries != null)
        {
            foreach (var entry in oldEntries)
                oldDict.Add(entry.asset, entry);
        }

        if (newEntries == null)
            return null;

        var diffEntries = new List<AssetManifestEntry>();

        foreach (var entry in newEntries)
        {
            AssetManifestEntry oldEntry;
            if (oldDict.TryGetValue(entry.asset, out oldEntry) && oldEntry.crc == entry.crc && oldEntry.version == entry.version)
                continue;

            diffEntries.Add(entry);
        }

        return diffEntries.ToArray();
    }

    /// <summary>
    /// Reads the builtin CRC file from streaming assets. On failure it records the error and fires
    /// Error, which from Starting leads to Started.
    /// </summary>
    IEnumerator StartupProcess()
	{
        {
            var www = new WWW(GetFullLocalPath(MANIFEST_CRC_NAME));
            yield return www;
            if (!string.IsNullOrEmpty(www.error))
            {
                SetAndLogError(string.Format("Load manifest_crc.txt error: \"{0}\" URL[ {1} ]", www.error, www.url));
                FireError();
                yield break;
            }

            m_buildinManifestCRC = www.text;

            m_sm.Fire(UpdateTrigger.Started);
        }
    }

    /// <summary>
    /// A missing builtin manifest resource leaves the table unchanged without error. An unreadable
    /// one sets the error and fires Error. On success the table is cleared and refilled, and
    /// duplicate asset names make Add throw.
    /// </summary>
    void LoadBuildinAssetsManifest()
    {
        var obj = Resources.Load("buildin_manifest", typeof(TextAsset)) as TextAsset;
        if (obj == null)
            return;

        var content = obj.text;

        var entries = AssetManifestEntry.LoadString(content);
        if (entries == null)
        {
            SetAndLogError("Buildin asset manifest has invalid format: " + content);
            FireError();
            return;
        }

        m_buildinAssets.Clear();
        foreach (var entry in entries)
            m_buildinAssets.Add(entry.asset, entry);
    }

    /// <summary>
    /// Returns null for a download error, a missing bundle, a missing text asset or bad text. On
    /// success, manifestContent receives the raw text so it can be saved.
    /// </summary>
    AssetManifestEntry[] ParseAssetManifestEntries(WWW manifestWWW, ref string manifestContent)
    {
        if (!string.IsNullOrEmpty(manifestWWW.error))
        {
            Debug.LogWarning(string.Format("Asset manifest download error: \"{0}\" URL[ {1} ]", manifestWWW.error, manifestWWW.url));
            return null;
        }

        AssetBundle ab = manifestWWW.assetBundle;
        if (ab == null)
        {
            Debug.LogError("Asset manifest can not be loaded as AssetBundle.");
            return null;
        }

        var textAsset = ab.LoadAsset("android_manifest", typeof(TextAsset)) as TextAsset;
        // The text asset was already loaded, so unloading the bundle with false keeps it readable.
        ab.Unload(false);
        if (textAsset == null)
        {
            Debug.LogError("Asset manifest can not be found in AssetBundle.");
            return null;
        }

        manifestContent = textAsset.text;

        var entries = AssetManifestEntry.LoadString(manifestContent);
        if (entries == null)
        {
            Debug.LogError("Asset manifest has invalid format: " + manifestContent);
            return null;
        }

        return entries;
    }

    /// <summary>
    /// Compares the stored marker with the builtin CRC, so a build with a different builtin CRC is
    /// treated as not initialized.
    /// </summary>
    bool IsResourceInitialized()
    {
        var crc = PlayerPrefs.GetString(RESOURCE_INITIALIZED_KEY, string.Empty);
        return crc == m_buildinManifestCRC;
    }

    /// <summary>
    /// Loads the global bundle and fires Initialized whether or not that load succeeded.
    /// </summary>
    IEnumerator InitializingProcess()
    {
        // load global bundles
        yield return LoadAssetBundle("G", "GlobalOtherCollection");

        m_sm.Fire(UpdateTrigger.Initialized);
    }

    /// <summary>
    /// Progress is set before each load as the share already done. With 4 bundles it reads 0, 0.25,
    /// 0.5 and 0.75, then 1 at the end.
    /// </summary>
    IEnumerator PreloadingProcess()
    {
        // Force Preloads
        int preloadCount = m_preloadBundles.Length;
        for (int i = 0; i < m_preloadBundles.Length; ++i)
        {
            var bundle = m_preloadBundles[i];
            m_progress = (float)i / preloadCount;
            m_currentName = bundle;
            yield return StartCoroutine(_loadAssetBundle(bundle, "ForcePreload"));
            if (getLoadedAssetBundleEntry(bundle) == null)
                m_error = "Failed to load AssetBundle: " + bundle;

            // This checks m_error as a whole, so a message set earlier also stops the preload and
            // fires Error.
            if (!string.IsNullOrEmpty(m_error))
            {
                FireError();
                yield break;
            }
        }

        m_progress = 1;

        m_sm.Fire(UpdateTrigger.PreloadDone);
    }

    /// <summary>
    /// Coroutine. Each round makes up to tryCount attempts, with a 1-second wait after each
    /// failure. After a failed round it either returns or asks the player and retries. Success
    /// stores the request under its URL, and the caller must take it with RetrieveDownloadResult
    /// before downloading that URL again, since Add throws on a repeated key. Returning without
    /// storing anything means failure, with the reason in m_downloadError.
    /// </summary>
    IEnumerator SmartDownload(string url, int version = 0, uint crc = 0, float timeout = 0f, bool promptRetry = true, int tryCount = DOWNLOAD_RETRY_MAX)
    {
        while (true)
        {
            for (int i = 0; i < tryCount; ++i)
            {
                float startTime = Time.realtimeSinceStartup;
                // Version and CRC both 0 mean a plain uncached request. Any other pair goes
                // through the bundle cache.
                var www = (version == 0 && crc == 0) ? new WWW(url) : WWW.LoadFromCacheOrDownload(url, version, crc);
                m_downloadingWWW = www;

                bool isTimeout = false;
                // Polled each frame. Losing network reachability or passing the timeout aborts the
                // attempt. With timeout 0 only an error or completion ends the wait.
                while (!www.isDone && string.IsNullOrEmpty(www.error))
                {
                    if (Application.internetReachability == NetworkReachability.NotReachable)
                    {
                        m_downloadError = "Download failed due to network reachability.";
                        Debug.LogWarning(string.Format("Downloading URL[{0}] with {1} [retry:{2}/{3}]", url, m_downloadError, i + 1, tryCount));
                        www.Dispose();
                        www = null;
                        m_downloadingWWW = null;
                        isTimeout = true;
                        break;
                    }

                    if (timeout > 0)
                    {
                        float delta = Time.realtimeSinceStartup - startTime;
                        if (delta >= timeout)
                        {
                            m_downloadError = "Timeout.";
                            Debug.LogWarning(string.Format("Downloading URL[{0}] with {1} [retry:{2}/{3}]", url, m_downloadError, i + 1, tryCount));
                            www.Dispose();
                            www = null;
                            m_downloadingWWW = null;

                            isTimeout = true;
                            break;
                        }
                    }

                    yield return null;
                }

                // An abort and an error both use up one attempt. Example: tryCount 2 with a
                // 5-second timeout allows at most about two 5-second tries plus a 1-second wait
                // after each.
                if (isTimeout)
                {
                    yield return new WaitForSeconds(DOWNLOAD_RETRY_INTERVAL);
                    continue;
                }

                if (!www.isDone || !string.IsNullOrEmpty(www.error))
                {
                    Debug.LogWarning(string.Format("Downloading URL[{0}] with {1} [retry:{2}/{3}]", url, www.error, i + 1, tryCount));
                    m_downloadError = www.error;
                    www.Dispose();
                    www = null;
                    m_downloadingWWW = null;

                    yield return new WaitForSeconds(DOWNLOAD_RETRY_INTERVAL);
                    continue;
                }

                m_downloadingWWW = null;

                // The request is not disposed here. The caller takes ownership through
                // RetrieveDownloadResult and disposes it.
                m_downloadedWWWs.Add(url, www);
                yield break;
            }

            // Without prompting, an exhausted round ends the download. Manifest checks use this so
            // a missing server only skips the update.
            if (!promptRetry)
                yield break;

            PromptRetry(url, m_downloadError);

            // OnRetryPrompt changes the state from the dialog callback. Retry resets it and loops
            // for a fresh round of tryCount attempts, and Cancel or None ends the download.
            while (m_downloadRetryState == RetryState.Prompting)
                yield return null;

            if (m_downloadRetryState == RetryState.Retry)
            {
                m_downloadRetryState = RetryState.None;
                continue;
            }
            else if (m_downloadRetryState == RetryState.Cancel)
            {
                m_downloadRetryState = RetryState.None;
            }

            yield break;
        }
    }

    /// <summary>
    /// Removes the entry while returning it, so each result is taken once. Null means the last
    /// SmartDownload for this URL failed.
    /// </summary>
    WWW RetrieveDownloadResult(string url)
    {
        WWW www;
        if (m_downloadedWWWs.TryGetValue(url, out www))
        {
            m_downloadedWWWs.Remove(url);
            return www;
        }
        else
            return null;
    }

    static void NotifyProgressChange()
    {
        if (OnProgressChanged != null)
            OnProgressChanged();
    }

    /// <summary>
    /// Removes the saved manifest state and the initialized marker and empties the bundle cache.
    /// The next update then counts a change and downloads again. Hot-update keys are kept.
    /// </summary>
    public static void ClearCaches()
    {
        PlayerPrefs.DeleteKey(MANIFEST_CONTENT_KEY);
        PlayerPrefs.DeleteKey(MANIFEST_VERSION_KEY);
        PlayerPrefs.DeleteKey(MANIFEST_CRC_KEY);
        PlayerPrefs.DeleteKey(RESOURCE_INITIALIZED_KEY);
        Caching.CleanCache();
    }

    public static void StandAloneInitialize()
    {
    }

    /// <summary>
    /// Adds the CRCs of the essential assets that have an entry. Unknown assets add nothing, and
    /// the uint sum wraps on overflow. Example: CRCs 10 and 20 give "30". A null or empty list
    /// gives null.
    /// </summary>
    public string GetEssentialAssetsVersion()
    {
        if (m_essentialAssets == null || m_essentialAssets.Length == 0)
            return null;

        uint crc;
        uint fullcrc = 0;
        foreach (var asset in m_essentialAssets)
        {
            int version = _getAssetVersion(asset, out crc);
            if (version > 0)
                fullcrc += crc;
        }
        return fullcrc.ToString();
    }

    /// <summary>
    /// Stores a new hot-update list and clears the done flag and attempt count, so the next run
    /// downloads it with a full retry budget. An empty version removes the folder, and URLs then
    /// fall back to the ?v= form.
    /// </summary>
    public static void SetHotUpdates(string version, string hotUpdates)
    {
        PlayerPrefs.DeleteKey(HOT_UPDATES_READY_KEY);
        PlayerPrefs.DeleteKey(HOT_UPDATES_RETRY_KEY);

        if (string.IsNullOrEmpty(version))
            PlayerPrefs.DeleteKey(HOT_UPDATES_VERSION_KEY);
        else
            PlayerPrefs.SetString(HOT_UPDATES_VERSION_KEY, version);
        PlayerPrefs.SetString(HOT_UPDATES_KEY, hotUpdates);
        Debug.Log("Asset HotUpdates(" + version +  "): " + hotUpdates);
    }

    /// <summary>
    /// Coroutine for DownloadingHotUpdates, with the do/while(false) used as a breakable block. It
    /// takes stored entries that differ from the known version and CRC, points their URLs at the
    /// server folder for the hot-update version, and downloads them into the cache. Every exit
    /// fires HotUpdatesDone except a failed download, which fires Error.
    /// </summary>
    IEnumerator DownloadHotUpdatesProcess()
    {
        bool readyWritten = false;
        bool allPrepared = false;

        do
        {
            var hotUpdates = PlayerPrefs.GetString(HOT_UPDATES_KEY, string.Empty);
            if (string.IsNullOrEmpty(hotUpdates))
                break;

            var entries = AssetManifestEntry.LoadString(hotUpdates);
            // An unreadable or empty list is dropped by clearing all hot-update keys.
            if (entries == null || entries.Length == 0)
            {
                readyWritten = true;
                Debug.Log("HotUpdates: Format is not correct, or empty content");
                break;
            }

            var currentHotUpdatesVersion = PlayerPrefs.GetString(HOT_UPDATES_VERSION_KEY, string.Empty);

            // Hack url with version
            var list = new List<AssetManifestEntry>();

            int entriesSize = 0;
            foreach (var entry in entries)
            {
                uint crc = 0;
                // The comparison uses the manifests loaded so far. Only an asset that is already
                // known, with the same version and CRC, is skipped.
                int version = _getAssetVersion(entry.asset, out crc);
                if (version > 0)
                {
                    if (version == entry.version && crc == entry.crc)
                        continue;
                }

                var url = GetFullURL(m_serverAssetBaseURL, entry.asset + AB_EXT, currentHotUpdatesVersion);
                entry.url = url;
                // Entries are registered with their URL before the download and even when
                // downloads are skipped. Later bundle loads then resolve to the hot-update address
                // rather than the builtin copy.
                m_allAssets[entry.asset] = entry;
                if (m_buildinAssets.ContainsKey(entry.asset))
                    m_buildinAssets.Remove(entry.asset);

                list.Add(entry);

                // Sizes are added as int and become the byte total for DownloadProgress.
                entriesSize += (int)entry.size;
            }

            entries = list.ToArray();
            if (entries.Length == 0)
            {
                readyWritten = true;
                Debug.Log("HotUpdates: No Entry need to redownload");
                break;
            }
            else
            {
                // The done flag means a previous run downloaded this list. The entries still take
                // effect through m_allAssets, and the keys are kept.
                if (PlayerPrefs.GetInt(HOT_UPDATES_READY_KEY, 0) > 0)
                {
                    Debug.Log("HotUpdates: Have been updated");
                    break;
                }

                // The budget comes from the game configuration, default 3. Reaching it clears all
                // keys, so the list is abandoned.
                var retry = PlayerPrefs.GetInt(HOT_UPDATES_RETRY_KEY, 0);
                var maxRetry = GameCore.Configuration.GetInt("hotUpdatesRetry", 3);
                if (retry >= maxRetry)
                {
                    readyWritten = true;
                    Debug.Log("HotUpdates: Have been retry and end");
                    break;
                }

                // The count rises before downloading, so an attempt cut off by closing the game
                // still uses up one try.
                PlayerPrefs.SetInt(HOT_UPDATES_RETRY_KEY, retry + 1);
            }

            // prepared to count downloading
            m_totalDownload = entries.Length;
            m_downloadedCount = 0;
            m_totalDownloadSize = entriesSize;
            m_downloadedSize = 0;

            // Downloading all AssetBundles
            for (int i = 0; i < entries.Length; ++i)
            {
                // count downloading
                var entry = entries[i];
                m_downloadingSize = entry.size;
                m_currentName = entry.asset;

                yield return StartCoroutine(SmartDownload(entry.url, entry.version, entry.crc, 0, true, m_downloadABTryCount));

                var www = RetrieveDownloadResult(entry.url);
                if (www == null)
                {
                    SetAndLogError(string.Format("Error downloading AssetBundle [{0}/{1}] {2} => {3} URL[{4}]", m_downloadedCount + 1, m_totalDownload, entry, m_downloadError, entry.url));
                    FireError();
                    yield break;
                }

                www.Dispose();
                www = null;

                // count downloading
                ++m_downloadedCount;
                m_downloadedSize += entry.size;
                m_downloadingWWW = null;
                NotifyProgressChange();
            }

            allPrepared = true;

        } while (false);

        // All entries reached the cache, so the done flag stops the next run from downloading them
        // again.
        if (allPrepared)
        {
            PlayerPrefs.SetInt(HOT_UPDATES_READY_KEY, 1);
            Debug.Log("HotUpdates: All hot updates assets are prepared");
        }

        // Set only when the list was empty, invalid, already current or out of attempts. All
        // hot-update state is removed.
        if (readyWritten)
        {
            PlayerPrefs.DeleteKey(HOT_UPDATES_READY_KEY);
            PlayerPrefs.DeleteKey(HOT_UPDATES_RETRY_KEY);
            PlayerPrefs.DeleteKey(HOT_UPDATES_KEY);
            PlayerPrefs.DeleteKey(HOT_UPDATES_VERSION_KEY);

            Debug.Log("HotUpdates: Have been done, clears keys");
        }

        m_sm.Fire(UpdateTrigger.HotUpdatesDone);
    }

    public bool TaskHasProgress
    {
        get { return true; }
    }

    public float TaskProgress
    {
        get { return Progress; }
    }

    /// <summary>
    /// Maps the state to a localized line. Download, initialize and preload texts receive the
    /// percentage and the current bundle name, and the error text receives m_error.
    /// </summary>
    public string TaskDescription
    {
        get {
            switch (CurrentState)
            {
                case State.Init:
                case State.Starting:
                case State.Started:
                case State.CheckingManifest:
                case State.LoadingManifest:
                    return ScriptLocalization.Get("RESOURCE/STATE_CHECKING_FOR_UPDATE", false);
                case State.DownloadingAssets:
                case State.DownloadingHotUpdates:
                    return string.Format(ScriptLocalization.Get("RESOURCE/STATE_DOWNLOADING_ASSETS", false), Progress * 100f, m_currentName);
                case State.Initializing:
                    return string.Format(ScriptLocalization.Get("RESOURCE/STATE_INITIALIZING", false), Progress * 100f, m_currentName);
                case State.Preloading:
                    return string.Format(ScriptLocalization.Get("RESOURCE/STATE_PRELOADING", false), Progress * 100f, m_currentName);
                case State.Error:
                    return string.Format(ScriptLocalization.Get("RESOURCE/STATE_ERROR", false), m_error);
                case State.AllDone:
                    return ScriptLocalization.Get("RESOURCE/STATE_ALL_DONE", false);
                case State.Fini:
                    return ScriptLocalization.Get("RESOURCE/STATE_FINISHED", false);
            }

            return ScriptLocalization.Get("RESOURCE/STATE_DEFAULT", false);
        }
    }

    /// <summary>
    /// Handshake between PromptRetry, the dialog callback and the waiting SmartDownload loop.
    /// </summary>
    enum RetryState
    {
        None,
        Prompting,
        Retry,
        Cancel,
    }
    RetryState m_downloadRetryState;
    string m_downloadError;

    const string AB_EXT = ".ab";

    const string MANIFEST_CRC_NAME = "manifest_crc.txt";
}
