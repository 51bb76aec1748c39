/*
 * Drives the city view camera from a 2D offset, with x in −1..1 and y in 0..1, smoothed by a
 * CameraDampVector2. Drags and FocusTo move the damper's target. Each LateUpdate reads the damped
 * value and places the camera by blending the two CameraPaths that x falls between, each sampled
 * at y for position, rotation and field of view. The path set is chosen once in Awake from the
 * screen aspect ratio. Taps raycast the selection layer and notify the nearest object, and the one
 * deselected, through an OnSelectionChanged message.
 */
using UnityEngine;
using System;

public class CityCamera : MonoBehaviour, IDisableObfuscation
{
    public Vector2 defaultOffset = Vector2.zero;

    [Range(1, 10)]
    public float dragScale = 4;

    [Range(0, 2)]
    public float dragDampSmoothTime = 0.15f;

    [Range(0, 2)]
    public float focusDampSmoothTime = 0.25f;

    [Range(1, 20)]
    public float maxSpeed = 10;

    public Camera targetCamera;
    public LayerMask selectionLayer;

	[Serializable]
	public class Settings
	{
		public string name;
		public float WHRatio;
		public CameraPath[] paths;
	}

	public Settings[] settings;

    [Range(-1, 1)]
    public float xOffset;

    [Range(0, 1)]
    public float yOffset;

    public SoundObject UICombatSound
    {
        get { return m_uiCombatSoundObject; }
    }

	public static CityCamera Instance
	{
		get { return s_camera; }
	}

	public bool IsCameraEnabled
    {
        get { return targetCamera != null && targetCamera.enabled; }
        set 
        {
            if (targetCamera == null)
            {
                return;
            }
            targetCamera.enabled = value;
        }
    }

	void Awake()
	{
		s_camera = this;
        
        if (targetCamera == null)
        {
            targetCamera = GetComponent<Camera>();
        }
        
        // The limit rectangle spans x from −1 to 1 and y from 0 to 1, the same ranges as xOffset
        // and yOffset.
        m_damp.SetLimit(new Rect(-1, 0, 2, 1));
        m_damp.MaxSpeed = maxSpeed;
        // Chosen only here, so an aspect change after Awake does not pick new paths.
        m_settings = GetProperSettings();
        if (m_uiCombatSoundObject == null)
        {
            m_uiCombatSoundObject = gameObject.AddComponent<UICombatSoundObject>();
        }
	}

    void OnEnable()
    {
        ResetCamera();

        // CampaignConfig sets the same global filter in its Awake, so whichever of the two runs
        // last decides.
        FingerGestures.GlobalTouchFilter = FingerGesturesGlobalTouchFilter;
    }

    void LateUpdate()
    {
        // While forced, LateUpdate leaves the camera where it is, and drag movement is ignored.
        if (m_forceCamera)
        {
            return;
        }
        
        if (!m_damp.UpdateValue(Time.deltaTime))
        {
            return;
        }

        Vector3 value = m_damp.GetValue();
        xOffset = value.x;
        yOffset = value.y;
        UpdateCamera();
    }

    Settings GetProperSettings()
    {
        if (settings.Length == 0)
        {
            return null;
        }
        
        float ratio = (float)Screen.width / (float)Screen.height;
        for (int i = 0; i < settings.Length; ++i)
        {
            // Settings must be in ascending WHRatio order, because the first whose ratio is not
            // exceeded wins, else the last. With entries 1.5 and 2.0, a 16:9 screen (1.78) gets
            // the second.
            if (ratio <= settings[i].WHRatio)
            {
                return settings[i];
            }
        }

        return settings[settings.Length - 1];
    }

    void UpdateCamera()
    {
        if (targetCamera == null || m_settings == null || m_settings.paths == null || m_settings.paths.Length == 0)
        {
            return;
        }

        CameraPath[] paths = m_settings.paths;
        float ratio = (1.0f + xOffset) / 2.0f;
        int lastIndex = paths.Length - 1;
        // Example with 3 paths: xOffset 0 gives ratio 0.5, index 1 and dampRatio 0, so path 1
        // alone. xOffset 0.5 gives ratio 0.75, index 1 and dampRatio 0.5, halfway to path 2.
        // xOffset 1 clamps to path 2, blended with itself.
        int curPathIndex = Mathf.Clamp(Mathf.FloorToInt(lastIndex * ratio), 0, lastIndex);
        CameraPath curPath = paths[curPathIndex];
        CameraPath nextPath = paths[curPathIndex + 1 < paths.Length ? curPathIndex + 1 : curPathIndex];
        // With one path, lastIndex is 0 and cur and next are the same path, so the blend factor
        // has no effect.
        float dampRatio = lastIndex == 0 ? ratio : (ratio - ((float)curPathIndex / (float)lastIndex)) * lastIndex;
        targetCamera.transform.position = Vector3.Lerp(curPath.GetPathPosition(yOffset), nextPath.GetPathPosition(yOffset), dampRatio);
        targetCamera.transform.rotation = Quaternion.Lerp(curPath.GetPathRotation(yOffset), nextPath.GetPathRotation(yOffset), dampRatio);
        targetCamera.fieldOfView = Mathf.Lerp(curPath.GetPathFOV(yOffset), nextPath.GetPathFOV(yOffset), dampRatio);
    }

