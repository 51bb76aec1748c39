/*
 * Drives one commander's slot in the combat bar: it fills the frame, portrait, ability icon,
 * energy and HP from a UICombatArmyInfo, then tracks ability progress through a five-state
 * SimpleStateMachine (idle, ready, casting, cooldown, death). Initialize runs from Awake and can
 * be repeated; it builds the machine and wires the button. SetInfo resolves child objects through
 * CheckForInitialized, then passes the status to UpdateStatus, which changes state from HP and
 * ability flags. Each state's entry and exit handlers toggle the button, highlight, flash, casting
 * and cooldown overlays and the 2D/3D portrait crossfade, while the cooldown state's update
 * handler counts time until it returns to idle. ClearInfo resets all of this so the slot can be
 * reused.
 */
using System;
using UnityEngine;

public class UICombatCommanderBarItem : MonoBehaviour
{
    /// <summary>
    /// Cooldown length in seconds used when the "AbilityGlobalCD" configuration value is absent;
    /// SetInfo can raise the effective value per ability.
    /// </summary>
    const float GLOBAL_COOLDOWN_DEFAULT = 0.5f;
    /// <summary>
    /// Portrait alpha for a dead commander, applied on entering death and passed to CrossfadeTo2D
    /// when a cast ends in death.
    /// </summary>
    const float HERO_ICON_ALPHA_DEAD = 0.25f;

    /// <summary>
    /// State names registered in InitStateMachine; UpdateStatus and the other methods compare
    /// m_ssm.State against these same strings, so they must match exactly.
    /// </summary>
    const string k_idleState = "IdleState";
    const string k_readyState = "ReadyState";
    const string k_castingState = "CastingState";
    const string k_cooldownState = "CooldownState";
    const string k_deathState = "DeathState";

    #region public members

    /// <summary>
    /// Sent with OnHeroBarItemClicked so the receiver can tell which slot was clicked.
    /// </summary>
    public int id;

    public Transform iconFrame;
    public Transform iconFrame3D;
    public UISprite iconUnit;
    public UITexture iconHero;
    public UITexture iconHero3D;    
    public UIEnergyGrid energyGrid;
    public UIHPBar hpBar;
    public UISprite spriteHighlight;
    public UISprite spriteFlash;
    public UILabel labelAbilityName;
    public UITexture iconAbility;
    public Transform castingRoot;
    public Transform cooldownRoot;
    public UIProgressBar cooldownProgressBar;
    public Transform mask;
    public UISprite bgEnergy;
    
    /// <summary>
    /// Only player slots react to ability status and clicks; for other slots UpdateStatus stops
    /// after the HP and death check.
    /// </summary>
    public bool isPlayer;
    /// <summary>
    /// When set, clicks are ignored even on a player slot.
    /// </summary>
    public bool isReplay;

    #endregion
    
    #region private members
    
    UIButton m_button;
    /// <summary>
    /// Set at the end of CheckForInitialized so the child lookups run only once.
    /// </summary>
    bool m_initialized;
    string m_triggerSoundName;
    string m_triggerSoundVariation;
    /// <summary>
    /// Cooldown duration in seconds: the configured global value, raised by SetInfo to the
    /// ability's own cooldown when that is longer.
    /// </summary>
    float m_globalCooldown = GLOBAL_COOLDOWN_DEFAULT;
    /// <summary>
    /// Seconds counted toward the cooldown; it starts at the time spent casting and is zeroed when
    /// the cooldown state exits.
    /// </summary>
    float m_cooldownElapsed;
    /// <summary>
    /// Time.time when casting began; it is read once when the cooldown starts and then cleared.
    /// </summary>
    float m_cooldownStartTime;
	
	UI3DIcon m_3dIcon;
	AnimatedAlpha alpha;

    SimpleStateMachine m_ssm;
	private const string ABILITY_READY_EFFECT_TWEEN = "AbilityReadyEffect";

    #endregion
    
	void Awake()
	{
		Initialize();
	}

    /// <summary>
    /// Returns at once if the state machine already exists, so calls from Awake and from other code
    /// build the machine and hook the click handler only once. The button starts disabled and is
    /// enabled only while the slot is in the ready state.
    /// </summary>
    public void Initialize()
    {
        if ( m_ssm != null )
        {
            return;
        }
        m_globalCooldown = GameCore.Configuration.GetFloat("AbilityGlobalCD", GLOBAL_COOLDOWN_DEFAULT);
        InitStateMachine();
        
        m_button = GetComponent<UIButton>();

        if ( m_button != null )
        {
            EventDelegate.Add(m_button.onClick, OnButtonClicked);
            m_button.isEnabled = false;
        }
    }
    
