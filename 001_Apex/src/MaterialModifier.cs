/*
 * Base for components that change their object's materials. On Start it registers with the
 * object's MaterialModifierMgr, adding one if missing. On OnDestroy it unregisters, so the manager
 * can restore materials. Subclasses only implement ApplyMaterial.
 */
using UnityEngine;


public abstract class MaterialModifier : MonoBehaviour
{
	private void Start ()
	{
		Push ();
	}

	private void OnDestroy ()
	{
		Pop ();
	}

	protected void Push ()
	{
		MaterialModifierMgr componentOnAddIfNone = GetComponentOnAddIfNone ();
		componentOnAddIfNone.Push (this);
	}

	protected void Pop ()
	{
		MaterialModifierMgr componentOnAddIfNone = GetComponentOnAddIfNone ();
		componentOnAddIfNone.Pop (this);
	}

	private MaterialModifierMgr GetComponentOnAddIfNone ()
	{
		MaterialModifierMgr materialModifierMgr = base.gameObject.GetComponent<MaterialModifierMgr> ();
		if (materialModifierMgr == null) {
			materialModifierMgr = base.gameObject.AddComponent<MaterialModifierMgr> ();
		}
		return materialModifierMgr;
	}

	public abstract void ApplyMaterial (Renderer[] r);
}
