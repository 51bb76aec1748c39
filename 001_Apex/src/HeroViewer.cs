/*
 * Shows one hero model on a shared stage, reached through a lazily created instance, and can turn
 * a statue model into its summoned form. SetHero loads the main model through m_modelLoader and,
 * for an explodable statue, also preloads the Viewer-type model into m_summonedModelLoader. Summon
 * starts at once when both loaders report Loaded; otherwise it sets m_summonPending, which Update
 * polls. StartSummon plays the effect, detaches the statue and invokes Explode after
 * m_explodeDelay. The exploder's callback swaps in the summoned model when the intro finishes and
 * clears the explosion state when the explosion finishes. Emotes are queued as a future Time.time
 * value that Update checks.
 */
using UnityEngine;

/// <summary>
/// The graphical representation of a hero
/// </summary>
public class HeroViewer : ModelViewer
    , IDisableObfuscation
{
    #region Public Members
    public bool autoPlayAnimations = true;
    [Tooltip("The effect to play during the transition from a statue to summoned character.")]
    public string m_explodeEffect;
    [Tooltip("The delay between the start of the statue transition effect and the start of the actual transition.")]
    public float m_explodeDelay;
    [Tooltip("The delay between the beginning of the switch to summoned hero and emoting.")]
    public float emoteSummonedDelay = 1f;

    /// <summary>
    /// A flag set true while exploding, summoning.
    /// </summary>
    public bool IsExploding { get; private set; }

    /// <summary>
    /// Gets the explode delay.
    /// </summary>
    /// <value>The explode delay.</value>
    public float ExplodeDelay
    {
        get
        {
            return m_explodeDelay;
        }
    }

    /// <summary>
    /// Lets callers test for an existing viewer without the lazy creation that reading Instance
    /// triggers.
    /// </summary>
    public static bool InstanceValid
    {
        get
        {
            return s_instance != null;
        }
    }

    /// <summary>
    /// On first access, instantiates the "HeroViewer" prefab through CreateInstance. The result
    /// stays null while the prefab cannot be loaded or lacks this component, so a later access
    /// tries again.
    /// </summary>
    public static HeroViewer Instance
    {
        get
        {
            if (s_instance == null)
            {
                GameObject obj = CreateInstance("HeroViewer");
                if (obj != null)
                {
                    s_instance = obj.GetComponent<HeroViewer>();
                }
            }
            return s_instance;
        }
    }
    #endregion

    #region Protected Members
    /// <summary>
    /// Drops every pending timer, effect and summon so that a viewer enabled again does not resume
    /// a half-finished summon or fire a stale emote.
    /// </summary>
    protected override void OnDisable()
    {
        base.OnDisable();

        m_triggerEmoteSummonedTime = 0;

        if (IsInvoking("StopEffect"))
            CancelInvoke("StopEffect");

        CancelExplosion();

        StopEffect();

        m_summonPending = false;
    }

    protected override void Awake()
    {
        base.Awake();

        // Only x is set here; SetHero later fills y and the rotate angle for each hero.
        m_currentViewerConfig.cameraOffset.x = -0.1f;

        IsExploding = false;
    }

    protected override void Update()
    {
        base.Update();

        // A value of 0 means no emote is queued. It is reset before TriggerEmote so that the emote
        // fires once.
        if (m_triggerEmoteSummonedTime > 0 &&
            m_triggerEmoteSummonedTime <= Time.time)
        {
            m_triggerEmoteSummonedTime = 0;
            TriggerEmote();
        }

        // A summon requested before both models finished loading starts here on the first frame
        // both are ready.
        if (m_summonPending && m_modelLoader.IsLoaded && m_summonedModelLoader.IsLoaded)
        {
            m_summonPending = false;

            StartSummon();
        }
    }
    #endregion

    #region Public Members

    /// <summary>
    /// Arms a one-shot lock. The next SetHero call clears it and is ignored unless it asks for a
    /// statue. StartSummon also clears it.
    /// </summary>
    public void DisableSetHero()
    {
        m_lockSetHero = true;
    }

    /// <summary>
    /// alreadyLoaded comes back true only when the main loader is already loading or holding the
    /// same name and load type. In that case the camera settings are still updated, but nothing is
    /// cleared or reloaded. For an explodable statue, the summoned model starts loading before that
    /// check.
    /// </summary>
    public void SetHero(string name, CharacterDef.LoadType loadType, bool canExplode, out bool alreadyLoaded)
    {
        if (m_lockSetHero)
        {
            m_lockSetHero = false;

            if (loadType != CharacterDef.LoadType.Statue)
            {
                alreadyLoaded = false;
                return;
            }
        }

        m_canExplode = canExplode;

        if (loadType == CharacterDef.LoadType.Statue)
        {
            m_isStatue = true;

            if (m_exploder == null)
            {
                CreateExploder();
            }

            if (m_canExplode)
            {
                LoadSummonedHero(name);
            }
        }
        else
        {
            m_isStatue = false;
        }
        m_triggerEmoteSummonedTime = 0;
        // These values reach the camera only when ApplyViewerConfiguration runs, in
        // OnHeroLoadComplete or ReapplyViewerConfiguration.
        CharacterDef.Info info = CharacterDef.GetInfo(name);
        if (info != null)
        {
            m_currentViewerConfig.cameraOffset.y = info.viewerCameraOffset;
            m_currentViewerConfig.rotateAngle = info.viewerRotateAngle;
        }

        alreadyLoaded = false;

        if (m_modelLoader.IsAlreadyLoaded(name, loadType))
        {
            alreadyLoaded = true;
            return;
        }

        // Clear empties the stage, and CancelExplosion destroys any statue still detached for an
        // explosion, before the new load starts.
        Clear();
        CancelExplosion();
        m_summonPending = false;

        m_modelLoader.LoadModel(name, loadType, OnHeroLoadComplete);
    }

    public bool IsInLoadingHero()
    {
        return m_modelLoader.IsLoading;
    }

    /// <summary>
    /// A null result is ignored. The rotation is reset before the configuration is applied because
    /// ApplyViewerConfiguration rotates relative to the current angle, and without the reset each
    /// load would add to it.
    /// </summary>
    private void OnHeroLoadComplete(GameObject obj)
    {
        if (obj == null)
            return;

        Clear();
        ResetRotation();

        m_model = obj;

        AttachToStage(m_model);

        ApplyViewerConfiguration(m_currentViewerConfig);
        ScheduleEmote();
    }

    /// <summary>
    /// Assigning transform.parent keeps the world pose, so the local scale and rotation are read
    /// beforehand and written back afterwards. Only the local position is forced to zero, which
    /// puts the model on the stage origin.
    /// </summary>
    private void AttachToStage(GameObject obj)
    {
        NGUITools.SetActive(obj, true);
        NGUITools.SetLayer(obj, gameObject.layer);

        Vector3 localPosition = Vector3.zero;
        Vector3 localScale = obj.transform.localScale;
        Quaternion localRotation = obj.transform.localRotation;

        obj.transform.parent = stageTrans;
        obj.transform.localPosition = localPosition;
        obj.transform.localScale = localScale;
        obj.transform.localRotation = localRotation;
    }

    /// <summary>
    /// The summoned model always uses the Viewer load type. The load is skipped when that name is
    /// already loading or loaded.
    /// </summary>
    private void LoadSummonedHero(string name)
    {
        if (m_summonedModelLoader.IsAlreadyLoaded(name, CharacterDef.LoadType.Viewer) == false)
        {
            m_summonedModelLoader.LoadModel(name, CharacterDef.LoadType.Viewer, OnSummonHeroLoaded);
        }
    }

    /// <summary>
    /// Summon readiness is checked through m_summonedModelLoader.IsLoaded in Summon and Update
    /// rather than here.
    /// </summary>
    public void OnSummonHeroLoaded(GameObject obj)
    {
    }

    public void ViewRotate(float angle)
    {
        stageTrans.Rotate(0f, angle, 0f);
    }

    /// <summary>
    /// For example, "Knight" gives "char_knight". A null name throws on ToLower.
    /// </summary>
    public static string GetHeroAssetBundleName(string heroName)
    {
        return string.Concat("char_", heroName.ToLower());
    }

    /// <summary>
    /// The reset comes first because the configuration's rotate angle is applied relative to the
    /// current rotation.
    /// </summary>
    public void ReapplyViewerConfiguration()
    {
        ResetRotation();
        if (m_currentViewerConfig != null)
        {
            ApplyViewerConfiguration(m_currentViewerConfig);
        }
        else
        {
            ApplyViewerConfiguration(defaultViewerConfig);
        }
    }

    /// <summary>
    /// Statues never emote. The trigger is reset, and the emote is queued for emoteSummonedDelay
    /// seconds later; with Time.time 10 and a delay of 1, Update fires it on the first frame at or
    /// after 11.
    /// </summary>
    public void ScheduleEmote()
    {
        if (m_model == null)
            return;

        if (m_isStatue)
            return;

        AnimatorProxy animator = new AnimatorProxy(m_model);
        if (!animator.IsValid)
            return;

        animator.ResetTrigger(EMOTE_TRIGGER);

        m_triggerEmoteSummonedTime = Time.time + emoteSummonedDelay;
    }

    public void TriggerEmote()
    {
        if (m_model == null)
            return;

        if (m_isStatue)
            return;

        AnimatorProxy animator = new AnimatorProxy(m_model);
        if (!animator.IsValid)
            return;

        animator.SetTrigger(EMOTE_TRIGGER);
    }

    /// <summary>
    /// Unlike the emote, victory is not blocked for statue models.
    /// </summary>
    public void TriggerVictory()
    {
        if (m_model == null)
            return;

        AnimatorProxy animator = new AnimatorProxy(m_model);
        if (!animator.IsValid)
            return;

        animator.SetTrigger(VICTORY_TRIGGER);
    }

    public void Summon()
    {
        if (m_modelLoader.IsLoaded && m_summonedModelLoader.IsLoaded)
        {
            StartSummon();
        }
        else
        {
            m_summonPending = true;
        }
    }

    /// <summary>
    /// Clearing m_isStatue first makes repeated calls return early. The statue is unparented so
    /// that Clear in SwapModel does not remove it and the exploder can take it.
    /// </summary>
    private void StartSummon()
    {
        m_lockSetHero = false;

        if (m_isStatue == false)
            return;

        m_isStatue = false;

        IsExploding = true;
        PlayEffect(m_explodeEffect);

        m_explodeObject = m_model;
        m_explodeObject.transform.parent = null;

        Invoke("Explode", m_explodeDelay);
    }

    /// <summary>
    /// When CreateExploder failed, m_exploder is null and no explosion or callback follows.
    /// </summary>
    private void Explode()
    {
        if (m_exploder != null)
        {
            m_exploder.ExplodeObject(m_explodeObject, OnExplosion);
        }
    }

    /// <summary>
    /// IntroFinished is when the summoned model replaces the statue. ExplosionFinished ends the
    /// summon by dropping the statue reference and lowering IsExploding.
    /// </summary>
    public void OnExplosion(float timeMS, Exploder.ExploderObject.ExplosionState state)
    {
        switch (state)
        {
            case Exploder.ExploderObject.ExplosionState.IntroFinished:
                SwapModel();
                ScheduleEmote();
                break;
            case Exploder.ExploderObject.ExplosionState.ExplosionFinished:
                m_explodeObject = null;
                IsExploding = false;
                break;
        }
    }

    /// <summary>
    /// ReleaseModel drops the main loader's reference without destroying anything; the statue
    /// object itself is held by m_explodeObject. The summoned model is attached while
    /// m_summonedModelLoader still references it.
    /// </summary>
    private void SwapModel()
    {
        m_modelLoader.ReleaseModel();
        m_model = null;

        if (m_summonedModelLoader.IsLoaded)
        {
            Clear();

            m_model = m_summonedModelLoader.Model;
            AttachToStage(m_model);
        }
        else
        {
            Debug.LogError("Attempt to swap summoned model that is not loaded yet.");
        }
    }

    /// <summary>
    /// Cancels the pending Explode, destroys the detached statue and halts the effect with Stop.
    /// StopEffect, by contrast, uses EndFX.
    /// </summary>
    private void CancelExplosion()
    {
        if (IsInvoking("Explode"))
            CancelInvoke("Explode");

        if (m_explodeObject != null)
        {
            m_explodeObject.transform.parent = null;
            Destroy(m_explodeObject);
            m_explodeObject = null;
        }

        if (m_animCtrl != null)
        {
            if (m_animCtrl.Done == false)
                m_animCtrl.Stop();
            m_animCtrl = null;
        }
    }

    /// <summary>
    /// Any previous effect is stopped first. The new one spawns at the stage position on the
    /// viewer's layer and is stopped at once when it has no FXAnimCtrl. A negative duration means
    /// no automatic stop; a duration of 2 calls StopEffect two seconds later, even when effectName
    /// was empty.
    /// </summary>
    public void PlayEffect(string effectName, float duration = -1)
    {
        StopEffect();

        if (string.IsNullOrEmpty(effectName) == false)
        {
            IFXInstance fxInstance = FXMgr.PlayFX(effectName, stageTrans.position);
            if (fxInstance != null)
            {
                NGUITools.SetLayer(fxInstance.GameObject, gameObject.layer);

                m_animCtrl = fxInstance.GameObject.GetComponent<FXAnimCtrl>();
                if (m_animCtrl == null)
                {
                    Debug.LogWarning("No anim ctrl component found on " + fxInstance.Config.name + ".  Stopping FX.");
                    FXMgr.StopFX(fxInstance);
                }
            }
        }

        if (duration >= 0)
            Invoke("StopEffect", duration);
    }

    public void StopEffect()
    {
        if (m_animCtrl != null)
        {
            if (m_animCtrl.Done == false)
                m_animCtrl.EndFX();
            m_animCtrl = null;
        }
    }

    #endregion

    #region Private   Members
    /// <summary>
    /// These name trigger parameters on the hero's animator.
    /// </summary>
    private const string EMOTE_TRIGGER = "EmoteSummoned";

    private const string VICTORY_TRIGGER = "Victory";
    
    /// <summary>
    /// Holds the hero as requested by SetHero, in statue or normal form.
    /// </summary>
    private HeroViewerLoadHelper m_modelLoader = new HeroViewerLoadHelper();
    /// <summary>
    /// Holds the Viewer-type model that replaces the statue during a summon.
    /// </summary>
    private HeroViewerLoadHelper m_summonedModelLoader = new HeroViewerLoadHelper();

    private bool m_summonPending;
    /// <summary>
    /// Time.time at which Update fires the emote; 0 means none is queued.
    /// </summary>
    private float m_triggerEmoteSummonedTime = 0;
    private bool m_isStatue = false;
    private bool m_canExplode = false;

    private Exploder.ExploderObject m_exploder;
    /// <summary>
    /// The statue while it is detached from the stage for the explosion; CancelExplosion destroys
    /// it.
    /// </summary>
    private GameObject m_explodeObject;

    private bool m_lockSetHero = false;

    private ViewerConfiguration m_currentViewerConfig = new ViewerConfiguration();

    private FXAnimCtrl m_animCtrl;

    private static HeroViewer s_instance;

    /// <summary>
    /// Loads the exploder prefab, places it at the stage position and parents it under the viewer.
    /// On failure a warning is logged and m_exploder stays null.
    /// </summary>
    private void CreateExploder()
    {
        const string prefabName = "HeroViewerExploder";

        Object asset = Resources.Load(prefabName);
        if (asset == null)
        {
            Debug.LogWarning("Hero Viewer is unable to load Exploder prefab.");
            return;
        }

        GameObject obj = Instantiate(asset) as GameObject;
        if (obj == null)
        {
            Debug.LogWarning("Hero Viewer is unable to Instantiate Exploder prefab.");
            return;
        }

        obj.name = asset.name;
        obj.transform.position = stageTrans.position;

        obj.transform.parent = transform;

        m_exploder = obj.GetComponent<Exploder.ExploderObject>();
    }
    #endregion
}
