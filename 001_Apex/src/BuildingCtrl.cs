/*
 * Drives one building in the scene. It shows one of several level models, keeps the baked lightmap
 * of the first child on the shown model, and lazily creates a HUD anchored on that model. It also
 * places construction effect and frame objects in the world. Static data comes from
 * BuildingBehavior, keyed by type and rating. Selection messages arrive from BuildingSelectHelper
 * components that Start adds to each model.
 */
using UnityEngine;
using net.velmevel.proto;

public class BuildingCtrl : MonoBehaviour, IDisableObfuscation
{
    public BuildingType type;
    /// <summary>
    /// Index 0 is shown when unlocked and index 1 when locked; any other entries are only ever
    /// hidden.
    /// </summary>
    public GameObject[] buildingLeveled;
    public int rating;
    public Vector2 cameraOffset = Vector2.zero;

    public bool isLock = true;
    /// <summary>
    /// -1 means the lightmap settings have not yet been captured; they are taken once from the
    /// first child and reused on every reload.
    /// </summary>
    int m_lightmapIndex = -1;
    Vector4 m_lightmapScaleOffset = Vector4.zero;
    GameObject buildingTarget;
    UIBuildingHUD m_HUD = null; 
    GameObject m_constructionEffect;
    GameObject m_constructionFrame;

    [HideInInspector]
    public int previewLevel;

    /// <summary>
    /// Reached through SendMessage from the BuildingSelectHelper on a child model.
    /// </summary>
    void OnSelectionChanged(bool selected)
    {
        BuildingBehavior.Instance.HandleBuildingSelectionChanged(type,selected,"tap_building");
    }

    public ResBuildingInfo StaticInfo
    {
        get { return BuildingBehavior.GetStatic(type, rating); }
    }

    public void LoadBuilding()
    {
        if (m_lightmapIndex < 0 && transform.childCount > 0)
        {
            Renderer render = transform.GetChild(0).GetComponent<Renderer>();
            if (render != null)
            {
                m_lightmapIndex = render.lightmapIndex;
                m_lightmapScaleOffset = render.lightmapScaleOffset;
            }
        }

        DisableAllLevels();

        // For example, a locked building shows index 1. If the array has fewer than 2 entries,
        // nothing is shown at all, because every model was just hidden.
        int modelIndex = isLock ? 1 : 0;
        if(buildingLeveled != null && buildingLeveled.Length > modelIndex)
        {
            buildingLeveled[modelIndex].SetActive(true);

            // Copying the captured lightmap index and offset lets the newly activated model keep
            // the baked lighting.
            if (m_lightmapIndex >= 0)
            {
                Renderer render = buildingLeveled[modelIndex].GetComponent<Renderer>();
                if (render != null)
                {
                    render.lightmapIndex = m_lightmapIndex;
                    render.lightmapScaleOffset = m_lightmapScaleOffset;
                }
            }
        }
    }

    /// <summary>
    /// Returns null when the prefab is missing. It also returns null when the prefab lacks
    /// MerchantSelectHelper, in which case the spawned instance stays parented at this building's
    /// origin.
    /// </summary>
    public MerchantSelectHelper LoadMerchantObject(string prefabPath)
    {
        GameObject asset = Resources.Load(prefabPath, typeof(GameObject)) as GameObject;
        if (asset == null)
        {
            return null;
        }
    
        GameObject instance = Instantiate(asset) as GameObject;
        if (instance == null)
        {
            return null;
        }
        instance.transform.parent = transform;
        instance.transform.localPosition = Vector3.zero;

        MerchantSelectHelper script =instance.GetComponent<MerchantSelectHelper>();
        return script;
    }

    /// <summary>
    /// Only the first call changes anything; later calls see isLock already false.
    /// </summary>
    public void UnLockBuilding()
    {
        if (isLock)
        {
            isLock = false;
            LoadBuilding();
        }
    }

    void InitAllLevels()
    {
        if(buildingLeveled == null)
            return;
        foreach (GameObject building in buildingLeveled)
        {
            NGUITools.AddMissingComponent<BuildingSelectHelper>(building);
        }
    }

    public void DisableAllLevels()
    {
        if(buildingLeveled == null)
            return;
        foreach (GameObject building in buildingLeveled)
        {
            if (building != null) building.SetActive(false);
        }
    }

    void Start()
    {
        InitAllLevels();
    }

    void Update()
    {
    }

