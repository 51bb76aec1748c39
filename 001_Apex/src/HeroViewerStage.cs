/*
 * Holds three cooperating types. HeroViewerLoadHelper tracks one asynchronous character load and
 * uses a counter to discard results of superseded requests. HeroViewerStage is a component that
 * shows one hero under its root, loads by name and destroys results for names no longer requested.
 * HeroViewerStageMgr pools stages up to a maximum and hands them out on request. It prefers a free
 * stage that still shows the wanted hero, so that the hero does not need to be loaded again.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Wintellect.PowerCollections;

/// <summary>
/// State moves from Unloaded to Loading when BeginLoad succeeds, then to Loaded in OnLoad. Reset
/// and ReleaseModel return it to Unloaded.
/// </summary>
public class HeroViewerLoadHelper
{
    public delegate void LoadCallback(GameObject obj);

    private string m_modelName = string.Empty;
    private GameObject m_model;
    private CharacterDef.LoadType m_modelLoadType;
    private HeroLoadHelperState m_state = HeroLoadHelperState.Unloaded;
    private LoadCallback m_loadCallback;

    // Used to check if the load call back is "current" when the callback is called.
    private int m_loadCount = 0;

    public bool IsLoading
    {
        get
        {
            return m_state == HeroLoadHelperState.Loading;
        }
    }

    public bool IsLoaded
    {
        get
        {
            return m_state == HeroLoadHelperState.Loaded;
        }
    }

    public GameObject Model
    {
        get
        {
            return m_model;
        }
    }

    public string ModelName
    {
        get
        {
            return m_modelName;
        }
    }

    public bool IsStatue
    {
        get
        {
            return m_modelLoadType == CharacterDef.LoadType.Statue;
        }
    }

    /// <summary>
    /// An empty stored name never matches, so a reset helper always reports false. A match needs
    /// the same name and load type while the state is Loading or Loaded.
    /// </summary>
    public bool IsAlreadyLoaded(string name, CharacterDef.LoadType loadType)
    {
        if ((m_state == HeroLoadHelperState.Loading
        || m_state == HeroLoadHelperState.Loaded)
        && string.IsNullOrEmpty(m_modelName) == false
        && m_modelName == name
        && m_modelLoadType == loadType)
            return true;

        return false;
    }

    /// <summary>
    /// The model reference and the callback are left untouched; ReleaseModel clears the model
    /// itself.
    /// </summary>
    private void Reset()
    {
        m_modelName = string.Empty;
        m_modelLoadType = CharacterDef.LoadType.Invalid;
        m_state = HeroLoadHelperState.Unloaded;
    }

    // return false if the same model is already loaded or loading.
    public bool LoadModel(string name, CharacterDef.LoadType loadType, LoadCallback callback)
    {
        // Returns false without starting anything when the same name and type are already loading,
        // or loaded with a model present. Any other request replaces the current one.
        if (((m_model != null) || (m_state == HeroLoadHelperState.Loading))
            && (m_modelName == name)
            && (m_modelLoadType == loadType)
            && ((m_state == HeroLoadHelperState.Loaded) || (m_state == HeroLoadHelperState.Loading)))
            return false;

        // The old model is hidden and its reference dropped, but it is not destroyed here.
        if (m_model != null)
        {
            NGUITools.SetActive(m_model, false);
            ReleaseModel();
        }

        m_modelName = name;
        m_modelLoadType = loadType;
        m_loadCallback = callback;

        bool useObjectPool = true;

        // Each call gets a new count, passed as user data, so older loads become stale. For
        // example, loading A gives count 1 and then B gives count 2; when A finishes, OnLoad sees
        // 1 ≠ 2 and destroys A's object.
        ++m_loadCount;
        GameObject loadGameObj = CharacterLoader.BeginLoad(m_modelName, m_modelLoadType, OnLoad, m_loadCount, useObjectPool);
        // When BeginLoad returns null, the helper resets to Unloaded yet still returns true.
        if (loadGameObj == null)
        {
            Debug.LogWarning("Failed to load " + name + " (" + loadType.ToString());
            Reset();
            return true;
        }

        m_state = HeroLoadHelperState.Loading;

        return true;
    }

    /// <summary>
    /// A null result resets the helper before the load count is compared. A non-null result from a
    /// stale request is destroyed and leaves the state unchanged.
    /// </summary>
    private void OnLoad(GameObject obj, object userData)
    {
        if (obj == null)
        {
            Reset();
            return;
        }

        int loadCount = -1;
        if (userData is int)
            loadCount = (int)userData;

        if (loadCount != m_loadCount)
        {
            // Finish loading, but load count differed - destroy the object.
            UnityEngine.Object.Destroy(obj);

            return;
        }

        m_model = obj;

        // The model is stored inactive; the consumer activates it, as AttachToStage does.
        NGUITools.SetActive(m_model, false);

        m_state = HeroLoadHelperState.Loaded;

        if (m_loadCallback != null)
            m_loadCallback(m_model);
    }

    /// <summary>
    /// Hands the model to the caller without destroying it and resets the name, type and state.
    /// </summary>
    public GameObject ReleaseModel()
    {
        GameObject model = m_model;
        m_model = null;

        Reset();

        return model;
    }

    /// <summary>
    /// Releases the model and destroys it when one was held.
    /// </summary>
    private void DestroyModel()
    {
        GameObject obj = ReleaseModel();

        if (obj != null)
            UnityEngine.Object.Destroy(obj);
    }
}

/// <summary>
/// Keeps at most one model under root. m_loadingName is the name being fetched, and m_currentName
/// is the name of the model shown.
/// </summary>
public class HeroViewerStage : MonoBehaviour
{
    public Transform root;
    public CharacterDef.LoadType loadType;
    public System.Action onLoaded;
    public bool keepPosition = false;

    protected GameObject m_model;

    protected string m_loadingName;
    protected string m_currentName;

    protected Quaternion m_originalRotation;

    protected bool m_playAnimation = true;

    public string CurrentHero
    {
        get { return m_currentName; }
    }

    public GameObject Model
    {
        get { return m_model; }
    }

    /// <summary>
    /// The animator is only touched when the value actually changes.
    /// </summary>
    public bool PlayAnimation
    {
        get
        {
            return m_playAnimation;
        }
        set
        {
            if (m_playAnimation == value)
                return;
            
            m_playAnimation = value;
            
            UpdateAnimator();
        }
    }
    #region Protected Members
    /// <summary>
    /// Caches root's local rotation so that ResetRotation can undo calls to Rotate.
    /// </summary>
    protected virtual void Awake()
    {
        if (root != null)
        {
            m_originalRotation = root.localRotation;
        }
    }

    protected virtual void Start()
    {

    }

    protected virtual void OnEnable()
    {

    }

    protected virtual void OnDisable()
    {

    }

    protected virtual void Update()
    {

    }
    #endregion

    #region Public Members
    public void SetHero(string name)
    {
        bool alreadyLoaded;
        SetHero(name, out alreadyLoaded);
    }

    /// <summary>
    /// The same current hero reports alreadyLoaded and calls OnHeroReady(true). A hero already
    /// loading is left alone. Otherwise the stage is cleared and a load starts with the name as
    /// user data and pooling off. A null BeginLoad result clears m_loadingName so that the same
    /// name can be requested again.
    /// </summary>
    public void SetHero(string name, out bool alreadyLoaded)
    {
        alreadyLoaded = false;

        string newHero = name;
        if (m_currentName != null
        && m_currentName == newHero)
        {
            OnHeroReady(true);
            alreadyLoaded = true;
            return;
        }

        if (m_loadingName != null
        && m_loadingName == newHero)
        {
            return;
        }

        // Clearing first leaves the stage empty while the new hero loads.
        Clear();

        m_loadingName = newHero;

        GameObject loadGameObj = CharacterLoader.BeginLoad(name, loadType, OnLoad, newHero, false);
        if (loadGameObj == null)
        {
            m_loadingName = null;
        }
    }

    /// <summary>
    /// A result counts only when its user-data name still equals m_loadingName. If "A" is requested
    /// and then "B", the finished "A" is destroyed here.
    /// </summary>
    private void OnLoad(GameObject obj, object userData)
    {
        if ((userData as string) != m_loadingName)
        {
            // A newer request replaced this one; the finished object is not shown.
            if (obj != null)
                UnityEngine.Object.Destroy(obj);
            return;
        }

        // A failed load clears the loading name and leaves the stage empty.
        if (obj == null)
        {
            m_loadingName = null;
            return;
        }

        // Clear resets m_currentName, so the name is assigned only after it.
        Clear();

        m_currentName = m_loadingName;
        m_loadingName = null;

        SetupModel(obj);

        m_model = obj;

        UpdateAnimator();
        OnHeroReady(false);

        if (onLoaded != null)
            onLoaded();
    }

    /// <summary>
    /// Puts the model on this stage's layer and parents it to root, keeping its scale and rotation.
    /// With keepPosition, the local position read before reparenting is reapplied under root;
    /// otherwise the model sits at root's origin.
    /// </summary>
    protected virtual void SetupModel(GameObject obj)
    {
        NGUITools.SetLayer(obj, gameObject.layer);

        Vector3 localPosition;

        if (keepPosition)
            localPosition = obj.transform.localPosition;

        else
            localPosition = Vector3.zero;

        Vector3 localScale = obj.transform.localScale;
        Quaternion localRotation = obj.transform.localRotation;

        obj.transform.parent = root;
        obj.transform.localPosition = localPosition;
        obj.transform.localScale = localScale;
        obj.transform.localRotation = localRotation;
    }

    /// <summary>
    /// Animation plays only while PlayAnimation is true, and only for models that have an Animator.
    /// </summary>
    protected void UpdateAnimator()
    {
        if (m_model == null) 
            return;

        Animator animator = m_model.GetComponent<Animator>();
        if (animator != null)
            animator.enabled = m_playAnimation;
    }

    protected virtual void OnHeroReady(bool alreadyLoaded)
    {
        
    }

    /// <summary>
    /// m_loadingName is left as it is, so a load already in flight still completes and is shown.
    /// </summary>
    public virtual void Clear()
    {
        CharacterDef.Unload(m_model);
        OUtility.ClearChildren(root);
        m_model = null;
        m_currentName = null;
    }

    public void Rotate(float angle)
    {
        if (root != null)
        {
            root.Rotate(0f, angle, 0f);
        }
    }

    public void ResetRotation()
    {
        if (root != null)
        {
            root.localRotation = m_originalRotation;
        }
    }

    #endregion
}


/// <summary>
/// m_freedStageList holds every free stage. m_unusedStageList is the part of it that shows no hero,
/// and m_stageAffinity maps each hero name to the free stages still showing that hero. FreeStage
/// and OccupyStage keep these three in step.
/// </summary>
public class HeroViewerStageMgr
{
    private Transform m_stageRoot;
    private GameObject m_stagePrefab;
    private int m_stageCountMax;
    private Vector3 m_stageOffset;

    private List<HeroViewerStage> m_freedStageList = new List<HeroViewerStage>();
    private List<HeroViewerStage> m_usedStageList = new List<HeroViewerStage>();
    private List<HeroViewerStage> m_unusedStageList = new List<HeroViewerStage>();

    /// <summary>
    /// The false argument disallows duplicate stages under one hero name.
    /// </summary>
    private MultiDictionary<string, HeroViewerStage> m_stageAffinity = new MultiDictionary<string, HeroViewerStage>(false);

    public HeroViewerStageMgr(Transform stageRoot, GameObject stagePrefab, int stageCountMax, Vector3 stageOffset)
    {
        m_stageRoot = stageRoot;
        m_stagePrefab = stagePrefab;
        m_stageCountMax = stageCountMax;
        m_stageOffset = stageOffset;
    }

    public HeroViewerStage[] UsedStages
    {
        get
        {
            return m_usedStageList.ToArray();
        }
    }

    public int UsedStagesCount
    {
        get
        {
            return m_usedStageList.Count;
        }
    }

    /// <summary>
    /// A new stage's index is the count of free plus used stages, and its position is that index
    /// times m_stageOffset. With an offset of (2,0,0) and index 3, it sits at (6,0,0). New stages
    /// start inactive, free and unused, and the loop stops at the first failure.
    /// </summary>
    public void CreateStages(int num)
    {
        for (int i = 0; i < num; ++i)
        {
            int idx = m_freedStageList.Count + m_usedStageList.Count;
            Vector3 offset = m_stageOffset * idx;

            HeroViewerStage stage = CreateStage(idx, offset);
            if (stage == null)
            {
                Debug.LogError("Create stage failed. idx=" + idx);
                break;
            }

            stage.gameObject.SetActive(false);

            m_freedStageList.Add(stage);
            m_unusedStageList.Add(stage);
        }
    }

    /// <summary>
    /// Returns null when the prefab is missing. It also returns null if the instance has no
    /// HeroViewerStage component.
    /// </summary>
    private HeroViewerStage CreateStage(int idx, Vector3 offsetPosition)
    {
        if (m_stagePrefab == null)
        {
            Debug.LogError("Stage Prefab is invalid!");

            return null;
        }

        GameObject go = UnityEngine.Object.Instantiate(m_stagePrefab) as GameObject;
        go.name = "Hero-Stage-" + idx;
        go.transform.parent = m_stageRoot;
        go.transform.localPosition = offsetPosition;

        HeroViewerStage stage = go.GetComponent<HeroViewerStage>();

        return stage;
    }

    /// <summary>
    /// With no free stage, one is created unless the used count already reached m_stageCountMax.
    /// For example, with a maximum of 4, 4 used and 0 free, this returns null. It then picks the
    /// first free stage tied to the affinity name, else the last unused stage. Failing both, it
    /// takes the last freed stage, which still shows another hero, and drops it from that hero's
    /// affinity set.
    /// </summary>
    public HeroViewerStage OccupyStage(string affinity = null)
    {
        int unusedCount = m_freedStageList.Count;
        if (unusedCount <= 0)
        {
            if (m_usedStageList.Count >= m_stageCountMax)
            {
                Debug.LogWarning("Model viewer stage count limit reached. Max stage count is " + m_stageCountMax + ".");

                return null;
            }

            CreateStages(1);

            unusedCount = m_freedStageList.Count;
            if (unusedCount <= 0)
            {
                Debug.LogWarning("Failed to create new stage.");

                return null;
            }
        }

        HeroViewerStage stage = null;

        ICollection<HeroViewerStage> affinityStages = null;

        if (string.IsNullOrEmpty(affinity) == false)
        {
            // The stage is taken out of the affinity map through the collection this indexer
            // returns.
            affinityStages = m_stageAffinity[affinity];
        }

        if (affinityStages != null && affinityStages.Count > 0)
        {
            foreach (HeroViewerStage s in affinityStages)
            {
                stage = s;
                break;
            }

            affinityStages.Remove(stage);

            m_freedStageList.Remove(stage);
        }
        else if (m_unusedStageList.Count > 0)
        {
            int idx = m_unusedStageList.Count - 1;
            stage = m_unusedStageList[idx];

            m_freedStageList.Remove(stage);

            m_unusedStageList.RemoveAt(idx);
        }
        else
        {
            int idx = m_freedStageList.Count - 1;
            stage = m_freedStageList[idx];

            m_freedStageList.RemoveAt(idx);

            if (string.IsNullOrEmpty(stage.CurrentHero) == false)
            {
                affinityStages = m_stageAffinity[stage.CurrentHero];
                if (affinityStages != null)
                {
                    affinityStages.Remove(stage);
                }
            }
        }

        m_usedStageList.Add(stage);

        stage.gameObject.SetActive(true);

        return stage;
    }

    /// <summary>
    /// Null stages and stages not in use are logged and ignored. A freed stage is deactivated but
    /// keeps its model, so it is filed under its hero name for reuse, or as unused when it shows no
    /// hero.
    /// </summary>
    public void FreeStage(HeroViewerStage stage)
    {
        if (stage == null)
        {
            Debug.LogWarning("Attempt to freed a null stage.");

            return;
        }

        if (m_usedStageList.Remove(stage) == false)
        {
            Debug.LogError("Attempt to freed a unused stage: " + stage.name);

            return;
        }

        stage.gameObject.SetActive(false);

        // Drops the previous user's load callback so that a later completion does not reach it.
        stage.onLoaded = null;

        m_freedStageList.Add(stage);

        string currentName = stage.CurrentHero;
        if (string.IsNullOrEmpty(currentName) == false)
        {
            m_stageAffinity.Add(currentName, stage);
        }
        else
        {
            m_unusedStageList.Add(stage);
        }
    }

    /// <summary>
    /// A copy is iterated because FreeStage removes entries from m_usedStageList.
    /// </summary>
    public void FreeAllStages()
    {
        HeroViewerStage[] usedStages = m_usedStageList.ToArray();
        foreach (HeroViewerStage stage in usedStages)
        {
            FreeStage(stage);
        }
    }
}
