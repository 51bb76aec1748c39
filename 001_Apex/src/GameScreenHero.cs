/*
 * Runs the hero detail screen: it shows one hero's stats, abilities, equipment slots, rune tab and
 * 3D model, plus a horizontal strip of selectable hero items. The PassbyObject setter must run
 * first: it stores the hero provider and its inventory provider, resets the tabs and subscribes
 * the event handlers. OnEnable then builds the strip and the content. Each frame, Update either
 * eases the strip toward curIndex or, during a drag, works out curIndex from the strip's position;
 * it also retries a model load that was deferred while HeroViewer was busy. OnDisable unsubscribes
 * and drops both providers, so the setter is needed again before the next use.
 */
using UnityEngine;
using System.Collections.Generic;
using net.velmevel.proto;

public class GameScreenHero : MonoBehaviour, IGameResourceUpdate, IGameScreen, IModelViewerHost
{
    const float SWITCH_HERO_CD = 0.25f;
    const float HIDE_ABILITY_WINDOW_DELAY = 0.5f;

    #region Public fileds

    /// <summary>
    /// Scene references wired in the inspector; most code null-checks them, but SetContent, the
    /// stat buttons and HideAbilityWindow use tabMgr, runesPanel, statLess, statMore and
    /// panelAbility directly.
    /// </summary>
    public UIButton buttonPromote;
    public UIButton buttonInventory;
    public UIHeroRunesPanel runesPanel;
    public StarRating starRating;
    public UILabel labelHeroName;
    public UILabel labelHeroNameTitle;
    public UISprite iconUnitType;
    public UIHeroStatLess statLess;
    public UIHeroStatMore statMore;
    public UIHeroAbilityPanel panelAbility;
    public UIHeroLevelupPanel panelEvolveup;
    public UIHeroEquipButton[] equipments;
    public ModelViewerHostHelper viewerHost;
    public UIButton buttonReturn;
    public TabManager tabMgr;
    public int mainTabSlot;
    /// <summary>
    /// Tab indices are passed to TabManager.SwitchToTab; Reset receives the provider's ForceToTab
    /// value rather than these fields.
    /// </summary>
    public int abilityTabSlot = 1;
    public int runeTabSlot = 2;
    public UIGameResourcePanel resPanel;
    public float levelupDuration = 5.0f;
    public UIHeroViewDragSelectPanel dragSelectPanel;
    public UIButton btnLeftRotate;
    public UIButton btnRightRotate;
    /// <summary>
    /// Applied once per frame while a rotate button is held, so rotation speed grows with frame
    /// rate.
    /// </summary>
    public float rotateValuePerUpdate = 5.0f;
    /// <summary>
    /// Time.time before which another drag-select is ignored; set by HandleHeroDragSelect.
    /// </summary>
    private float m_dragSelectTime = 0.0f;

    /// <summary>
    /// 拖动切换英雄的触发间隔时间
    /// </summary>
    public float dragSelectCD = 0.5f;

    public GameDialogInventoryCraft heroEquipInventoryPanel;
    public UIButton lockRunes;
    public Transform noticeRunes;

    #region Hero flow list
    public UITable heroFlowListRoot;
    public UIButton btnList;

    public UIButton btnRankInfo;
    public Transform rankInfoPanel;
    public UIButton btnRankInfoClose;

    /// <summary>
    /// Each strip item is spawned from this prefab. The prefab must carry a UIHeroSelectItem, or
    /// CreateHeroItem returns null and the strip stops building.
    /// </summary>
    public GameObject heroSelectItemPrefab;
    private IList<UIHeroSelectItem> m_heroList;
    /// <summary>
    /// Index into m_heroList of the highlighted strip item. Update, the drag handlers and
    /// UpdateCurrentIndex all write it.
    /// </summary>
    private int curIndex = 0;
    /// <summary>
    /// Strip spacing in local units. Item i rests at x = startOffset - i * heroSelectItemOffest, so
    /// item 3 gives -50 - 3*140 = -470.
    /// </summary>
    public int heroSelectItemOffest = 140;
    public int startOffset = -50;
    #endregion

    #region Celebration Effect Params
    [Header("Celebration Effect Params")]
    [Space(10)]
    public string m_evolveEffectName;
    public string m_promoteEffectName;
    public string m_levelUpEffectName;
    public float m_celebrationDuration = 5.0f;
    #endregion

    public bool m_isDrag = false;
    public bool m_isLeft = true;
    /// <summary>
    /// Bias added to the drag position before rounding up to an index. Update resets it to
    /// MoveOffsetLeft whenever no drag is active.
    /// </summary>
    public float offsetIndex = -0.5f;
    public float MoveOffsetLeft = -0.5f;
    public float MoveOffsetRight = 0.0f;
    #endregion

    #region Private data members

    private IHeroInfoProvider m_infoProvider;
    private IInventoryInfoProvider m_inventoryInfoProvider;

    /// <summary>
    /// Ambient light saved in OnEnable and restored in OnDisable. The flag keeps a second OnEnable
    /// from saving the black color the screen itself set.
    /// </summary>
    private Color m_ambientLightColor;
    private bool m_ambientLightSaved = false;
    private string m_currentHero;
    /// <summary>
    /// A model load held back because HeroViewer was busy. A non-empty m_loadHeroName means Update
    /// still has to apply it.
    /// </summary>
    private CharacterDef.LoadType m_loadType;
    private string m_loadHeroName;
    private bool m_canExplode;
    #endregion

    #region Unity messages

    void Awake()
    {
        Init();
    }

