/*
 * Pop-up panel that shows one rune's details and turns its buttons into requests. The details are
 * the list item, the name with level, the set bonus, the sell price and the per-stat rows. Awake
 * wires each assigned button to a virtual handler; SetContent stores the rune and its info
 * provider, then DoSetContent fills the widgets. Remove, sell and upgrade are sent to parent
 * objects by SendMessageUpwards with the rune id, while use calls the provider's EquipRune
 * directly. Disabling the panel drops both the rune and the provider, so SetContent must run again
 * after each re-enable before the buttons act.
 */
using UnityEngine;

public class UIRunePopInfoPanel : UIPopBasePanel
{
    public UIRuneListItem runeItemValue;
    public UIRuneItemInfo itemInfo;
    /// <summary>
    /// Rows of labels matched by position to itemInfo.stats: row i shows stat i of the rune, or is
    /// blanked when that stat is hidden or absent.
    /// </summary>
    public RuneStatsCfg[] stats;
    public UIButton btnUpgrade;
    public UIButton btnUse;
    public UIButton btnSell;
    public UIButton btnRemove;
    public UIButton btnClose;
    public UILabel setStat2;
    public UILabel sellValue;
    public UILabel runeName;

    /// <summary>
    /// Chooses which ButtonMgr tag the upgrade button checks; when true the Use button does
    /// nothing.
    /// </summary>
    [HideInInspector]
    public bool isOwned;

    /// <summary>
    /// Provider given to SetContent; the remove, sell, use and upgrade handlers do nothing while it
    /// is null.
    /// </summary>
    protected IRuneInfoProvider m_infoProvider;

    /// <summary>
    /// Buttons left unassigned in the inspector are skipped, so a panel variant can omit any of
    /// them.
    /// </summary>
    protected virtual void Init()
    {
	    // Setup button callback
        if (btnRemove != null) {
            EventDelegate.Add(btnRemove.onClick, HandleBtnRemoveClick);
        }

        if (btnSell != null) {
            EventDelegate.Add(btnSell.onClick, HandleBtnSellClick);
        }

        if (btnUpgrade != null) {
            EventDelegate.Add(btnUpgrade.onClick, HandleBtnUpgradeClick);
        }

        if (btnUse != null) {
            EventDelegate.Add(btnUse.onClick, HandleBtnUseClick);
        }

        if (btnClose != null) {
            EventDelegate.Add(btnClose.onClick, HandleBtnCloseClick);
        }
    }

    void Awake()
    {
        Init();
    }

    protected virtual void HandleBtnCloseClick()
    {
        if (itemInfo != null) {
            // Tells a parent to deselect this rune's id before hiding; DontRequireReceiver keeps
            // the call silent when no parent handles the message.
            SendMessageUpwards("CancelSelectRuneItem", itemInfo.id, SendMessageOptions.DontRequireReceiver);
        }
        NGUITools.SetActive(gameObject, false);
    }

    protected virtual void HandleBtnRemoveClick()
    {
        if (m_infoProvider != null && itemInfo != null) {
            SendMessageUpwards("RequestRemoveRune", itemInfo.id, SendMessageOptions.DontRequireReceiver);
        }
    }

