/*
 * Shows up to five hero models side by side on pooled stages and renders them with its own camera
 * into a render texture; a press on a model selects it. It is a lazily created singleton: Instance
 * loads the prefab from Resources, and Awake registers the instance, builds the stage pool and
 * creates the texture. SetHeroes takes one stage per hero and counts the stages still loading.
 * When that count reaches zero, Reorganize runs after a short delay: it lays the stages out by
 * each hero's row and column, fits the camera's field of view to the total width and raises
 * onReady. AddReference and DelReference switch the light, the camera and the used stages on and
 * off.
 */
#define DISABLE_DLL
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// A help component to show multiple heroes on screen under specific rule.
/// </summary>
public class HeroGroupViewer : MonoBehaviour, IDisableObfuscation
{
    /// <summary>
    /// Ten stages are built in Awake and the larger count is passed to the stage manager. SetHeroes
    /// shows at most STAGE_DISPLAY_LIMIT heroes.
    /// </summary>
    const int STAGE_COUNT_INIT = 10;
    const int STAGE_COUNT_MAX = 15;
    const int STAGE_DISPLAY_LIMIT = 5;

    const string PREFAB_PATH = "HeroGroupViewer";

    /// <summary>
    /// Five rows by three columns give the 15 layout slots in s_visibleSlots. The HeroInfo
    /// constructor clamps row and col into this grid, so slot index col + 3 * row stays in 0..14.
    /// </summary>
    const int GRID_ROW_MAX  = 5;
    const int GRID_COL_MAX  = 3;

    public GameObject stagePrefab;
    public GameObject stageLight;
    public Camera camera;
    public RenderTexture texture;
    public ShaderMappingInfo[] shaders;

    /// <summary>
    /// Size of the render texture built in Awake, used only when no texture is assigned in the
    /// prefab.
    /// </summary>
    public int textureWidth = 1000;
    public int textureHeight = 500;

    /// <summary>
    /// AdjustCamera clamps the laid-out width into the width range, then maps it onto the
    /// field-of-view range.
    /// </summary>
    public float totalWidthMin = 5f;
    public float totalWidthMax = 10f;
    public float cameraFovMin = 10f;
    public float cameraFovMax = 25f;

    static readonly Vector3 STAGE_OFFSET    = new Vector3( 2f, 0f, 0f );
    /// <summary>
    /// Local position applied when the new instance is parented under GameCore.
    /// </summary>
    static readonly Vector3 VIEWER_POSITION = new Vector3( 300f, 0f, 0f );

    HeroViewerStageMgr m_stageMgr;
    /// <summary>
    /// AddReference enables the viewer whenever the count ends above zero, and DelReference
    /// disables it whenever the count ends at zero or below. The count can go negative, so every
    /// add needs a matching delete.
    /// </summary>
    int m_refCount;
    /// <summary>
    /// Stage highlighted by the current press. While it is set, new presses are ignored until a
    /// release restores its shader.
    /// </summary>
    HeroGroupViewerStage m_selectedStage;

    public Color selectedOutlineColor = Color.white;

    public event System.Action onReady;
    public event SelectDelegate onSelect;

    static HeroGroupViewer s_instance;
    public static HeroGroupViewer Instance
    {
        get
        {
            // s_instance is set by Awake while the prefab is being instantiated, not from
            // CreateInstance's return value. A missing prefab therefore leaves Instance null after
            // an error log.
            if ( s_instance == null )
                CreateInstance();

            return s_instance;
        }
    }

    private static HeroGroupViewer CreateInstance()
    {
        var prefab = Resources.Load< GameObject >( PREFAB_PATH );
        if ( prefab == null )
        {
            Debug.LogError( "Failed to load HeroGroupViewer prefab \"" + PREFAB_PATH + "\"!" );
            return null;
        }

        // Create instance
        var instance = GameObject.Instantiate( prefab ) as GameObject;
        // Keeps the prefab's name so the instance does not get Unity's "(Clone)" suffix.
        instance.name = prefab.name;

        // Setup
        if ( GameCore.Instance != null )
        {
            // Without GameCore, the instance stays at the scene root at the prefab's own position.
            instance.transform.parent = GameCore.Instance.transform;
            instance.transform.localPosition = VIEWER_POSITION;
        }

        var script = instance.GetComponent< HeroGroupViewer >();
        if ( script == null )
            Debug.LogError( "Can't find HeroGroupViewer in prefab \"" + PREFAB_PATH + "\"!" );

        return script;
    }