    void Update()
    {
    }
    
    /// <summary>
    /// Fills any inspector field left null by looking up fixed child paths, and sets the children's
    /// starting visibility: the 2D portrait is shown, while the 3D portrait, casting and cooldown
    /// overlays, highlight and flash are hidden.
    /// </summary>
    void CheckForInitialized()
    {
        if ( m_initialized )
        {
            return;
        }

        if ( iconFrame == null )
        {
            iconFrame = transform;
        }

        if ( iconFrame3D == null )
        {
            iconFrame3D = transform.Find("info/icon_hero_3d/frame_top");
        }

        if ( mask == null )
        {
            mask = transform.Find("mask");
        }

        if ( bgEnergy == null )
        {
            bgEnergy = transform.Find("energy_bg").GetComponent<UISprite>();
        }

        if ( iconHero == null )
        {
            iconHero = transform.Find("info/icon_hero").GetComponent<UITexture>();

            if ( iconHero != null )
            {
                NGUITools.SetActive(iconHero.gameObject, true);
            }
        }

        if ( iconHero3D == null )
        {
            iconHero3D = transform.Find("info/icon_hero_3d").GetComponent<UITexture>();

            if ( iconHero3D != null )
            {
                NGUITools.SetActive(iconHero3D.gameObject, false);
            }
        }

        if ( castingRoot == null )
        {
            castingRoot = transform.Find("state_casting");
        }

        if ( castingRoot != null )
        {
            NGUITools.SetActive(castingRoot.gameObject, false);
        }

        if ( labelAbilityName == null )
        {
            labelAbilityName = transform.Find("state_casting/ability_name").GetComponent<UILabel>();
        }

        if ( iconAbility == null )
        {
            iconAbility = transform.Find("state_casting/icon_ability").GetComponent<UITexture>();
        }

        if ( cooldownRoot == null )
        {
            cooldownRoot = transform.Find("state_cooldown");
        }

        if ( cooldownRoot != null )
        {
            NGUITools.SetActive(cooldownRoot.gameObject, false);
        }

        if ( cooldownProgressBar == null )
        {
            Transform trans = transform.Find("state_cooldown/progress");

            if ( trans != null )
            {
                cooldownProgressBar = trans.GetComponent<UIProgressBar>();
            }
        }
        
        if (energyGrid == null )
        {
            Transform trans = transform.Find("meter_energy_grid_5");

            if ( trans != null )
            {
                energyGrid = trans.GetComponent<UIEnergyGrid>();
            }
        }

        if ( hpBar == null )
        {
            Transform trans = transform.Find("info/hp");

            if ( trans != null )
            {
                hpBar = trans.GetComponent<UIHPBar>();
            }
        }

        if ( spriteHighlight == null )
        {
            Transform trans = transform.Find("info/highlight_charged");

            if ( trans != null )
            {
                spriteHighlight = trans.GetComponent<UISprite>();
            }
        }

        if ( spriteHighlight != null )
        {
            NGUITools.SetActive(spriteHighlight.gameObject, false);
        }

        if (spriteFlash == null)
        {
            Transform trans = transform.Find("info/ready_flash");

            if (trans != null)
            {
                spriteFlash = trans.GetComponent<UISprite>();
            }
        }

        if ( spriteFlash != null)
        {
            UIUtility.PlayTweener(spriteFlash.gameObject, false);
            spriteFlash.alpha = 0f;
        }
        
        // The 3D icon component is added only when UI3DIcon.Use3DIcon is on; otherwise m_3dIcon
        // stays null and every crossfade call is skipped.
        if ( m_3dIcon == null && UI3DIcon.Use3DIcon )
        {
            m_3dIcon = gameObject.AddComponent<UI3DIcon>();
			
            m_3dIcon.Init(iconHero, iconHero3D, false);
        }
		
		if ( alpha == null )
			alpha = gameObject.GetComponent<AnimatedAlpha>();
		
        m_initialized = true;
    }

