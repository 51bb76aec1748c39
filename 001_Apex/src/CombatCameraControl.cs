using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Class to control the floating camera within combat. Allows for tilt, pan, and zoom while keeping certain restrictions.
/// </summary>
public class CombatCameraControl : MonoBehaviour, IDisableObfuscation
{
    // The target we are looking at
    private Vector3 target = new Vector3(0, 5, 15);

    // debug UI
    public bool debug = true;

	// attached camera
	private bool m_initialized = false;
    private Camera targetCamera = null;

	// cached class reference
	private CombatCameraWatcher2 m_watcher;

	// stats for auto-center
	private float m_autoCenterOffset = 0.0f;

	// touch controls of camera
	private TapRecognizer m_tapRecon = null;
	/// <summary>
	/// A 100 pixel drag pans the camera 2 world units.
	/// </summary>
	private float m_screenPixelToWorldUnit = 0.02f;
	/// <summary>
	/// Mouse wheel scale
	/// </summary>
	private float m_wheelScale = 0.1f;
	private bool m_touchControlEnabled = true;
	/// <summary>
	/// Gets the tap enabled flag
	/// </summary>
	public bool TouchControlEnabled
	{
		get
		{
			return m_touchControlEnabled;
		}
		set
		{
			if (m_touchControlEnabled == value)
			{
				return;
			}
			m_touchControlEnabled = value;
			SetTouchControl(m_touchControlEnabled);
		}
	}
	/// <summary>
	/// Gets or sets a value indicating whether this <see cref="CombatCameraControl"/> tap enabled.
	/// </summary>
	/// <value><c>true</c> if tap enabled; otherwise, <c>false</c>.</value>
	public bool TapEnabled
	{
		get
		{
			return m_tapRecon != null && m_tapRecon.enabled;
		}
		set
		{
			if (m_tapRecon != null)
			{
				m_tapRecon.enabled = value;
			}
		}
	}

	#region CameraModules

	/// <summary>
	/// Contain a ref of the current module for updating
	/// </summary>
	List<CombatCameraModuleBase> m_cameraModuleQueue;
	CombatCameraModuleBase m_cameraControlModule;
	CombatCameraModuleNormal m_normalModule;
	CombatCameraModuleTransition m_transitionModule;
	CombatCameraModuleWalk m_deployModule;
	CombatCameraModulePresentationBase m_presentationModuleHero;
	CombatCameraModulePresentationBase m_presentationModuleEnemy;
	CombatCameraModulePresentationBase m_presentationModule;

	/// <summary>
	/// The camera shaker obj.
	/// </summary>
	GameObject m_cameraShaker;

    /// <summary>
    /// the distance between our camera and our target when we use triggers for ability feedback
    /// </summary>
	public float FriendAbilityZoomDistance
	{
		get;
		private set;
    }
    /// <summary>
    /// the distance between our camera and our target when we use triggers for ability feedback
    /// </summary>
	public float EnemyAbilityZoomDistance
	{
		get;
		private set;
    }
    #endregion // CameraModules





	#region BattleWidth

	InvokerEntry m_enableBattleSizeWatcher;
	InvokerEntry m_enableBattleSizeFast;

	#endregion // BattleWidth

	#region PresentationLight

	// spot lights make the character stand out in our cluttered scene
	private Light m_presentationLight = null;
	// a directional sunlight effect can help clean up the scene
	private Light m_envLight = null;
	// environment intensity settings
	private float m_envLightIntensitySaved = 0.0f;
	/// <summary>
	/// Damps ease the light intensities toward their targets instead of jumping.
	/// </summary>
	private CameraDampFloat m_envLightIntensityDamp = new CameraDampFloat(0.1f);
	private CameraDampFloat m_spotLightIntensityDamp = new CameraDampFloat(0.1f);
	// remember the current render object so we can restore it
	private GameObject m_presentationObj = null;

	#endregion // PresentationLight

	// If true we will not be doing auto centering
	private bool m_battleCenterSuspend = false;

    // Singleton instance of script
    private static CombatCameraControl m_instance = null;

    /// <summary>
    /// Gets the instance.
    /// </summary>
    /// <value>The instance.</value>
    public static CombatCameraControl Instance
    {
        get
        {
            return m_instance;
        }
    }

