using UnityEngine;

public class UIHeroStatMore : MonoBehaviour {
	
	// a list to contain and show more stats, e.g. add an evolved item to it may refresh self
	// use grid to layout
	public UIGrid grid;
	
	public UIButton btnClose;

    public UILabel powerValue;
	
	public GameObject evolvedItemPrefab;

    public UIScrollView scrollview;

    public void UpdatePowerValue(int value) {
        if (powerValue != null) {
            powerValue.text = UIUtility.NumFormat(value);
        }
    }

    /// <summary>
    /// Rebuilds the whole stat list on each call; with no grid, nothing is updated, power included.
    /// </summary>
    public void SetInfo(UIHeroInfo info) {
        if(grid == null) {
			return;
		}

        if (powerValue != null) {
            // Plain ToString here, unlike UpdatePowerValue, which uses NumFormat.
            powerValue.text = info.powerValue.ToString();
        }
		OUtility.ClearChildren(grid.transform);
        for (int i = 0; i < info.stats.Count; i++) {
            SnapshotUtility.CreatHeroStatItem(info.stats[i], grid.transform, evolvedItemPrefab);
		}
		// The grid is enabled before the reposition so the new children are laid out right away.
		grid.enabled = true;
        grid.Reposition();
        // reset the scroll bar
        if (scrollview != null) {
            scrollview.ResetPosition();
        }

    }
	

}