    void MoveCamera(Vector2 delta)
    {
        m_damp.AddTarget(delta, dragDampSmoothTime);
    }

	public void ResetCamera()
	{
        xOffset = defaultOffset.x;
        yOffset = defaultOffset.y;
        UpdateCamera();
        // Setting the damper's current value as well stops it easing back toward an older
        // position.
        m_damp.SetCurrent(defaultOffset);
    }

    public void SaveSettings(string mgrName)
    {
    }

    public void RestoreSettings(string mgrName)
    {
    }

	public void FocusTo(Vector2 cameraOffset)
	{
		m_damp.SetTarget(cameraOffset, focusDampSmoothTime);
	}

	public bool IsCameraOnPosition()
	{
		return true;
	}

    public void ForceCamera()
    {
        m_forceCamera = true;
    }

    public void CancelForceCamera()
    {
        m_forceCamera = false;
    }

    private void OnDrag(DragGesture gesture)
    {
        switch (gesture.State)
        {
            case GestureRecognitionState.Started:
                UnSelect();
                break;
            case GestureRecognitionState.InProgress:
                break;
        }

        if (m_forceCamera)
        {
            return;
        }
        if (Input.GetMouseButton(0) || Input.touchCount > 0)
        {
            // The delta is scaled by screen height and negated: with dragScale 4, dragging one
            // full screen height moves the target 4 offset units opposite to the finger.
            MoveCamera(gesture.DeltaMove * (-dragScale / ((float)Screen.height)));
        }
    }

    private void OnTap(TapGesture gesture)
    {
        UpdateSelection(gesture.Position);
    }

    bool FingerGesturesGlobalTouchFilter(int fingerIndex, Vector2 position)
    {
        return !UICamera.Raycast(position);
    }

    /// <summary>
    /// 重置选中检测。防止切换场景后已经点中了什么地方，却无法选中新的元素
    /// 问题所在：UnSelect只在点击新的组件后发生。如果此时场景切换，而组件切换失败，亦或是点击到了野地，就无法选中组件
    /// </summary>
    public void ResetSelection()
    {
        // Clears the selection without sending OnSelectionChanged to the old object.
        m_selection = null;
    }

    /// <summary>
    /// 是否为选中的Prefab
    /// </summary>
    /// <param name="obj">Prefab</param>
    /// <returns></returns>
    public bool IsSelection(GameObject obj)
    {
        return m_selection == obj;
    }

    /// <summary>
    /// 重设当前选中的Prefab
    /// </summary>
    /// <param name="obj">要为Prefab</param>
    public void SetSelection(GameObject obj)
    {
        m_selection = obj;
    }

    void UpdateSelection(Vector3 mousePos)
    {
        Ray ray = targetCamera.ScreenPointToRay(mousePos);
        RaycastHit[] hits = Physics.RaycastAll(ray, float.MaxValue, selectionLayer);
        if (hits != null && hits.Length > 0)
        {
            // RaycastAll does not sort its hits, so they are sorted by distance and the nearest is used.
            Array.Sort(hits, (a, b) => a.distance.CompareTo(b.distance));
            RaycastHit hitInfo = hits[0];
            GameObject obj = hitInfo.transform.gameObject;
            Select(obj, hitInfo.point);
        }
        else
        {
            UnSelect();
        }
    }

    void Select(GameObject obj, Vector3 point)
    {
        // Tapping the object that is already selected sends no message.
        if (m_selection == obj)
        {
            return;
        }

        UnSelect();
        
        // Select object.
        m_selection = obj;
        NotifySelection(m_selection, point, true);
    }

    void UnSelect()
    {
        if (m_selection == null)
        {
            return;
        }

		GameObject obj = m_selection;
        // The field is cleared before notifying, so a receiver that asks IsSelection already sees
        // the object as deselected.
        m_selection = null;
        NotifySelection(obj, Vector3.zero, false);
    }

    void NotifySelection(GameObject obj, Vector3 hitPoint, bool selected)
    {
        if (obj == null)
        {
            return;
        }
        // DontRequireReceiver lets objects without an OnSelectionChanged handler be selected
        // silently.
        obj.SendMessage("OnSelectionChanged", selected, SendMessageOptions.DontRequireReceiver);
    }

    static CityCamera s_camera;

    GameObject m_selection;

    CameraDampVector2 m_damp = new CameraDampVector2();
    UICombatSoundObject m_uiCombatSoundObject = null;
    Settings m_settings;
    bool m_forceCamera;
}