	/// <summary>
	/// Awake this instance.
	/// </summary>
	void Awake()
	{
		// Without a Camera on this object the script removes itself and every later call is
		// skipped.
		if (targetCamera == null)
		{
			targetCamera = GetComponent<Camera>();
		}
		if (targetCamera == null)
		{
			Destroy(this);
			return;
		}

		targetCamera.nearClipPlane = 3;
		targetCamera.farClipPlane = 300;

		m_tapRecon = GetComponent<TapRecognizer>();

		// cache the shaker object
		m_cameraShaker = new GameObject("CameraShaker");
		// The shaker shares the camera's parent, and its position is added to the camera each
		// frame as a shake offset.
		m_cameraShaker.transform.parent = transform.parent;

		// create an update watcher for this camera
		m_watcher = gameObject.AddComponent<CombatCameraWatcher2>();

		// create the camera control modules
		m_cameraModuleQueue = new List<CombatCameraModuleBase>();
		m_normalModule = new CombatCameraModuleNormal(targetCamera);
		m_normalModule.NormalizeOnActivate = true;
		m_presentationModuleHero = new CombatCameraModulePresentationHero(targetCamera);
		m_presentationModuleEnemy = new CombatCameraModulePresentationEnemy(targetCamera);
		m_presentationModule = m_presentationModuleHero;
		m_transitionModule = new CombatCameraModuleTransition(targetCamera);
		m_deployModule = new CombatCameraModuleWalk(targetCamera);

		// default the camera to normal camera module
		SetCameraModule(m_normalModule);

		// the combat camera can auto-add a BattleScene script to the parent of this script
		if (transform.parent != null && transform.parent.GetComponent<BattleScene>() == null)
		{
			transform.parent.gameObject.AddComponent<BattleScene>();
		}

		// create our left/right auto centering invokers here
		m_enableBattleSizeWatcher = new InvokerEntry(this.EnableBattleSizeWatcher, 0, 3);
		// Delays of 3 and 6 so that after a deploy walk the battle size watcher turns on before
		// fast mode, which needs it enabled.
		m_enableBattleSizeFast = new InvokerEntry(this.EnableBattleSizeFast, 0, 6);
	}
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	void OnEnable()
	{
		if (targetCamera == null)
		{
			return;
		}

		// The most recently enabled camera becomes the instance, and it stays set after this one
		// is disabled.
		m_instance = this;

		// Disable the camera when the script is disabled
		TapEnabled = false;
		// Touch starts off; setting false here only changes the recognizers if the flag was true
		// before.
		TouchControlEnabled = false;
		SetNormalCamera();
		ResetWatcher();
    }

	/// <summary>
	/// Raises the disable event.
	/// </summary>
	void OnDisable()
	{
		if (m_watcher != null)
		{
			m_watcher.EnableCenter = false;
			m_watcher.EnableBattleSize = false;
			m_watcher.Fast = false;
		}
	}

    /// <summary>
    /// Shake the specified size.
    /// </summary>
    /// <param name="size">Size.</param> How big of a shake do we want?
    public void Shake(ScreenShakeSize size)
    {
        // get our camera settings because we have thier shaking settings
        CameraSettings settings = CombatMgr.Instance.CameraSettings.GetSettings();

        // use iTween to shake our shaker
        if (size == ScreenShakeSize.Small)
        {
            iTween.ShakePosition(m_cameraShaker, settings.SmallShakeVector, settings.SmallShakeTime);
        }
        else if (size == ScreenShakeSize.Big)
        {
            iTween.ShakePosition(m_cameraShaker, settings.BigShakeVector, settings.BigShakeTime);
        }
    }