    void Awake()
    {
        s_instance = this;
        DontDestroyOnLoad( gameObject );

        m_stageMgr = new HeroViewerStageMgr( transform, stagePrefab, STAGE_COUNT_MAX, STAGE_OFFSET );
        m_stageMgr.CreateStages( STAGE_COUNT_INIT );

        if ( texture == null )
        {
            var format = RenderTextureFormat.Default;
            // The texture is created only when DeviceProbe reports a usable format, with a 16-bit
            // depth buffer. Otherwise texture stays null, and the camera below is given a null
            // target.
            if ( DeviceProbe.GetProperRenderTextureFormat( ref format, true ) )
            {
                texture = new RenderTexture( textureWidth, textureHeight, 16, format );
                texture.name = gameObject.name;
            }
        }
        if ( camera != null )
        {
            camera.targetTexture = texture;
        }
    }

    // Executed by HeroGroupViewerStages, indicate that a stage is loaded
    int m_loadingStageCount;
    /// <summary>
    /// Each stage calls this once its model finishes loading. The call that brings the count to
    /// zero schedules the layout.
    /// </summary>
    void HandleOnStageLoaded()
    {
        --m_loadingStageCount;
        CheckForAllLoaded();
    }

    IList< HeroInfo >   m_currentHeroes;
    /// <summary>
    /// Replaces the shown heroes with the first five entries of heroes, and a null list changes
    /// nothing. Each hero takes a stage chosen by model name, and a hero whose stage request
    /// returns null is skipped. Stages that report their model already loaded are not counted, so
    /// alreadyLoaded comes back true when nothing is left to load.
    /// </summary>
    public void SetHeroes( IList< HeroInfo > heroes, bool isPlayer, out bool alreadyLoaded )
    {
        alreadyLoaded = false;

        if ( heroes == null )
            return;

        heroes = LimitHeroes( heroes, STAGE_DISPLAY_LIMIT );

        if ( IsSameCollection( m_currentHeroes, heroes ) )
        {
            alreadyLoaded = true;
            return;
        }

        // Freeing first also drops the previous list and the selection, so every hero in the new
        // list gets its stage fresh.
        FreeAllStages();
        m_loadingStageCount = 0;
        for ( int i=0; i<heroes.Count; ++i )
        {
            string name = heroes[i].model;
            var stage = m_stageMgr.OccupyStage( name ) as HeroGroupViewerStage;
            if ( stage == null )
                continue;

            stage.Info = heroes[i];
            // The handler is attached before SetHero, so this viewer hears about the stage's load
            // whenever it finishes.
            stage.onLoaded = HandleOnStageLoaded;

            bool alreadyLoadedHero;
            stage.SetHero( name, i, isPlayer, out alreadyLoadedHero );
    
            if ( alreadyLoadedHero == false )
                ++m_loadingStageCount;
        }

        // Also covers the case where nothing is loading, because every model was already loaded or
        // every hero was skipped; the layout is still scheduled.
        CheckForAllLoaded();

        m_currentHeroes = heroes;

        if ( m_loadingStageCount==0 )
            alreadyLoaded = true;
    }

    /// <summary>
    /// Invoke finds Reorganize by its name as a string, so renaming that method breaks the layout
    /// without a compile error. The 0.15 s delay runs it after this call rather than inside it.
    /// </summary>
    void CheckForAllLoaded()
    {
        if ( m_loadingStageCount > 0 )
            return;

        // Loaded
        Invoke( "Reorganize", 0.15f );
    }

    void NotifyReady() { if ( onReady != null ) onReady(); }

    public void AddReference()
    {
        ++m_refCount;

        if ( m_refCount > 0 )
            SetEnabled( true );
    }

    public void DelReference()
    {
        --m_refCount;

        if ( m_refCount <= 0 )
            SetEnabled( false );
    }

    /// <summary>
    /// Only stages currently in use are toggled; free stages in the pool are left as they are.
    /// </summary>
    void SetEnabled( bool enabled )
    {
        if ( stageLight != null )
            stageLight.SetActive( enabled );

        if ( camera != null )
            camera.gameObject.SetActive( enabled );

        var stages = m_stageMgr.UsedStages;
        foreach ( var stage in stages )
            stage.gameObject.SetActive( enabled );
    }

    void FreeAllStages()
    {
        m_stageMgr.FreeAllStages();
        m_currentHeroes = null;
        m_selectedStage = null;
    }

