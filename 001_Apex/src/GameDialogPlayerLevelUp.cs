/*
 * Player level-up dialog. OnOpen fills the name, icon, old and new levels and a localized tip from
 * UIPlayerLevelUpInfo, builds reward entries through the inherited CreateRewards under
 * rewardItemRoot, plays a sound, and starts an effect on the player icon. The close button closes
 * the dialog and stops the effect kept in m_levelUpFx.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UIPlayerLevelUpInfo
{
	public string name;
	public string icon;
	public int levelFrom;
	public int levelTo;
	public int maxHeroLevel;
	public int rewardFood;
	public IList<UIGameThingInfo> rewards;
}

public class GameDialogPlayerLevelUp : UIReportLootBaseView, IGameDialog
{
	public UILabel labelName;
	public Transform iconPlayer;
	public UILabel labelLevelFrom;
	public UILabel labelLevelTo;
	public UILabel labelTip;
	public UIButton buttonClose;

	private bool playedflag = false;
	public string effectName;
	/// <summary>
	/// The running level-up effect, kept so that closing the dialog can stop it.
	/// </summary>
	private IFXInstance m_levelUpFx;

	private void Start()
	{
		if(buttonClose != null)
		{
			EventDelegate.Add(buttonClose.onClick, this.HandleOnButtonCloseClick);
		}
	}

	/// <summary>
	/// The effect reference stays set after stopping. A later open replaces it.
	/// </summary>
	private void HandleOnButtonCloseClick()
	{
		GameUI.CloseDialog("PlayerLevelUp");
		StopLevelUpFx ();
	}

	/// <summary>
	/// The effect plays only when effectName is set and the icon exists.
	/// </summary>
	private void DisplayLevelUp()
	{
		playedflag = true;
		if (!string.IsNullOrEmpty (effectName) && iconPlayer != null) {
			IFXInstance fxInstance = FXMgr.PlayFX (effectName, iconPlayer.transform, Vector3.zero, default(Quaternion));
			m_levelUpFx = fxInstance;
			if (fxInstance != null) {
				// Puts the effect object and its children on the dialog's layer, so it shares the
				// layer the dialog itself is on.
				NGUITools.SetLayer (fxInstance.GameObject, this.gameObject.layer);
				FXAnimCtrl animCtrl = fxInstance.GameObject.GetComponent<FXAnimCtrl>();
				// An effect without FXAnimCtrl is stopped at once, with a warning naming its
				// config.
				if (animCtrl == null) {
					Debug.LogWarning ("No anim ctrl component found on " + fxInstance.Config.name + ".  Stopping FX.");
					FXMgr.StopFX (fxInstance);
				}
			}
		}
	}

	private void StopLevelUpFx()
	{
		if (m_levelUpFx != null) {
			FXMgr.StopFX (m_levelUpFx);
		}
	}

	public virtual bool OnOpen(object passby)
	{
		var info = passby as UIPlayerLevelUpInfo;
		if (info == null)
        {
			Debug.LogError("Passby of dialog \"PlayerLevelUp\" should be UIPlayerLevelUpInfo");
            return false;
        }

		if(labelName != null)
		{
			labelName.text = info.name;
		}
		CreateRewards(info.rewards, rewardItemRoot, false, true);
		if(iconPlayer != null)
		{
			UIUtility.SetImage(iconPlayer, info.icon, null);
		}
		if(labelLevelFrom != null)
		{
			labelLevelFrom.text = info.levelFrom.ToString();
		}
		if(labelLevelTo != null)
		{
			labelLevelTo.text = info.levelTo.ToString();
		}
		if(labelTip != null)
		{
			// The max hero level fills the localized template's format placeholder.
			labelTip.text = string.Format(UIUtility.GetLocal("PLAYER_LEVEL_UP_MAX_HERO_LEVEL_TIP", false), info.maxHeroLevel);
		}
        SoundMgr.PlayUISound("player_new_level");
		DisplayLevelUp ();
		return false;
	}

	public virtual bool OnClose ()
	{
		return false;
	}
}
