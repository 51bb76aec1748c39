/*
 * Keeps a stack of material modifiers on one object so each can be undone. Push snapshots copies
 * of all current materials of the cached renderers, then lets the modifier change them. Pop
 * restores the snapshot when the top entry leaves; for a lower entry it hands that entry's
 * snapshot to the entry above, so a later restore still reaches the state from before it.
 */
using System.Collections.Generic;

using UnityEngine;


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
			// Renderers are collected once, on the first push; destroyed ones are skipped later,
			// but renderers added afterwards are never included.
			m_renderers = GetRendererInChildren ();
		}
		ModifierEntry entry = new ModifierEntry();
		entry.modifier = modifier;
		entry.oldMaterials = CopyMaterials ();
		m_modifiers.Add (entry);
		ApplyEffect (modifier);
	}

	public void Pop (MaterialModifier modifier)
	{
		if (m_modifiers.Count <= 0) {
			return;
		}
		int top = m_modifiers.Count - 1;
		if (m_modifiers [top].modifier == modifier) {
			ApplyMaterials (m_modifiers [top].oldMaterials);
			m_modifiers.RemoveAt (top);
		} else {
			for (int i = top - 1; i >= 0; i--) {
				if (m_modifiers [i].modifier == modifier) {
					// For example, with stack A,B,C, popping B gives C B's snapshot. Popping C
					// later then restores the state before B, which keeps A's changes.
					m_modifiers [i + 1].oldMaterials = m_modifiers [i].oldMaterials;
					m_modifiers.RemoveAt (i);
					break;
				}
			}
		}
	}

	private Renderer[] GetRendererInChildren ()
	{
		List<Renderer> list = new List<Renderer> ();
		Renderer component = GetComponent<Renderer> ();
		if (component != null) {
			list.Add (component);
		}
		int layer = base.gameObject.layer;
		foreach (Renderer renderer in GetComponentsInChildren<Renderer> ()) {
			// Only children on the object's own layer are taken, and the object's own renderer is
			// listed first and only once.
			if (renderer.gameObject.layer == layer && renderer != component) {
				list.Add (renderer);
			}
		}
		return list.ToArray ();
	}

	private void ApplyEffect (MaterialModifier modifier)
	{
		List<Renderer> list = new List<Renderer> ();
		foreach (Renderer renderer in m_renderers) {
			if (renderer != null) {
				list.Add (renderer);
			}
		}
		modifier.ApplyMaterial (list.ToArray ());
	}

	private Material[] CopyMaterials ()
	{
		List<Material> list = new List<Material> ();
		foreach (Renderer renderer in m_renderers) {
			if (renderer != null) {
				foreach (Material original in renderer.materials) {
					list.Add (Object.Instantiate (original));
				}
			}
		}
		return list.ToArray ();
	}

	private void ApplyMaterials (Material[] newMaterials)
	{
		int offset = 0;
		foreach (Renderer renderer in m_renderers) {
			if (renderer != null) {
				int count = renderer.materials.Length;
				// The flat snapshot is read renderer by renderer in CopyMaterials order; if a
				// renderer has more materials than remain, restoring stops there.
				if (offset + count > newMaterials.Length) {
					break;
				}
				Material[] materials = new Material[count];
				System.Array.Copy (newMaterials, offset, materials, 0, count);
				renderer.materials = materials;
				offset += count;
			}
		}
	}
}
