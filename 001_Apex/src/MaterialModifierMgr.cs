using System.Collections.Generic;

using UnityEngine;


/// <summary>
/// Keeps a stack of modifiers; each entry stores a copy of the materials from before that modifier
/// was applied.
/// </summary>
public class MaterialModifierMgr : MonoBehaviour
{
	private sealed class ModifierEntry
	{
		public MaterialModifier modifier;

		public Material[] oldMaterials;
	}

	private Renderer[] m_renderers;

	private List<ModifierEntry> m_modifiers = new List<ModifierEntry> ();

	public void Push (MaterialModifier modifier)
	{
		if (m_renderers == null) {
			m_renderers = GetRendererInChildren ();
		}
		ModifierEntry entry = new ModifierEntry();
		entry.modifier = modifier;
		entry.oldMaterials = CopyMaterials ();
		m_modifiers.Add (entry);
		ApplyEffect (modifier);
	}

	/// <summary>
	/// Popping the top entry restores its saved materials. Popping one lower down gives its saved
	/// state to the entry above it, so a later pop still restores the state from before both.
	/// </summary>
	public void Pop (MaterialModifier modifier)
	{
		if (m_modifiers.Count <= 0) {
			return;
		}
		int num = m_modifiers.Count - 1;
		bool flag = m_modifiers [num].modifier == modifier;
		if (flag) {
			ApplyMaterials (m_modifiers [num].oldMaterials);
			m_modifiers.RemoveAt (num);
		} else {
			for (int num2 = num - 1; num2 >= 0; num2--) {
				if (m_modifiers [num2].modifier == modifier) {
					m_modifiers [num2 + 1].oldMaterials = m_modifiers [num2].oldMaterials;
					m_modifiers.RemoveAt (num2);
					break;
				}
			}
		}
	}

	private Renderer[] GetRendererInChildren ()
	{
		List<Renderer> list = new List<Renderer> ();
		Renderer component = GetComponent<Renderer> ();
		bool flag = component != null;
		if (flag) {
			list.Add (component);
		}
		// Only child renderers on the root's layer are included; others are left alone.
		int layer = base.gameObject.layer;
		Renderer[] componentsInChildren = GetComponentsInChildren<Renderer> ();
		foreach (Renderer renderer in componentsInChildren) {
			bool flag2 = renderer.gameObject.layer != layer || renderer == component;
			if (!flag2) {
				list.Add (renderer);
			}
		}
		return list.ToArray ();
	}

	private void ApplyEffect (MaterialModifier modifier)
	{
		List<Renderer> list = new List<Renderer> ();
		Renderer[] renderers = m_renderers;
		foreach (Renderer renderer in renderers) {
			bool flag = renderer == null;
			if (!flag) {
				list.Add (renderer);
			}
		}
		modifier.ApplyMaterial (list.ToArray ());
	}

	/// <summary>
	/// Materials are flattened in renderer order; ApplyMaterials splits them again in the same
	/// order by each renderer's current material count.
	/// </summary>
	private Material[] CopyMaterials ()
	{
		List<Material> list = new List<Material> ();
		Renderer[] renderers = m_renderers;
		foreach (Renderer renderer in renderers) {
			bool flag = renderer == null;
			if (!flag) {
				Material[] array = renderer.materials;
				foreach (Material original in array) {
					list.Add (Object.Instantiate (original));
				}
			}
		}
		return list.ToArray ();
	}

	private void ApplyMaterials (Material[] newMaterials)
	{
		int num = 0;
		Renderer[] renderers = m_renderers;
		foreach (Renderer renderer in renderers) {
			bool flag = renderer == null;
			if (!flag) {
				int num2 = renderer.materials.Length;
				// Stops at the first renderer whose slice would run past the saved array, which
				// happens if the material counts have changed.
				bool flag2 = num + num2 > newMaterials.Length;
				if (flag2) {
					break;
				}
				Material[] array = new Material[num2];
				System.Array.Copy (newMaterials, num, array, 0, num2);
				renderer.materials = array;
				num += num2;
			}
		}
	}
}