    /// <summary>
    /// Initializes the camera from camera settings sheet data.
    /// </summary>
    /// <returns><c>true</c>, if from data was initialized, <c>false</c> otherwise.</returns>
    bool InitializeFromData()
    {
        // retrieve the camera settings object
        if (CombatMgr.Instance.CameraSettings == null)
        {
            // Returns false while the camera settings are missing, so Update retries every frame
            // until they arrive.
            return false;
        }

        // Get our camera data
        CameraBattleInfo info = CombatMgr.Instance.CameraSettings.GetBattleInfo();

	    // setup the camera
	    targetCamera.fieldOfView = info.FOV;

		// Set the limit data for the normal camera module
		m_normalModule.SetLimits(info.DistanceMin, info.DistanceMax, info.AngleMin, info.AngleMax);
		m_normalModule.SetStartingValues(info.DistanceStart, info.Rotation, target, info.FOV);

		// store our auto-center data
		m_autoCenterOffset = info.AutoCenterOffset;

        // Store the FriendAbilityZoomDistance
		FriendAbilityZoomDistance = info.FriendAbilityDistance;

        // Store the EnemyAbilityZoomDistance
		EnemyAbilityZoomDistance = info.EnemyAbilityDistance;
		
		// align the camera
		m_normalModule.AlignCamera();
        return true;
    }

	/// <summary>
	/// Every update call, this script will apply the tilt and then push the camera away as far as the zoom factor. This is
	/// applied as a rotation off the endpoint so that it is always on the radius of a sphere
	/// </summary>
	void Update()
	{
		// Make sure the camera data is initialized before the first update
		if (!m_initialized)
        {
			// The first successful frame only initializes; the module update starts on the next
			// frame.
			m_initialized = InitializeFromData();
			return;
		}

		float deltaTime = Time.deltaTime;
		// A paused game skips the module update, the shake offset and the light damping.
		if (deltaTime == 0.0f)
		{
			return;
		}

		m_cameraControlModule.Update(deltaTime);

		// apply the shake offset
		targetCamera.transform.position += m_cameraShaker.transform.position;

		// Check if we are now done
		if (m_cameraControlModule.IsFinished())
		{
			// When the queue runs empty, the camera eases back to the normal module over 0.5
			// seconds.
			if (!MoveNextQueue())
			{
				// All queued modules are done, move back to normal and transition
				m_transitionModule.SetTransition(
					m_normalModule.GetTargetCameraPosition(), 
					m_normalModule.GetFocusDirection(),
					m_normalModule.GetFOV(),
					0.5f);
				QueueCameraModule(m_transitionModule);
				QueueCameraModule(m_normalModule);
				MoveNextQueue();
			}
		}

		// Update any presentation element
		UpdatePresentation(deltaTime);
	}

	private void QueueCameraModule(CombatCameraModuleBase module)
	{
		m_cameraModuleQueue.Add(module);
	}

	private bool MoveNextQueue()
	{
		if (m_cameraModuleQueue.Count > 0)
		{
			CombatCameraModuleBase nextModule = m_cameraModuleQueue[0];
			SetCameraModule(nextModule);
			// Removes the first match, which is the head since it was just read from index 0.
			m_cameraModuleQueue.Remove(nextModule);
			return true;
		}
		return false;
	}

	private void ClearModuleQueue()
	{
		m_cameraModuleQueue.Clear();
	}

	/// <summary>
	/// A null module is ignored and the current module stays active.
	/// </summary>
	private void SetCameraModule(CombatCameraModuleBase module)
	{
		// The old module is deactivated before the new one is activated, so the two never run at
		// once.
		if (module != null)
		{
			// Deactivate current module
			if (m_cameraControlModule != null)
			{
				m_cameraControlModule.OnDeactivate();
			}
			// Set new module
			m_cameraControlModule = module;
			// Activate new module
			m_cameraControlModule.OnActivate();
		}
	}

	/// <summary>
	/// Applies the boundaries of the normal camera
	/// </summary>
	/// <param name="topLeft">Top left.</param>
	/// <param name="bottomRight">Bottom right.</param>
	public void SetNormalBounds(Vector3 topLeft, Vector3 bottomRight)
	{
		// X and Z of the world corners become the rectangle's x and y, with width and height as
		// the difference.
		Rect bounds = new Rect(topLeft.x, topLeft.z, bottomRight.x - topLeft.x, bottomRight.z - topLeft.z);
		m_normalModule.SetBounds(bounds);
	}

	/// <summary>
	/// Applies the boundaries of the deploy camera
	/// </summary>
	/// <param name="topLeft">Top left.</param>
	/// <param name="bottomRight">Bottom right.</param>
	public void SetDeployBounds(Vector3 topLeft, Vector3 bottomRight)
	{
		Rect bounds = new Rect(topLeft.x, topLeft.z, bottomRight.x - topLeft.x, bottomRight.z - topLeft.z);
		m_deployModule.SetBounds(bounds);
	}

