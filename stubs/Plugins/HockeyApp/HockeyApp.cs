// Stand-ins for the HockeyApp Unity SDK's HockeyAppAndroid and HockeyAppIOS components, which
// report crashes and offer updates: there is no HockeyApp service to reach, so they hold their
// settings and send nothing.
using UnityEngine;

public class HockeyAppAndroid : MonoBehaviour
{
    public string appID;
    public string packageID;
    public bool autoUpload;
    public bool exceptionLogging;
    public bool updateManager;

    protected virtual void Awake()
    {
    }
}

public class HockeyAppIOS : MonoBehaviour
{
}
