/*
 * Upgrade dialog opened through GameUI with a UIRuneUpgradeInfo passby. OnOpen subscribes to the
 * provider's onUpdateRuneItems and fills the content. Upgrade checks the cap and ButtonMgr, calls
 * UpgradeRune and on success runs a progress bar tween lasting progressAnimationTime. When the
 * tween completes, PlayFx plays the effect and sound, clears m_isPlayFX and reloads the rune from
 * the provider to redraw it. While that flag is set, closing and redrawing are ignored.
 */
using UnityEngine;

/// <summary>
/// Passby object that carries the rune and its provider into OnOpen.
/// </summary>
public class UIRuneUpgradeInfo 
{
    public UIRuneItemInfo runeItem;
    public IRuneInfoProvider infoProvider;    
}

public class UIRuneUpgradeConfirmPanel : UIRunePopInfoPanel, IGameDialog
{
    public UILabel upgradeValue;
    public UIProgressBar upgradeProgressBar;
    public UISprite fillView;
    public string effectName;
    public string effectSound;

    /// <summary>
    /// True from the start of the progress tween until PlayFx runs; it blocks closing, redrawing
    /// and a second tween.
    /// </summary>
    bool m_isPlayFX;

    public UILabel cappedLabel;

    /// <summary>
    /// Length of the progress bar tween in seconds.
    /// </summary>
    public float progressAnimationTime = 2.0f;

    protected override void HandleBtnCloseClick() 
    {
        if(m_isPlayFX)
        {
            return;
        }        
        // itemInfo is only cleared when ButtonMgr allows "CloseRuneUpgrade", but the dialog is
        // closed either way.
        if(ButtonMgr.Instance.NotifyButtonActivate("CloseRuneUpgrade"))
        {
            itemInfo = null;
        }
        if (m_infoProvider != null)
        {
            // Removes the handler added in OnOpen so a closed dialog no longer reacts to rune
            // updates.
            m_infoProvider.onUpdateRuneItems -= HandleUpgradeRuneItem;
        }
        m_infoProvider = null;
        m_isPlayFX = false;

        GameUI.CloseDialog("RuneUpgrade");
    }

    protected override void ClearInfo()
    {
        base.ClearInfo ();
    }
    /// <summary>
    /// Remove, sell and use do nothing in this dialog; only upgrade and close act.
    /// </summary>
    protected override void HandleBtnRemoveClick()
    {}
    protected override void HandleBtnSellClick()
    {}
    protected override void HandleBtnUseClick()
    {}
    protected override void HandleBtnUpgradeClick()
    {
        if (m_infoProvider != null && itemInfo != null)
        {
            // A capped rune shows a warning instead of calling the provider.
            if (itemInfo.capped)
            {
                GameUI.Message(UIUtility.GetLocal("RUNE/UPGRADE_LIMIT_REACHED"), GameUI.MessageType.Warning);
                return;
            }
            if(!ButtonMgr.Instance.NotifyButtonActivate("ConfirmRuneUpgrade"))
            {
                return;
            }
            if (m_infoProvider.UpgradeRune(itemInfo.id))
            {
                PlayFlashEffect();
            }       
        }
    }

    private void RefreshUpdateButton()
    {
        if (itemInfo == null) return;

        //Stop upgrade if the equipped rune has reached to the limit
        if(btnUpgrade != null) btnUpgrade.isEnabled = !itemInfo.capped;


        if (cappedLabel != null)
        {
            NGUITools.SetActive(cappedLabel.gameObject, itemInfo.capped);
            
            // The capped text is only replaced when the rune supplies one; otherwise the label
            // keeps its current text.
            if (!string.IsNullOrEmpty(itemInfo.cappedStr))
            {
                cappedLabel.text = itemInfo.cappedStr;
            }
        }
        if (upgradeValue != null)
        {
            NGUITools.SetActive(upgradeValue.gameObject, !itemInfo.capped);            
        }
    }