	/// <summary>
	/// Raises the drag event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void OnDrag(DragGesture gesture)
	{
		if (gesture.State == GestureRecognitionState.InProgress)
		{
			Vector2 posPan = gesture.DeltaMove * -m_screenPixelToWorldUnit;
			m_cameraControlModule.PanCamera(posPan);

			// When we drag, stop the camera panning to the battle center until auto-center resumes
			AutoCenterUserOverride();
		}
	}

	/// <summary>
	/// Raises the pinch event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void OnPinch(PinchGesture gesture)
	{
		// ignore when there is no change
		if (Mathf.Abs(gesture.Delta) < Mathf.Epsilon)
		{
			return;
		}
		// apply the change with a scaling factor
		m_cameraControlModule.ZoomCamera(-gesture.Delta * m_wheelScale);
	}

	/// <summary>
	/// Raises the tap event.
	/// </summary>
	/// <param name="gesture">Gesture.</param>
	void OnTap(TapGesture gesture)
	{
		m_cameraControlModule.OnTap();
	}

    /// <summary>
    /// Sets the presentation point and object.
    /// </summary>
    /// <param name="targetPoint">Target point.</param>
    /// <param name="focusObj">Focus object.</param>
    /// <param name="focusPoint">Focus point.</param>
    /// <param name="focusPointOffset">Focus point offset.</param>
    /// <param name="renderObjects">Render objects.</param>
    /// <param name="owner">Owner.</param>
    /// <param name="duration">Duration.</param>
    public void SetPresentation(Vector3 targetPoint, float distance, GameObject focusObj, Transform focusPoint, float focusPointOffset, IList<GameObject> renderObjects, float duration, IAbilityPresentationCallback owner, bool isHeroType)
    {
		// set the correct module based on the flag sent in
		if (isHeroType)
		{
			m_presentationModule = m_presentationModuleHero;
		}
		else
		{
			m_presentationModule = m_presentationModuleEnemy;
		}

        // setup the camera values based on the given inputs
		m_presentationModule.SetPresentation(m_normalModule.GetCurrentDistance(), distance, focusObj, focusPoint, focusPointOffset, renderObjects, duration, owner);

		// clear anything in the queue and switch over to the new module
		ClearModuleQueue();
		// Replaces the current module at once and drops anything queued.
		SetCameraModule(m_presentationModule);
    }

    /// <summary>
    /// Finish presentation.
    /// </summary>
    public void FinishPresentation()
    {
        // cancel the presentation and move to the next queued module
		m_presentationModule.FinishPresentation();
    }

	/// <summary>
	/// Sets the object that will be focused on during presentation
	/// </summary>
	/// <param name="focusObj">Focus object.</param>
	public void SetPresentationFocusObject(GameObject focusObj)
	{
		if (m_presentationObj != null)
		{
			// The previous focus object goes back to the Default layer before the new one moves to
			// the layer the spotlight lights.
			NGUITools.SetLayer(m_presentationObj, LayerMask.NameToLayer("Default"));
		}
		if (focusObj != null)
		{
			m_presentationObj = focusObj;
			NGUITools.SetLayer(m_presentationObj, LayerMask.NameToLayer("HeroViewer"));
		}
	}

