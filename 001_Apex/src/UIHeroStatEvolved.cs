/*
 * Summary panel shown after a hero evolves. SetInfo shows the name, the old and new power, and one
 * grid item per changed stat, built by SnapshotUtility from evolvedItemPrefab. The close button
 * only sends OnStatEvolvedButtonCloseClicked to parent objects.
 */
using UnityEngine;

public class UIHeroStatEvolved : MonoBehaviour
{
	public UILabel labelName;
	public UIGrid grid;
	public GameObject evolvedItemPrefab;	
	public UIButton buttonClose;
	public UILabel powerOld;
	public UILabel powerNew;
	public string m_evolveEffectName;
	
	
	private FXAnimCtrl m_animCtrl;
	// Use this for initialization
	void Start ()
	{
		if (buttonClose != null) {
			EventDelegate.Add (buttonClose.onClick, HandleOnButtonCloseClick);
		}
	}
	
	void HandleOnButtonCloseClick ()
	{
		SendMessageUpwards ("OnStatEvolvedButtonCloseClicked", SendMessageOptions.DontRequireReceiver);
	}

	/// <summary>
	/// Null info or null stats leave the panel unchanged. Otherwise the grid is cleared before
	/// items are added, so repeated calls do not pile up rows.
	/// </summary>
	public void SetInfo (UIHeroEvolvedInfo info)
	{
		if (info == null || info.stats == null) {
			return;	
		}
		if (labelName != null) {
			UIUtility.SetLocal (labelName, info.name);
		}
		if (powerOld != null) {
			powerOld.text = info.powerOld.ToString ();
		}
		if (powerNew != null) {
			powerNew.text = info.powerNew.ToString ();
		}
		OUtility.ClearChildren (grid.transform);
		for (int i = 0; i < info.stats.Count; i++) {
			SnapshotUtility.CreatHeroStatItem (info.stats [i], grid.transform, evolvedItemPrefab);
		}
		if (grid != null) {
			grid.Reposition ();
		}
	}
}