    public override void SetContent(UIRuneItemInfo runeItem, IRuneInfoProvider infoProvider)
    {
        // The rune and provider are stored even during the animation, so the reload after the
        // tween reads the latest id.
        itemInfo = runeItem;
        m_infoProvider = infoProvider;

        if(!m_isPlayFX)
        {
            if (runeItem != null && upgradeValue != null) {
                string colorText;

                // Upgrade cost is tinted red when it exceeds the provider's gold; an equal amount
                // counts as affordable.
                if(runeItem.upgradeCost > infoProvider.gold)
                {
                    colorText = "[ff0000]{0}";
                }	
                else 
                {
                    colorText = "[E7AA5A]{0}";
                }

                upgradeValue.text = string.Format(colorText, UIUtility.NumFormat(runeItem.upgradeCost));
            }

            // The base call draws with the limited stat rows; DoSetContent(true) below then
            // redraws every stat row the rune has, including upgrade values.
            base.SetContent(itemInfo, infoProvider);

            if (upgradeProgressBar != null) {
                NGUITools.SetActive(upgradeProgressBar.gameObject, false);
            }
            if (btnUpgrade != null) {
                NGUITools.SetActive(btnUpgrade.gameObject, true);
            }

            RefreshUpdateButton();

            DoSetContent(true);
	    }	
    }

	void HandleUpgradeRuneItem()
	{
        // Update events that arrive while the dialog is inactive are ignored.
        if (!gameObject.activeInHierarchy) {
            return;
        }

        // Prefers the player's owned copy of the rune and falls back to the general lookup by the
        // same id.
        UIRuneItemInfo item = m_infoProvider.GetOwnRuneItem(itemInfo.id);
        if (item == null) {
            item = m_infoProvider.GetRuneItem(itemInfo.id);
        }

        SetContent(item, m_infoProvider);
    }

    void updateFloat(float value)
    {
        if (upgradeProgressBar != null) {
            upgradeProgressBar.value = value;
        }
    }

    void PlayFx()
    {
        Transform tran = runeItemValue.transform;
        if (!string.IsNullOrEmpty(effectName))  {
            IFXInstance fxInstance = FXMgr.PlayFX(effectName, tran, Vector3.zero, default(Quaternion));
            if (fxInstance != null) {
                NGUITools.SetLayer(fxInstance.GameObject, runeItemValue.gameObject.layer);

                var fxAnimCtrl = fxInstance.GameObject.GetComponent<FXAnimCtrl>();
                if (fxAnimCtrl == null) {
                    Debug.LogWarning("No anim ctrl component found on " + fxInstance.Config.name + ".  Stopping FX.");
                    FXMgr.StopFX(fxInstance);
                }
            }
        }

        if(effectSound != null) {
            SoundMgr.PlayUISound(effectSound);
        }
        m_isPlayFX = false;
        HandleUpgradeRuneItem();
    }

    bool PlayFlashEffect()
    {
        if (m_isPlayFX) {
            return false;
        }

        if (upgradeProgressBar == null) {
            return false;
        }

        // The fill colour comes from the entry for the next level; when no entry exists the
        // animation is skipped and false is returned.
        RuneLoc loc = RuneMgr.GetLoc(itemInfo.level + 1);
        if (loc == null) {
            return false;
        }

        NGUITools.SetActive(upgradeProgressBar.gameObject, true);
        NGUITools.SetActive(btnUpgrade.gameObject, false);

        fillView.color = loc.textColor;

        m_isPlayFX = true;

        // iTween calls updateFloat with values from 0 to 1 and then PlayFx, by name through
        // messages on this object, so those method names must stay as they are.
        iTween.ValueTo(gameObject,
            iTween.Hash(
                "from", 0f,
                "to", 1f,
                "time", progressAnimationTime,
                "onupdate", "updateFloat",
                "oncomplete", "PlayFx",
                "easetype", iTween.EaseType.linear
                )
            );

        return true;
    }

    public bool OnOpen(object passby)
    {
        // Any other passby type is rejected with an error.
        UIRuneUpgradeInfo info = passby as UIRuneUpgradeInfo;
        if (info == null) {
            Debug.LogError("Passby of dialog \"runeUpgrade\" should be UIRuneUpgradeInfo");
            return false;
        }

        // Unsubscribing first keeps the handler attached only once when the dialog is reopened.
        if (m_infoProvider != null)
        {
            m_infoProvider.onUpdateRuneItems -= HandleUpgradeRuneItem;
        }

        m_infoProvider = info.infoProvider;
        m_infoProvider.onUpdateRuneItems += HandleUpgradeRuneItem;

        SetContent (info.runeItem, info.infoProvider);

        if (btnClose != null) {
            // Tags the close button "CloseRuneUpgrade", the tag the close handler checks with
            // ButtonMgr.
            GameButton.ScriptSetup(btnClose.gameObject, "CloseRuneUpgrade");
        }

        return false;
    }

    /// <summary>
    /// Cleanup happens in HandleBtnCloseClick, not here.
    /// </summary>
    public bool OnClose()
    {
        return false;
    }
}