    void OnEnable()
    {
        // The screen takes over the view: the hero viewer is shown, ambient light goes black, the
        // city camera is disabled and the HUD is hidden, and OnDisable undoes each of these.
        if (HeroViewer.Instance != null)
        {
            HeroViewer.Instance.Show(this);
        }
        if (!m_ambientLightSaved)
        {
            m_ambientLightColor = RenderSettings.ambientLight;
            m_ambientLightSaved = true;
        }
        RenderSettings.ambientLight = Color.black;
        if (CityCamera.Instance != null)
        {
            CityCamera.Instance.IsCameraEnabled = false;
        }
        if (HUDRoot.go != null)
        {
            NGUITools.SetActive(HUDRoot.go, false);
        }

        // The provider is null until PassbyObject has been set, so the strip and content are only
        // built when the setter ran before enabling.
        if(m_infoProvider != null)
        {
            SetHeroFlowList(m_infoProvider.GetAllHeroInfo());
            UpdateCurrentIndex();
            SetContent(init: true);
            UpdateHeroFlowMaskAlpha();

            // Snaps the strip straight to the current item's resting position rather than easing
            // there, so the strip does not slide in on open.
            if (heroFlowListRoot != null) 
            {
                heroFlowListRoot.transform.localPosition = 
                    new Vector3(startOffset - curIndex * heroSelectItemOffest, 0, 0);
            }
        }
    }

    /// <summary>
    /// Set by inventory change events and consumed in Update. Many changes within one frame
    /// therefore cause a single rebuild.
    /// </summary>
    bool m_inventoryDirty = false;
    void OnDisable()
    {
        m_inventoryDirty = false;
        // When GameUI is not visible, the method stops here. The handlers, providers, ambient
        // light, camera and HUD are then left as they are.
        if (!GameUI.IsVisible)
        {
            return;
        }

        if (m_infoProvider != null)
        {
            m_infoProvider.onHeroSummoned -= HandleOnHeroSummoned;
            m_infoProvider.onHeroPowerUpdate -= HandleOnHeroPowerUpdate;
            m_infoProvider.onHeroEvolved -= HandleOnHeroEvolved;
            m_infoProvider.onHeroPromoted -= HandleOnHeroPromoted;
            m_infoProvider.onHeroEquipChanged -= HandleOnHeroEquipChanged;
            m_infoProvider.onHeroLevelUp -= HandleOnHeroLevelUp;
            m_infoProvider.onHeroAbilityUpgraded -= HandleOnHeroAbilityUpgraded;
            m_infoProvider.onHeroExpChanged -= HandleHeroExpChanged;
            m_infoProvider.onHeroFocus -= HandleOnHeroFocus;

            m_infoProvider = null;
        }
        if (m_inventoryInfoProvider != null)
        {
            m_inventoryInfoProvider.onInventoryItemChanged -= HandleOnInventoryItemChanged;
            m_inventoryInfoProvider = null;
        }
        HideEquipCraftDialog();
        HideLevelUpPanel();

        // HeroViewer is not touched while GameCore reports the game is quitting.
        if (!GameCore.IsQuiting && HeroViewer.Instance != null)
        {
            HeroViewer.Instance.Hide();
        }
        RenderSettings.ambientLight = m_ambientLightColor;
        m_ambientLightSaved = false;
        if (CityCamera.Instance != null)
        {
            CityCamera.Instance.IsCameraEnabled = true;
        }
        if (HUDRoot.go != null)
        {
            NGUITools.SetActive(HUDRoot.go, true);
        }
    }

    void Update()
    {
        if (this.m_heroList == null || heroFlowListRoot == null)
        {
            return;
        }
        
        // Performs the deferred rebuild for inventory changes. init false keeps the selected
        // ability slot and the story view state.
        if (this.m_inventoryDirty)
        {
            SetHeroFlowList(m_infoProvider.GetAllHeroInfo());
            UpdateCurrentIndex();
            SetContent(init: false);
            UpdateHeroFlowMaskAlpha();
            
            m_inventoryDirty = false;
        }

        // With no drag, the strip moves a fraction Time.deltaTime * 5 of the remaining distance
        // toward curIndex each frame; at 60 fps that is about one twelfth per frame.
        if (!m_isDrag) 
        {
            heroFlowListRoot.transform.localPosition = Vector3.Lerp(heroFlowListRoot.transform.localPosition,
                        new Vector3(startOffset - curIndex * heroSelectItemOffest, 0, 0), Time.deltaTime * 5);

            m_isLeft = true;
            offsetIndex = MoveOffsetLeft;
        }
        else 
        {
            // Turns the strip's x position back into an index. With offsetIndex -0.5 and x = -470:
            // -0.5 + (-50 + 470) / 140 = 2.5, which rounds up to 3. At x = -400 the result is
            // exactly 2.0, so it stays 2.
            float index = offsetIndex + (startOffset - heroFlowListRoot.transform.localPosition.x) / heroSelectItemOffest;
            int newIndex = Mathf.CeilToInt(index);
            // Clamped to the list bounds, so over-dragging past either end keeps the first or last
            // item highlighted.
            if (newIndex < 0)
            {
                newIndex = 0;
            }
            if (newIndex >= this.m_heroList.Count)
            {
                newIndex = this.m_heroList.Count - 1;
            }
            // Only the highlight changes while dragging. The hero itself is switched by
            // HeroSelectItemMove(false) when the drag ends.
            if (newIndex != curIndex)
            {
                curIndex = newIndex;
                UpdateHeroFlowMaskAlpha();
            }
        }

        if (this.btnLeftRotate != null && btnLeftRotate.state == UIButtonColor.State.Pressed)
        {
            HeroViewer.Instance.ViewRotate(rotateValuePerUpdate);
        }
        if (this.btnRightRotate != null && btnRightRotate.state == UIButtonColor.State.Pressed)
        {
            HeroViewer.Instance.ViewRotate(-rotateValuePerUpdate);
        }
        // Applies a model load that SetContent stored because HeroViewer was still loading. It
        // waits until loading finishes, then clears the stored request so it runs once.
        if (!string.IsNullOrEmpty(m_loadHeroName) && !HeroViewer.Instance.IsInLoadingHero())
        {
            bool needAdjustRotation;
            HeroViewer.Instance.SetHero(m_loadHeroName, m_loadType, m_canExplode, out needAdjustRotation);
            // Unlike the direct path in SetContent, the deferred path reapplies the viewer
            // configuration and schedules an emote whether or not the content was an init.
            if (needAdjustRotation)
            {
                HeroViewer.Instance.ReapplyViewerConfiguration();

                HeroViewer.Instance.ScheduleEmote();
            }
            m_loadType = CharacterDef.LoadType.Invalid;
            m_loadHeroName = null;
            m_canExplode = false;
        }
    }
    #endregion

