/*
 * Keeps a pool of portrait stages, placed 5 units apart, under a lazily created singleton loaded
 * from Resources. Callers take a stage with OccupyStage and give it back with FreeStage. The stage
 * light is switched on whenever a stage is handed out and off once no stage is in use.
 */
using UnityEngine;

/// <summary>
/// A help component to show portrait of used hero and its selected icons.
/// </summary>
public class HeroIconPortraitViewer : MonoBehaviour
{
    /// <summary>
    /// Five stages are built in Awake, and the larger count is passed to the stage manager.
    /// </summary>
    const int STAGE_COUNT_INIT  = 5;
    const int STAGE_COUNT_MAX   = 10;
    const string PREFAB_PATH    = "HeroIconPortraitViewer";

    public GameObject stagePrefab;
    public GameObject stageLight;
    public Shader shaderNormal;
    public Shader shaderGray;

    static readonly Vector3 STAGE_OFFSET    = new Vector3( 5f, 0f, 0f );
    static readonly Vector3 VIEWER_POSITION = new Vector3( 200f, 0f, 0f );

    HeroViewerStageMgr m_stageMgr;

    static HeroIconPortraitViewer s_instance;
    public static HeroIconPortraitViewer Instance
    {
        get
        {
            // Awake sets s_instance while the prefab is instantiated, so a missing prefab leaves
            // Instance null after an error log.
            if ( s_instance == null )
                CreateInstance();

            return s_instance;
        }
    }

    private static HeroIconPortraitViewer CreateInstance()
    {
        var prefab = Resources.Load< GameObject >( PREFAB_PATH );
        if ( prefab == null )
        {
            Debug.LogError( "Failed to load HeroIconPortraitViewer prefab \"" + PREFAB_PATH + "\"!" );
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

        var script = instance.GetComponent< HeroIconPortraitViewer >();
        if ( script == null )
            Debug.LogError( "Can't find HeroIconPortraitViewer in prefab \"" + PREFAB_PATH + "\"!" );

        return script;
    }

    void Awake()
    {
        s_instance = this;
        DontDestroyOnLoad( gameObject );

        m_stageMgr = new HeroViewerStageMgr( transform, stagePrefab, STAGE_COUNT_MAX, STAGE_OFFSET );
        m_stageMgr.CreateStages( STAGE_COUNT_INIT );
    }

    public HeroIconPortraitViewerStage OccupyStage( string affinity = null )
    {
        // affinity is passed to the stage manager unchanged. A null result leaves the light as it
        // was.
        var stage = m_stageMgr.OccupyStage( affinity ) as HeroIconPortraitViewerStage;
        if ( stage != null )
            SetEnabled( true );

        return stage;
    }

    public void FreeStage( HeroIconPortraitViewerStage stage )
    {
        m_stageMgr.FreeStage( stage );

        // Checked after freeing, so releasing the last used stage turns the light off.
        if ( m_stageMgr.UsedStagesCount <= 0 )
            SetEnabled( false );
    }

    void SetEnabled( bool enabled )
    {
        if ( stageLight != null )
            stageLight.SetActive( enabled );
    }
}
