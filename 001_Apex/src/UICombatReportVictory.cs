/*
 * Fills a combat-report screen from an ICombatReportNormalInfo and then runs its follow-up
 * animations and popups on timers. SetContent is the entry point. It sets the title, background
 * and buttons, builds the reward, hero and star rows, and queues named callbacks with Invoke:
 * FilterButtons, InvokeShowStars, PopupPlayerLevelUp, PopupHeroGains, PopupNewHero and
 * PopupHeroPromotionReady. The ShowStars coroutine reveals the star rows one at a time with their
 * exp and gem values, then sends PlayExpAnimation upward. When the level-up dialog closes,
 * GameUI.OnDialogClosed brings the hero items back and may open the relic gains dialog. Button
 * clicks and OnDisable cancel the popup timers, and each Invoke string must match its method name
 * exactly.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UICombatReportVictory : UIReportLootBaseView {
    public Transform heroItemRoot;
    public GameObject heroItemPrefab;
    public GameObject heroHpItemPrefab;
    /// <summary>
    /// CreateHeroes builds at most this many hero items, and any heroes past the limit are skipped.
    /// </summary>
    public int HERO_ITEM_MAX = 5;
    public float LABEL_ANIMATION_TIME = 0.5f;
    
    public float VICTORY_INVOKE_TIME = 6f;
    /// <summary>
    /// The level-up, relic gains and hero promotion popups wait this many seconds. The new-hero
    /// popup fires 0.5 s later, so with the default of 4.5 it fires at 5.0 s.
    /// </summary>
    public float playerLevelUpDelay = 4.5f;
    public UITable btnsRoot;
    public UIButton buttonConfirm;
    public UIButton buttonRetry;

    public Transform starsTitleRoot;
    /// <summary>
    /// SetContent expects each root to hold a child "star_large" with an Animator, and a child
    /// "star_large/star_large_on" that is lit when the star was earned.
    /// </summary>
    public Transform[] tagScoreStarsRoots;
    public Animator[] animators;

    /// <summary>
    /// SetContent builds this only when the player levelled up. PopupPlayerLevelUp hands it to the
    /// dialog and then clears it, so ShowStars treats a non-null value as a level-up popup that has
    /// not opened yet.
    /// </summary>
    private UIPlayerLevelUpInfo m_playerLevelUp;

    public Transform titleVictory;
    public Transform titleDefeat;
    public Transform bgTran;
    public TweenPosition specialRewardRoot;
    private ICombatReportInfo m_reportInfo;
    /// <summary>
    /// Keeps the value 3 until SetContent reads the real count from report.GetScoreStars.
    /// </summary>
    private int m_scoreStarsNum = 3;

    /// <summary>
    /// Holds the locked hero from the first Stone reward that has one. It opens as HeroRelicGains
    /// either on a timer or, after a level-up, when the level-up dialog closes.
    /// </summary>
    private UIHeroCouncilInfoLocked m_heroRelicPopInfo;

    public UILabel addExpValue;
    public Animator expAnimator;
    public UIRewardItemResource gemAnimator;
    public TweenPosition expTweener;
    public Transform expBg;
    /// <summary>
    /// After SetContent, the exp entries hold running totals rather than per-star amounts. Both
    /// lists are read by index in ShowStars.
    /// </summary>
    private IList<UIGameThingInfo> starExp;
    private IList<UIGameThingInfo> starGem;

    public Transform victoryFxTran;
    public string victoryFxName;
    public string starsFxName;

    /// <summary>
    /// Spawns the named effect at the transform's position and puts it on this panel's layer. An
    /// instance with no FXAnimCtrl is stopped at once, and an empty name does nothing.
    /// </summary>
    private void PlayFX(Transform fxTran, string fxName) {
        if (!string.IsNullOrEmpty(fxName)) {
            var fxInstance = FXMgr.PlayFX(fxName, fxTran.position, default(Quaternion));
            if (fxInstance != null) {
                // set layer
                NGUITools.SetLayer(fxInstance.GameObject, gameObject.layer);

                var fx_anim_ctrl = fxInstance.GameObject.GetComponent<FXAnimCtrl>();
                if (fx_anim_ctrl == null) {
                    Debug.LogWarning("No anim ctrl component found on " + fxInstance.Config.name + ".  Stopping FX."); 
                    FXMgr.StopFX(fxInstance);
                }
            } else {
                Debug.LogWarning("Unable to create effect " + fxName);
            }
        }
    }

    private void OnEnable() {
        // Runs each time the panel is enabled, whatever result SetContent later sets.
        PlayFX(victoryFxTran, victoryFxName);
    }

    void Start () {
	    if (buttonConfirm != null)
	    {
            EventDelegate.Add(buttonConfirm.onClick,HandleOnButtonConfirmClick);
	    }
        if (buttonRetry != null)
        {
            EventDelegate.Add(buttonRetry.onClick, HandleOnButtonRetryClick);
        }

        // Lets HandleDialogClose see when the level-up dialog closes.
        GameUI.OnDialogClosed += HandleDialogClose;
	}

    /// <summary>
    /// PopupPlayerLevelUp hides the hero items before it opens its dialog. When "PlayerLevelUp"
    /// closes, this shows them again, replays each one with no delay, and then opens the relic
    /// gains dialog if one is waiting.
    /// </summary>
    private void HandleDialogClose( string dialogName, string unused )
    {
        if ( dialogName == "PlayerLevelUp" )
        {
            if ( heroItemRoot != null )
            {
                NGUITools.SetActive( heroItemRoot.gameObject, true );

                var heroInfos = heroItemRoot.GetComponentsInChildren<UIReportHeroItem>();
                if ( heroInfos != null )
                {
                    foreach ( var heroGO in heroInfos )
                    {
                        heroGO.displayDelay = 0;
                        heroGO.Replay();
                    }
                }
            }

            if (m_heroRelicPopInfo != null)
            {
                PopupHeroGains();
            }
        }
    }

    void OnDisable()
    {
        // Cancels every pending popup timer and clears the rewards and relic info, so a later
        // SetContent starts with none queued.
        CancelPopupPlayerLevelUp();
        CancelPopupNewHero();
        CancelPopupRelicGains();
        CancelInvoke("PopupHeroPromotionReady");
        if (rewardItemRoot != null)
        {
            rewardItemRoot.ClearChildren();
        }
        m_heroRelicPopInfo = null;
    }

    private void CancelPopupRelicGains()
    {
        if (IsInvoking("PopupHeroGains"))
        {
            base.CancelInvoke("PopupHeroGains");
        }
    }

    private void PopupHeroGains()
    {
        if (m_heroRelicPopInfo != null)
        {
            GameUI.OpenDialog("HeroRelicGains", m_heroRelicPopInfo, "combat_report_reward");
        }
    }

    private bool IsInvokePopup()
    {
        // True while any of the popups is still waiting on its timer.
        return IsInvoking("PopupNewHero") || IsInvoking("PopupPlayerLevelUp") || IsInvoking("PopupHeroGains") || IsInvoking("PopupHeroPromotionReady");
    }

    private void CancelInvokeAllPopup()
    {
        CancelPopupPlayerLevelUp();
        CancelPopupNewHero();
        CancelPopupRelicGains();
        CancelInvoke("PopupHeroPromotionReady");
    }

    private void HandleOnButtonRetryClick()
    {
        // Cancels any popup that has not fired yet so it cannot open after the player leaves, then
        // passes the click to a parent; a missing receiver is not an error.
        if (IsInvokePopup())
        {
            CancelInvokeAllPopup();
        }
        SendMessageUpwards("OnButtonRetryClick", SendMessageOptions.DontRequireReceiver);
    }

    private void HandleOnButtonConfirmClick()
    {
        if (IsInvokePopup())
        {
            CancelInvokeAllPopup();
        }
        SendMessageUpwards("OnButtonConfirmClick", SendMessageOptions.DontRequireReceiver);
    }

    /// <summary>
    /// SetContent calls this through Invoke with a 0 delay, so the table is repositioned after
    /// SetContent returns and after the retry button's active state has changed.
    /// </summary>
    private void FilterButtons()
    {
        if (btnsRoot != null)
        {
            btnsRoot.enabled = true;
            NGUITools.SetActive(btnsRoot.gameObject, true);
            btnsRoot.Reposition();
        }
    }

    public void SetContent(ICombatReportNormalInfo report)
    {
        // A null report leaves the view exactly as it was.
        if (report == null) {
            return;
        }

        m_reportInfo = report;
        // This flag decides whether the animators run, whether the relic is searched for, whether
        // the star rows start hidden, and whether any popup is scheduled.
        var playAnimation = report.PlayAnimation;
        var isVictory = (report.Result() == UICombatResult.Victory);
        if (bgTran != null) {
            var imageName = isVictory ? "bg_gradient_blue" : "bg_gradient_red";
            UIUtility.SetImage(bgTran, imageName);
        }

        if (titleVictory != null) {
            NGUITools.SetActive(titleVictory.gameObject, isVictory);
        }
        if (titleDefeat != null) {
            NGUITools.SetActive(titleDefeat.gameObject, !isVictory);
        }

        if (buttonRetry != null)
        {
            NGUITools.SetActive(buttonRetry.gameObject, report.CanRetry);
        }

        if (btnsRoot != null)
        {
            Invoke("FilterButtons", 0f);
        }

        if (starsTitleRoot != null)
        {
            NGUITools.SetActive(starsTitleRoot.gameObject, report.GetCombatType() == UICombatType.Campaign);
        }

        foreach (var animator in animators)
        {
            if (animator == null) {
                continue;
            }
            animator.enabled = playAnimation;                
        }

        // A Toc victory shows only the chest prefab. Every other case builds items from
        // report.GetRewards(string.Empty).
        if (report.GetCombatType() == UICombatType.Toc && isVictory)
        {
            CreateRewards();
        }
        else
        {
            var rewards = report.GetRewards(string.Empty);
            CreateRewards( rewards, rewardItemRoot, false, true );

            if ( playAnimation )
            {
                // Looks for the first Stone reward whose item maps to a hero that comes back as
                // UIHeroCouncilInfoLocked. Each miss writes null, and the first match stops the
                // loop.
                foreach ( var rewardSave in rewards )
                {
                    if ( rewardSave.itemType != UIItemType.Stone )
                    {
                        continue;
                    }

                    var itemInfo = ItemMgr.GetInfo( rewardSave.id );
                    if ( itemInfo == null )
                    {
                        continue;
                    }

                    m_heroRelicPopInfo = PlayerCouncilSnapshot.GetLockHeroInfo( itemInfo.HeroId ) as UIHeroCouncilInfoLocked;
                    if ( m_heroRelicPopInfo != null )
                    {
                        break;
                    }
                }
            }

            if ( specialRewardRoot != null )
            {
                starExp = report.GetRewards("EXP");
                // Turns the amounts into running totals in place inside the report's reward
                // objects. For example, 10, 20, 30 become 10, 30, 60, and null entries are skipped
                // without changing the sum.
                int initExp = 0; 
                if( starExp != null && starExp.Count > 0 ) {
                    for ( int i = 0; i < starExp.Count; i++ ) {
                        if( starExp[i] == null ) {
                            continue;
                        }
                        initExp += starExp[i].count;
                        starExp[i].count = initExp;
                    }
                }

                starGem = report.GetRewards( "FirstFullStar" );
                // Special rewards are created in the normal reward grid, and they move to
                // specialRewardRoot later only when animating.
                CreateSpecialReward( starGem, rewardItemRoot, specialRewardRoot.transform, playAnimation );

            }

            if (noRewards != null)
            {
                NGUITools.SetActive(noRewards, rewards == null || rewards.Count == 0);
            }
        }


        // Hero items animate only when the report animates and the result is a victory.
        CreateHeroes(report.GetPlayerHeroes(), playAnimation && isVictory);


        // 3 stars
        m_scoreStarsNum = report.GetScoreStars();
        if (tagScoreStarsRoots != null)
        {
            for(int i = 0; i < tagScoreStarsRoots.Length; i++)
            {
                var root = tagScoreStarsRoots[i];

                var anim = root.Find( "star_large" ).GetComponent<Animator>();
                if ( anim != null )
                {
                    anim.enabled = playAnimation;
                }

                var starLarge = root.Find("star_large/star_large_on");
                if (starLarge != null)
                {
                    // With 2 stars earned, indices 0 and 1 are lit (1<=2, 2<=2) and index 2 is off
                    // (3<=2 is false).
                    NGUITools.SetActive(starLarge.gameObject, (i + 1) <= m_scoreStarsNum);
                }
                if (playAnimation)
                {
                    // While animating, every row starts hidden. Only InvokeShowStars shows them
                    // again, so if report.showStars is false they stay hidden.
                    NGUITools.SetActive(root.gameObject, false);
                }
            }

            if (report.showStars)
            {
                Invoke( "InvokeShowStars", 0.5f );
            }            
        }

        bool hasLevelUp = false;
        if ( playAnimation ) {
            int prevLevel = 0;
            int currLevel = 0;

            // Fills prevLevel and currLevel by ref and returns whether the level changed.
            hasLevelUp = report.HasPlayerLevelUp(ref prevLevel, ref currLevel);

            if ( hasLevelUp ) {
                var p = PlayerMgr.Instance.GetLocalPlayer();
                var levelUp = new UIPlayerLevelUpInfo();
                levelUp.levelFrom = prevLevel;
                levelUp.levelTo = currLevel;
                // The maximum hero level is set to the player's new level.
                levelUp.maxHeroLevel = currLevel;
                levelUp.icon = p.portrait;
                levelUp.name = p.name;
    
                var info = PlayerMgr.Instance.GetLevelStaticInfo(currLevel);
                // Level-up rewards are filled only when static info exists for the new level.
                if ( info != null ) {
                    levelUp.rewards = SnapshotUtility.GetLevelUpRewards(currLevel);
                }
    
                m_playerLevelUp = levelUp;
                
                // Cancelling first keeps a repeated SetContent from queuing a second level-up
                // popup.
                CancelPopupPlayerLevelUp();

                Invoke("PopupPlayerLevelUp", playerLevelUpDelay);
            }
            else if (m_heroRelicPopInfo != null)
            {
                CancelPopupRelicGains();
                Invoke("PopupHeroGains", playerLevelUpDelay);
            }
        }

        if (playAnimation) {
            CancelPopupNewHero();
            Invoke("PopupNewHero", playerLevelUpDelay + 0.5f);
        }

        if ( playAnimation ) {
            if ( IsInvoking( "PopupHeroPromotionReady" ) ) {
                CancelInvoke( "PopupHeroPromotionReady" );
            }
            // The promotion notice is scheduled only when there is no level-up, and it uses the
            // same delay as the other popups.
            if ( !hasLevelUp && m_reportInfo != null && m_reportInfo.HasHeroPromotionReady() ) {
                Invoke( "PopupHeroPromotionReady", playerLevelUpDelay );
            }
        }
    }

    private void PopupHeroPromotionReady()
    {
        if ( m_reportInfo != null ) {
            m_reportInfo.NotifyHeroPromotionReady();
        }
    }

    /// <summary>
    /// Holds the special reward items created while animating, so FilterSpecialItem can move them
    /// later.
    /// </summary>
    private List<GameObject> m_specialItems;
    /// <summary>
    /// Returns before clearing anything if either root is null. Otherwise it clears the list and
    /// specialRoot, adds the items to itemRoot's grid, and if any were kept for animation, moves
    /// them one second later.
    /// </summary>
    private void CreateSpecialReward( IList<UIGameThingInfo> rewards, Transform itemRoot, Transform specialRoot, bool animation)
    {

        if (itemRoot == null || specialRoot == null)
        {            
            return;
        }

        if (m_specialItems == null)
        {
            m_specialItems = new List<GameObject>();
        }

        m_specialItems.Clear();

        specialRoot.ClearChildren();

        if (rewards == null || rewards.Count == 0)
        {
            return;
        }
        
        for (int i = 0; i < rewards.Count; i++)
        {
            GameObject obj = CreateRewardItem(rewards[i], itemRoot, false, true);
            if(obj != null && animation){
                m_specialItems.Add(obj);
            }
        }

        var grid = itemRoot.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.enabled = true;
            grid.Reposition();
        }

        if (m_specialItems.Count > 0)
        {
            Invoke("FilterSpecialItem", 1f);
        }
    }

    /// <summary>
    /// Moves the special items under specialRewardRoot, using local positions read after
    /// reparenting. The first item's position becomes the tween's end point and the new origin, and
    /// the other items shift by the same offset to keep their spacing. For example, items at
    /// (100,0) and (180,0) give to=(100,0) and end at (0,0) and (80,0). The fly tween then plays 2
    /// s later.
    /// </summary>
    private void FilterSpecialItem()
    {

        bool specialRewardRootPicked = false;
        Vector3 offset = Vector3.zero;
        specialRewardRoot.transform.localPosition = Vector3.zero;
        foreach(GameObject obj in m_specialItems) {
            obj.transform.parent = specialRewardRoot.transform;
            if(!specialRewardRootPicked){
                specialRewardRoot.to = obj.transform.localPosition;
                offset = obj.transform.localPosition - Vector3.zero;
                obj.transform.localPosition = Vector3.zero;
                specialRewardRootPicked = true;
            }else{
                obj.transform.localPosition = obj.transform.localPosition - offset;
            }
        }
        Invoke( "DisplaySpecialItemFly", 2f);
    }

    void DisplaySpecialItemFly()
    {
        if (specialRewardRoot != null)
        {
            UIUtility.PlayTweener(specialRewardRoot.gameObject, true);
        }
    }

    void CancelPopupNewHero()
    {
        if (IsInvoking("PopupNewHero"))
        {
            CancelInvoke("PopupNewHero");
        }
    }

    /// <summary>
    /// Asks the report to announce newly gained heroes.
    /// </summary>
    void PopupNewHero() {
        if ( m_reportInfo != null ) {
            m_reportInfo.NotifyNewHeroList();
        }
    }




    void CancelPopupPlayerLevelUp()
    {
        if (IsInvoking("PopupPlayerLevelUp"))
        {
            CancelInvoke("PopupPlayerLevelUp");
        }
    }

    void InvokeShowStars()
    {
        StartCoroutine( ShowStars() );        
    }

    /// <summary>
    /// Hides the hero items while the dialog is open; HandleDialogClose shows them again.
    /// </summary>
    void PopupPlayerLevelUp()
    {
        if (heroItemRoot != null)
        {
            NGUITools.SetActive(heroItemRoot.gameObject, false);
        }

        GameUI.OpenDialog("PlayerLevelUp", m_playerLevelUp, "screen_combatreport_level_up");
        m_playerLevelUp = null;
    }

    /// <summary>
    /// Shows one row every 0.5 s, along with that index's gem reward and running exp total. The
    /// sound and effect play only for earned stars, so with 3 rows and 2 stars they play on rows 0
    /// and 1. After a 1 s pause the gem and label are hidden, and the exp fly-out runs.
    /// </summary>
    IEnumerator ShowStars()
    {
        if (tagScoreStarsRoots != null)
            {
                for (int i = 0; i < tagScoreStarsRoots.Length; ++i ) {
                    NGUITools.SetActive(tagScoreStarsRoots[i].gameObject, true);
                    if ( starGem != null && starGem.Count > i && starGem[i] != null && gemAnimator != null ) {
                        NGUITools.SetActive(gemAnimator.gameObject, true);
                        gemAnimator.SetInfo( starGem[i] );
                    }
                    if ( starExp != null && starExp.Count > i && starExp[i] != null ) {
                        if ( addExpValue != null ) {
                            NGUITools.SetActive( addExpValue.gameObject, true );
                            addExpValue.text = "+" + starExp[ i ].count;
                        }
                        if ( expAnimator != null ) {
                            NGUITools.SetActive( expAnimator.gameObject, true );
                            expAnimator.Play( 0 );
							expAnimator.enabled = true;
                        }
                    }
                    if (i < m_scoreStarsNum)
                    {
                        SoundMgr.PlayUISound("combat_victory_star_play");
                        PlayFX(tagScoreStarsRoots[i], starsFxName);
                    }
                    yield return new WaitForSeconds(0.5f);
                }
            }        
        yield return new WaitForSeconds(1f);

        if ( gemAnimator != null ) {
            NGUITools.SetActive( gemAnimator.gameObject, false );
        }
        if ( addExpValue != null ) {
            NGUITools.SetActive( addExpValue.gameObject, false );
        }

        // Earlier in this method, expAnimator is activated only when some star had an exp entry.
        var go =  expAnimator.gameObject;
        if( go.activeInHierarchy ) {
            UIUtility.PlayTweener(expTweener.gameObject, true);
            yield return new WaitForSeconds(0.5f);
            NGUITools.SetActive(expAnimator.gameObject, false);
            
            // The argument is true while PopupPlayerLevelUp has not yet run.
            SendMessageUpwards( "PlayExpAnimation", (m_playerLevelUp != null), SendMessageOptions.DontRequireReceiver );
            starExp = null;
            starGem = null;
        }        
    }


    /// <summary>
    /// Used for a Toc victory: replaces the rewards with the single chest prefab and hides the
    /// no-rewards marker.
    /// </summary>
    private void CreateRewards()
    {
        if (rewardItemRoot == null)
        {            
            return;
        }

         rewardItemRoot.ClearChildren();
        NGUITools.AddChild(rewardItemRoot.gameObject, rewardTocChest);


        var grid = rewardItemRoot.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.Reposition();
        }

        if (noRewards != null)
        {
            NGUITools.SetActive(noRewards, false);
        }
    }

    /// <summary>
    /// Shows the root and clears old items even when the list is empty. It then builds up to
    /// HERO_ITEM_MAX items, so with 7 heroes and a max of 5, the first 5 are built.
    /// </summary>
    private void CreateHeroes(IList<UIBattleHeroInfo> heroes, bool playAnimation)
    {
        if (heroItemRoot == null)
        {            
            return;
        }
        NGUITools.SetActive(heroItemRoot.gameObject, true);
        heroItemRoot.ClearChildren();

        if (heroes == null || heroes.Count == 0)
        {
            return;
        }

        int count = Mathf.Min(HERO_ITEM_MAX, heroes.Count);
        for (int i = 0; i < count; i++)
        {
             CreateHero(heroes[i], playAnimation);
        }
        
        var grid = heroItemRoot.GetComponent<UIGrid>();
        if (grid != null)
        {
            grid.enabled = true;
            grid.Reposition();
        }
    }

    /// <summary>
    /// Picks the prefab by the info's runtime type: UICombatReportHeroInfo, checked first, uses
    /// heroItemPrefab, UIBattlePlayerHeroInfo uses heroHpItemPrefab, and any other type is skipped.
    /// A dead hero gets the gray shader and no 3D animation, and an item without UIBattleHeroItem
    /// is destroyed.
    /// </summary>
    private void CreateHero(UIBattleHeroInfo hero, bool playAnimation)
    {
        if (hero == null)
        {
            return;
        }
        UIBattleHeroItem item = null;
        GameObject go = null;

        GameObject heroItemObject = null;


        bool isDead = false;

        var reportInfo = hero as UICombatReportHeroInfo;
        if (reportInfo != null)
        {
            heroItemObject = heroItemPrefab;
            isDead = reportInfo.isDead;
        }
        else
        {
            var battleInfo = hero as UIBattlePlayerHeroInfo;
            if (battleInfo != null)
            {
                heroItemObject = heroHpItemPrefab;
                isDead = (battleInfo.status == HeroItemStatus.Dead);
            }
        }

        if (heroItemObject == null)
        {
            return;
        }
        
        go = NGUITools.AddChild(heroItemRoot.gameObject, heroItemObject);

        item = go.GetComponent<UIBattleHeroItem>();
        if (item == null)
        {
            Destroy(go);
            return;
        }
        item.iconIs3D = true;
        item.playAnimation = playAnimation;
        item.play3DAnimation = !isDead;

        if (isDead)
        {
            item.Set3DIconShader(HeroIconPortraitViewer.Instance.shaderGray);
        }
        item.SetInfo(hero as UIBattleHeroInfo);
    }
}