    #region Private methods

    /// <summary>
    /// Hooks the button callbacks once per component lifetime. Provider events are hooked
    /// separately in PassbyObject, because the provider can change.
    /// </summary>
    void Init()
    {
        if (buttonPromote != null)
        {
            EventDelegate.Add(buttonPromote.onClick, HandleOnButtonPromoteClick);
        }

        if (buttonReturn != null)
        {
            EventDelegate.Add(buttonReturn.onClick, HandleOnButtonReturnClick);
        }

        if (btnList != null)
        {
            EventDelegate.Add(btnList.onClick, HandleOnBtnListClick);
        }

        if (btnRankInfo != null)
        {
            EventDelegate.Add(btnRankInfo.onClick, HandleOnBtnRankInfoClick);
        }
        if (btnRankInfoClose != null)
        {
            EventDelegate.Add(btnRankInfoClose.onClick, HandleOnBtnRankInfoCloseClick);
        }

        if (statLess != null)
        {
            NGUITools.SetActive(statLess.gameObject, true);
            if (statLess.buttonMore != null)
            {
                EventDelegate.Add(statLess.buttonMore.onClick, HandleOnButtonStatMoreClick);
            }
        }
        if (statMore != null)
        {
            NGUITools.SetActive(statMore.gameObject, false);
            if (statMore.btnClose != null)
            {
                EventDelegate.Add(statMore.btnClose.onClick, HandleOnButtonStatCloseClick);
            }
        }

        // Falls back to a fixed child path when the inspector left tabMgr empty.
        if (tabMgr == null)
        {
            Transform tabsTrans = this.transform.Find("root/buttons/tabs");
            if (tabsTrans != null)
            {
                tabMgr = tabsTrans.GetComponent<TabManager>();
            }
        }
        
        if (panelAbility != null && panelAbility.abilityWindow != null)
        {
            panelAbility.abilityWindow.onAbilityFinished += HandleOnAbilityWindowAbilityFinished;
        }

        if (lockRunes != null)
        {
            EventDelegate.Add(lockRunes.onClick, HandleLockRunesClick);
        }

        if (dragSelectPanel != null)
        {
            dragSelectPanel.OnHeroDragSelect += HandleHeroDragSelect;
        }

        if (buttonInventory != null)
        {
            EventDelegate.Add(buttonInventory.onClick, HandleBtnInventoryClick);

        }
    }

    void HandleBtnInventoryClick()
    {
        if (m_infoProvider != null)
        {
            m_infoProvider.OpenInventory();
        }
    }


    void HandleLockRunesClick()
    {
        GameUI.Message(UIUtility.GetLocal("TUTORIAL/RUNES_MASK_MESSAGE"), GameUI.MessageType.Warning);
    }
    
    /// <summary>
    /// Returns the screen to a tab and to the compact stat view with the story view off.
    /// defaultTabIndex is set too, so the tab manager keeps this tab as its default.
    /// </summary>
    void Reset(int tabSlot = 0)
    {
        if (tabMgr != null)
        {
            tabMgr.defaultTabIndex = tabSlot;
            tabMgr.SwitchToTab(tabSlot, false);
        }
        if (statLess != null)
        {
            statLess.SwitchStoryView(false);
            NGUITools.SetActive(statLess.gameObject, true);
        }
        if (statMore != null)
        {
            NGUITools.SetActive(statMore.gameObject, false);
        }
    }

    void SetResource(bool isInit = false)
    {
        if (resPanel != null)
        {
            resPanel.SetResource(isInit);
        }
    }

    #region HeroFlowList Functions
    /// <summary>
    /// Destroys every existing strip child and recreates one item per hero, in provider order, with
    /// item.index set to its position. If an item cannot be created, it logs and stops, leaving the
    /// list holding only the items made before it.
    /// </summary>
    void SetHeroFlowList(IList<UIHeroSelectInfo> heroList)
    {
        if (heroFlowListRoot == null)
        {
            return;
        }

        if(this.m_heroList == null) 
        {
            this.m_heroList = new List<UIHeroSelectItem>();
        }
        this.m_heroList.Clear();
        
        OUtility.ClearChildren(heroFlowListRoot.transform);

        for(int i = 0; i<heroList.Count;i++) 
        {             
            UIHeroSelectInfo info = heroList[i];
            UIHeroSelectItem item = CreateHeroItem(info);
            if(item == null) 
            {
                Debug.LogError("GameScreenHero can not create FlowList hero item!");
                return;
            }
            this.m_heroList.Add(item);
            item.index = i;
        }
    }

    /// <summary>
    /// Invoked by name from UpdateHeroFlowMaskAlpha so the table lays out its children again.
    /// </summary>
    void FilterHeroFlowList()
    {
        if (heroFlowListRoot != null)
        {
            heroFlowListRoot.Reposition();
        }
    }

