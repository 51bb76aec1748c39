using UnityEngine;

/// <summary>
/// A character model as loaded for one use: its prefab, the load type it was loaded for, and the
/// animation controller of that type (an animator override or a mesh animator config). The cache
/// keeps one per model and use.
/// </summary>
public class CharacterOverride : ScriptableObject
{
	public CharacterDef.LoadType loadType;

	public GameObject prefab;

	public AnimatorOverrideController animatorController;

	public MeshAnimatorConfig meshAnimatorCfg;
}