	/// <summary>
	/// Sets the Lights used for presentation (spot and env)
	/// </summary>
	private void SetPresentationLights()
	{
        if (m_presentationLight == null)
        {
            GameObject go = new GameObject("Presentation Light");
			m_presentationLight = go.AddComponent<Light>();
			if (m_presentationLight != null)
			{
				// setup the spotlight
				m_presentationLight.transform.parent = transform;
				m_presentationLight.transform.localPosition = new Vector3(0.0f, 0.85f, 0.0f);
				Quaternion rot;
				rot = new Quaternion();
				rot.eulerAngles = new Vector3(17.0f, 0.5f, -1.0f);
				m_presentationLight.transform.localRotation = rot;
				m_presentationLight.type = LightType.Spot;
				m_presentationLight.spotAngle = 37.0f;
				m_presentationLight.intensity = 0.0f;
				// The spotlight lights only the HeroViewer and EnvTerrain layers, so the focused
				// object stands out.
				m_presentationLight.cullingMask = 1 << LayerMask.NameToLayer("HeroViewer") | 1 << LayerMask.NameToLayer("EnvTerrain");

				// setup the damp and set the current value
				m_spotLightIntensityDamp.SetLimits(0.0f, 8.0f);
				m_spotLightIntensityDamp.FastTime = 0.1f;
				m_spotLightIntensityDamp.SetCurrent(0.0f);
			}
		}

		if (m_envLight == null)
		{
			// Get the ambient light
            GameObject envObj = GameObject.Find("Environment");
			if (envObj != null)
			{
				m_envLight = envObj.GetComponentInChildren<Light>();
				if (m_envLight != null)
				{
					// cache the intensity value we saved off
					m_envLightIntensitySaved = m_envLight.intensity;
					// setup the damp and set the current value
					m_envLightIntensityDamp.SetLimits(0.0f, 8.0f);
					m_envLightIntensityDamp.FastTime = 0.1f;
					m_envLightIntensityDamp.SetCurrent(m_envLightIntensitySaved);
				}
			}
		}

		// set both of the light types to their final values right away
		m_envLightIntensityDamp.SetTarget(0.17f, CameraDampBase.DampSpeed.Fast);
		m_spotLightIntensityDamp.SetTarget(3.0f, CameraDampBase.DampSpeed.Fast);
    }

	/// <summary>
	/// Updates the presentation.
	/// </summary>
	private void UpdatePresentation(float deltaTime)
	{
		if (m_envLight != null)
		{
			m_envLightIntensityDamp.UpdateValue(deltaTime);
			m_envLight.intensity = m_envLightIntensityDamp.GetValue();
		}
		if (m_presentationLight != null)
		{
			m_spotLightIntensityDamp.UpdateValue(deltaTime);
			m_presentationLight.intensity = m_spotLightIntensityDamp.GetValue();
		}
	}

	/// <summary>
	/// Sets the gestures recognizers enabled value
	/// </summary>
	/// <param name="enabled">Enabled.</param>
	private void SetTouchControl(bool enabled)
	{
		DragRecognizer drag_recognizer = GetComponent<DragRecognizer>();
		if (drag_recognizer != null)
		{
			drag_recognizer.enabled = enabled;
		}

		PinchRecognizer pinch_recognizer = GetComponent<PinchRecognizer>();
		if (pinch_recognizer != null)
		{
			pinch_recognizer.enabled = enabled;
		}
	}

    /// <summary>
    /// Raises the G GUI event.
    /// </summary>
    void OnGUI() 
	{
		if (debug)
		{
			GUIStyle fieldStyle = new GUIStyle(GUI.skin.textField);
			fieldStyle.alignment = TextAnchor.MiddleCenter;
			string text = targetCamera.transform.position.ToString();
			GUIContent cameraPos = new GUIContent(text);
			Vector2 texSize = fieldStyle.CalcSize(cameraPos);
			Rect cameraRect = new Rect(Screen.width - (texSize.x + 10), 20, texSize.x + 10, texSize.y + 10);
			GUI.TextField(cameraRect, text, fieldStyle);

            GUIStyle fieldStyle2 = new GUIStyle(GUI.skin.textField);
			fieldStyle2.alignment = TextAnchor.MiddleCenter;
			string text2 = m_normalModule.GetTargetCameraPosition().ToString();
			GUIContent normalCameraPos = new GUIContent(text2);
			Vector2 textSize2 = fieldStyle.CalcSize(normalCameraPos);
			GUI.TextField(new Rect(Screen.width - (textSize2.x + 10), cameraRect.yMax + 10, textSize2.x + 10, textSize2.y + 10), text2, fieldStyle2);
		}
	}

	/// <summary>
	/// Resets the watcher.
	/// </summary>
	private void ResetWatcher()
	{
		if (m_watcher != null)
		{
			m_watcher.EnableCenter = true;
			m_watcher.EnableBattleSize = false;
			m_watcher.Fast = false;

			// Cancels pending enables from an earlier EndDeploy so the size watcher does not turn
			// on during a new walk.
			Invoker.Instance.CancelInvoke(m_enableBattleSizeWatcher);
			Invoker.Instance.CancelInvoke(m_enableBattleSizeFast);
		}

		m_normalModule.ResetBattleWidth();
		m_battleCenterSuspend = false;
	}

