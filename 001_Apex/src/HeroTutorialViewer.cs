/*
 * Lazily created singleton hero stage for tutorials. Instance loads the prefab from Resources and
 * parents it under GameCore at x = 500. Awake registers the instance and keeps it across scene
 * loads, and the class adds no display behaviour of its own.
 */
using UnityEngine;

public class HeroTutorialViewer : StandaloneHeroViewerStage
{
    const string PREFAB_PATH        = "HeroTutorialViewer";
    static readonly Vector3 VIEWER_POSITION = new Vector3( 500f, 0f, 0f );

    static HeroTutorialViewer s_instance;
    public static HeroTutorialViewer Instance
    {
        get
        {
            if ( s_instance == null )
                CreateInstance();

            return s_instance;
        }
    }

    private static HeroTutorialViewer CreateInstance()
    {
        var prefab = Resources.Load< GameObject >( PREFAB_PATH );
        if ( prefab == null )
        {
            Debug.LogError( "Failed to load HeroTutorialViewer prefab \"" + PREFAB_PATH + "\"!" );
            return null;
        }

        // Create instance
        var instance = GameObject.Instantiate( prefab ) as GameObject;
        instance.name = prefab.name;

        // Setup
        if ( GameCore.Instance != null )
        {
            instance.transform.parent = GameCore.Instance.transform;
            instance.transform.localPosition = VIEWER_POSITION;
        }

        var script = instance.GetComponent< HeroTutorialViewer >();
        if ( script == null )
            Debug.LogError( "Can't find HeroTutorialViewer in prefab \"" + PREFAB_PATH + "\"!" );

        return script;
    }

    protected override void Awake()
    {
        base.Awake();

        // base.Awake runs first, so the base setup is complete before the instance can be reached
        // through Instance.
        s_instance = this;
        DontDestroyOnLoad( gameObject );
    }
}
