using UnityEngine;
/// <summary>
/// Manor home-base screen. Receives an ICityInfoProvider through PassbyObject, mirrors the selected
/// building into the context menu, and shows the level-up dialog when the local player's level
/// changes.
/// </summary>
public class GameScreenManor : MonoBehaviour, IGameResourceUpdate, IGameScreen
{
    private const float UPDATE_SELECTED_BUILDING_INTERVAL = 1.0f;
    public UIGameResourcePanel      resPanel;
    public UICityContextMenu        contextMenu;
    private ICityInfoProvider       m_infoProvider           = null;
    private net.velmevel.proto.BuildingType  m_selectedBuilding       = net.velmevel.proto.BuildingType.BUILDING_NONE;
    private float                   m_nextUpdateTime         = 0.0f;
    void Start()
    {
        // First periodic refresh happens one interval after Start, not on the first frame.
        m_nextUpdateTime = Time.time + UPDATE_SELECTED_BUILDING_INTERVAL;
    }
    void OnEnable()
    {
        // Subscribes on every enable; OnDisable can return early without unsubscribing, so any
        // existing subscription is removed first to keep the handler added only once.
        PlayerMgr.Instance.GetLocalPlayer().OnPlayerLevelChanged -= HandleOnPlayerLevelChanged;
        PlayerMgr.Instance.GetLocalPlayer().OnPlayerLevelChanged += HandleOnPlayerLevelChanged;
        GameUI.Common.EnableQuestionnaire(true);
    }
    
    void OnDisable()
    {
        // 为了解决退出游戏时，UI报错
        if (GameCore.IsQuiting )
        {
            // Skip teardown while quitting, since the objects it touches may already be destroyed.
            return;
        }
        if(!GameUI.IsVisible)
        {
            // When the UI as a whole is hidden, the provider and level-up subscriptions are kept,
            // so they stay live across the hide.
            return;
        }
        GameUI.Common.EnableQuestionnaire(false);

        if (m_infoProvider != null)
        {
            UnregisterEvents();
            // Dropping the provider means the next PassbyObject must supply it again before menu
            // refreshes work.
            m_infoProvider = null;
        }
        PlayerMgr.Instance.GetLocalPlayer().OnPlayerLevelChanged -= HandleOnPlayerLevelChanged;
        
    }
    void Update()
    {
        float now = Time.time;
        if (m_nextUpdateTime <= now)
        {
            // Schedules from the current time rather than adding to the old deadline, so a long
            // frame does not cause catch-up refreshes; at most one refresh per second.
            m_nextUpdateTime = now+ UPDATE_SELECTED_BUILDING_INTERVAL;
            if (m_selectedBuilding != net.velmevel.proto.BuildingType.BUILDING_NONE)
            {
                // Periodic refresh keeps costs and timers in the context menu current, with
                // isUpdate true so the menu treats it as an update rather than a new selection.
                RefreshSelectedBuilding(true);
            }
        }        
    }
    void HandleOnPlayerLevelChanged(int oldLevel,int newLevel)
    {
        Player curPlayer    = PlayerMgr.Instance.GetLocalPlayer();
        UIPlayerLevelUpInfo playerInfo = new UIPlayerLevelUpInfo();
        playerInfo.levelFrom    = oldLevel;
        playerInfo.levelTo      = newLevel;
        // Max hero level is set equal to the new player level.
        playerInfo.maxHeroLevel = newLevel;
        playerInfo.icon         = curPlayer.portrait ;
        playerInfo.name         = curPlayer.name;
        var staticInfo  = PlayerMgr.Instance.GetLevelStaticInfo(newLevel);
        // Rewards stay unset when the level has no static info.
        if(staticInfo!= null)
        {
            playerInfo.rewards       =   SnapshotUtility.GetLevelUpRewards(newLevel); 
        }
        
        GameUI.OpenDialog("PlayerLevelUp",playerInfo,"screen_manor_level_up");
    }
    //
    // Update current resource bar.
    //
    private void SetResource(bool isInit=false)
    {
        if (resPanel!=null)
        {
            resPanel.SetResource(isInit);
        }
    }
    //
    // Update screen content
    //
    private void SetContent()
    {
        if (m_infoProvider==null)
        {
            return ;
        }
        if (contextMenu!=null)
        {
            contextMenu.InfoProvider    = m_infoProvider;
            RefreshSelectedBuilding();
        }
        

        SetResource(true);
    }

    //
    // Building selection notification.
    //
    private void HandleOnBuildingSelectionChanged(net.velmevel.proto.BuildingType building,bool selected,string context)
    {
        if (selected)
        {
            m_selectedBuilding = building;
            // A fresh selection is sent with isUpdate false and carries the caller's context
            // through to the menu.
            RefreshSelectedBuilding(false,context);
        }
        else
        {
            m_selectedBuilding = net.velmevel.proto.BuildingType.BUILDING_NONE;
            // With the selection cleared, the refresh passes a null building info to the menu.
            RefreshSelectedBuilding();
        }

    }
    //
    // Building status changed notification
    //
    private void HandleOnBuildingStatusChanged(net.velmevel.proto.BuildingType building)
    {
        RefreshSelectedBuilding();
    }
    //
    // Refresh selected building
    // Usually the upgrade cost of this building was possibly
    // changed if press 'speed' key
    //
    private void RefreshSelectedBuilding(bool isUpdate=true,string context="")
    {
        if (m_infoProvider==null)
        {
            return ;
        }
        // GetBuildingInfo is only asked for a real building; NONE always yields null info.
        UIBuildingInfo  selectedBuildingInfo    =(m_selectedBuilding!=net.velmevel.proto.BuildingType.BUILDING_NONE)? m_infoProvider.GetBuildingInfo(m_selectedBuilding) : null;
        if (contextMenu!=null)
        {
            contextMenu.SetContext(m_selectedBuilding,selectedBuildingInfo,isUpdate,context);
        }        
    }
    //
    // Register and unregister notifications.
    //
    private void RegisterEvents()
    {
        if (m_infoProvider==null)
        {
            return ;
        }
        m_infoProvider.onBuildingSelectionChanged   += HandleOnBuildingSelectionChanged;
        m_infoProvider.onBuildingStatusChanged      += HandleOnBuildingStatusChanged;
    }
    private void UnregisterEvents()
    {
        if (m_infoProvider==null)
        {
            return ;
        }
        m_infoProvider.onBuildingSelectionChanged   -= HandleOnBuildingSelectionChanged;
        m_infoProvider.onBuildingStatusChanged      -= HandleOnBuildingStatusChanged;
    }
    //
    // Pass city information provider object.
    //
    public object PassbyObject
    {
        set
        {
            ICityInfoProvider   infoProvider = value as ICityInfoProvider;
            if (infoProvider == null)
            {
                Debug.LogError("Passby of screen \"Manor\" should implement ICityInfoProvider");
                return;
            }
            // Unregister from the old provider before replacing it so its events stop reaching
            // this screen.
            UnregisterEvents();
            m_infoProvider = infoProvider;
            m_selectedBuilding = net.velmevel.proto.BuildingType.BUILDING_NONE;
            // Local selection and the provider's selection are both reset, so the new provider
            // starts with nothing selected.
            m_infoProvider.ResetSelection();
            RegisterEvents();            
            // SetContent runs after RegisterEvents, so events raised during it reach the handlers.
            SetContent();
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
        // Returns false, so no in-transition is played for this screen.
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
        // Returns false, so no out-transition is played for this screen.
        return false;
    }
    public void HandleResourceUpdate()
    {
        SetResource();
    }
}