    /// <summary>
    /// Resets the slot for reuse: the sound, cooldown timing and progress bar are cleared and the
    /// machine is sent to idle.
    /// </summary>
    public void ClearInfo()
    {
        m_triggerSoundName = string.Empty;
        m_triggerSoundVariation = string.Empty;

        m_cooldownElapsed = 0f;
        m_globalCooldown = GameCore.Configuration.GetFloat("AbilityGlobalCD", GLOBAL_COOLDOWN_DEFAULT);
        m_cooldownStartTime = 0f;
        
        UpdateCooldown(0f);
        m_ssm.Transition(k_idleState);
        // The exit handlers are called directly after the transition so the dead alpha, ready
        // highlight and cooldown overlay are undone whichever state the slot was in before.
        OnExitDead(k_idleState);
        OnExitReady(k_idleState);
        OnExitCooldown(k_idleState);

        if ( m_3dIcon != null && iconHero != null && iconHero3D != null )
        {
            NGUITools.SetActive(iconHero3D.gameObject, false);
            m_3dIcon.Init(iconHero, iconHero3D, false);
            m_3dIcon.CrossfadeTo2D(-1f);
        }

        // A GameButton left from earlier use is removed at once with DestroyImmediate, so the
        // activation check in OnButtonClicked no longer finds it.
        if (gameObject.GetComponent<GameButton>() != null)
        {
            UnityEngine.Object.DestroyImmediate(gameObject.GetComponent<GameButton>());
        }

        if (spriteFlash != null)
        {
            UIUtility.PlayTweener(spriteFlash.gameObject, false);
            spriteFlash.alpha = 0f;
        }
    }

    /// <summary>
    /// Ignores a null info. Child lookups run here, before any widget is filled, so fields left
    /// empty in the inspector are found first.
    /// </summary>
    public void SetInfo(UICombatArmyInfo info)
    {
        if ( info == null )
        {
            return;
        }

        CheckForInitialized();

        string frameBG = UIUtility.GetHeroFrameIcon(info.colorRank);

        m_triggerSoundName = info.abilityTriggerSoundName;
        m_triggerSoundVariation = info.abilityTriggerSoundVariation;

        if ( iconFrame != null )
        {
            UIUtility.SetImage(iconFrame, frameBG, null);
        }
        
        if ( iconFrame3D != null )
        {
            UIUtility.SetImage(iconFrame3D, frameBG, null);
        }

        if ( iconHero != null)
        {
            UIUtility.SetTexture(iconHero, info.commanderIcon);
        }

        if (m_button != null)
        {
            m_button.normalSprite = UIUtility.GetHeroFrameIcon(info.colorRank);
        }

        if ( m_3dIcon != null )
        {
            m_3dIcon.SetModel(info.iconModel);
        }

		// Restores full alpha after OnEntryDead lowered it to 0.6.
		if ( alpha != null )
			alpha.alpha = 1;

        if ( iconAbility != null )
        {
            UIUtility.SetTexture(iconAbility, info.abilityIcon);
        }

        if ( energyGrid != null )
        {
            energyGrid.Total = info.abilityCost;

            if(bgEnergy != null)
            {
                // There is one background segment per ten energy: a cost of 30 gives 3, so the
                // background's top anchor moves to energy cell items[2]. A cost under 20 gives 1
                // or 0 and leaves the anchor unchanged, as does a grid with fewer cells than
                // needed.
                int maxLengthOfSprite = info.abilityCost / 10;
                
                if(energyGrid.items != null && energyGrid.items.Length >= maxLengthOfSprite && maxLengthOfSprite >1)
                {
                    // The absolute offset is saved and written back so only the anchor target
                    // changes.
                    int oldValue = bgEnergy.topAnchor.absolute;
                    bgEnergy.topAnchor.target = energyGrid.items[maxLengthOfSprite - 1];
                    bgEnergy.topAnchor.absolute = oldValue;
                }
            }
        }

        // Keeps the longer of the current cooldown and the ability's own; for example, a global
        // value of 0.5 and an ability cooldown of 3 give 3 seconds. ClearInfo sets it back to the
        // configured value.
        if ( info.abilityCooldown > m_globalCooldown )
        {
            m_globalCooldown = info.abilityCooldown;
        }

        UpdateStatus(info.status);
    }

