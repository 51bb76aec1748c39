// Stand-in for the Unity engine: Debug logging to the console, passed on to Application.logMessageReceived.
using System;

namespace UnityEngine
{
    // In order of severity, most severe first (Exception passes every filter).
    public enum LogType
    {
        Error,
        Assert,
        Warning,
        Log,
        Exception
    }

    public class Logger
    {
        public bool logEnabled { get; set; } = true;
        public LogType filterLogType { get; set; } = LogType.Log;

        public bool IsLogTypeAllowed(LogType logType)
        {
            if (!logEnabled) return false;
            if (logType == LogType.Exception) return true;
            return filterLogType != LogType.Exception && logType <= filterLogType;
        }
    }

    public static class Debug
    {
        static readonly Logger s_Logger = new Logger();

        public static Logger logger => s_Logger;
        public static Logger unityLogger => s_Logger;

        // The stand-in runs as a development build, as the editor does.
        public static bool isDebugBuild => true;

        public static void Log(object message) => Write(LogType.Log, message);
        /// <summary>
        /// The context object is dropped here; in Unity it only ties the console entry to that
        /// object and does not change the text.
        /// </summary>
        public static void Log(object message, Object context) => Write(LogType.Log, message);
        public static void LogWarning(object message) => Write(LogType.Warning, message);
        public static void LogWarning(object message, Object context) => Write(LogType.Warning, message);
        public static void LogError(object message) => Write(LogType.Error, message);
        public static void LogError(object message, Object context) => Write(LogType.Error, message);
        public static void LogFormat(string format, params object[] args) => Write(LogType.Log, string.Format(format, args));
        public static void LogWarningFormat(string format, params object[] args) => Write(LogType.Warning, string.Format(format, args));
        public static void LogErrorFormat(string format, params object[] args) => Write(LogType.Error, string.Format(format, args));
        public static void LogException(Exception exception) => Write(LogType.Exception, exception);
        public static void LogException(Exception exception, Object context) => Write(LogType.Exception, exception);

        static void Write(LogType type, object message)
        {
            if (!s_Logger.IsLogTypeAllowed(type)) return;
            string text = message == null ? "Null" : message is Exception e ? e.GetType().Name + ": " + e.Message : message.ToString();
            string trace = message is Exception ex ? ex.StackTrace ?? "" : "";
            string line = type == LogType.Log ? text : type + ": " + text;
            if (type == LogType.Log) Console.Out.WriteLine(line);
            else Console.Error.WriteLine(trace.Length > 0 ? line + Environment.NewLine + trace : line);
            Application.RaiseLog(text, trace, type);
        }
    }
}
