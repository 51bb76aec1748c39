// Stand-in for the Unity engine: the application's folders (under those the start program sets with
// Host.SetFolders), platform, version, log event and Quit.
using System;
using System.IO;

namespace UnityEngine
{
    public enum RuntimePlatform
    {
        OSXEditor,
        OSXPlayer,
        WindowsPlayer,
        WindowsEditor,
        IPhonePlayer,
        Android,
        LinuxPlayer,
        LinuxEditor
    }

    public enum NetworkReachability
    {
        NotReachable,
        ReachableViaCarrierDataNetwork,
        ReachableViaLocalAreaNetwork
    }

    public enum SystemLanguage
    {
        Afrikaans, Arabic, Basque, Belarusian, Bulgarian, Catalan, Chinese, Czech, Danish, Dutch, English,
        Estonian, Faroese, Finnish, French, German, Greek, Hebrew, Hungarian, Icelandic, Indonesian, Italian,
        Japanese, Korean, Latvian, Lithuanian, Norwegian, Polish, Portuguese, Romanian, Russian, SerboCroatian,
        Slovak, Slovenian, Spanish, Swedish, Thai, Turkish, Ukrainian, Vietnamese, ChineseSimplified,
        ChineseTraditional, Unknown
    }

    public static class Application
    {
        public delegate void LogCallback(string condition, string stackTrace, LogType type);

        static readonly string s_Base = Path.Combine(AppContext.BaseDirectory, "Data");
        internal static string s_DataPath = s_Base;
        internal static string s_PersistentDataPath = Path.Combine(s_Base, "Persistent");
        internal static string s_StreamingAssetsPath = Path.Combine(s_Base, "StreamingAssets");
        internal static string s_TemporaryCachePath = Path.Combine(Path.GetTempPath(), "UnityEngineStandIn");

        public static string dataPath => s_DataPath;
        public static string persistentDataPath => Ensure(s_PersistentDataPath);
        public static string streamingAssetsPath => s_StreamingAssetsPath;
        public static string temporaryCachePath => Ensure(s_TemporaryCachePath);

        static string Ensure(string folder)
        {
            Directory.CreateDirectory(folder);
            return folder;
        }

        // The address and arguments the player was started with ("...?server&assets&user&session"); the
        // start program sets it.
        public static string srcValue { get; set; } = "";

        public static RuntimePlatform platform =>
            OperatingSystem.IsWindows() ? RuntimePlatform.WindowsPlayer
            : OperatingSystem.IsMacOS() ? RuntimePlatform.OSXPlayer
            : RuntimePlatform.LinuxPlayer;

        /// <summary>
        /// Fixed in this stub: it always reports a running player, never the editor.
        /// </summary>
        public static bool isEditor => false;
        public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
        public static bool isPlaying => true;
        // The player's build values; the start program sets them.
        public static string version { get; set; } = "1.0";
        public static string bundleIdentifier { get; set; } = "";
        public static string unityVersion => "5.6.0f1";
        public static int targetFrameRate { get; set; } = -1;
        public static bool runInBackground { get; set; }
        /// <summary>
        /// Any available network reads as local area here, so the carrier-data value is never
        /// returned, unlike Unity on mobile devices.
        /// </summary>
        public static NetworkReachability internetReachability =>
            System.Net.NetworkInformation.NetworkInterface.GetIsNetworkAvailable() ? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

        // The language of the machine's culture.
        public static SystemLanguage systemLanguage
        {
            get
            {
                var culture = System.Globalization.CultureInfo.CurrentUICulture;
                if (culture.Name.StartsWith("zh")) return culture.Name.Contains("Hant") || culture.Name.EndsWith("TW") || culture.Name.EndsWith("HK") ? SystemLanguage.ChineseTraditional : SystemLanguage.ChineseSimplified;
                return Enum.TryParse(culture.Parent.EnglishName.Split(' ')[0], out SystemLanguage lang) ? lang : SystemLanguage.Unknown;
            }
        }

        public static event LogCallback logMessageReceived;

        internal static void RaiseLog(string condition, string stackTrace, LogType type) =>
            logMessageReceived?.Invoke(condition, stackTrace, type);

        // Sends OnApplicationQuit to every script and tells the start program to stop (Host.quitRequested).
        public static void Quit()
        {
            if (Host.quitRequested) return;
            Host.quitRequested = true;
            Host.SendToAll("OnApplicationQuit", null);
        }

        /// <summary>
        /// This only logs the address, where Unity opens it with the system's default handler, such
        /// as a web browser.
        /// </summary>
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL: " + url);

        // Every level is in the player, so it can always be loaded.
        public static bool CanStreamedLevelBeLoaded(string levelName) => SceneManagement.SceneManager.HasScene(levelName);
        /// <summary>
        /// Any index from zero up counts as loadable here, where Unity checks the index against the
        /// scenes in the build.
        /// </summary>
        public static bool CanStreamedLevelBeLoaded(int levelIndex) => levelIndex >= 0;
        public static float GetStreamProgressForLevel(string levelName) => 1f;
        public static float GetStreamProgressForLevel(int levelIndex) => 1f;
    }
}
