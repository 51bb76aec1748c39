/*
 * Fakes an entity's shadow with a separate shadow object, artShader, whose length, offset, opacity
 * and rotation follow a tagged directional light. On Start it finds the light, records the
 * shadow's original scale and alpha, turns off real shadow casting on all child renderers, and
 * derives pitch values shared statically by all instances. Each update stretches the shadow by
 * 1/sin of the pitch, shifts it along its length, swaps in a cached material for the quantised
 * intensity, and turns the anchor to the light's yaw plus 90 degrees. Subclasses supply the centre
 * offset and a pre-rotation hook.
 */
using UnityEngine;


public abstract class EntityShadowCtrl : MonoBehaviour
{
	protected const float SHADOW_OFFSET_OF_HEIGHT = 5f;
	protected const float SHADER_MIN_INTENSITY = 0.001f;
	protected const string SHADOW_LIGHT_TAG = "ShadowCtrlLight";
	protected const float MAT_CTRL_LEVEL = 10f;
	[SerializeField]
	protected GameObject artShader;
	[SerializeField]
	private bool acceptTimeChangeEventToRefresh = false;
	[SerializeField]
	private bool forbidMaterailShadow = false;
	protected Vector3 m_orgShadowSize;
	protected float m_orgShadowAlpha;
	protected float m_shadowRotation;
	protected Transform m_shadowAnchor;
	private Light m_currentLight;
	/// <summary>
	/// Static and shared by all instances; UpdateShaderByLight recomputes them whenever the light's
	/// pitch no longer matches.
	/// </summary>
	protected static float m_cacheLightAngle;
	protected static float m_cacheIntensityScale;
	protected static float m_cacheShadowLightDirectionFix;
	protected static float m_cacheShaderLenScale;
	private float m_shadowFollowLightIntensityScale = 1f;
	private static ShadowMatFlyWeight m_shadowFlyWeightMgr = new ShadowMatFlyWeight ();

	private Material ChangeMat (Material orgMat, float intense)
	{
		return m_shadowFlyWeightMgr [orgMat, artShader.name, intense];
	}

	private void Start ()
	{
		InitialShadow ();
		// Time-change refreshes are opt-in, and OnDestroy unsubscribes under the same flag.
		if (acceptTimeChangeEventToRefresh) {
			DayTimeSimulator.onTimeChanged += OnTimeChange;
		}
		UpdateShaderByLight ();
	}

	private void OnTimeChange (float _)
	{
		UpdateShaderByLight ();
	}

	private void OnDestroy ()
	{
		if (acceptTimeChangeEventToRefresh) {
			DayTimeSimulator.onTimeChanged -= OnTimeChange;
		}
	}

	private Light CurrentLight {
		get {
			if (m_currentLight != null) {
				return m_currentLight;
			}
			Light[] lights = Object.FindObjectsOfType<Light> ();
			Light light = null;
			foreach (Light light2 in lights) {
				if (light2.type == LightType.Directional) {
					if (light2.tag == j.StringTable.Get(59842)) {
						light = light2;
						break;
					}
				}
			}
			m_currentLight = light;
			// With no matching light the component destroys itself, and callers see null and skip
			// their work.
			if (m_currentLight == null) {
				Object.Destroy (this);
			}
			return light;
		}
	}

	private void InitialShadow ()
	{
		if (artShader == null) {
			return;
		}
		if (CurrentLight == null) {
			return;
		}
		m_shadowAnchor = artShader.transform.parent;
		m_orgShadowSize = artShader.transform.localScale;
		m_orgShadowAlpha = artShader.GetComponent<Renderer> ().sharedMaterial.color.a;
		Renderer[] renderers = base.gameObject.GetComponentsInChildren<Renderer> ();
		foreach (Renderer renderer in renderers) {
			renderer.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
		}
		CalcConfigByLight ();
		UpdateShaderByLight ();
	}

	private void CalcConfigByLight ()
	{
		m_cacheLightAngle = CurrentLight.transform.rotation.eulerAngles.x;
		// Degrees to radians. At a 30 degree pitch: intensity scale 0.5, length scale 2 and
		// direction fix about -0.866.
		m_cacheIntensityScale = Mathf.Sin (0.0174532924f * m_cacheLightAngle);
		m_cacheShadowLightDirectionFix = 0f - Mathf.Cos (0.0174532924f * m_cacheLightAngle);
		// A horizontal light (sin 0) gives length scale 0 instead of dividing by zero.
		m_cacheShaderLenScale = ((m_cacheIntensityScale == 0f) ? 0f : (1f / m_cacheIntensityScale));
	}

	private void UpdateShaderByLight ()
	{
		if (CurrentLight == null || artShader == null) {
			return;
		}
		if (m_cacheLightAngle != CurrentLight.transform.rotation.eulerAngles.x) {
			CalcConfigByLight ();
		}
		UpdateShadowIntensity ();
		m_shadowRotation = CurrentLight.transform.rotation.eulerAngles.y + 90f;
		float shadowLength = m_cacheShaderLenScale * m_orgShadowSize.x;
		artShader.transform.localScale = new Vector3 (shadowLength, m_orgShadowSize.y, m_orgShadowSize.z);
		// Shifts the shadow by half its length along the light direction; e.g. length 2 with fix
		// -0.866 moves it -0.866 from the centre offset.
		artShader.transform.localPosition = new Vector3 (GetFixedCenterOffset () + m_cacheShadowLightDirectionFix * shadowLength / 2f, artShader.transform.localPosition.y, 0f);
		OnCalcShadowLightBeforeRotate ();
		UpdateRotation ();
	}

	protected abstract void OnCalcShadowLightBeforeRotate ();

	protected abstract float GetFixedCenterOffset ();

	private float CalcEntityFixedIntense (float rawValue)
	{
		// Rounds to tenths so nearby intensities share one cached material, e.g. 0.437 becomes
		// 0.4.
		float num = Mathf.RoundToInt (rawValue * MAT_CTRL_LEVEL);
		num /= MAT_CTRL_LEVEL;
		return num;
	}

	private void UpdateShadowIntensity ()
	{
		// Runs from SHADER_MIN_INTENSITY for a flat light up to the original alpha for a vertical
		// one, then the Follow scale applies. For example, alpha 0.6 at 30 degrees gives 0.3005,
		// which rounds to 0.3.
		float intense = CalcEntityFixedIntense ((m_cacheIntensityScale * (m_orgShadowAlpha - SHADER_MIN_INTENSITY) + SHADER_MIN_INTENSITY) * m_shadowFollowLightIntensityScale);
		Material sharedMaterial = artShader.GetComponent<Renderer> ().sharedMaterial;
		artShader.GetComponent<Renderer> ().material = ChangeMat (sharedMaterial, intense);
	}

	protected void UpdateRotation ()
	{
		if (m_shadowAnchor != null && m_shadowAnchor.rotation.eulerAngles.y != m_shadowRotation) {
			m_shadowAnchor.rotation = Quaternion.Euler (0f, m_shadowRotation, 0f);
		}
	}

	public void Fix ()
	{
		UpdateRotation ();
	}

	public void DeleteSelf ()
	{
		if (m_shadowAnchor != null) {
			Object.Destroy (m_shadowAnchor.gameObject);
		}
	}

	/// <summary>
	/// Changes only opacity; length and rotation stay as they are.
	/// </summary>
	public void Follow (float scale)
	{
		m_shadowFollowLightIntensityScale = scale;
		UpdateShadowIntensity ();
	}
}
