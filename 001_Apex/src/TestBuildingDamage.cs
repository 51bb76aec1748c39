/*
 * Swaps a renderer between its initial and damaged material sets and manages one damage effect
 * parented to this object. ShowDamage spawns the effect only when none exists, so repeated calls
 * keep a single copy; ResetDamage restores the materials and destroys the effect.
 */
using UnityEngine;

public class TestBuildingDamage : MonoBehaviour
{
	public Renderer	targetRenderer = null;
	public Material[] initialMaterials = null;
	public Material[] damagedMaterials = null;

	public GameObject damagedEffect = null;
	GameObject m_damagedEffect = null;

	void ResetDamage()
	{
		if (null != targetRenderer)
		{
			targetRenderer.materials = initialMaterials;
		}
		if (null != m_damagedEffect)
		{
			Destroy(m_damagedEffect);
			m_damagedEffect = null;
		}
	}

	void ShowDamage()
	{
		if (null != targetRenderer)
		{
			targetRenderer.materials = damagedMaterials;
		}
		if (null == m_damagedEffect && null != damagedEffect)
		{
			m_damagedEffect = Instantiate(damagedEffect, transform.position, damagedEffect.transform.rotation) as GameObject;
			m_damagedEffect.transform.parent = transform;
		}
	}
}