    /// <summary>
    /// The HUD anchors to a child named "HUD" under the shown model, falling back to this transform
    /// when the model or that child is missing.
    /// </summary>
    public Transform GetHUD()
    {
        int modelIndex = isLock ? 1 : 0;
        if (buildingLeveled == null || buildingLeveled.Length <= modelIndex || buildingLeveled[modelIndex] == null)
            return transform;

        Transform trans = buildingLeveled[modelIndex].transform.FindChild("HUD");
        if (trans == null)
        {
            Debug.Log("can not find the HUD on the building Type:" + type +" Rating: "+rating);
            return transform;
        }
        return trans;
    }

    /// <summary>
    /// Created once and cached. OnDisable destroys it, and because Unity's == treats a destroyed
    /// object as null, a later call builds a new one.
    /// </summary>
    public UIBuildingHUD GetBuildingHUD()
    {
        if (m_HUD == null)
        {
            m_HUD = UIBuildingHUD.Create(GetHUD());
        }
        return m_HUD;
    }

    void OnDisable()
    {
        if(m_HUD!= null)
            Destroy(m_HUD.gameObject);
    }

    public void FocusCamera()
    {
        if (CityCamera.Instance != null)
        {
            CityCamera.Instance.FocusTo(cameraOffset);
        }
    }

    /// <summary>
    /// The target rating must lie in 1..top rating and have a static row before rating is changed.
    /// The effect is created only when none exists yet.
    /// </summary>
    public void EntryConstruction(int toRating)
    {
        int limitCity = BuildingBehavior.GetTopBuildingRating(type);
        if (toRating <= 0 || toRating > limitCity)
        {
            Debug.LogError("Construction error rating configure , stop and try to cancel.");
            return;
        }
        ResBuildingInfo static_info = BuildingBehavior.GetStatic(type, toRating);
        if (static_info == null)
        {
            Debug.LogError("ResBuildingInfo can not find(type :" + type + " rating:" + toRating + ")");
            return;
        }
        rating = toRating;
        if (buildingTarget == null)
        {
            Debug.LogError("It is impossible, target is null!?");
            return;
        }

        if (m_constructionEffect == null)
        {
            CreateConstructionEffect(buildingTarget.transform);
        }
    }

    public void FinishConstruction(int level)
    {
        rating = level;
        DestroyConstructionEffect();
        DisableAllLevels();
        // Selection is read before the model swap and reapplied afterward, so a selected building
        // stays selected once its shown model changes.
        bool isSelected = CityCamera.Instance != null &&  CityCamera.Instance.IsSelection(buildingTarget);
        LoadBuilding();
        if (isSelected && CityCamera.Instance != null)
        {
            CityCamera.Instance.SetSelection(buildingTarget);
        }
    }

    public void CreateConstructionFrame(Transform target)
    {
        Bounds bounds = BoundsCalculator.GetBounds(target);
        // A zero size means no renderer was found under the target, so there is nothing to size
        // the frame by.
        if (bounds.size == Vector3.zero)
        {
            Debug.LogError("SIZE ZERO");
            return;
        }
        GameObject prefab = BuildingBehavior.Instance.GetConstructionFrame(bounds.size);
        if (prefab == null)
        {
            Debug.LogError("Frame template null");
            return;
        }
        GameObject frame = GameObject.Instantiate(prefab) as GameObject;
        // Parenting to the target and then detaching leaves the frame at the target's world
        // position and rotation, without following the target or being destroyed with it.
        frame.transform.parent = target;
        frame.transform.localPosition = Vector3.zero;
        frame.transform.localRotation = Quaternion.identity;
        frame.transform.parent = null;
        m_constructionFrame = frame;
    }

    public void DestroyConstructionFrame()
    {
        if (m_constructionFrame == null)
            return;
        Destroy(m_constructionFrame);
        m_constructionFrame = null;
    }

    public void CreateConstructionEffect(Transform target)
    {
        GameObject tmp = BuildingBehavior.Instance.constructionEffect;
        if (tmp == null)
            return;
        GameObject effect = GameObject.Instantiate(tmp) as GameObject;
        // Same placement pattern as the frame, except rotation is not reset, so the effect keeps
        // the prefab's own world rotation.
        effect.transform.parent = target;
        effect.transform.localPosition = Vector3.zero;
        effect.transform.parent = null;
        m_constructionEffect = effect;
    }

    public void DestroyConstructionEffect()
    {
        if (m_constructionEffect == null)
            return;
        Destroy(m_constructionEffect);
        m_constructionEffect = null;
    }

    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        // A cube of half a unit raised by a quarter unit has its bottom face at the pivot.
        Gizmos.DrawCube(this.transform.position + Vector3.up /4, Vector3.one/2);
    }

}
