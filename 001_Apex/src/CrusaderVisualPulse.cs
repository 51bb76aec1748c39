/*
 * Makes an object's material glow in a pulse while it is active: the _EmissionPerlin value climbs
 * from pulseMin to pulseMax and falls back again at pulseSpeed per second. The emission colour is
 * swapped to pulseColor, and Awake keeps the original values so Disable can restore them.
 */
using UnityEngine;

public class CrusaderVisualPulse : MonoBehaviour
{
	public Color pulseColor;

	public float pulseMax;

	public float pulseMin;

	public float pulseSpeed;

	public Material myMaterial;

	private bool m_isUp;

	private float m_pulseValue;

	private bool m_isActive;

	private float m_orgValue;

	private Color m_orgColor;

	/// <summary>
	/// With no material assigned, the renderer's material is used; without a renderer the original
	/// values are never read.
	/// </summary>
	private void Awake()
	{
		if (myMaterial == null)
		{
			Renderer component = GetComponent<Renderer>();
			if (component == null)
			{
				Debug.LogWarning("CrusaderVisualPulse is must setting Renderer per object!" + base.gameObject.name + " is bad!");
				return;
			}
			myMaterial = component.material;
		}
		if (myMaterial != null)
		{
			m_orgValue = myMaterial.GetFloat("_EmissionPerlin");
			m_orgColor = myMaterial.GetColor("_EmissionColor");
		}
	}

	public void Active()
	{
		m_isUp = true;
		m_pulseValue = pulseMin;
		myMaterial.SetColor("_EmissionColor", pulseColor);
		m_isActive = true;
	}

	public void Disable()
	{
		m_isActive = false;
		myMaterial.SetColor("_EmissionColor", m_orgColor);
		myMaterial.SetFloat("_EmissionPerlin", m_orgValue);
	}

	private void Update()
	{
		if (!m_isActive)
		{
			return;
		}
		if (m_isUp)
		{
			// With speed 2, range 0 to 1 and a frame of 0.1 s the value moves 0.2 per frame and
			// turns once it reaches a bound.
			m_pulseValue += pulseSpeed * Time.deltaTime;
			if (m_pulseValue >= pulseMax)
			{
				m_isUp = false;
			}
		}
		else
		{
			m_pulseValue -= pulseSpeed * Time.deltaTime;
			if (m_pulseValue <= pulseMin)
			{
				m_isUp = true;
			}
		}
		// The clamp keeps an overshooting step within the range before it is written.
		m_pulseValue = Mathf.Clamp(m_pulseValue, pulseMin, pulseMax);
		if (myMaterial != null)
		{
			myMaterial.SetFloat("_EmissionPerlin", m_pulseValue);
		}
	}
}
