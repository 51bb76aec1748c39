/*
 * Rebuilds a model's LODGroup as four levels. Each renderer under the model, inactive ones
 * included, goes to a level by a suffix on its name, and then the group bounds are recalculated.
 * AssemblePartInfo is a serializable pair of a path and a prefab name.
 */
using System.Collections.Generic;
using UnityEngine;

[System.Serializable]
public class AssemblePartInfo
{
	public string path;

	public string prefab;

	public AssemblePartInfo(string path, string prefab)
	{
		this.path = path;
		this.prefab = prefab;
	}
}

public static class TroopHelper
{
	/// <summary>
	/// Screen-relative transition heights in descending order; level 0 is used while the model
	/// covers more than half the screen height.
	/// </summary>
	private static readonly float[] lodHeights = new float[4] { 0.5f, 0.2f, 0.1f, 0.05f };

	public static void SetupLODs(GameObject modelRoot)
	{
		LODGroup lodGroup = modelRoot.GetComponent<LODGroup>();
		if (lodGroup == null)
		{
			return;
		}
		List<Renderer> renderers = new List<Renderer>(modelRoot.GetComponentsInChildren<Renderer>(true));
		LOD[] lods = new LOD[lodHeights.Length];
		for (int i = 0; i < lodHeights.Length; i++)
		{
			// FindAll runs at once, so each level sees its own i; a renderer matching no level's
			// suffix is left out entirely.
			lods[i] = new LOD(lodHeights[i], renderers.FindAll((Renderer renderer) => renderer.name.EndsWith(string.Format(j.StringTable.Get(109813), i))).ToArray());
		}
		lodGroup.SetLODs(lods);
		lodGroup.RecalculateBounds();
	}
}
