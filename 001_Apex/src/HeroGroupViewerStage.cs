/*
 * Pooled stage used by HeroGroupViewer to load one hero in preview mode. It tints the hero blue
 * for the player's side and red otherwise, and it caches the main material and its shader so the
 * viewer can swap in a highlight shader. It also supplies bounds for the layout and a baked mesh
 * collider for raycasts. Clear releases the baked mesh and the cached material and shader.
 */
#define DISABLE_DLL
using UnityEngine;

public class HeroGroupViewerStage : HeroViewerStage
{
    static readonly Bounds DEFAULT_BOUNDS = new Bounds( Vector3.zero, new Vector3( 2f, 2f, 2f ) );

    int         m_index;
    Mesh        m_mesh;
    Shader      m_originalShader;
    Material    m_mainMaterial;
    bool        m_isPlayer      = true;

    HeroGroupViewer.HeroInfo    m_info;

    protected override void Awake()
    {
        base.Awake();
        // Set after base.Awake, so this value replaces whatever the base assigns.
        loadType = CharacterDef.LoadType.Preview;
    }

    public int Index
    {
        get { return m_index; }
    }

    public HeroGroupViewer.HeroInfo Info
    {
        get { return m_info; }
        set { m_info = value; }
    }

    public Shader OriginalShader
    {
        get { return m_originalShader; }
    }

    public Material MainMaterial
    {
        get { return m_mainMaterial; }
    }

    // Return the bounds based on static info
    public Bounds GetStaticBounds()
    {
        if ( m_info == null )
            return DEFAULT_BOUNDS;

        var characterInfo = CharacterDef.GetInfo( m_info.model );
        if ( characterInfo == null )
            return DEFAULT_BOUNDS;

        if ( m_model == null )
            return DEFAULT_BOUNDS;

        // The box is raised by half its height so that its bottom sits at the model's position; a
        // bounds height of 2 puts the centre 1 unit up. Without info, character data or a model,
        // the 2-unit cube at the origin is returned.
        var position = m_model.transform.position;
        position.y += characterInfo.boundsSize.y * 0.5f;
        var bounds = new Bounds( position, characterInfo.boundsSize );

        return bounds;
    }

    // Return the bounds based on dynamic info, this may return undexpect value since the model wasn't ready.
    public Bounds GetDynamicBounds()
    {
        if ( m_info == null )
            return DEFAULT_BOUNDS;

        // If no renderer is found, an empty Bounds at the origin is returned.
        bool foundBounds = false;
        var bounds = new Bounds();
        var renderers = OUtility.FindRenderersWithTagOrSMR( m_model, "MainMesh" );
        foreach ( var renderer in renderers )
        {
            var rendererBounds = renderer.bounds;
            if ( foundBounds == false )
            {
                bounds = rendererBounds;
                foundBounds = true;
            }
            else
            {
                bounds.Encapsulate( rendererBounds );
            }
        }

        return bounds;
    }

    /// <summary>
    /// Colliders with a MeshFilter reuse that shared mesh. For a SkinnedMeshRenderer, the current
    /// pose is baked into a new mesh, and the mesh baked by the previous bake is destroyed first.
    /// </summary>
    public void UpdateCollider()
    {
        if ( m_model == null )
            return;

        var colliders = m_model.GetComponentsInChildren< MeshCollider >();
        foreach ( var collider in colliders )
        {
            var meshFilter = collider.GetComponent< MeshFilter >();
            if ( meshFilter != null )
                collider.sharedMesh = meshFilter.sharedMesh;

            var renderer = collider.GetComponent< SkinnedMeshRenderer >();
            if ( renderer != null )
            {
                if ( m_mesh != null )
                    GameObject.Destroy( m_mesh );

                m_mesh = new Mesh();
                m_mesh.name = name;
                renderer.BakeMesh( m_mesh );
                collider.sharedMesh = m_mesh;
            }
        }
    }

    public void SetHero( string name, int index, bool isPlayer, out bool alreadyLoaded )
    {
        // Index and side are stored before loading, so they are in place whenever OnHeroReady runs
        // and reads m_isPlayer.
        m_index     = index;
        m_isPlayer  = isPlayer;

        SetHero( name, out alreadyLoaded );
    }

    protected override void OnHeroReady( bool alreadyLoaded )
    {
        base.OnHeroReady( alreadyLoaded );

        if ( m_model == null )
            return;

        CharacterDef.SetDyeColor( m_model, m_isPlayer? Color.blue : Color.red );

        var renderers = OUtility.FindRenderersWithTagOrSMR( m_model, "MainMesh" );
        if ( renderers.Length > 0 )
        {
            // Renderer.material gives this renderer its own material instance, so later shader
            // swaps do not change other renderers that share the asset.
            m_mainMaterial = renderers[ 0 ].material;
            m_originalShader = m_mainMaterial.shader;
        }
    }

    public override void Clear()
    {
        base.Clear();

        if ( m_mesh != null )
        {
            GameObject.Destroy( m_mesh );
            m_mesh = null;
        }

        // Dropping these keeps HeroGroupViewer from restoring a shader onto the material of a
        // freed hero.
        m_originalShader    = null;
        m_mainMaterial      = null;
    }
}
