/*
 * ModelViewer is a base component for a stage camera that renders through a UIViewport, with a
 * stage transform that holds the model. Show fills the viewport from a host, activates the viewer,
 * turns off the city camera in fullscreen and scales shadow distance; Hide undoes these. Awake
 * caches the camera pose and field of view, and ApplyViewerConfiguration applies a configuration
 * relative to them. ModelViewerHostHelper is a serializable host that passes its viewport corners
 * along, and ViewerConfiguration holds the per-view camera values.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class ModelViewerHostHelper : IModelViewerHost
{
    public Transform topLeft;
    public Transform bottomRight;
    public float fullsize = 0.35f;

    /// <summary>
    /// Always reports a non-fullscreen viewport.
    /// </summary>
    public void SetupViewport(UIViewport viewport, out bool fullscreen)
    {
        fullscreen = false;

        viewport.topLeft = topLeft;
        viewport.bottomRight = bottomRight;
        viewport.fullSize = fullsize;
    }
}

[System.Serializable]
public class ViewerConfiguration
{
    public Vector3 cameraOffset = Vector3.zero;
    public Quaternion cameraRotation = Quaternion.identity;
    public float rotateAngle;
    public float cameraFieldOfView;

    public override string ToString()
    {
        return string.Format("CameraOffset={0} CameraRotation={1} RotateAngle={2} CameraFOV={3}", cameraOffset, cameraRotation, rotateAngle, cameraFieldOfView);
    }
}

public class ModelViewer : MonoBehaviour
{
    #region Public Members
    public Camera stageCamera;
    public Transform stageTrans;
    public Light stageLight;
    
    public float autoRotateSpeed = 60f;
    public float backgroundDistanceScale = 3f / 4f;//0.75
    public float shadowDistanceFactor = 1f;
    public bool forceStageLightCullingMask = true;

    public ViewerConfiguration defaultViewerConfig;

    /// <summary>
    /// While true, Update turns the stage by autoRotateSpeed degrees per second; at 60 with a frame
    /// of 1/60 s, that is 1 degree.
    /// </summary>
    public bool UseRotate
    {
        get
        {
            return m_rotate;
        }
        set { m_rotate = value; }
    }
    #endregion
    #region Sub Classes

    /// <summary>
    /// Remembers an object's layer so that Restore can put it back. Objects destroyed since then
    /// are skipped.
    /// </summary>
    public class ExtraObjectInfo
    {
        private GameObject m_obj;
        private int m_origLayer;
        public ExtraObjectInfo(GameObject obj)
        {
            m_obj = obj;

            m_origLayer = obj.layer;
        }

        public void Restore()
        {
            if (m_obj == null)
                return;

            m_obj.layer = m_origLayer;
        }
    }
    #endregion

    #region Protected Members
    /// <summary>
    /// Returns null when the prefab is missing or is not a GameObject. It names the instance after
    /// the asset and parents it under GameCore when one exists.
    /// </summary>
    protected static GameObject CreateInstance(string prefabPath)
    {
        Object asset = Resources.Load(prefabPath);
        if (asset == null)
        {
            return null;
        }

        GameObject obj = Instantiate(asset) as GameObject;
        if (obj == null)
        {
            return null;
        }

        obj.name = asset.name;

        if (GameCore.Instance != null)
            obj.transform.parent = GameCore.Instance.transform;

        return obj;
    }

    /// <summary>
    /// Requires stageCamera to carry a UIViewport. The viewer is kept across scene loads.
    /// </summary>
    protected virtual void Awake()
    {
        m_hiddenLayer = LayerMask.NameToLayer("StageModelHidden");

        m_originalRotation = stageTrans.rotation;

        m_viewport = stageCamera.GetComponent<UIViewport>();
        m_viewport.sourceCamera = UICamera.mainCamera;

        // A configuration's camera offset and rotation apply to these base values, not to the
        // current ones; a field of view of zero or less keeps the base one.
        m_originalCameraOffset = stageCamera.transform.localPosition;
        m_originalCameraRotation = stageCamera.transform.localRotation;
        m_originalCameraFOV = stageCamera.fieldOfView;

        // The light should only illuminate the geometry within the layer the ModelViewer resides in
        if (stageLight != null && forceStageLightCullingMask)
        {
            // The mask is built from the name of the viewer's layer, so the light affects only
            // that one layer.
            stageLight.cullingMask = LayerMask.GetMask(LayerMask.LayerToName(gameObject.layer));
        }

        // Preserve the original shadow distance for toggling purposes
        GameQualities.onQualityLevelChange += OnQualityLevelUpdate;

        DontDestroyOnLoad(gameObject);
    }

    /// <summary>
    /// Re-caches the shadow distance after a quality change so that Hide restores the new level's
    /// value.
    /// </summary>
    private void OnQualityLevelUpdate(GameQualities.QualityLevel qualityLevel)
    {
        m_originalShadowDistance = QualitySettings.shadowDistance;
    }

    private void OnDestroy()
    {
        GameQualities.onQualityLevelChange -= OnQualityLevelUpdate;
    }

    protected virtual void OnEnable()
    {

    }

    protected virtual void OnDisable()
    {

    }

    /// <summary>
    /// Auto-rotation pauses while the stage camera object is inactive.
    /// </summary>
    protected virtual void Update()
    {
        if (!stageCamera.gameObject.activeSelf)
        {
            return;
        }

        if (m_rotate)
        {
            Rotate(Time.deltaTime * autoRotateSpeed);
        }
    }

    public virtual void Clear()
    {
        OUtility.ClearChildren(stageTrans);
        m_model = null;
    }
    #endregion

    #region Public Members
    public void Rotate(float angle)
    {
        stageTrans.Rotate(0f, angle, 0f);
    }

    public void ResetRotation()
    {
        stageTrans.rotation = m_originalRotation;
    }

    /// <summary>
    /// A null host is ignored. Only a fullscreen host switches off the city camera and makes the
    /// stage camera clear to skybox.
    /// </summary>
    public void Show(IModelViewerHost viewerHost)
    {
        if (viewerHost == null)
            return;

        bool fullscreen;

        viewerHost.SetupViewport(m_viewport, out fullscreen);

        NGUITools.SetActive(gameObject, true);

        if (fullscreen)
        {
            if (CityCamera.Instance != null)
                CityCamera.Instance.IsCameraEnabled = false;

            stageCamera.clearFlags = CameraClearFlags.Skybox;
        }

        ScaleShadowDistance();
    }

    public void SetDepth(int depth)
    {
        stageCamera.depth = depth;
    }

    /// <summary>
    /// Puts back the layers of hidden objects but keeps the list; ClearHiddenObjects also empties
    /// it.
    /// </summary>
    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);

        Restore();

        if (CityCamera.Instance != null)
            CityCamera.Instance.IsCameraEnabled = true;

        RestoreShadowDistance();
    }

    private void Hide(GameObject obj)
    {
        m_hiddenObjects.Add(new ExtraObjectInfo(obj));
        obj.layer = m_hiddenLayer;
    }

    private void Restore()
    {
        foreach (ExtraObjectInfo info in m_hiddenObjects)
        {
            info.Restore();
        }
    }

    private void ClearHiddenObjects()
    {
        Restore();
        m_hiddenObjects.Clear();
    }

    /// <summary>
    /// A cached value of 0 means nothing is stored yet. With 50 cached and a factor of 0.5, the
    /// distance becomes 25.
    /// </summary>
    private void ScaleShadowDistance()
    {
        // Cache original shadow distance if we don't have it yet
        if (m_originalShadowDistance == 0f)
        {
            m_originalShadowDistance = QualitySettings.shadowDistance;
        }

        // Change the shadow distance only if we have a need for it
        if (shadowDistanceFactor != 1f)
        {
            QualitySettings.shadowDistance = m_originalShadowDistance * shadowDistanceFactor;
        }
    }

    /// <summary>
    /// Restores only when a value was cached and the factor actually changed it.
    /// </summary>
    private void RestoreShadowDistance()
    {
        if (m_originalShadowDistance > 0f && shadowDistanceFactor != 1f)
        {
            // Restore shadow distance to its original value
            QualitySettings.shadowDistance = m_originalShadowDistance;
        }
    }

    /// <summary>
    /// The offset is added to the cached camera position: (0,1,-5) plus (-0.1,0.2,0) gives
    /// (-0.1,1.2,-5). The rotate angle turns the stage from its current rotation, so callers reset
    /// the rotation first.
    /// </summary>
    protected void ApplyViewerConfiguration(ViewerConfiguration cfg)
    {
        stageCamera.transform.localPosition = m_originalCameraOffset + cfg.cameraOffset;
        stageCamera.transform.localRotation = m_originalCameraRotation * cfg.cameraRotation;
        stageCamera.fieldOfView = (cfg.cameraFieldOfView <= 0f) ? m_originalCameraFOV : cfg.cameraFieldOfView;
        Rotate(cfg.rotateAngle);
    }
    #endregion

    #region Private Members
    private int m_hiddenLayer;
    private bool m_rotate;
    private Quaternion m_originalRotation;
    private UIViewport m_viewport;
    private float m_originalShadowDistance; // Used to preserve a quality setting
    private Vector3 m_originalCameraOffset;
    private Quaternion m_originalCameraRotation;
    private float m_originalCameraFOV;

    protected GameObject m_model = null;

    private List<ExtraObjectInfo> m_hiddenObjects = new List<ExtraObjectInfo>();
    #endregion
}
