/*
 * Turns an integer cost, clamped to 0–100, into a row of bar prefabs under this object's grid;
 * each change of cost clears the children and rebuilds them.
 */
using UnityEngine;

public class UIAbilityCostBar : MonoBehaviour {
	private const int ITEM_PER_ROW = 3;
	private const int BAR_UNIT_SIZE = 1;
	public GameObject[] barPrefabs;
	public UIGrid grid;

	private int m_cost;

	public int cost {
		get {
			return m_cost;
		}
		set {
			if (m_cost == value) {
				return;
			}
			m_cost = Mathf.Clamp(value, 0, 100);
			Recreate();
		}
	}

	private void Awake() {
		if (grid == null) {
			grid = GetComponent<UIGrid>();
		}
	}

	private void Recreate() {
		OUtility.ClearChildren(transform);

		// With a unit size of 1, cost 7 gives 7 bars: two full groups from barPrefabs[2] plus one
		// remainder group from barPrefabs[0], so index n-1 holds the group of n.
		int barNeeded = Mathf.FloorToInt(m_cost / BAR_UNIT_SIZE);
		if (m_cost > barNeeded * BAR_UNIT_SIZE) {
			++barNeeded;
		}

		int barCount = barNeeded / ITEM_PER_ROW;
		for (int i = 0; i < barCount; ++i) {
			NGUITools.AddChild(gameObject, barPrefabs[ITEM_PER_ROW - 1]);
		}
		int noFullBarSize = barNeeded % ITEM_PER_ROW;
		if (noFullBarSize > 0) {
			NGUITools.AddChild(gameObject, barPrefabs[noFullBarSize - 1]);
		}

		grid.Reposition();
	}
}
