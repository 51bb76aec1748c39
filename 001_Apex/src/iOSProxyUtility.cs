#if UNITY_IPHONE
using System.Runtime.InteropServices;
using UnityEngine;

public class iOSProxyUtility
{
	public iOSProxyUtility ()
	{
	}

	private static void Init(bool showDebugLog)
	{
		if(showDebugLog)
			Debug.LogWarning("iOSProxyUtility.Init");
		initUtility(showDebugLog);
	}

	private static void ClearCache()
	{
		clearCache ();
	}
	
	private static void Log(string message)
	{
		Debug.LogWarning ("iOSProxyUtility.Log message = "+message);
		_log (message);
	}
	private static void ClearIAPReceipts()
	{
		clearIAPReceipt ();
	}

	[DllImport ( "__Internal" )]
	private static extern void initUtility(bool showDebugLog);
	[DllImport ( "__Internal" )]
	private static extern void clearCache();
	[DllImport ( "__Internal" )]
	private static extern void clearIAPReceipt();

	[DllImport ( "__Internal" )]
	private static extern void _log(string message);
}
#endif
