/*
 * Shows the player's profile screen: a resource bar, player details, PvP and encounter statistics,
 * and an editor for renaming the player and picking a portrait icon. The screen manager hands over
 * an IPlayerCenterInfoProvider through PassbyObject, which subscribes to the provider's events,
 * fills the basic content and shows the updating view until the provider reports that behaviour
 * data is ready. Then the statistics panel replaces that view. In the editor, the chosen icon is
 * held in m_curIconStr and previewed as toggles change, but it is sent to the provider only when
 * the editor closes; a rename is sent at once from the update button.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameScreenPlayer : UIPlayerInfoPanel, IGameResourceUpdate, IGameScreen
{
    public UIGameResourcePanel      resPanel;
    
    public UIButton btnBack;
    public UILabel  expValue;
    public UILabel  allianceName;
    public UILabel  ratingValue;

    public UILabel  bestPvPRankAttained;
    public UILabel  bestPvPRatingAttained;
    public UILabel  totalKills;
    public UILabel  chestsOpened;
    public UILabel  totalEncounter;
    public UILabel  encounterVictory;
    public UILabel  totalPvpAttack;
    public UILabel  pvpAttackVictory;
    public UILabel  totalPvpDefend;
    public UILabel  pvpDefendVictory;
    //Editor

    public Transform      editorPanel;
    public UIScrollView   iconScrollView;
    public UIGrid         iconGrid;
    public GameObject     iconItemPrefab;

    public UIInput        inputName;
    public UIButton       btnUpdateName;
    
    public UILabel        costValue;
    public UITable        costRoot;

    public UIButton       btnEditorClose;
    public UIButton       btnOkay;

    public UIButton       btnSettings;
    public UIButton       btnEdit;

    public Transform updatingRoot;
    public Transform panelRoot;
    /// <summary>
    /// Whenever the flag changes, btnOkay's enabled state is set to match it, so the button stays
    /// usable only while there are unapplied changes. Assigning the same value again does nothing.
    /// </summary>
    private bool dirty
    {
        get
        {
            return m_dirty;
        }
        set
        {
            if (value != m_dirty)
            {
                m_dirty     = value;
                if (btnOkay != null) {btnOkay.isEnabled = m_dirty;}
            }
        }
    }
    /// <summary>
    /// Source of all player data and the target of every update request. It is null until
    /// PassbyObject receives a value of the right type, and handlers that check it do nothing while
    /// it is null.
    /// </summary>
    private IPlayerCenterInfoProvider   m_infoProvider  = null;
    /// <summary>
    /// Read only by the back button: when dirty is set, its four audio values are copied to the
    /// user manager.
    /// </summary>
    private UIGameSettings              m_settings      = null;
    private bool                        m_dirty         = false;
    /// <summary>
    /// Icon picked in the editor but not yet sent to the provider. It starts as the player's
    /// current icon each time the editor opens, and only a non-empty value that differs from the
    /// player's current icon is sent.
    /// </summary>
    private string                      m_curIconStr    = string.Empty;
    /// <summary>
    /// Button and input listeners are added once here, so each handler runs once per click or edit
    /// for the life of the component.
    /// </summary>
    void Awake ()
    {
        if (btnBack != null) { EventDelegate.Add(btnBack.onClick, HandleBtnBackClick); }
        if (btnEdit != null) { EventDelegate.Add(btnEdit.onClick, HandleBtnEditClick); }
        if (btnSettings != null) { EventDelegate.Add(btnSettings.onClick, HandleBtnSettingsClick); }
        if (btnEditorClose != null) { EventDelegate.Add(btnEditorClose.onClick, HandleBtnEditorCloseClick); }
        if (btnUpdateName != null) { EventDelegate.Add(btnUpdateName.onClick, HandleBtnNameUpdateClick); }

        if (inputName != null) { EventDelegate.Add(inputName.onChange, HandleInputNameChanged); }
    }
    private void HandleInputNameChanged()
    {
        if (m_infoProvider == null)
        {
            return;
        }
        UIPlayerInfo curPlayer    = m_infoProvider.GetCurPlayer();
        if (curPlayer == null)
        {
            return ;
        }
        if (btnUpdateName!=null)
        {
            // For example, if the player is named "Ann", typing "Ann" or clearing the field
            // disables the button, while typing "Anna" enables it.
            btnUpdateName.isEnabled = !string.IsNullOrEmpty(inputName.value)&& inputName.value != curPlayer.name;
        }
        
    }
    private void HandleBtnNameUpdateClick()
    {
        if (inputName == null)
        {
            return;
        }
        if (m_infoProvider!=null)
        {
            // Sends the raw field value. The new name reaches the name label only when the
            // provider raises OnPlayerInfoChanged.
            m_infoProvider.UpdatePlayerName(inputName.value);
        }
        
    }
    private void HandleBtnEditorCloseClick()
    {        
        if (editorPanel != null)
        {
            NGUITools.SetActive(editorPanel.gameObject , false);
        }
        if (m_infoProvider==null)
        {
            return ;
        }
        // The icon is committed only here, on close, so browsing icons just changes the preview.
        // Closing without a different choice sends nothing.
        if (!string.IsNullOrEmpty(m_curIconStr)
            && m_curIconStr !=  m_infoProvider.GetCurPlayer().icon)
        {
            m_infoProvider.UpdatePlayerIcon(m_curIconStr);
        }
        
    }
    private void HandleBtnSettingsClick()
    {
        if (m_infoProvider==null)
        {
            return ;
        }
        // The provider itself is handed to the Options dialog as that dialog's pass-by value.
        GameUI.OpenDialog("Options",m_infoProvider,string.Empty);
    }
    private void HandleBtnEditClick()
    {        
        if (editorPanel != null)
        {
            NGUITools.SetActive(editorPanel.gameObject , true);
            InitEditorPanelInfo();
        }
    }
    private void HandleBtnBackClick()
    {
        // Pending audio settings are applied before leaving, then the flag is cleared, which also
        // disables btnOkay through the dirty setter.
        if (dirty)
        {
            GameCore.Instance.UserMgr.MusicEnabled      = m_settings.music;
            GameCore.Instance.UserMgr.SoundsEffect      = m_settings.soundsEffect;
            GameCore.Instance.UserMgr.MusicVolume       = m_settings.musicVolume;
            GameCore.Instance.UserMgr.SoundEffectVolume = m_settings.soundEffectVolume;
        }
        dirty   = false;
        if (m_infoProvider != null)
        {
            m_infoProvider.TurnBack();
        }
    }
    //
    // Update current resource bar.
    //
    private void SetResource(bool isInit = false)
    {
        if (resPanel != null)
        {
            resPanel.SetResource(isInit);
        }
    }
    //
    // Update screen content.
    //
    private void SetContent()
    {
        // There is no null check on the provider or the player here. It relies on PassbyObject
        // calling this only after a provider of the right type has been stored.
        UIPlayerInfo curPlayer = m_infoProvider.GetCurPlayer();
        SetInfo(curPlayer);
        if (playerIcon != null)
        {
            UIUtility.SetImage(playerIcon, curPlayer.icon);
        }
        
        if (ratingValue!=null)
        {
            ratingValue.text    = curPlayer.rating.ToString();
        }
        if (expValue != null)
        {
            // Shown as current over total, e.g. 350 and 1000 give "350/1000".
            expValue.text       = string.Format("{0}/{1}",curPlayer.expCurrent,curPlayer.expTotal);
        }
        if (allianceName!=null)
        {
            allianceName.text   = curPlayer.allianceName;
        }
    }
    private void HandlePlayerInfoChanged()
    {
        UIPlayerInfo curPlayer = m_infoProvider.GetCurPlayer();
        if (labelName != null)
        {
            labelName.text   = curPlayer.name;
        }
        // The cost label depends on the gem balance, which a paid rename can lower, so the cost is
        // recolored along with the name.
        UpdateCost();
    }
    /// <summary>
    /// Raised by the provider once statistics are available. It reverses the view swap that
    /// PassbyObject makes, hiding the updating view and showing the panel.
    /// </summary>
    private void HandlePlayerDataReady()
    {
        if (updatingRoot != null)
        {
            NGUITools.SetActive(updatingRoot.gameObject, false);
        }
        if (panelRoot != null)
        {
            NGUITools.SetActive(panelRoot.gameObject, true);
        }
        UIPlayerBehaviourInfo badge = m_infoProvider.GetPlayerBehaviour();
        if (bestPvPRankAttained != null) { bestPvPRankAttained.text = badge.bestPvPRankAttained.ToString(); }
        if (bestPvPRatingAttained != null) { bestPvPRatingAttained.text = badge.bestPvPRatingAttained.ToString(); }
        if (totalKills != null) { totalKills.text = badge.totalKills.ToString(); }
        if (chestsOpened != null) { chestsOpened.text = badge.chestsOpened.ToString(); }
        if (totalEncounter != null) { totalEncounter.text = badge.totalEncounter.ToString(); }
        if (encounterVictory != null) { encounterVictory.text = badge.encounterVictory.ToString(); }
        if (totalPvpAttack != null) { totalPvpAttack.text = badge.totalPvpAttack.ToString(); }
        if (pvpAttackVictory != null) { pvpAttackVictory.text = badge.pvpAttackVictory.ToString(); }
        if (totalPvpDefend != null) { totalPvpDefend.text = badge.totalPvpDefend.ToString(); }
        if (pvpDefendVictory != null) { pvpDefendVictory.text = badge.pvpDefendVictory.ToString(); }
    }
    private void InitEditorPanelInfo()
    {
        if (m_infoProvider == null)
        {
            return;
        }
        UIPlayerInfo curPlayer    = m_infoProvider.GetCurPlayer();
        if (curPlayer == null)
        {
            return ;
        }
        
        if (inputName != null)
        {
            inputName.value = curPlayer.name;
        }
        if (btnUpdateName!=null)
        {
            // Starts disabled because the field now holds the current name, and
            // HandleInputNameChanged enables the button only for a different name.
            btnUpdateName.isEnabled = false;
        }
        
        UpdateCost();

        m_curIconStr = curPlayer.icon;
        CreatItems(m_infoProvider.GetSelectIconList());
    }
    
    private void UpdateCost()
    {
        UIPlayerInfo curPlayer    = m_infoProvider.GetCurPlayer();
        if (curPlayer == null)
        {
            return ;
        }
        
        if (costValue!=null)
        {
            int     cost    = m_infoProvider.updateNameCost;
            // The "[ff0000]" prefix is NGUI color markup. For example, a cost of 100 with 50 gems
            // shows a red "100", while 100 gems shows a plain "100".
            string  str     =  cost > curPlayer.gemCurrency ?
                                "[ff0000]{0}" : "{0}";
            costValue.text  = string.Format(str,cost);
            // A cost of zero or less hides the label instead of showing "0".
            NGUITools.SetActive(costValue.gameObject,cost > 0);
        }
        if (costRoot!=null)
        {
            costRoot.enabled =true;
            costRoot.Reposition();
        }
    }
    private void IconSelect()
    {
        // A toggle change also fires for the toggle being switched off. Only the one switched on
        // is handled here, and UIToggle.current is valid only while that callback runs.
        if (!UIToggle.current.value)        
        {
            return;
        }

        UIPlayerIconSelectHelper  helper  = UIToggle.current.GetComponent<UIPlayerIconSelectHelper>();
        if (helper==null||string.IsNullOrEmpty(helper.iconStr))
        {
            return ;
        }
        m_curIconStr    = helper.iconStr;
        if (playerIcon != null)
        {
            // Preview only. The player's icon is not changed until the editor closes.
            UIUtility.SetImage(playerIcon, m_curIconStr);
        }
    }
    //
    // Create item list,each item presents a selectable player icon.
    //
    private void CreatItems(IList<string> iconList)
    {
        if (iconGrid != null)
        {
            // Old entries are removed first, so opening the editor again rebuilds the list rather
            // than adding duplicates. Null or empty icon names are skipped.
            OUtility.ClearChildren( iconGrid.transform );
            if (iconList != null)
            {
                foreach (string str in iconList)
                {
                    if (string.IsNullOrEmpty(str))
                    {
                        continue;
                    }
                    CreatIconSelectItem(str);
                }
            }
        }
        // The grid layout and scroll reset are deferred through Invoke rather than run in this
        // call. The string must match the method name exactly, because Invoke finds the method by
        // name.
        Invoke("FilterAndSortItems", 0.0f);      
    }
    private UIPlayerIconSelectHelper CreatIconSelectItem(string iconStr)
    {
        if (iconItemPrefab == null)
        {
            return null;
        }        
        // iconGrid is not null-checked here. CreatItems calls this only inside its own iconGrid
        // check.
        GameObject go   = NGUITools.AddChild(iconGrid.gameObject, iconItemPrefab );
        go.name         = iconItemPrefab.name+iconStr;
        UIPlayerIconSelectHelper helper = go.GetComponent<UIPlayerIconSelectHelper>();
        if (helper != null)
        {
            helper.SetInfo(iconStr);
            if (helper.btnTarget!=null)
            {
                // The entry for the player's current icon starts switched on, so the editor opens
                // with that icon already selected.
                helper.btnTarget.startsActive =  iconStr == m_curIconStr;
                EventDelegate.Add(helper.btnTarget.onChange , IconSelect  );
            }

        }
        return helper;
    }

    private void FilterAndSortItems()
    {
        if (iconGrid == null)
        {
            return;
        }
        iconGrid.Reposition();
        if (iconScrollView != null)
        {
            iconScrollView.ResetPosition();
        }
    }

    private void OnBankItemShowTips(UIBankResItem bankItem)
    {
        if (bankItem == null)
        {
            return ;
        }
        
        UICombatRewardDetail detail = new UICombatRewardDetail();
        // PvP rating items show no tip. Ticket items are described by the item key read from the
        // "Raid Ticket Item" configuration entry. All others are built from the game-thing type
        // with a count of zero.
        if (bankItem.pvpRating)
        {
            return ;
        }
        else if (bankItem.pveTicket)
        {
            detail    = SnapshotUtility.GetRewardDetail(GameCore.Configuration.Get("Raid Ticket Item",string.Empty));
        }
        else
        {
            SnapshotUtility.GtToCombatReward(new net.velmevel.proto.GameThingInfo { count=0, key=string.Empty, thing=bankItem.gameThingType },detail,null,false);
            if (bankItem.gameThingType == net.velmevel.proto.GameThing.GameExp)
            {
                // Experience gets an owned count of zero and a fixed description key. For other
                // things, the description key is the detail name plus "_DESC", and the owned count
                // is read from the local player.
                detail.ownCount     = 0;
                detail.description  = "GAMETHING/PLAYER_EXP_DESC";
            }
            else
            {
                detail.description  = detail.name+"_DESC";
                if (bankItem.gameThingType == net.velmevel.proto.GameThing.GameGemCurrency)
                {
                    detail.ownCount     = PlayerMgr.Instance.GetLocalPlayer().gemCurrency;
                }
                else
                {
                    detail.ownCount     = PlayerMgr.Instance.GetLocalPlayer().GetResource(detail.resourceType);
                }
            }
        }
        
        Vector3 location    = UIUtility.GetLocaltionPosition(transform,bankItem.transform);                    
        GameUI.Common.ShowItemTips(location , detail);
    }

    private void OnBankItemHideTips()
    {
        GameUI.Common.HideToolTips();
    }

    /// <summary>
    /// Called as the resource-update callback, it refreshes the resource bar without the init flag
    /// that PassbyObject passes.
    /// </summary>
    public void HandleResourceUpdate()
    {
        SetResource();
    }
    
    //
    // Page pass value
    //
    public object PassbyObject
    {
        set
        {
            // Unregister if previously registered and found IPlayerCenterInfoProvider.
            if (m_infoProvider != null)
            {
                // Handlers are removed from the old provider before the reference is replaced, so
                // an earlier provider cannot update this screen after a switch.
                m_infoProvider.OnPlayerInfoChanged -= HandlePlayerInfoChanged;
                m_infoProvider.OnPlayerBehaviourDataReady -= HandlePlayerDataReady;
                m_infoProvider = null;
            }
            // Register
            m_infoProvider = value as IPlayerCenterInfoProvider;
            if (m_infoProvider == null)
            {
                // After a bad value, m_infoProvider stays null and nothing is subscribed, so the
                // handlers guarded by null checks do nothing.
                Debug.LogError("GameScreenPlayer passbyObject is not IPlayerCenterInfoProvider!");
                return ;
            }
            m_infoProvider.OnPlayerInfoChanged += HandlePlayerInfoChanged;
            m_infoProvider.OnPlayerBehaviourDataReady += HandlePlayerDataReady;
            // Basic info and the resource bar are filled at once. The statistics panel stays
            // hidden behind the updating view until HandlePlayerDataReady runs.
            SetContent();
            SetResource(true);
            if (updatingRoot != null)
            {
               NGUITools.SetActive(updatingRoot.gameObject, true); 
            }

            if (panelRoot != null)
            {
                NGUITools.SetActive(panelRoot.gameObject, false);
            }

        }
    }
    //
    // Guarante you should implement it.
    // While we change to city and come back manor screen by clicking button in 
    // city, this function will be called by engine frame. Because we don't want 
    // play the transition at that moment.
    //
    public void OnVisibleWithoutTransition()
    {
    }
    
    //
    // Should create model tweener object and record it.
    // Engine will call IsTransitionFinished function to check if all 
    // transition ended. So this function may be called more frames.
    //
    // Return true : this screen is OK to play transition (in). Engine
    //                 will call IsTransitionFinished function to check are they
    //                 all ended.
    // Retuen false : this screen is not able to play transition (in). Nothing
    //                 will be called next and IsTransitionFinished, even 
    //                 function "OnInitTransitionFinished" and "OnScreenTransitionFinished".
    //
    public bool BeginTransitionIn()
    {
        // Returning false means, by the contract above, that this screen never plays a transition
        // in.
        return false;
    }

    //
    // Should create model tweener object and record it.
    // Engine will call IsTransitionFinished function to check if all 
    // transition ended. So this function may be called more frames.
    //
    // Return true : this screen is OK to play transition (out). Engine
    //                 will call IsTransitionFinished function to check are they
    //                 all ended.
    // Retuen false : this screen is not able to play transition (out). Nothing
    //                 will be called next and IsTransitionFinished, even 
    //                 function "OnInitTransitionFinished" and "OnScreenTransitionFinished".
    //            
    public bool BeginTransitionOut()
    {
        // Returning false means that this screen never plays a transition out either.
        return false;
    }
}