    /// <summary>
    /// Moves the state machine from the combat status. HP is shown and checked only while alive; HP
    /// at or below zero enters death and ends the call. Nothing here leaves death again; only
    /// ClearInfo does.
    /// </summary>
    public void UpdateStatus(UICombatArmyStatus status)
    {
        if ( m_ssm.State != k_deathState )
        {
            if ( hpBar != null )
            {
                hpBar.SetHP(status.hpCurrent, status.hpTotal, status.hpExtend);
            }

            bool dead = status.hpCurrent <= 0;

            if ( dead )
            {
                m_ssm.Transition(k_deathState);
                return;
            }
        }

        if ( isPlayer == false ) return;
        
        // The transitions are: idle to ready when the ability is ready; ready to casting when
        // casting starts, or back to idle if readiness is lost; casting to cooldown once casting
        // stops. Cooldown is left through its own timer, ResetCooldown or AbortAbility.
        switch ( m_ssm.State )
        {
            case k_idleState:
                if ( status.abilityReady == true )
                {
                    m_ssm.Transition(k_readyState);
                }
                break;

            case k_readyState:
                if ( status.abilityStatus == CombatAbilityStatus.Casting )
                {
                    m_ssm.Transition(k_castingState);
                }
                else if ( status.abilityReady == false )
                {
                    m_ssm.Transition(k_idleState);
                }
                break;

            case k_castingState:
                if ( status.abilityStatus != CombatAbilityStatus.Casting )
                {
                    m_ssm.Transition(k_cooldownState);
                }
                break;

            case k_cooldownState:
                break;

            case k_deathState:
                break;
        }
    }

    /// <summary>
    /// Ends a running cooldown early; it has no effect in any other state.
    /// </summary>
    public void ResetCooldown()
    {
        if (m_ssm.State == k_cooldownState)
        {
            m_ssm.Transition(k_idleState);
        }
    }

    /// <summary>
    /// Drops casting or cooldown back to idle; ready, idle and death are left unchanged.
    /// </summary>
    public void AbortAbility()
    {
        if ( m_ssm.State == k_castingState )
        {
            m_ssm.Transition(k_idleState);
        }
        else if ( m_ssm.State == k_cooldownState )
        {
            m_ssm.Transition(k_idleState);
        }
    }

    /// <summary>
    /// Ignored before the machine exists and while dead, so the grid stays at the zero set on
    /// death.
    /// </summary>
    public void UpdateEnergy(float current)
    {
        if ( m_ssm == null || m_ssm.State == k_deathState )
        {
            return;
        }
		
		if ( energyGrid != null && energyGrid.gameObject.activeSelf )
		{
			energyGrid.Current = current;
            Shader shader;
            // A full bar (Current equal to Total) shows the portrait in normal colour; any other
            // value uses the desaturated shader.
            if (energyGrid.Total == energyGrid.Current)
            {
               shader = Shader.Find("Unlit/Transparent Colored");
            }
            else 
            {
                shader = Shader.Find("Velmevel/Unlit/Transparent Colored (Desaturated)");
            }
            if (iconHero != null)
            {
                iconHero.shader = shader;
            }
		}
    }

    /// <summary>
    /// Only a player slot outside replay acts on clicks. If a GameButton is present and the button
    /// manager refuses activation, nothing happens; otherwise the trigger sound plays if one was
    /// set and the id goes to OnHeroBarItemClicked on this object and its parents.
    /// </summary>
    private void OnButtonClicked()
    {
        if (!isPlayer)
        {
            return;
        }

        if (isReplay)
        {
            return;
        }

        if (m_button != null)
        {
            GameButton cb = m_button.GetComponent<GameButton>();
            if (cb != null && !ButtonMgr.Instance.NotifyButtonActivate(cb.button))
                return;
        }

        if ( string.IsNullOrEmpty(m_triggerSoundName) == false )
        {
            SoundMgr.Play(m_triggerSoundName, m_triggerSoundVariation);
        }

        // Sent without DontRequireReceiver, so Unity logs an error if no object up the hierarchy
        // handles it.
        SendMessageUpwards("OnHeroBarItemClicked", id);
    }
	
    private void UpdateCooldown(float val)
    {
        if ( cooldownProgressBar != null )
        {
            cooldownProgressBar.value = val;
        }
    }

    /// <summary>
    /// Registers the five states. Idle has no handlers, and only cooldown has an update handler,
    /// which is what runs its timer.
    /// </summary>
    void InitStateMachine()
    {
        m_ssm = SimpleStateMachine.CreateSSM(gameObject, "UICombatCommanderBarItemSSM");

        {
            SimpleState state = new SimpleState(k_idleState);
            m_ssm.AddState(state);
        }

        {
            SimpleState state = new SimpleState(k_readyState);
            state.onEntry = OnEntryReady;
            state.onExit  = OnExitReady;
            m_ssm.AddState(state);
        }

        {
            SimpleState state = new SimpleState(k_castingState);
            state.onEntry = OnEntryCasting;
            state.onExit  = OnExitCasting;
            m_ssm.AddState(state);
        }

        {
            SimpleState state = new SimpleState(k_cooldownState);
            state.onEntry  = OnEntryCooldown;
            state.onUpdate = OnUpdateCooldown;
            state.onExit   = OnExitCooldown;
            m_ssm.AddState(state);
        }

        {
            SimpleState state = new SimpleState(k_deathState);
            state.onEntry = OnEntryDead;
            state.onExit  = OnExitDead;

            m_ssm.AddState(state);
        }
    }