    protected virtual void HandleBtnSellClick()
    {
        if (m_infoProvider != null && itemInfo != null) {
            // The sell request is only sent when ButtonMgr allows the "RuneInPlayerSell"
            // activation.
            if (ButtonMgr.Instance.NotifyButtonActivate ("RuneInPlayerSell")) {
                SendMessageUpwards ("RequestSellRune", itemInfo.id, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    protected virtual void HandleBtnUseClick()
    {
        if (m_infoProvider != null && itemInfo != null) {
            // Equipping is only offered for runes not marked owned, and passes the rune's slot
            // index with its id.
            if(!isOwned) {
                if (ButtonMgr.Instance.NotifyButtonActivate ("RuneInPlayerUse")) {
                    m_infoProvider.EquipRune(itemInfo.slotIndex, itemInfo.id);
                }
            }
        }
    }

    protected virtual void HandleBtnUpgradeClick()
    {
        if(m_infoProvider != null && itemInfo != null)
        {
            // Because of the short-circuiting &&, only one of the two NotifyButtonActivate calls
            // runs: "RuneInPlayerUpgrade" when not owned, "RuneUpgrade" when owned.
            bool tutCondition = false;
            
            if(!isOwned && ButtonMgr.Instance.NotifyButtonActivate("RuneInPlayerUpgrade")) { tutCondition = true;}
            if(isOwned && ButtonMgr.Instance.NotifyButtonActivate("RuneUpgrade")) {  tutCondition = true; }
            if(tutCondition)            SendMessageUpwards("RequestUpgradeRune", itemInfo.id, SendMessageOptions.DontRequireReceiver);
        }
    }

    void OnDisable()
    {
        // Clearing on disable keeps a hidden panel from acting on a stale rune or provider.
        ClearInfo();
        m_infoProvider = null;
    }

    protected virtual void ClearInfo()
    {
        itemInfo = null;
    }

    public virtual void SetContent(UIRuneItemInfo runeItem, IRuneInfoProvider infoProvider)
    {
        // A null rune hides the panel instead of drawing empty widgets.
        if (runeItem == null) {
            ClearInfo();
            NGUITools.SetActive(gameObject, false);
            return;
        }
        m_infoProvider = infoProvider;
        itemInfo = runeItem;
        DoSetContent();
    }

	/// <summary>
	/// With showUpgrade false only the first runeAttach + 1 rows are filled; with true every row
	/// the rune has data for. Example: runeAttach 1, four stats, three rows, false fills rows 0 and
	/// 1 and blanks row 2.
	/// </summary>
	protected void DoSetContent(bool showUpgrade = false)
	{
		if (runeItemValue != null) {
            runeItemValue.SetContent(itemInfo);
            runeItemValue.SetClickable(false);
        }

        // The set bonus line is only rewritten when a set stat exists; otherwise the label keeps
        // its previous text.
        if (setStat2 != null && itemInfo != null && itemInfo.setInfo.setStat != null)
        {
            setStat2.text = string.Format(UIUtility.GetLocal("RUNE/SET_N_ATTR"), 
                                            itemInfo.setInfo.setRequireCount, 
                                            UIUtility.GetLocal(itemInfo.setInfo.setStat.statsName), 
                                            itemInfo.setInfo.setStat.value);
        }

        if (sellValue != null) {
            sellValue.text = UIUtility.NumFormat(itemInfo.sellPrice);
        }

        if (runeName != null && itemInfo != null) {
            
            	string level = string.Format("Lv.{0}", itemInfo.level);		
            	
            	// The localized format receives "Lv.N", the localized rune name and the slot index
            	// as arguments 0, 1 and 2.
            	runeName.text = string.Format(UIUtility.GetLocal("RUNE/RUNE_NAME_WITH_LEVEL"), level, UIUtility.GetLocal(itemInfo.name), itemInfo.slotIndex);
				
				runeName.color = itemInfo.frameColor;
		}


        if (stats != null)
        {
            for (int i = 0; i < stats.Length; ++i)
            {
                var statCfg = stats[i];
                
                if (statCfg != null)
                {
                    // A row is blanked when the rune has fewer stats than rows or, outside upgrade
                    // view, when i is past runeAttach.
                    if (itemInfo.stats.Length <= i || (!showUpgrade && itemInfo.runeAttach + 1 <= i))
                    {
                        // Blanking all three labels keeps a previously shown rune's values from
                        // remaining in unused rows.
                        if (statCfg.name != null) statCfg.name.text = string.Empty;
                        if (statCfg.value != null) statCfg.value.text = string.Empty;
                        if (statCfg.upgradeValue != null) statCfg.upgradeValue.text = string.Empty;
                        continue;
                    }

                    var info = itemInfo.stats[i];
                    if (statCfg.name != null) UIUtility.SetLocal(statCfg.name, info.statsName);
                    
                    if (statCfg.value != null) statCfg.value.text = info.value;
                    if (statCfg.upgradeValue != null) statCfg.upgradeValue.text = info.upgradeValue;
                }
            }
        }
	}
}