    /// <summary>
    /// Dims every item and clears its selection, then undims and selects curIndex. It assumes
    /// m_heroList is non-empty and curIndex is in range.
    /// </summary>
    void UpdateHeroFlowMaskAlpha()
    {
        for (int j = 0; j < this.m_heroList.Count; j++)
        {
            UIHeroSelectItem sitem = this.m_heroList[j];
            sitem.SetMaskAlpha(0.5f);
            sitem.SetItemSelected(false);
        }

        int leftIndex = curIndex - 1;
        int rightIndex = curIndex + 1;
        if (leftIndex >= 0)
        {
            m_heroList[leftIndex].SetMaskAlpha(0.5f);
        }
        if (rightIndex < m_heroList.Count)
        {
            m_heroList[rightIndex].SetMaskAlpha(0.5f);
        }

        m_heroList[curIndex].SetMaskAlpha(0f);
        m_heroList[curIndex].SetItemSelected(true);
        // Reposition is deferred through Invoke with zero delay rather than called here, so it
        // runs on a later pass instead of inside this call.
        Invoke("FilterHeroFlowList", 0f);
    }

    /// <summary>
    /// Chooses the drag bias: MoveOffsetLeft (-0.5) or MoveOffsetRight (0). This shifts where the
    /// rounded-up index flips from one item to the next.
    /// </summary>
    void HeroSelectItemMoveLeft(bool isLeft)
    {
        m_isLeft = isLeft;
        offsetIndex = m_isLeft ? MoveOffsetLeft : MoveOffsetRight;
    }

    /// <summary>
    /// Swipe selection with wrap-around. With 5 heroes, isLeft at index 4 goes to 0, and not-left
    /// at index 0 goes to 4. A list of one or fewer is ignored.
    /// </summary>
    void HandleHeroDragSelect(bool isLeft)
    {
        if (m_heroList == null || m_heroList.Count <= 1)
        {
            return;
        }
        // Cooldown: a swipe at Time.time 10 with dragSelectCD 0.5 blocks further swipes until
        // 10.5.
        if (m_dragSelectTime > Time.time)
        {
            return;
        }

        curIndex = isLeft ? (curIndex + 1) : (curIndex - 1);
        if (curIndex >= m_heroList.Count)
        {
            curIndex = 0;
        }
        if (curIndex < 0)
        {
            curIndex = m_heroList.Count - 1;
        }
        
        Debug.Log("HandleHeroDragSelect isLeft:" + isLeft + " curIndex:" + curIndex);
        HeroItemSelected(curIndex);

        m_dragSelectTime = dragSelectCD + Time.time;
    }
    /// <summary>
    /// Records whether the strip is being dragged. On release, it commits whatever index Update
    /// derived during the drag.
    /// </summary>
    private void HeroSelectItemMove(bool drag)
    {
        m_isDrag = drag;

        if (!drag)
        {
            HeroItemSelected(curIndex);
        }
    }

    /// <summary>
    /// Makes the strip item at index the provider's current hero, then rebuilds the whole screen
    /// around it. Any open level-up panel or craft dialog is closed, and the highlight is
    /// refreshed.
    /// </summary>
    void HeroItemSelected(int index)
    {
        if (this.m_heroList == null ||
            m_infoProvider == null)
        {
            return;
        }
        if (index < 0 || index >= this.m_heroList.Count || this.m_heroList[index] == null)
        {
            return;
        }
        // ButtonMgr can refuse the action. The key matches the GameButton id given to the item in
        // CreateHeroItem.
        if (!ButtonMgr.Instance.NotifyButtonActivate("HeroListSelect_" +  this.m_heroList[index].heroId))
        {
            return;
        }
        
        m_infoProvider.SwitchToHero(this.m_heroList[index].heroId, false);
        // Rereads the index from the provider's current hero instead of trusting the argument.
        UpdateCurrentIndex();
        SetContent(init: true);
        
        HideLevelUpPanel();
        HideEquipCraftDialog();

        UpdateHeroFlowMaskAlpha();
    }

    /// <summary>
    /// Spawns one strip item under the table. It registers a GameButton keyed "HeroListSelect_" +
    /// id, fills in the item, starts it dimmed and unselected, and routes its drags to the strip
    /// root.
    /// </summary>
    UIHeroSelectItem CreateHeroItem(UIHeroSelectInfo hero)
    {
        if (heroSelectItemPrefab == null)
        {
            return null;
        }

        GameObject newOne = NGUITools.AddChild(this.heroFlowListRoot.gameObject, heroSelectItemPrefab);
        newOne.name = "hero_item" + hero.id;
        newOne.AddComponent<GameButton>().ScriptAwake("HeroListSelect_" + hero.id);
        
        UIHeroSelectItem heroSelectItem = newOne.GetComponent<UIHeroSelectItem>();
        if (heroSelectItem != null) 
        {
            heroSelectItem.SetContent(hero);
            heroSelectItem.SetMaskAlpha(0.5f);
            heroSelectItem.SetItemSelected(false);
            heroSelectItem.dragView = heroFlowListRoot.gameObject;
            return heroSelectItem;
        }
        return null;
    }

    /// <summary>
    /// Points curIndex at the provider's current hero. If there is no current hero or it is not in
    /// the strip, curIndex keeps its old value.
    /// </summary>
    void UpdateCurrentIndex()
    {
        if (m_infoProvider == null)
        {
            return;
        }
        var hero=m_infoProvider.CurrentHero;
        if(hero==null)
            return;
        if (m_heroList != null)
        {
            for (int i = 0; i < this.m_heroList.Count; i++)
            {
                if (this.m_heroList[i].heroId == hero.id)
                {
                    curIndex = i;
                    break;
                }
            }
        }
    }
    #endregion

