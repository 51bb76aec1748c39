/*
 * Singleton hero stage, created lazily from Resources, that shows a freshly summoned hero or a
 * statue. It draws through a UIViewport tied to the UI camera rather than into a render texture.
 * SetHero selects the load type and restarts the flow. OnHeroReady applies the default view, then
 * either schedules the "summoned" trigger, which Update fires once its time passes, or turns on
 * auto rotation for statues; it may also play a summon effect. Disabling the viewer cancels a
 * pending trigger and stops the effect.
 */
using UnityEngine;

public class HeroSummonedViewer : StandaloneHeroViewerStage
{
    const string PREFAB_PATH = "HeroSummonedViewer";

    const float DEFAULT_EMOTE_SUMMONED_DELAY = 1.4f;

    static readonly Vector3 VIEWER_POSITION = new Vector3( 400f, 0f, 0f );

    public ViewerConfiguration defaultViewerConfig;
    /// <summary>
    /// Texture height as a share of the screen height. The width follows the configured
    /// width-to-height ratio.
    /// </summary>
    public float textureScreenHeightScale   = 0.75f;
    public float defaultEmoteSummonedDelay  = DEFAULT_EMOTE_SUMMONED_DELAY;
    /// <summary>
    /// An empty name means no summon effect is played.
    /// </summary>
    public string m_summonEffectName        = string.Empty;

    /// <summary>
    /// Time.time at which the summoned trigger fires; zero means no trigger is pending.
    /// </summary>
    float           m_triggerEmoteSummonedTime;
    FXAnimCtrl      m_summonEffectCtrl;
    UIViewport      m_viewport;

    static HeroSummonedViewer s_instance;

    public static bool InstanceValid { get { return s_instance != null; } }
    public static HeroSummonedViewer Instance
    {
        get
        {
            if ( s_instance == null )
                CreateInstance();

            return s_instance;
        }
    }

    private static HeroSummonedViewer CreateInstance()
    {
        var prefab = Resources.Load< GameObject >( PREFAB_PATH );
        if ( prefab == null )
        {
            Debug.LogError( "Failed to load HeroSummonedViewer prefab \"" + PREFAB_PATH + "\"!" );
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

        var script = instance.GetComponent< HeroSummonedViewer >();
        if ( script == null )
            Debug.LogError( "Can't find HeroSummonedViewer in prefab \"" + PREFAB_PATH + "\"!" );

        return script;
    }

    protected override void Awake()
    {
        // The size is set before base.Awake runs. A 1080-pixel screen with scale 0.75 gives height
        // 810, and a configured 1000 by 500 gives width 1000 * 810 / 500 = 1620; integer division
        // drops any remainder.
        int targetHeight = Mathf.RoundToInt( Screen.currentResolution.height * textureScreenHeightScale );
        int targetWidth = textureWidth * targetHeight / textureHeight;
        textureWidth = targetWidth;
        textureHeight = targetHeight;

        base.Awake();
        // With no target texture the camera renders to the screen, in the area given by the
        // UIViewport below.
        camera.targetTexture = null;

        s_instance = this;
        DontDestroyOnLoad( gameObject );

        m_viewport = camera.GetComponent< UIViewport >();
        m_viewport.sourceCamera = UICamera.mainCamera;
    }

    public void SetViewport( IModelViewerHost viewerHost )
    {
        if ( viewerHost == null )
            return;

        bool applied;
        // The host sets up the viewport; whether it applied it is not used here.
        viewerHost.SetupViewport( m_viewport, out applied );
    }

    public void SetHero( string name, CharacterDef.LoadType loadType, out bool alreadyLoaded )
    {
        ResetRotation();
        AutoRotation = false;

        // Switching load type clears the current model so it loads again for the new type. Keeping
        // the same type may reuse the loaded model.
        if ( this.loadType != loadType )
            Clear();

        this.loadType = loadType;

        m_triggerEmoteSummonedTime = 0f; // Always reset it

        SetHero( name, out alreadyLoaded );
    }

    protected override void OnDisable()
    {
        base.OnDisable();

        m_triggerEmoteSummonedTime = 0f;

        if ( m_summonEffectCtrl != null )
        {
            m_summonEffectCtrl.Stop();
            m_summonEffectCtrl = null;
        }
    }

    protected override void Update()
    {
        base.Update();

        // The time is zeroed before triggering, so Update fires each scheduled trigger only once.
        if ( m_triggerEmoteSummonedTime > 0f && m_triggerEmoteSummonedTime <= Time.time )
        {
            m_triggerEmoteSummonedTime = 0f;
            TriggerEmoteSummoned();
        }
    }

    protected override void OnHeroReady( bool alreadyLoaded )
    {
        base.OnHeroReady( alreadyLoaded );

        if ( m_model == null )
            return;

        float emoteSummonedDelay = defaultEmoteSummonedDelay;

        ApplyViewerConfiguration( defaultViewerConfig );

        switch ( loadType )
        {
        // A stale trigger is reset so the animation starts only when Update fires it after the
        // delay, 1.4 s by default.
        case CharacterDef.LoadType.Summoned:
            {
                if ( m_model != null )
                {
                    var animatorProxy = new AnimatorProxy( m_model );
                    if ( animatorProxy.IsValid )
                        animatorProxy.ResetTrigger( "summoned" );
                }

                m_triggerEmoteSummonedTime = Time.time + emoteSummonedDelay;
            }
            break;

        case CharacterDef.LoadType.Statue:
            {
                AutoRotation = true;
            }
            break;
        }

        if ( string.IsNullOrEmpty( m_summonEffectName ) == false )
        {
            IFXInstance fxInst = FXMgr.PlayFX( m_summonEffectName, this.transform.position, this.transform.rotation );
            if( fxInst != null )
            {
                // Moves the effect onto the viewer's layer so the viewer camera renders it.
                NGUITools.SetLayer(fxInst.GameObject, gameObject.layer);
                m_summonEffectCtrl = fxInst.GameObject.GetComponent< FXAnimCtrl >();
                // An effect without FXAnimCtrl is stopped at once, because OnDisable stops effects
                // only through that component.
                if ( m_summonEffectCtrl == null )
                {
                    Debug.LogWarning( "Can't match FXAnimCtrl component on pre-create summon effect \"" + m_summonEffectName + "\"!" );
                    FXMgr.StopFX( fxInst );
                }
            }
        }
    }

    public void TriggerEmoteSummoned()
    {
        if ( m_model == null )
            return;

        var animatorProxy = new AnimatorProxy( m_model );
        if ( animatorProxy.IsValid == false )
            return; // For slime

        animatorProxy.SetTrigger( "summoned" );
    }
}
