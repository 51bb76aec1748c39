#if UNITY_IPHONE
using System.Runtime.InteropServices;
#endif
using UnityEngine;


public class iOSProxyUtilityBridge
{
    public iOSProxyUtilityBridge()
    {
    }

    public void Init(bool showDebugLog)
    {
        if (showDebugLog)
            Debug.LogWarning("iOSProxyUtilityBridge.Init");
    }
    public void ClearCache()
    {
    }

    public void Log(string message)
    {
        Debug.LogWarning("iOSProxyUtilityBridge.Log message = " + message);
    }

    public void ClearIAPReceipts()
    {
    }

    public void Notification(long time, string text)
    {
        CNotificationHandler.Instance.Notification(time, text);
    }

#if UNITY_IPHONE
    [DllImport("__Internal")]
    private static extern void initUtility(bool showDebugLog);
    [DllImport("__Internal")]
    private static extern void clearCache();
    [DllImport("__Internal")]
    private static extern void clearIAPReceipt();
    
    [DllImport("__Internal")]
    private static extern void _log(string message);
#endif
    
}
