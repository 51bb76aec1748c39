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
	/// Screen-relative height thresholds per detail level, from most to least detailed; renderers
	/// are assigned to level i by a name suffix built from i.
	/// </summary>
	private static readonly float[] rootValues = new float[4] { 0.5f, 0.2f, 0.1f, 0.05f };

	public static void SetupLODs(GameObject modelRoot)
	{
		LODGroup component = modelRoot.GetComponent<LODGroup>();
		if (component == null)
		{
			return;
		}
		List<Renderer> list = new List<Renderer>(modelRoot.GetComponentsInChildren<Renderer>(true));
		float[] array = TroopHelper.rootValues;
		LOD[] array2 = new LOD[array.Length];
		for (int i = 0; i < array.Length; i++)
		{
			// The lambda captures the loop variable, and FindAll runs immediately, so each level
			// sees its own index.
			array2[i] = new LOD(array[i], list.FindAll((Renderer renderer) => renderer.name.EndsWith(string.Format(j.StringTable.Get(109813), i))).ToArray());
		}
		component.SetLODs(array2);
		component.RecalculateBounds();
	}
}