	/// <summary>
	/// Applies the "Battle Center" setting.
	/// Called by the watcher when a wall of enemies is found.
	/// </summary>
	/// <param name="center">Center.</param>
	public void SetBattleCenter(Vector3 center)
	{
		// If the user is currently manipulating the camera we want to ignore any changes from
		//   the automatic centering system
		if (!m_battleCenterSuspend)
		{
			// push our center out some distance behind us
			Vector3 target = center - targetCamera.transform.forward * m_autoCenterOffset;
			float havokHeight = OUtility.SampleTerrainHeight(target, true, true);
			target.y = havokHeight;
			m_normalModule.SetTargetPoint(target);
		}
	}

	/// <summary>
	/// Sets the battle width.
	/// </summary>
	public void SetBattleWidth(float width, bool fast)
	{
		m_normalModule.SetBattleWidth(width, fast);
	}

	/// <summary>
	/// Enables the battle size watcher
	/// </summary>
	public void EnableBattleSizeWatcher()
	{
		if (m_watcher != null)
		{
			m_watcher.EnableBattleSize = true;
			m_normalModule.NormalizeBattleWidth();
		}
	}
    
	/// <summary>
	/// Enables the battle size fast.
	/// </summary>
	public void EnableBattleSizeFast()
	{
		// Fast mode only applies once the size watcher is on.
		if (m_watcher != null && m_watcher.EnableBattleSize)
		{
			m_watcher.Fast = true;
		}
	}

	/// <summary>
	/// When the user overrides the auto-center, we need to block changes, until we resume them
	/// </summary>
	private void AutoCenterUserOverride()
	{
		// If we are using the Normal Camera, we allow the user control
		if (m_cameraControlModule == m_normalModule)
		{
			m_battleCenterSuspend = true;
		}
	}
    

	/// <summary>
	/// Gets a value indicating whether auto-center should be suspended
	/// </summary>
	/// <value><c>true</c> if auto center suspend; otherwise, <c>false</c>.</value>
	public bool AutoCenterSuspend
	{
		get
		{
			return m_battleCenterSuspend;
		}
	}

	/// <summary>
	/// Tells the camera system to resume Auto-Centering
	/// </summary>
	public void ResumeAutoCenter()
	{
		m_battleCenterSuspend = false;
	}

	/// <summary>
	/// Starts a Camera Walk to watch a unit deploy
	/// </summary>
	/// <param name="inWalkName">Name of the camera walk.</param>
	/// <param name="overrideEndPoint">End point to use instead of the walk data.</param>
	/// <param name="ingoreEndData">Whether the walk's end data is ignored.</param>
	/// <param name="onWalkEnd">Called when the walk ends.</param>
	/// <param name="onWalkAlmostDone">Called when the walk is almost done.</param>
	public bool BeginDeploy(string inWalkName, Vector3 overrideEndPoint, bool ingoreEndData, System.Action onWalkEnd, System.Action onWalkAlmostDone)
	{
		// stop the battle centering while doing a deploy walk
		ResetWatcher();
		// On failure the current module and its queue stay as they were.
		if (m_deployModule.BeginWalk(inWalkName, overrideEndPoint, ingoreEndData, onWalkEnd, onWalkAlmostDone))
		{
			ClearModuleQueue();
			SetCameraModule(m_deployModule);
			return true;
		}
		return false;
	}

	/// <summary>
	/// Completes a camera walk deploy
	/// </summary>
	public void EndDeploy()
	{
		m_deployModule.SetComplete();
		Invoker.Instance.Invoke(m_enableBattleSizeWatcher);
		Invoker.Instance.Invoke(m_enableBattleSizeFast);
	}

	/// <summary>
	/// Sets the normal camera.
	/// </summary>
	public void SetNormalCamera()
	{
		ClearModuleQueue();

		// The normal module is only reactivated when it is not already current, which avoids
		// running its activation again.
		if (m_cameraControlModule != m_normalModule)
		{
			SetCameraModule(m_normalModule);
		}
	}
}