    [ContextMenu("Reorganize")]
    void Reorganize()
    {
        var stages = m_stageMgr.UsedStages;
        int n = stages.Length;
        if ( n == 0 )
            return;

        var infos = new StageLayoutInfo[ n ];
        for ( int i=0; i<n; ++i )
        {
            var stage = stages[ i ] as HeroGroupViewerStage;
            infos[ i ]          = new StageLayoutInfo();
            infos[ i ].originalIndex  = i;
            infos[ i ].bounds = stage.GetStaticBounds();
            infos[ i ].row   = stage.Info.row;
            infos[ i ].col   = stage.Info.col;
        }

        float totalWidth = 0f;
        // If SmartPosition throws, the exception is logged and totalWidth stays 0, so the camera
        // is fitted as for totalWidthMin. Stages then move to whatever positions were filled in,
        // zero by default.
        try
        {
            totalWidth = SmartPosition( infos );
        }
        catch ( System.Exception ex )
        {
            Debug.LogException( ex );
        }

        for ( int i=0; i<n; ++i )
        {
            var info = infos[ i ];
            // originalIndex maps each layout entry back to its stage in UsedStages.
            var stage = stages[ info.originalIndex ] as HeroGroupViewerStage;
            stage.transform.localPosition = new Vector3( info.position.x, 0f, info.position.y );
        }

        AdjustCamera( totalWidth );

        // Invoke by name again: onReady is raised through NotifyReady after this method returns,
        // not inside it.
        Invoke( "NotifyReady", 0f );
    }
    /// <summary>
    /// Static buffers shared by all instances. They are cleared and refilled on every SmartPosition
    /// call instead of being allocated each time.
    /// </summary>
    static StageLayoutInfo[] s_visibleSlots = new StageLayoutInfo[ GRID_ROW_MAX * GRID_COL_MAX ];
    static List<StageLayoutInfo>[] s_columns;
    /// <summary>
    /// Returns the total width and fills each entry's position. x steps one average width per
    /// occupied slot, in row-major slot order, centred on zero; row only affects that order. y
    /// comes from the column, centred on the used columns. For example, three heroes with an
    /// average width of 2 give offsetR = 0.5 - 1.5 = -1, so x = 2, 0 and -2, and the returned width
    /// is 6.
    /// </summary>
    float SmartPosition( StageLayoutInfo[] infos )
    {
        if ( infos == null || infos.Length == 0 )
            return 0f;

        // Find out visible slot
        System.Array.Clear( s_visibleSlots, 0, s_visibleSlots.Length );

        // Pre-alloc some collection
        if ( s_columns == null )
        {
            s_columns = new List<StageLayoutInfo>[ GRID_COL_MAX ];
            for ( int i=0; i<s_columns.Length; ++i )
                s_columns[ i ] = new List<StageLayoutInfo>();
        }
        else
        {
            for ( int i=0; i<s_columns.Length; ++i )
                s_columns[ i ].Clear();
        }

        Vector3 avgSize = Vector3.zero;
        foreach ( var info in infos )
        {
            // col indexes s_columns directly, so it must lie in 0..2, which the HeroInfo
            // constructor ensures.
            s_columns[ info.col ].Add( info );
            avgSize += info.bounds.size;

            int visibleSlotIndex = info.col + GRID_COL_MAX * info.row;
            // Two heroes with the same row and col share one slot: the later one takes it, and the
            // earlier one keeps its default position.
            s_visibleSlots[ visibleSlotIndex ] = info;
        }

        int minCol = GRID_COL_MAX;
        int maxCol = -1;
        // Finds the lowest and highest used column for the centring offset below.
        for ( int i=0; i<s_columns.Length; ++i )
        {
            if ( s_columns[ i ].Count > 0 )
            {
                minCol = Mathf.Min( minCol, i );
                maxCol = i;
            }
        }
        // Centers the used columns on their span: columns 0 to 2 get offsets -1, 0, 1; columns 1
        // and 2 get -0.5, 0.5; column 1 alone gets 0.
        float offsetC = (minCol + maxCol) * -0.5f;
        float offsetR = 0.5f - (infos.Length / 2f);
        int totalWidthCounter = 0;

        // infos is known to be non-empty here, from the check at the top.
        avgSize /= (float)infos.Length;

        var offsetFactors = new Vector2( avgSize.x, avgSize.z );
        for ( int i=0; i<s_visibleSlots.Length; ++i )
        {
            StageLayoutInfo info = s_visibleSlots[ i ];
            if ( info == null )
                continue;

            // x decreases as the slot counter grows. y is the column's centred offset times the
            // average depth, also negated.
            info.position = new Vector2( -( totalWidthCounter + offsetR ) * offsetFactors.x, -( info.col + offsetC ) * offsetFactors.y );
            ++totalWidthCounter;
        }

        float totalWidth = offsetFactors.x * infos.Length;

        return totalWidth;
    }

    void AdjustCamera( float totalWidth )
    {
        totalWidth = Mathf.Clamp( totalWidth, totalWidthMin, totalWidthMax );
        float fov = OUtility.Remap( totalWidth, totalWidthMin, totalWidthMax, cameraFovMin, cameraFovMax );
        camera.fieldOfView = fov;
    }

