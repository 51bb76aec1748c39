#if ENABLE_HOCKEYAPP
using System;
using UnityEngine;
using Object = UnityEngine.Object;

public class OHockeyAppAndroid : HockeyAppAndroid
{
	protected override void Awake()
	{
		if(GameCore.Configuration != null)
		{
			appID = GameCore.Configuration.Get("HockeyAppID_Android", appID);
			packageID = Application.bundleIdentifier;
			autoUpload = GameCore.Configuration.GetBool("AutoUploadCrash", autoUpload);
			exceptionLogging = GameCore.Configuration.GetBool("ReportException", exceptionLogging);
			updateManager = GameCore.Configuration.GetBool("UpdateManagerEnabled", updateManager);
			Debug.Log("HockeyAppAndroid appID="+appID+",packageID="+packageID+",autoUpload="+autoUpload+",exceptionLogging="+exceptionLogging+",updateManager="+updateManager);
		}
		base.Awake();
	}
}

public class OHockeyAppIOS : HockeyAppIOS
{

}
#endif // ENABLE_HOCKEYAPP
