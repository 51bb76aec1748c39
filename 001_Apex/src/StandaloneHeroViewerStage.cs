/*
 * Renders a viewer stage through its own camera into a render texture, creating and owning that
 * texture when none is assigned. Awake points the camera at the texture and records its starting
 * local pose and field of view. ApplyViewerConfiguration later offsets that pose rather than
 * overwriting it. A reference count keeps the game object active while users hold it, and Update
 * can spin the stage at autoRotationSpeed through Rotate.
 */
using UnityEngine;

public class StandaloneHeroViewerStage : HeroViewerStage
{
	private bool m_visible = true;

	public Camera camera;

	public RenderTexture texture;

	public int textureWidth = 256;

	public int textureHeight = 256;

	protected ViewerConfiguration m_currentViewerConfig;

	private Vector3 m_originalCameraOffset;

	private Quaternion m_originalCameraRotation;

	private float m_originalCameraFOV;

	/// <summary>
	/// Users holding the stage; it starts at 0.
	/// </summary>
	private int m_refCount;

	private bool m_autoRotation;

	/// <summary>
	/// True only for a texture created in Awake, which OnDestroy then frees.
	/// </summary>
	private bool m_ownsTexture;

	[Tooltip("Auto rotation speed in degrees/sec")]
	public float autoRotationSpeed = 30f;

	public bool Visible
	{
		get
		{
			return this.m_visible;
		}
		set
		{
			if (this.m_visible == value)
			{
				return;
			}
			// Toggling the camera stops or resumes rendering into the texture.
			this.m_visible = value;
			if (this.camera != null)
			{
				this.camera.enabled = this.m_visible;
			}
		}
	}

	public Vector3 CameraOriginalOffset
	{
		get
		{
			return this.m_originalCameraOffset;
		}
	}

	public Quaternion CameraOriginalRotation
	{
		get
		{
			return this.m_originalCameraRotation;
		}
	}

	public float CameraOriginalFOV
	{
		get
		{
			return this.m_originalCameraFOV;
		}
	}

	public bool AutoRotation
	{
		get
		{
			return this.m_autoRotation;
		}
		set
		{
			this.m_autoRotation = value;
		}
	}

	protected override void Awake()
	{
		base.Awake();
		if (this.texture == null)
		{
			RenderTextureFormat format = RenderTextureFormat.Default;
			// A texture with a 16-bit depth buffer is created only when DeviceProbe reports a
			// usable format; otherwise texture stays null and the camera gets a null target.
			if (DeviceProbe.GetProperRenderTextureFormat(ref format, true))
			{
				this.texture = new RenderTexture(this.textureWidth, this.textureHeight, 16, format);
				this.m_ownsTexture = true;
			}
		}
		if (this.camera != null)
		{
			this.camera.targetTexture = this.texture;
			// Captured before any configuration is applied, so later offsets are relative to the
			// authored pose.
			this.m_originalCameraOffset = this.camera.transform.localPosition;
			this.m_originalCameraRotation = this.camera.transform.localRotation;
			this.m_originalCameraFOV = this.camera.fieldOfView;
		}
	}

	protected override void Start()
	{
		base.Start();
		if (this.texture != null)
		{
			this.texture.name = base.gameObject.name;
		}
	}

	protected override void Update()
	{
		base.Update();
		if (this.m_autoRotation)
		{
			this.UpdateAutoRotation();
		}
	}

	private void OnDestroy()
	{
		if (this.m_ownsTexture && this.texture != null)
		{
			// The camera is detached first so it no longer targets the texture being released.
			if (this.camera != null && this.camera.targetTexture == this.texture)
			{
				this.camera.targetTexture = null;
			}
			// Release frees the GPU surface and Destroy frees the object; an assigned texture is
			// left to its owner.
			this.texture.Release();
			Object.Destroy(this.texture);
			this.texture = null;
			this.m_ownsTexture = false;
		}
	}

	protected void ApplyViewerConfiguration(ViewerConfiguration cfg)
	{
		if (cfg == null)
		{
			return;
		}
		if (this.camera != null)
		{
			// Example: original offset (0,1,-3) plus cfg.cameraOffset (0,0,1) gives (0,1,-2);
			// rotation is composed after the original.
			this.camera.transform.localPosition = this.m_originalCameraOffset + cfg.cameraOffset;
			this.camera.transform.localRotation = this.m_originalCameraRotation * cfg.cameraRotation;
			// A field of view of zero or less keeps the original.
			this.camera.fieldOfView = ((cfg.cameraFieldOfView <= 0f) ? this.m_originalCameraFOV : cfg.cameraFieldOfView);
		}
		this.ResetRotation();
		this.Rotate(cfg.rotateAngle);
	}

	public void AddReference()
	{
		this.m_refCount++;
		// Example: two adds and one delete leave it active; the second delete deactivates it.
		// Extra deletes drive the count negative, and it then takes as many adds to reactivate.
		if (this.m_refCount > 0)
		{
			base.gameObject.SetActive(true);
		}
	}

	public void DelReference()
	{
		this.m_refCount--;
		if (this.m_refCount <= 0)
		{
			base.gameObject.SetActive(false);
		}
	}

	public void SetPixelSize(int width, int height)
	{
		// Size can change only while the texture is not yet created on the GPU; once IsCreated is
		// true the call does nothing.
		if (this.texture == null || this.texture.IsCreated() || (this.texture.width == width && this.texture.height == height))
		{
			return;
		}
		this.texture.width = width;
		this.texture.height = height;
	}

	private void UpdateAutoRotation()
	{
		// At 30 degrees per second and 60 fps, each frame turns 0.5 degrees.
		this.Rotate(Time.deltaTime * this.autoRotationSpeed);
	}
}