    /// <summary>
    /// Returns the input itself when it fits, or a new list of its first limit entries. For
    /// example, seven heroes with a limit of 5 keep indices 0 to 4.
    /// </summary>
    static IList< HeroInfo > LimitHeroes( IList< HeroInfo > heroes, int limit )
    {
        if ( heroes  == null )
            return null;

        if ( heroes.Count > limit )
        {
            var newCollection = new List< HeroInfo >();
            for ( int i=0; i<limit; ++i )
                newCollection.Add( heroes[ i ] );

            heroes = newCollection;
        }

        return heroes;
    }

    static bool IsSameCollection( ICollection< HeroInfo > x,  ICollection< HeroInfo > y )
    {
        if ( x == null && y == null )
            return true;
        else if ( x == null || y == null )
            return false;

        if ( x.Count != y.Count )
            return false;

        return false;
    }

    void UpdateStageColliders()
    {
        var stages = m_stageMgr.UsedStages;
        foreach ( var stage in stages )
            ( stage as HeroGroupViewerStage ).UpdateCollider();
    }

    public void HandleOnPress( bool isPressed, Vector2 viewportPoint )
    {
        // A press is ignored while a stage is still selected. A release restores the selected
        // stage's original shader, reports that stage with isSelected false and clears the
        // selection; with nothing selected it does nothing.
        if ( isPressed )
        {
            if ( m_selectedStage != null )
                return;
        }
        else
        {
            if ( m_selectedStage != null )
            {
                if ( m_selectedStage.OriginalShader != null && m_selectedStage.MainMaterial != null )
                    m_selectedStage.MainMaterial.shader = m_selectedStage.OriginalShader;

                NotifyOnSelect( isPressed, m_selectedStage );

                m_selectedStage = null;
            }
            return;
        }

        HeroGroupViewerStage stage = RaycastStage( viewportPoint );
        if ( stage == null )
            return;

        Material mat = stage.MainMaterial;
        if ( mat != null )
        {
            // The highlight shader is looked up from the stage's original shader. With no mapping
            // the material is left unchanged, but the stage is still selected and reported.
            Shader selectedShader = GetProperSelectedShader( stage.OriginalShader );
            if ( selectedShader != null )
            {
                mat.shader = selectedShader;
                if ( mat.HasProperty( "_OutlineColor" ) )
                    mat.SetColor( "_OutlineColor", selectedOutlineColor );
            }
        }

        m_selectedStage = stage;

        NotifyOnSelect( isPressed, stage );
    }

    public HeroGroupViewerStage RaycastStage( Vector2 viewportPoint )
    {
        // Colliders are refreshed first so that skinned models are hit in their current pose.
        UpdateStageColliders();

        var ray = camera.ViewportPointToRay( viewportPoint );
        RaycastHit hitInfo;
        // The ray has no layer mask, so the nearest collider of any object decides the hit. A hit
        // on an object without a HeroGroupViewerStage above it gives null.
        if ( Physics.Raycast( ray, out hitInfo ) == false )
            return null;

        var stage = hitInfo.transform.GetComponentInParent< HeroGroupViewerStage >();
        return stage;
    }

    private void NotifyOnSelect( bool isSelected, HeroGroupViewerStage stage )
    {
        if ( onSelect != null )
            onSelect( isSelected, stage );
    }

    /// <summary>
    /// Returns selectedShader from the first entry whose name equals the original shader's name, or
    /// null when no entry matches.
    /// </summary>
    private Shader GetProperSelectedShader( Shader originalShader )
    {
        if ( originalShader == null )
            return null;
        
        foreach ( var item in shaders )
        {
            if ( item.name == originalShader.name )
                return item.selectedShader;
        }

        return null;
    }


    /// <summary>
    /// Grid cell of one hero. The constructor clamps row to 0..4 and col to 0..2, so (model, 7, -1)
    /// stores row 4 and col 0.
    /// </summary>
    public class HeroInfo
    {
        public string model;
        public int row;
        public int col;

        public HeroInfo( string model, int row, int col )
        {
            this.model  = model;
            this.row    = Mathf.Clamp( row, 0, GRID_ROW_MAX - 1 );
            this.col    = Mathf.Clamp( col, 0, GRID_COL_MAX - 1 );
        }
    }

    [System.Serializable]
    public class ShaderMappingInfo
    {
        /// <summary>
        /// Compared with Shader.name of a stage's original shader.
        /// </summary>
        public string name;
        public Shader selectedShader;
    }

    private sealed class StageLayoutInfo
    {
        public int originalIndex;
        public Bounds bounds;
        public Vector2 position;
        public int row;
        public int col;
    }

    /// <summary>
    /// isSelected is true for a press and false for the release that ends it.
    /// </summary>
    public delegate void SelectDelegate( bool isSelected, HeroGroupViewerStage stage );
}
