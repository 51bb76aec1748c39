/*
 * Shows a hero's stat changes after a level-up or a star evolution. SetInfo sets the headline and
 * rebuilds a grid: one level or star header row, then one row per changed stat. It then starts the
 * panel's Animator. Rows come from a prefab that must carry UIHeroStatLevelupItem, and the close
 * button only deactivates the panel. Subclasses extend InitBtns and CreateStats, which Awake and
 * SetInfo reach through virtual calls.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIHeroLevelupPanel : MonoBehaviour
{
	public UILabel labelLevelup;
	public UIGrid statGrid;
	public GameObject statItemPrefab;
	public UIScrollView scrollView;
	public UIButton btnClose;
	/// <summary>
	/// Calls the virtual InitBtns, so a subclass override's extra wiring also runs when the panel
	/// wakes.
	/// </summary>
	void Awake ()
	{	
		InitBtns ();
	}

	protected virtual void InitBtns ()
	{
		if (btnClose != null) {
			EventDelegate.Add (btnClose.onClick, HandleClosePanel);
		}
	}
	void HandleClosePanel ()
	{
		NGUITools.SetActive (gameObject, false);
	}
	public void SetInfo (UIHeroStatsChangedInfo info, string message)
	{
		if (labelLevelup != null) {
			UIUtility.SetLocal (labelLevelup, message);
		}
		// Rows are built before the animation starts, so the animation plays over the filled grid.
		CreateStats (info);
		PlayAnimation ();
	}
	/// <summary>
	/// Needs both statGrid and statItemPrefab, otherwise nothing is built. Info of any type other
	/// than the two matched below gets only the per-stat rows, with no header row.
	/// </summary>
	protected virtual void CreateStats (UIHeroStatsChangedInfo info)
	{
		IList<UIHeroStatChangedEntry> stats = info.stats;
		if (statGrid == null || statItemPrefab == null) {
			return;
		}
		;
		OUtility.ClearChildren (statGrid.transform);
		
		if (stats != null) {	
			// Exact type comparison, so a subclass of UIHeroLevelUpInfo or UIHeroEvolvedInfo gets
			// no header row.
			if (info.GetType () == typeof(UIHeroLevelUpInfo)) {
				//Increas level.
				UIHeroLevelUpInfo hero = info as UIHeroLevelUpInfo;
				CreateStat (UIUtility.GetLocal ("STATS/LEVEL", false), hero.levelOld.ToString (), hero.levelNew.ToString ());
			} else if (info.GetType () == typeof(UIHeroEvolvedInfo)) {
				//Increase evolved star.
				UIHeroEvolvedInfo hero = info as UIHeroEvolvedInfo;
				CreateStat (UIUtility.GetLocal ("STATS/STAR", false), hero.starOld.ToString (), hero.starNew.ToString ());
			}
			//and desplay all state.
			foreach (UIHeroStatChangedEntry stat in stats) {
				CreateStat (stat);
			}
		}
		// Enabling and repositioning the grid lays out the new rows; resetting the scroll view
		// returns the list to its start.
		statGrid.enabled = true;
		statGrid.Reposition ();
		if (scrollView != null) {
			scrollView.ResetPosition ();
		}
	}

	/// <summary>
	/// Adds one row under the grid. If the prefab lacks UIHeroStatLevelupItem, the new object is
	/// destroyed and null is returned, so callers must allow for null.
	/// </summary>
	protected GameObject CreateStat (UIHeroStatChangedEntry stat)
	{
		GameObject statItem = NGUITools.AddChild (statGrid.gameObject, statItemPrefab);
		UIHeroStatLevelupItem item = statItem.GetComponent<UIHeroStatLevelupItem> ();
		if (item == null) {
			Destroy (statItem);
			return null;
		}
		item.SetInfo (stat);
		return statItem;
	}

	/// <summary>
	/// Header-row variant taking a caption plus old and new values as text; for example, a level
	/// going from 4 to 5 arrives as the level caption, "4" and "5".
	/// </summary>
	protected GameObject CreateStat (string stat, string old, string val)
	{
		GameObject statItem = NGUITools.AddChild (statGrid.gameObject, statItemPrefab);
		UIHeroStatLevelupItem item = statItem.GetComponent<UIHeroStatLevelupItem> ();
		if (item == null) {
			Destroy (statItem);
			return null;
		}
		item.SetInfo (stat, old, val);
		return statItem;
	}

	/// <summary>
	/// Plays the Animator on this object, if there is one, through Play(0), then makes sure it is
	/// enabled.
	/// </summary>
	protected void PlayAnimation ()
	{
		Animator animator = this.gameObject.GetComponent<Animator> ();
		if (animator != null) {
			animator.Play (0);
				animator.enabled=true;
		}
	}
}
