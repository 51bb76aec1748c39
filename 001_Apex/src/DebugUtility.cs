/*
 * Collects development diagnostics in static state shared by every caller. LogEvent chains timed
 * log lines, AddSample keeps running cost totals per name, and BeginFPS, UpdateFPS and EndFPS
 * record one frame-rate session at a time into a list. ReportProfileInfo prints the sample totals
 * to the Unity log. UploadProfilerInfo writes a device report and both statistics tables into one
 * memory stream and sends it by HTTP form post or through FtpUtil. Most entry points carry
 * Conditional attributes, so their calls, arguments included, are compiled away unless
 * DEVELOPMENT_BUILD or PROFILER is defined.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;

#region Profile Utilities

public class DebugUtility
{
    /// <summary>
    /// One open sample on the stack: its name, the Now time at which it began and the flag passed
    /// to BeginSample.
    /// </summary>
    private class SampleInfo
    {
        public string name;
        public float startTime;
        public bool intrusive;
        public SampleInfo(string name, float time, bool intrusive)
        {
            this.name = name;
            this.startTime = time;
            this.intrusive = intrusive;
        }
    }

    /// <summary>
    /// Running totals for one sample name. Every stored entry has a count of at least 1, because
    /// AddSample increments it right after creating it, so the report averages never divide by
    /// zero.
    /// </summary>
    private class SampleStats
    {
        public string name;
        public float totalCost;
        public int count;
        public float lastCost;
        public SampleStats(string name)
        {
            this.name = name;
        }
    }

    /// <summary>
    /// Result of one finished FPS session: the lowest and highest windowed frame rates and the
    /// average over the whole session.
    /// </summary>
    private class FpsStats
    {
        public string name;
        public float lower;
        public float upper;
        public float average;
        public FpsStats(string name, float lower, float upper, float average)
        {
            this.name = name;
            this.lower = lower;
            this.upper = upper;
            this.average = average;
        }
    }

    /// <summary>
    /// Start time and text of the event that LogEvent is currently timing; an empty text means no
    /// event is open.
    /// </summary>
    private static float lastLogTimeInstance = 0f;
    private static string debugMessageInstance = string.Empty;

    /// <summary>
    /// Holds SampleInfo entries pushed by BeginSample and popped by EndSample; popping an empty
    /// Stack throws InvalidOperationException.
    /// </summary>
    private static Stack sampleStack = new Stack();
    private static Dictionary<string, SampleStats> sampleStats = new Dictionary<string, SampleStats>();
    private static List<FpsStats> fpsStats = new List<FpsStats>();
    private static string fpsSampleName = string.Empty;
    /// <summary>
    /// A nonzero startTime marks an FPS session as running, and BeginFPS, UpdateFPS and EndFPS all
    /// test it.
    /// </summary>
    private static float startTime = 0f;
    private static int numberOfFramesInSession = 0;

    /// <summary>
    /// Per-window counters: UpdateFPS counts frames since lastStatsUpdateTime and restarts the
    /// window each time it scores one.
    /// </summary>
    private static float lastStatsUpdateTime = 0f;
    private static int numberOfFramesForUpdate = 0;

    private static float lastFps = 0f;
    private static float lower = 0f;
    private static float upper = 0f;
    /// <summary>
    /// Zero means not yet read; UpdateFPS loads the value from configuration on first use.
    /// </summary>
    private static float fpsUpdateInterval = 0f;

    private const string statFormat = "F3";

    public const int LOG_LEVEL_INFO = 0;
    public const int LOG_LEVEL_WARNING = 1;
    public const int LOG_LEVEL_ERROR = 2;
    public const int LOG_LEVEL_EXCEPTION = 3;

    /// <summary>
    /// Number of sample rows that ReportProfileInfo puts into each Debug.Log call.
    /// </summary>
    private const int number = 5;

    /// <summary>
    /// markedForUpload arms the automatic upload and notificationFired stops it after its first
    /// success; neither flag is ever reset.
    /// </summary>
    private static bool markedForUpload = false;
    private static bool notificationFired = false;

    private static int _debugLevel = -1;
    /// <summary>
    /// The filter is reapplied only when the value changes. Because -1 is the initial value,
    /// assigning -1 before anything else does nothing.
    /// </summary>
    public static int LogLevel
    {
        set
        {
            if(_debugLevel == value)
                return;

            _debugLevel = value;
            UpdateLogger();
        }
        get { return _debugLevel; }
    }

    /// <summary>
    /// Maps the level onto Unity's logger. -1 keeps the current filter but enables logging, 0 to 3
    /// enable logging at that severity threshold, and any other value turns logging off entirely.
    /// </summary>
    private static void UpdateLogger()
    {
        bool logEnabled = true;
        switch(_debugLevel)
        {
            case -1:
                break;

            case LOG_LEVEL_INFO:
                Debug.logger.filterLogType = LogType.Log;
                break;

            case LOG_LEVEL_WARNING:
                Debug.logger.filterLogType = LogType.Warning;
                break;

            case LOG_LEVEL_ERROR:
                Debug.logger.filterLogType = LogType.Error;
                break;

            case LOG_LEVEL_EXCEPTION:
                Debug.logger.filterLogType = LogType.Exception;
                break;

            default:
                logEnabled = false;
                break;
        }

        Debug.logger.logEnabled = logEnabled;
    }

    /// <summary>
    /// Real time since startup, so it keeps advancing while Time.timeScale is zero.
    /// </summary>
    public static float Now
    {
        get { return Time.realtimeSinceStartup; }
    }

    /// <summary>
    /// Each call ends the event begun by the previous call, logs how long it took, and starts
    /// timing str; null or empty closes the open event without starting another. Example:
    /// LogEvent("Load") at 1.0 s followed by LogEvent("Init") at 1.25 s logs "Init (Load finished,
    /// elapsed=0.250)".
    /// </summary>
    [System.Diagnostics.Conditional("DEVELOPMENT_BUILD")]
    public static void LogEvent(string str = null)
    {
        float now = Now;
        if(string.IsNullOrEmpty(debugMessageInstance))
        {
            if(!string.IsNullOrEmpty(str))
                Debug.Log(str);
        }
        else
        {
            if(!string.IsNullOrEmpty(str))
                Debug.Log(str + " (" + debugMessageInstance + " finished, elapsed=" + (now - lastLogTimeInstance).ToString(statFormat) + ")");
            else
                Debug.Log(debugMessageInstance + " finished, elapsed=" + (now - lastLogTimeInstance).ToString(statFormat));
        }

        // Stored so the next call measures from here.
        lastLogTimeInstance = now;
        debugMessageInstance = str;
    }

    [System.Diagnostics.Conditional("DEVELOPMENT_BUILD"), System.Diagnostics.Conditional("PROFILER")]
    public static void BeginSample(string name, bool intrusive = false)
    {
        sampleStack.Push(new SampleInfo(name, Now, intrusive));
    }

    [System.Diagnostics.Conditional("DEVELOPMENT_BUILD"), System.Diagnostics.Conditional("PROFILER")]
    public static void EndSample()
    {
        sampleStack.Pop();
    }

    /// <summary>
    /// Creates the entry on first use and then adds the cost. Example: costs of 2 and 4 under one
    /// name give count 2, totalCost 6, a reported average of 3 and lastCost 4.
    /// </summary>
    [System.Diagnostics.Conditional("DEVELOPMENT_BUILD"), System.Diagnostics.Conditional("PROFILER")]
    public static void AddSample(string name, float cost, bool intrusive = false)
    {
        SampleStats stats;
        if(!sampleStats.TryGetValue(name, out stats))
        {
            stats = new SampleStats(name);
            sampleStats.Add(name, stats);
        }

        ++stats.count;
        stats.totalCost += cost;
        stats.lastCost = cost;
    }

    /// <summary>
    /// Starts a session only when none is running; a second call during a session is ignored and
    /// does not restart it.
    /// </summary>
    [System.Diagnostics.Conditional("PROFILER"), System.Diagnostics.Conditional("DEVELOPMENT_BUILD")]
    public static void BeginFPS(string name)
    {
        if(startTime != 0f)
            return;

        fpsSampleName = name;

        startTime = Now;
        numberOfFramesInSession = 0;

        lastStatsUpdateTime = Now;
        numberOfFramesForUpdate = 0;

        lastFps = 0f;
        // 999 is a high starting value so that the first scored window replaces it; upper starts
        // at 0 for the same reason.
        lower = 999f;
        upper = 0f;
    }

    /// <summary>
    /// Must run once per frame during a session. Whenever at least fpsUpdateInterval seconds have
    /// passed, it scores the window as frames divided by elapsed time (15 frames over 0.5 s gives
    /// 30 fps) and widens lower and upper to include it.
    /// </summary>
    [System.Diagnostics.Conditional("DEVELOPMENT_BUILD"), System.Diagnostics.Conditional("PROFILER")]
    public static void UpdateFPS()
    {
        if(startTime == 0f)
            return;

        ++numberOfFramesInSession;
        ++numberOfFramesForUpdate;

        if(fpsUpdateInterval == 0f)
            fpsUpdateInterval = GameCore.Configuration.GetFloat("flowerFramebufferScale", 0.5f);

        float now = Now;
        float elapsed = now - lastStatsUpdateTime;
        if(elapsed >= fpsUpdateInterval)
        {
            float fps = numberOfFramesForUpdate / elapsed;
            if(fps > upper)
                upper = fps;

            if(fps < lower)
                lower = fps;

            lastFps = fps;
            numberOfFramesForUpdate = 0;
            lastStatsUpdateTime = now;
        }
    }

    /// <summary>
    /// Stores the session average as all counted frames divided by the whole session time, then
    /// clears startTime so BeginFPS can start again. If no window was ever scored, the stored lower
    /// and upper remain 999 and 0.
    /// </summary>
    [System.Diagnostics.Conditional("PROFILER"), System.Diagnostics.Conditional("DEVELOPMENT_BUILD")]
    public static void EndFPS()
    {
        if(startTime == 0f)
            return;

        float elapsed = Now - startTime;
        // A zero or negative span returns before startTime is cleared, so the session stays open.
        if(elapsed <= 0)
            return;

        float fps = numberOfFramesInSession / elapsed;
        fpsStats.Add(new FpsStats(fpsSampleName, lower, upper, fps));

        startTime = 0f;
    }

    // alignment 代表对齐字段长度。-10 = 左对齐
    // 格式化输出数值：{alignment, length:D 或 F3}
    // http://msdn.microsoft.com/zh-cn/library/txafckwd.aspx
    // http://msdn.microsoft.com/zh-cn/library/dwhawy9k.aspx
    // http://msdn.microsoft.com/zh-cn/library/fht0f5be.aspx

    [System.Diagnostics.Conditional("PROFILER"), System.Diagnostics.Conditional("DEVELOPMENT_BUILD")]
    public static void ReportProfileInfo(bool clear = true)
    {
        // Logs rows in chunks of number entries, each chunk led by a header line. Example: 12
        // entries are logged after the 5th and 10th rows and once more for the last 2. FPS results
        // are not printed here, and rows follow dictionary order rather than being sorted.
        var sb = new System.Text.StringBuilder();
        sb.Append("-------------------------------------- Sample Statics -------------------------------------" + "\n");
    
        int idx = 0;
        foreach(var item in sampleStats)
        {
            var stats = item.Value;
            sb.AppendFormat("{0,-60}  {1,5:D} {2,8}{3,8}{4,10:F2}\n", stats.name, stats.count, stats.totalCost, stats.totalCost / stats.count, stats.lastCost);
            ++idx;
            if(idx % number == 0)
            {
                Debug.Log(sb.ToString());

                sb.Remove(0, sb.Length);
                sb.Append("-------------------------------------- Sample Statics -------------------------------------" + "\n");
            }
        }

        if(idx % number != 0)
        {
            Debug.Log(sb.ToString());
        }

        // Clearing drops both sample and FPS statistics, so they will not reach a later upload.
        if(clear)
            ClearProfileInfo();
    }

    [System.Diagnostics.Conditional("PROFILER"), System.Diagnostics.Conditional("DEVELOPMENT_BUILD")]
    public static void ClearProfileInfo()
    {
        sampleStats.Clear();
        fpsStats.Clear();
    }
    
    /// <summary>
    /// Not conditional, so it exists in every build. It needs at least one sample, and FPS results
    /// alone are not uploaded. It returns false on a missing URL or any exception and true
    /// otherwise.
    /// </summary>
    public static bool UploadProfilerInfo()
    {
        if(sampleStats == null || sampleStats.Count == 0)
        {
            Debug.LogWarning("[PIU] skip submit with no samples");
            return false;
        }

        String pf = GameCore.Configuration.Get("profilerUploadURL", string.Empty);
        if(string.IsNullOrEmpty(pf))
        {
            Debug.LogWarning("[PIU] submit url unavailable.");
            return false;
        }

        try
        {
            using(MemoryStream ms = new MemoryStream())
            {
                // Neither writer closes the stream, so the FPS table follows the sample table in
                // the same buffer.
                Output(sampleStats.Values, ms);
                Output(fpsStats, ms);

                string fileName = GameCore.Configuration.Get("profilerFileName", "Samples");

                // The name is the upper-cased device model, then ".NA." and the account id when a
                // session exists, then ".name-timestamp.txt". EscapeFileName then strips forbidden
                // and non-ASCII characters.
                string filename = UnityEngine.SystemInfo.deviceModel.ToUpper();
                if(OIxnelix.Session != null)
                    filename += ".NA." + OIxnelix.Session.GetFpid();

                filename += string.Format(".{0}-{1}.txt", fileName, FtpUtil.GetUnixTimestamp());
                filename = FtpUtil.EscapeFileName(filename);

                // The URL scheme picks the transport: http or https posts a form, and anything
                // else goes to FTP.
                bool usingHTTP = pf.StartsWith("http://") || pf.StartsWith("https://");
                if(usingHTTP)
                {
                    // 文件内容存在 file 的下
                    var contentType = GameCore.Configuration.Get("profilerFileContentType", "file");
                    // The report goes as one binary multipart field whose field name comes from
                    // configuration and whose file name is the one built above.
                    WWWForm form = new WWWForm();
                    form.AddBinaryData(contentType, ms.ToArray(), filename);
                    var www = new WWW(pf, form);
                }
                else
                {
                    string server = GameCore.Configuration.Get("profilerFtpServer", string.Empty);
                    string user = GameCore.Configuration.Get("profilerFtpUser", string.Empty);
                    string password = GameCore.Configuration.Get("profilerFtpPassword", string.Empty);

                    // Writing left the position at the end; rewinding lets the FTP copy read from
                    // the first byte.
                    var pos = ms.Seek(0, SeekOrigin.Begin);
                    FtpUtil.Upload(filename, ms, pf, server, user, password);
                }
            }
        }
        catch(System.Exception e)
        {
            UnityEngine.Debug.LogException(e);
            return false;
        }

        // Reached whenever nothing threw; for HTTP, the WWW request has only been started at this
        // point.
        UnityEngine.Debug.Log("[PIU] Upload finished");
        return true;
    }

    // Ascending
    private static int Compare(SampleStats left, SampleStats right)
    {
        return left.name.CompareTo(right.name);
    }

    /// <summary>
    /// Writes a plain-text header of build, account and device details, then one row per sample
    /// sorted by name with count, total, average (total divided by count) and last cost. ASCII
    /// encoding turns non-ASCII text into question marks. The writer is flushed but never closed,
    /// so the stream stays open for later writes.
    /// </summary>
    private static void Output(ICollection<SampleStats> valueCollection, Stream s)
    {
        var tw = new StreamWriter(s, Encoding.ASCII);
        tw.WriteLine("BundleID: " + UnityEngine.Application.bundleIdentifier);
        tw.WriteLine("LanguageCode: " + GameCore.Configuration["language"]);
        tw.WriteLine("AppVersion: " + UnityEngine.Application.version);
        tw.WriteLine("ConfigCode: " + GameCore.Configuration["resourceVersion"]);
        if(OIxnelix.Session != null)
            tw.WriteLine("AccountFPID: " + OIxnelix.Session.GetFpid());
        tw.WriteLine("Device: " + UnityEngine.SystemInfo.deviceModel);
        tw.WriteLine("CPU: " + UnityEngine.SystemInfo.processorType);
        tw.WriteLine("CPUCores: " + UnityEngine.SystemInfo.processorCount);
        tw.WriteLine("HostMemory(MB): " + UnityEngine.SystemInfo.systemMemorySize);
        tw.WriteLine("GPU: " + UnityEngine.SystemInfo.graphicsDeviceName);
        tw.WriteLine("GPU Vendor: " + UnityEngine.SystemInfo.graphicsDeviceVendor);
        tw.WriteLine("GPU Memory(MB): " + UnityEngine.SystemInfo.graphicsMemorySize);
        tw.WriteLine("GPU Shader Level: " + UnityEngine.SystemInfo.graphicsShaderLevel);
        tw.WriteLine("GPU MultiThreaded: " + UnityEngine.SystemInfo.graphicsMultiThreaded);
        tw.WriteLine("Capability_ImageEffects: " + UnityEngine.SystemInfo.supportsImageEffects);
        tw.WriteLine("Capability_RTT: " + UnityEngine.SystemInfo.supportsRenderTextures);
        tw.WriteLine("Capability_SHADOWS: " + UnityEngine.SystemInfo.supportsShadows);
        tw.WriteLine("Capability_NPOT: " + UnityEngine.SystemInfo.npotSupport.ToString());
        tw.WriteLine("Capability_VIBRATION: " + UnityEngine.SystemInfo.supportsVibration);
        tw.WriteLine();
        tw.WriteLine("Deep Device Info: " + DeviceProbe.Probe(false));
        tw.WriteLine();
        tw.WriteLine("1st startup Quality Level: " + GameQualities.Level);
        tw.WriteLine("Resolution: " + UnityEngine.Screen.width + "x" + UnityEngine.Screen.height);
        tw.WriteLine();

        tw.WriteLine("--------------------------------------------------- Assertion/Exception Samples ------------------------------------------------");
        tw.WriteLine("Name" + ((char)0x09) + ((char)0x09) + ((char)0x09) + ((char)0x09) + "No." + "\t" + "Total" + "\t" + "Avg" + "\t" + "Wall" + "\t" + "Message");
        // Works on a copy so that sorting leaves the dictionary untouched.
        List<SampleStats> sampleValues = new List<SampleStats>(valueCollection);
        sampleValues.Sort(Compare);
        foreach(var stats in sampleValues)
        {
            tw.WriteLine("{0,-60}  {1,5:D} {2,8}{3,8}{4,10:F2}", stats.name, stats.count, stats.totalCost,
                stats.totalCost / stats.count, stats.lastCost);
        }

        tw.Flush();
    }

    // Ascending
    private static int Compare(FpsStats left, FpsStats right)
    {
        return left.name.CompareTo(right.name);
    }

    /// <summary>
    /// Appends the FPS table. Unlike the sample output, it sorts the passed list in place, which
    /// reorders fpsStats itself.
    /// </summary>
    private static void Output(List<FpsStats> valueCollection, Stream s)
    {
        var tw = new StreamWriter(s, Encoding.ASCII);
        tw.WriteLine();
        tw.WriteLine("-------------------------------------------- Average FPS (wall/sampler/lower/upper) --------------------------------------------");
        tw.WriteLine("Name" + ((char)0x09) + ((char)0x09) + ((char)0x09) + ((char)0x09) + "Min" + "\t" + "Max" + "\t" + "Wall" + "\t" + "Description");

        valueCollection.Sort(Compare);
        foreach(var stats in valueCollection)
        {
            tw.WriteLine("{0,-60}  {1,10:F2} {2,10:F2}{3,10:F2}", stats.name, stats.lower, stats.upper, stats.average);
        }

        tw.Flush();
    }

    [System.Diagnostics.Conditional("PROFILER"), System.Diagnostics.Conditional("DEVELOPMENT_BUILD")]
    public static void MarkProfilerInfoForUpload()
    {
        markedForUpload = true;
    }

    /// <summary>
    /// Uploads once after MarkProfilerInfoForUpload, provided the profilerAutoUpload setting is on.
    /// notificationFired is set only on success, so a failed upload is tried again on the next
    /// call.
    /// </summary>
    [System.Diagnostics.Conditional("DEVELOPMENT_BUILD"), System.Diagnostics.Conditional("PROFILER")]
    public static void CheckForUploadProfilerInfo()
    {
        if(!markedForUpload || notificationFired || !GameCore.Configuration.GetBool("profilerAutoUpload", false))
            return;

        if(UploadProfilerInfo())
            notificationFired = true;
    }
}
#endregion
