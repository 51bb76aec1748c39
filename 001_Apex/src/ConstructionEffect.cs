/*
 * Zeroes one float shader property on every material instance of the renderers the modifier
 * manager passes in.
 */
using UnityEngine;


public class ConstructionEffect : MaterialModifier
{
	public override void ApplyMaterial (Renderer[] r)
	{
		foreach (Renderer renderer in r) {
			Material[] materials = renderer.materials;
			foreach (Material material in materials) {
				material.SetFloat(j.StringTable.Get(59827), 0.0f);
			}
		}
	}
}