    /// <summary>
    /// Entering ready enables the button, shows the highlight, starts the flash tween and plays the
    /// ready sound; OnExitReady reverses each of these and also zeroes the flash alpha.
    /// </summary>
    void OnEntryReady(string previousState)
    {
        if ( m_button != null )
        {
            m_button.isEnabled = true;
        }

        if ( spriteHighlight != null )
        {
            NGUITools.SetActive(spriteHighlight.gameObject, true);
        }

        if ( spriteFlash != null )
        {
            UIUtility.PlayTweener(spriteFlash.gameObject, true);
        }

        SoundMgr.PlayUISound("combat_ability_ready");
    }

    void OnExitReady(string nextState)
    {
        if ( m_button != null )
        {
            m_button.isEnabled = false;
        }

        if ( spriteHighlight != null )
        {
            NGUITools.SetActive(spriteHighlight.gameObject, false);
        }

        if ( spriteFlash != null )
        {
            UIUtility.PlayTweener(spriteFlash.gameObject, false);
            spriteFlash.alpha = 0f;
        }
    }

    /// <summary>
    /// Records the cast start time so the cast's length counts toward the cooldown, then switches
    /// the portrait to 3D and shows the casting overlay.
    /// </summary>
    void OnEntryCasting(string previousState)
    {
        m_cooldownStartTime = Time.time;

        if ( m_3dIcon != null )
        {
            m_3dIcon.CrossfadeTo3D();
        }

        if ( castingRoot != null )
        {
            NGUITools.SetActive(castingRoot.gameObject, true);
        }

        if ( iconAbility != null )
        {
            UIUtility.PlayTweener(iconAbility.gameObject, true);
        }
    }

    void OnExitCasting(string nextState)
    {
        if ( castingRoot != null )
        {
            NGUITools.SetActive(castingRoot.gameObject, false);
        }

        if ( m_3dIcon != null )
        {
            // A cast that ends in death fades to 2D with the dead alpha; any other next state
            // passes -1.
            m_3dIcon.CrossfadeTo2D(nextState == k_deathState ? HERO_ICON_ALPHA_DEAD : -1f);
        }
    }

    /// <summary>
    /// Starts the cooldown count at the cast length: a cast from Time.time 10.0 to 10.2 gives 0.2
    /// seconds already elapsed.
    /// </summary>
    void OnEntryCooldown(string previousState)
    {
        m_cooldownElapsed = Time.time - m_cooldownStartTime;
        m_cooldownStartTime = 0f;

        if ( cooldownRoot != null )
        {
            NGUITools.SetActive(cooldownRoot.gameObject, true);
        }
    }

    /// <summary>
    /// Advances by the combat timebase's delta rather than by Time.time. With a 0.5 second cooldown
    /// and 0.2 elapsed, the bar shows (0.5 - 0.2) / 0.5 = 0.6 and falls toward 0; once elapsed
    /// passes 0.5, the slot returns to idle.
    /// </summary>
    void OnUpdateCooldown()
    {
        m_cooldownElapsed += CombatTimebase.Instance.DeltaTime;

        if ( m_cooldownElapsed > m_globalCooldown )
        {
            m_ssm.Transition(k_idleState);
        }
        else
        {
            UpdateCooldown((m_globalCooldown - m_cooldownElapsed) / m_globalCooldown);
        }
    }

    void OnExitCooldown(string nextState)
    {
        m_cooldownElapsed = 0f;

        if ( cooldownRoot != null )
        {
            NGUITools.SetActive(cooldownRoot.gameObject, false);
        }
    }

    /// <summary>
    /// Dims the portrait to 0.25 and the whole slot to 0.6 and empties the energy grid. OnExitDead
    /// restores the portrait alpha and reactivates the grid, while SetInfo restores the slot alpha.
    /// </summary>
    void OnEntryDead(string previousState)
    {
        if ( iconHero != null )
        {
            iconHero.alpha = HERO_ICON_ALPHA_DEAD;
        }

		if ( alpha != null )
        	alpha.alpha = 0.6f;

        if (energyGrid != null)
        {
            energyGrid.Current = 0;
        }
    }

    void OnExitDead(string nextState)
    {
        if ( iconHero != null )
        {
            iconHero.alpha = 1f;
        }

        if (energyGrid != null)
        {
            NGUITools.SetActive(energyGrid.gameObject, true);
        }
    }
}