    /// <summary>
    /// Redraws all panels for the provider's current hero. init true restores the story view and
    /// opens ability slot 0; false keeps the ability slot already shown. loadHeroViewer false skips
    /// the model load, which SetSummonContent uses.
    /// </summary>
    void SetContent(bool init = false, bool loadHeroViewer = true)
    {
        if (m_infoProvider == null)
        {
            return;
        }

        if (lockRunes != null)
        {
            NGUITools.SetActive(lockRunes.gameObject, m_infoProvider.IsLockRune);
        }
        if (noticeRunes != null)
        {
            NGUITools.SetActive(noticeRunes.gameObject, m_infoProvider.IsNoticeRune);
        }

        UIHeroInfo hero = m_infoProvider.CurrentHero;
        if (hero == null)
        {
            return;
        }
        
        m_currentHero = hero.id;

        if (starRating != null)
        {
            starRating.SetStars(hero.star);
        }
        if (iconUnitType != null)
        {
            UIUtility.SetSprite(iconUnitType, UIUtility.GetUnitTypeIcon(hero.unitType, hero.quality));
        }
        if (labelHeroName != null)
        {
            UIUtility.SetLocal(labelHeroName, hero.name);
        }
        if (labelHeroNameTitle != null)
        {
            UIUtility.SetLocal(labelHeroNameTitle, hero.name);
        }

        if (statLess != null)
        {
            if (init)
            {
                statLess.SwitchStoryView(statLess.storyState);
            }
            // Heroes not in the ready state cannot stay on the runes tab. If the runes panel is
            // open, the tab manager is sent back to tab 0.
            statLess.SetInfo(hero, m_inventoryInfoProvider);
            if (hero.heroState != HeroState.HERO_STATE_READY)
            {
                if (runesPanel.gameObject.activeSelf)
                {
                    tabMgr.SwitchToTab(0, true);
                }
            }
        }
        // The detailed stat view is refreshed only while it is open; HandleOnButtonStatMoreClick
        // fills it when it is opened.
        if (statMore != null && statMore.isActiveAndEnabled)
        {
            statMore.SetInfo(hero);
        }

        if (panelAbility != null)
        {
            string abilityId = string.Empty;
            if (hero.abilities != null)
            {
                // When abilities is non-null, this indexes it without a bounds check.
                int abilitySlot = init ? 0 : panelAbility.abilitySlot;
                abilityId = hero.abilities[abilitySlot].id;
            }

            // A visible panel is updated in place; a hidden one is initialised so it is ready when
            // its tab opens.
            if (panelAbility.isActiveAndEnabled)
            {
                panelAbility.SetInfo(hero, abilityId);
            }
            else
            {
                panelAbility.Init(hero, abilityId);
            }
        }

        SetEquipments(hero.equipments);
        if (HeroViewer.Instance != null && loadHeroViewer)
        {
            // When the viewer is free, the model is set now and any pending deferred load is
            // cancelled. Otherwise the request is stored, and Update applies it later.
            if (!HeroViewer.Instance.IsInLoadingHero())
            {
                bool needAdjustRotation;
                // Summoned heroes load with the Viewer model type and all others as a Statue.
                // canSummon controls whether the explode effect is available.
                CharacterDef.LoadType loadType = (hero.heroState == HeroState.HERO_STATE_READY) ? CharacterDef.LoadType.Viewer : CharacterDef.LoadType.Statue;
                HeroViewer.Instance.SetHero(hero.model, loadType, hero.canSummon, out needAdjustRotation);
                if (needAdjustRotation && init)
                {
                    HeroViewer.Instance.ReapplyViewerConfiguration();
                    HeroViewer.Instance.ScheduleEmote();
                }
                m_loadType = CharacterDef.LoadType.Invalid;
                m_loadHeroName = null;
                m_canExplode = false;
            }
            else
            {
                m_loadType = (hero.heroState == HeroState.HERO_STATE_READY) ? CharacterDef.LoadType.Viewer : CharacterDef.LoadType.Statue;
                m_loadHeroName = hero.model;
                m_canExplode = hero.canSummon;
            }
        }

        if (runesPanel != null)
        {
            runesPanel.Init(m_infoProvider.RuneInfoProvider);
        }

        // The "BackItemLink" state reopens the equipment craft dialog on the shard info page when
        // the item is craftable, or on the info page when it is not. States are then cleared, so
        // this happens only once.
        if (m_infoProvider.States.Contains("BackItemLink"))
        {
            RecoveryShowEquipCraftDialog();
            if (heroEquipInventoryPanel.IsCraftable)
            {
                heroEquipInventoryPanel.OnButtonShardInfoClick();
            }
            else
            {
                heroEquipInventoryPanel.OnButtonInfoClick();
            }
        }
        m_infoProvider.States.Clear();

        // runes button enable
        for (int i = 0; i < tabMgr.tabs.Length; i++)
        {
            if (tabMgr.tabs[i].filter == "runes")
            {
                UIButton btn = tabMgr.tabs[i].off.GetComponent<UIButton>();

                if (btn != null)
                {
                    btn.isEnabled = hero.heroState == HeroState.HERO_STATE_READY;
                }
            }
        }
    }

    /// <summary>
    /// Fills each equipment button from the slot with the same index; buttons past the end of
    /// equipInfos get null. The promote button shows only when every slot that was provided is
    /// equipped, so a null list leaves it visible.
    /// </summary>
    void SetEquipments(IList<UIHeroEquipSlotInfo> equipInfos)
    {
        bool equipPromote = true;
        for (int i = 0; i < equipments.Length; ++i)
        {
            UIHeroEquipButton equip = equipments[i];
            if (equip == null)
            {
                continue;
            }
            equip.index = i;

            if (equipInfos != null && i < equipInfos.Count)
            {
                if (!equipInfos[i].equiped)
                {
                    equipPromote = false;
                }

                equip.SetInfo(equipInfos[i]);
            }
            else
            {
                equip.SetInfo(null);
            }
        }

        if (buttonPromote != null)
        {
            NGUITools.SetActive(buttonPromote.gameObject, equipPromote);
        }
    }

    void HandleOnButtonReturnClick()
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("ExitHeroView"))
        {
            return;
        }
        // Return and list buttons use m_infoProvider without a null check.
        m_infoProvider.TurnBack();
    }

    void HandleOnBtnListClick()
    {
        if (!ButtonMgr.Instance.NotifyButtonActivate("HeroList"))
        {
            return;
        }
        m_infoProvider.SwitchListView();
    }

    void HandleOnBtnRankInfoClick()
    {
        if(rankInfoPanel != null)
        {
            NGUITools.SetActive(rankInfoPanel.gameObject, true);
        }
    }

    void HandleOnBtnRankInfoCloseClick()
    {
        if(rankInfoPanel != null)
        {
            NGUITools.SetActive(rankInfoPanel.gameObject, false);
        }
    }

    void HandleOnButtonPromoteClick()
    {
        if (m_infoProvider == null)
        {
            return;
        }
        if (!ButtonMgr.Instance.NotifyButtonActivate("HeroPromote"))
        {
            return;
        }

        m_infoProvider.PromoteHero();
    }
    
    void OnButtonHeroSummonClicked()
    {
        if (m_infoProvider == null)
        {
            return;
        }

        if (!ButtonMgr.Instance.NotifyButtonActivate("HeroSummon"))
        {
            return;
        }

        // Model changes are disabled before the summon request goes out.
        if (HeroViewer.InstanceValid)
        {
            HeroViewer.Instance.DisableSetHero();
        }
        m_infoProvider.SummonHero();
    }

    void HandleOnButtonStatMoreClick()
    {
        NGUITools.SetActive(statMore.gameObject, true);
        NGUITools.SetActive(statLess.gameObject, false);

        UIHeroInfo hero = m_infoProvider.CurrentHero;
        statMore.SetInfo(hero);
    }

    void HandleOnButtonStatCloseClick()
    {
        NGUITools.SetActive(statMore.gameObject, false);
        NGUITools.SetActive(statLess.gameObject, true);
    }

    void OnButtonHeroEvolveClicked()
    {
        if (m_infoProvider == null)
        {
            return;
        }

        // The boolean result is checked, but both outcomes end the method here.
        if (!m_infoProvider.EvolveHero())
        {
            return;
        }
    }

    /// <summary>
    /// Opens the ability's popup before trying the upgrade. The level-up effect plays only when the
    /// provider reports success.
    /// </summary>
    void OnButtonAbilityUpgradeClicked(UIHeroAbilityPanelItem item)
    {
        if (m_infoProvider == null)
        {
            return;
        }
        SwitchToAbility(item.m_info.id);
        if (m_infoProvider.UpgradeAbility(item.m_info.id))
        {
            item.PlayLevelUpFX();
        }
    }

    /// <summary>
    /// Plays an ability preview in the ability window. Nothing happens if a preview is already
    /// playing, or if the ability or hero cannot be found.
    /// </summary>
    void OnButtonAbilityPreviewClicked(string id)
    {
        if (panelAbility == null)
        {
            return;
        }
        SwitchToAbility(id);

        UIAbilityWindow abilityWindow = panelAbility.abilityWindow;
        if (abilityWindow == null || abilityWindow.IsPlaying)
        {
            return;
        }

        UIHeroAbilityInfo abilityInfo = m_infoProvider.GetAbilityInfo(id);
        UIHeroInfo heroInfo = m_infoProvider.CurrentHero;
        if (abilityInfo == null || heroInfo == null)
        {
            return;
        }

        // Cancels a pending hide from a previous preview, so the window is not vanished while this
        // one plays.
        if (IsInvoking("HideAbilityWindow"))
        {
            CancelInvoke("HideAbilityWindow");
        }

        abilityWindow.Appear();
        abilityWindow.Setup(heroInfo.model, abilityInfo.name);
        abilityWindow.FireAbility();
    }

    void SwitchToAbility(string id)
    {
        if (panelAbility != null)
        {
            UIHeroAbilityInfo abilityInfo = m_infoProvider.GetAbilityInfo(id);
            if(abilityInfo != null)
            {
                panelAbility.ShowPopPanel(abilityInfo);
            }
        }
    }

    void OnAbilityPress(string id)
    {
        SwitchToAbility(id);
    }

    void OnAbilityRelease(string id)
    {
    }

    /// <summary>
    /// Hides the window HIDE_ABILITY_WINDOW_DELAY (0.5 s) after an ability finishes. Rescheduling
    /// keeps only the latest hide.
    /// </summary>
    void HandleOnAbilityWindowAbilityFinished()
    {
        if (IsInvoking("HideAbilityWindow"))
        {
            CancelInvoke("HideAbilityWindow");
        }
        Invoke("HideAbilityWindow", HIDE_ABILITY_WINDOW_DELAY);
    }

    void HideAbilityWindow()
    {
        panelAbility.abilityWindow.Vanish();
    }

    void HideEquipCraftDialog()
    {
        if (heroEquipInventoryPanel != null)
        {
            NGUITools.SetActive(heroEquipInventoryPanel.gameObject, false);
        }
    }

    void RecoveryShowEquipCraftDialog()
    {
        if (heroEquipInventoryPanel != null)
        {
            NGUITools.SetActive(heroEquipInventoryPanel.gameObject, true);
        }
    }

    /// <summary>
    /// Opens the equipment dialog for a slot with a non-empty item id. It bundles the current hero,
    /// both providers, the item and the slot index into a UIHeroEquipInfo.
    /// </summary>
    void OnHeroEquipButtonClicked(UIHeroEquipButton button)
    {
        if (m_infoProvider == null)
        {
            return;
        }
        if(string.IsNullOrEmpty(button.Info.itemId))
        {
            Debug.LogWarning("Item id should not be empty.");
            return;
        }

        // The button key is 1-based: slot index 0 becomes "HeroPromotionSlot_1".
        if (!ButtonMgr.Instance.NotifyButtonActivate("HeroPromotionSlot_" +(button.index + 1)))
        {
            return;
        }

        UIHeroEquipInfo equipInfo = new UIHeroEquipInfo();
        equipInfo.heroId = m_currentHero;
        equipInfo.inventoryInfo = m_inventoryInfoProvider;
        equipInfo.heroInfoProvider = m_infoProvider;
        equipInfo.itemId = button.Info.itemId;
        equipInfo.slotIndex = button.index;
        equipInfo.equiped = button.Info.equiped;
        if (heroEquipInventoryPanel != null)
        {
            heroEquipInventoryPanel.OnOpen(equipInfo);
        }
    }

    void HandleOnHeroPowerUpdate(int newPower)
    {
        if (statLess != null)
        {
            statLess.UpdatePowerValue(newPower);
        }
        if (statMore != null)
        {
            statMore.UpdatePowerValue(newPower);
        }
    }

    /// <summary>
    /// Evolution, promotion and level-up all redraw the content and show the level-up panel with a
    /// localisation key. They also play a celebration effect and the victory animation. Evolution
    /// and promotion additionally refresh the hero's strip item.
    /// </summary>
    void HandleOnHeroEvolved(UIHeroEvolvedInfo info)
    {
        SetContent();
        ShowLevelUpPanel(info, "HERO/STAR_INCREASED");
        if (HeroViewer.Instance != null)
        {
            HeroViewer.Instance.PlayEffect(m_evolveEffectName, m_celebrationDuration);
            HeroViewer.Instance.TriggerVictory();
        }

        UpdateHeroFlowList(info.id);
    }

    /// <summary>
    /// Refreshes the content of one strip item in place, matched by hero id. No items are recreated
    /// and curIndex is unchanged.
    /// </summary>
    void UpdateHeroFlowList(string heroId)
    {
        if (m_infoProvider == null)
        {
            return;
        }

        if (m_heroList == null || m_heroList.Count == 0)
        {
            return;
        }
        
        UIHeroSelectInfo heroInfo = m_infoProvider.GetHeroSelectInfo(heroId);
        if (heroInfo == null)
        {
            return;
        }

        foreach(UIHeroSelectItem item in m_heroList)
        {
            if (item.heroId == heroId)
            {
                item.SetContent(heroInfo);
                break;
            }
        }
    }

    void HandleOnHeroPromoted(UIHeroPromotedInfo info)
    {
        SetContent();
        ShowLevelUpPanel(info, "HERO/RANK_INCREASED");
        if (HeroViewer.Instance != null)
        {
            HeroViewer.Instance.PlayEffect(m_promoteEffectName, m_celebrationDuration);
            HeroViewer.Instance.TriggerVictory();
        }

        UpdateHeroFlowList(info.id);
    }

    /// <summary>
    /// slotIndex arrives 1-based: slot 1 plays the equip animation on equipments[0]. The strip is
    /// rebuilt here, so any pending inventory rebuild is cleared.
    /// </summary>
    void HandleOnHeroEquipChanged(int slotIndex)
    {
        SetHeroFlowList(m_infoProvider.GetAllHeroInfo());
        SetContent();
        UpdateHeroFlowMaskAlpha();

        int equipSlotIndex = slotIndex - 1;
        if (equipSlotIndex >= 0 && equipments != null && equipments.Length > equipSlotIndex)
        {
            equipments[equipSlotIndex].PlayerEquip();
        }

        m_inventoryDirty = false;
    }

    /// <summary>
    /// Level-up and ability upgrade pass init false, which keeps the current ability slot selected.
    /// </summary>
    void HandleOnHeroLevelUp(UIHeroLevelUpInfo info)
    {
        SetContent(false);
        ShowLevelUpPanel(info, "HERO/LEVEL_UP");
        if (HeroViewer.Instance != null)
        {
            HeroViewer.Instance.PlayEffect(m_levelUpEffectName, m_celebrationDuration);
            HeroViewer.Instance.TriggerVictory();
        }
    }

    void HandleOnHeroAbilityUpgraded()
    {
        SetContent(false);
    }

    void HandleOnInventoryItemChanged(string id)
    {
        m_inventoryDirty = true;
    }

    /// <summary>
    /// When the provider refuses to use the item, the stat panel's experience-item tap state is
    /// cleared.
    /// </summary>
    void UseInventoryItem(string itemId)
    {
        if (string.IsNullOrEmpty(itemId))
        {
            Debug.LogWarning("OnItemClicked empty ItemId");
            return;
        }
        if (m_inventoryInfoProvider == null)
        {
            Debug.LogWarning("InventoryInfoProvider is null");
            return;
        }

        if (!m_inventoryInfoProvider.UseInventoryItem(itemId, m_currentHero))
        {
            if (statLess != null)
            {
                statLess.ClearExpItemTapUse();
            }
        }
    }

    /// <summary>
    /// Shows the stats-change panel with the given localisation key and plays the level-up sound.
    /// </summary>
    void ShowLevelUpPanel(UIHeroStatsChangedInfo info, string message)
    {
        if (panelEvolveup == null)
        {
            return;
        }

        NGUITools.SetActive(panelEvolveup.gameObject, true);
        panelEvolveup.SetInfo(info, message);
        SoundMgr.PlayUISound("hero_level_up");
    }

    /// <summary>
    /// Also stops any celebration effect. HeroViewer.Instance is used here without a null check.
    /// </summary>
    void HideLevelUpPanel()
    {
        if (panelEvolveup != null)
        {
            NGUITools.SetActive(panelEvolveup.gameObject, false);
        }
        HeroViewer.Instance.StopEffect();
    }

    /// <summary>
    /// Maps the tab filter to a ButtonMgr key: "skills" gives "HeroTab_Ability_Off", and an unknown
    /// filter gives "HeroTab__Off". If the key is accepted, overlays are closed.
    /// </summary>
    void OnTabFilterChanged(string filter)
    {
        string tabMarker = "HeroTab_";
        switch (filter)
        {
            case "main":
                tabMarker += "Main";
                break;
            case "skills":
                tabMarker += "Ability";
                break;
            case "runes":
                tabMarker += "Rune";
                break;
        }
        tabMarker += "_Off";

        if (!ButtonMgr.Instance.NotifyButtonActivate(tabMarker))
        {
            return;
        }

        NGUITools.SetActive(statMore.gameObject, false);
        HideLevelUpPanel();
        HideEquipCraftDialog();
    }

    /// <summary>
    /// The summon work is deferred by a zero-delay Invoke, so it does not run inside the provider's
    /// event dispatch.
    /// </summary>
    void HandleOnHeroSummoned(UIHeroSummonedInfo info)
    {
        Invoke("SetSummonContent", 0.0f);
    }
    /// <summary>
    /// Plays the statue-break sound and the viewer's summon, then rebuilds the strip and the
    /// content. loadHeroViewer is false, so SetContent does not call SetHero after Summon.
    /// </summary>
    void SetSummonContent()
    {
        if (HeroViewer.InstanceValid)
        {
            SoundMgr.PlayUISound("new_hero_summon_statue_break");
            HeroViewer.Instance.Summon();
            SetHeroFlowList(m_infoProvider.GetAllHeroInfo());
            UpdateCurrentIndex();
            SetContent(init: true, loadHeroViewer:false);
            UpdateHeroFlowMaskAlpha();
        }
    }
    #endregion

    #region Public methods and properties

    /// <summary>
    /// Binding entry point for the screen. It unsubscribes from any previous providers first, so
    /// handlers are never attached twice. A value that is not an IHeroInfoProvider is logged, and
    /// the setter returns before anything is subscribed.
    /// </summary>
    public object PassbyObject
    {
        set
        {
            if (m_infoProvider != null)
            {
                m_infoProvider.onHeroSummoned -= HandleOnHeroSummoned;
                m_infoProvider.onHeroPowerUpdate -= HandleOnHeroPowerUpdate;
                m_infoProvider.onHeroEvolved -= HandleOnHeroEvolved;
                m_infoProvider.onHeroPromoted -= HandleOnHeroPromoted;
                m_infoProvider.onHeroEquipChanged -= HandleOnHeroEquipChanged;
                m_infoProvider.onHeroLevelUp -= HandleOnHeroLevelUp;
                m_infoProvider.onHeroAbilityUpgraded -= HandleOnHeroAbilityUpgraded;
                m_infoProvider.onHeroExpChanged -= HandleHeroExpChanged;
                m_infoProvider.onHeroFocus -= HandleOnHeroFocus;
            }
            if (m_inventoryInfoProvider != null)
            {
                m_inventoryInfoProvider.onInventoryItemChanged -= HandleOnInventoryItemChanged;
            }

            m_infoProvider = value as IHeroInfoProvider;
            if (m_infoProvider == null)
            {
                Debug.LogError("Passby of screen \"Hero\" should implement IHeroInfoProvider");
                return;
            }
            m_inventoryInfoProvider = m_infoProvider.InventoryInfoProvider;
            if (m_inventoryInfoProvider != null)
            {
                m_inventoryInfoProvider.onInventoryItemChanged += HandleOnInventoryItemChanged;
            }
            // ForceToTab is used once and then reset to 0, so a later open starts on the main tab
            // unless it is set again.
            Reset(m_infoProvider.ForceToTab);
            m_infoProvider.ForceToTab = 0;
            SetResource(true);
            m_infoProvider.onHeroSummoned += HandleOnHeroSummoned;
            m_infoProvider.onHeroPowerUpdate += HandleOnHeroPowerUpdate;
            m_infoProvider.onHeroEvolved += HandleOnHeroEvolved;
            m_infoProvider.onHeroPromoted += HandleOnHeroPromoted;
            m_infoProvider.onHeroEquipChanged += HandleOnHeroEquipChanged;
            m_infoProvider.onHeroLevelUp += HandleOnHeroLevelUp;
            m_infoProvider.onHeroAbilityUpgraded += HandleOnHeroAbilityUpgraded;
            m_infoProvider.onHeroExpChanged += HandleHeroExpChanged;
            m_infoProvider.onHeroFocus += HandleOnHeroFocus;
        }
    }

    /// <summary>
    /// Linear search of the strip for the hero id. If it is not found, the error is logged and the
    /// selection stays the same.
    /// </summary>
    void HandleOnHeroFocus(string id)
    {
        if(this.m_heroList == null) 
        {
            Debug.LogError("GameScreenHero HandleOnHeroFocus can not focus when heroList is null!");
            return;
        }

        int findIndex = 0;
        for(findIndex = 0; findIndex < this.m_heroList.Count; findIndex++) 
        {
            if(this.m_heroList[findIndex].heroId == id) 
            {
                break;
            }
        }

        if(findIndex >= this.m_heroList.Count) 
        {
            Debug.LogError("GameScreenHero HandleOnHeroFocus id =" + id + " Do not exist!");
            return;
        }

        HeroItemSelected(findIndex);
    }

    /// <summary>
    /// Experience changes redraw only the compact stat panel, not the whole screen.
    /// </summary>
    void HandleHeroExpChanged()
    {
        if(m_infoProvider != null)
        {
            this.statLess.SetInfo(this.m_infoProvider.CurrentHero , this.m_inventoryInfoProvider);
        }
    }

    #region IGameScreen implementation

    public void OnVisibleWithoutTransition()
    {
    }

    /// <summary>
    /// Both transition hooks return false and start no transition.
    /// </summary>
    public bool BeginTransitionIn()
    {
        return false;
    }

    public bool BeginTransitionOut()
    {
        return false;
    }
    #endregion

    #region IGameResourceUpdate implementation
    public void HandleResourceUpdate()
    {
        SetResource();
    }
    #endregion

    #region IModelViewerHost implementation
    /// <summary>
    /// Delegates viewport setup for the model viewer to the inspector-assigned helper.
    /// </summary>
    public void SetupViewport(UIViewport viewport, out bool fullscreen)
    {
        viewerHost.SetupViewport(viewport, out fullscreen);
    }
    #endregion

    #endregion
}
