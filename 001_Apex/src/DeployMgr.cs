/*
 * Runs the pre-battle deployment phase: one manager picks the attacking or defending deploy area,
 * turns finger, tap and drag gestures into moves of a Stateless state machine, and sends selection
 * and deploy-effect changes to listeners through its events. Gesture handlers ask the machine with
 * CanFire before firing, and its entry and exit actions switch the raycast layer, grid highlight,
 * camera touch control and selection indicator, so these side effects follow the state rather than
 * the handler. The host sets the areas with SetDeployArea, then calls Init and then Begin; Clear
 * or entering Done returns the machine to Init. It also builds UI snapshots of armies and
 * abilities and gives the cost and currency of the current battle mode.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

using Stateless;
using net.velmevel.proto;
using usequencer;

public class DeployMgr : MonoBehaviour, ICombatDeployInfoProvider
{
    /// <summary>
    /// Called with an army id before selection; returning false vetoes it, and a null handler lets
    /// every selection through.
    /// </summary>
    public delegate bool SelectPreHandler(int id, bool select);

    private const int MAX_DEPLOY_ABILITY_TARGET_INDICATOR_COUNT = 4;

    #region events
    /// <summary>
    /// Each event starts with an empty delegate, so raising it never needs a null check; id 0 with
    /// null info tells listeners that nothing is selected.
    /// </summary>
    public event Action<int, UIArmyAbilityInfo, bool> onArmySelect = delegate { };
    public event Action<int, UIArmyAbilityInfo> onArmyAbilitySelect = delegate { };
    public event Action<int, IList<string>> onArmyDeployEffectChange = delegate { };
    #endregion

    #region public fields
    /// <summary>
    /// Set by Init to either AttackDeployArea or DefendDeployArea and cleared again on entering
    /// Init; grid, cell and ability-text methods return early while it is null.
    /// </summary>
    public DeployAreaArmy armyDeployArea;
    public Camera targetCamera;

    public LayerMask deployableLayer;
    public LayerMask armyDeployAreaLayer;

    public GameObject cellIndicatorPrefab;
    public GameObject selectionIndicatorPrefab;

    public Color cellIndicatorColorValid = Color.green;
    public Color cellIndicatorColorInvalid = Color.red;

    public Color objectColorValid = Color.white;
    public Color objectColorInvalid = Color.red;

    public float selectionIndicatorHeight = 0.2f;

    /// <summary>
    /// Consulted by both SelectArmy and OnFingerDown, so a press on a movable own army calls it
    /// twice.
    /// </summary>
    public SelectPreHandler armySelectPreHandler;
    #endregion

    #region state
    /// <summary>
    /// Idle waits for a press, ViewingArmy shows an own army that can be dragged, MovingArmy is an
    /// active drag, ViewingEnemyArmy shows an army that cannot be moved, and Done ends the phase.
    /// </summary>
    public enum State
    {
        Init,
        Idle,
        ViewingArmy,
        MovingArmy,
        ViewingEnemyArmy,
        Done
    }

    public enum Trigger
    {
        Reset,
        Start,
        ArmyPressed,
        ArmyDragged,
        ArmyReleased,
        ArmyUnselect,
        EnemyArmyPressed,
        EnemyArmyReleased,
        Finish
    }
    #endregion

    #region instance getters
    public DeployAreaArmy AttackDeployArea { get; private set; }
    public DeployAreaArmy DefendDeployArea { get; private set; }

    private static DeployMgr s_instance = null;
    /// <summary>
    /// Lazily builds the manager from a Resources prefab on first access; if that fails once,
    /// s_canNotCreate stays set so later calls return null without trying again.
    /// </summary>
    public static DeployMgr Instance
    {
        get
        {
            if (s_instance == null && !s_canNotCreate)
            {
                s_instance = Create();
                if (s_instance == null)
                {
                    s_canNotCreate = true;
                }
                else
                {
                    DontDestroyOnLoad(s_instance.gameObject);
                }
            }
            return s_instance;
        }
    }

    /// <summary>
    /// Each failure path returns null, and an instance without a DeployMgr component is destroyed
    /// so no orphan object stays in the scene.
    /// </summary>
    private static DeployMgr Create()
    {
        var prefab = Resources.Load("Game/DeployMgr", typeof(GameObject)) as GameObject;
        if (prefab == null)
        {
            return null;
        }

        var go = GameObject.Instantiate(prefab) as GameObject;
        if (go == null)
        {
            return null;
        }

        go.name = prefab.name;
        var mgr = go.GetComponent<DeployMgr>();
        if (mgr == null)
        {
            GameObject.Destroy(go);
            return null;
        }

        return mgr;
    }
    #endregion

    #region fields

    #region state machine
    private StateMachine<State, Trigger> m_sm;
    #endregion

    #region layers
    /// <summary>
    /// Starts at 0, which makes raycasts in GetSelection hit nothing until entering Idle sets it to
    /// deployableLayer.
    /// </summary>
    private LayerMask m_selectionLayer = 0;
    #endregion

    /// <summary>
    /// The drag helper component added in OnDrag; CancelDragging cancels and drops it before a new
    /// drag starts, so only one drag is tracked at a time.
    /// </summary>
    private DeployDraggingObject m_dragging = null;

    #region selection
    private List<DeployAbilityIndicator> m_activeIndicators = new List<DeployAbilityIndicator>();
    /// <summary>
    /// Holds the last object hit by a finger press, army or not; UnselectArmy raises the deselect
    /// event only while this is set.
    /// </summary>
    private GameObject m_selectedObject = null;

    private IDeployOccupier m_selectedDeployOccupier = null;

    private GameObject m_selectionIndicator = null;
    /// <summary>
    /// Created on first use and parked inactive under the manager; SetSelectionIndicator moves it
    /// onto a target and back.
    /// </summary>
    private GameObject SelectionIndicator
    {
        get
        {
            if (m_selectionIndicator == null && selectionIndicatorPrefab != null)
            {
                var indicator = Instantiate(selectionIndicatorPrefab) as GameObject;
                indicator.transform.parent = this.gameObject.transform;
                indicator.SetActive(false);
                m_selectionIndicator = indicator;
            }

            return m_selectionIndicator;
        }
    }

    private static bool s_canNotCreate = false;
    #endregion

    private bool m_interactionEnabled = true;

    #endregion

    #region MonoBehaviours
    /// <summary>
    /// Registers this object as the singleton, so an instance placed in a scene is also found
    /// through Instance.
    /// </summary>
    private void Awake()
    {
        s_instance = this;

        AttackDeployArea = null;
        DefendDeployArea = null;

        InitStateMachine();
    }

    /// <summary>
    /// m_armyPress is true between a finger down on an army and the next finger up, so the deploy
    /// indicators pulse on every frame of a held press.
    /// </summary>
    private void Update()
    {
        if (m_armyPress)
        {
            CombatMgr.Instance.PulseDeployIndicators();
        }
    }
    #endregion

    #region Helpers

    public bool DeployAreasLoaded()
    {
        if (AttackDeployArea == null || DefendDeployArea == null)
            return false;
        return true;
    }

    /// <summary>
    /// Friend areas become the attack area and get their march directions set; enemy areas become
    /// the defend area; other teams are ignored.
    /// </summary>
    public void SetDeployArea(DeployAreaArmy inArea, Team inTeam)
    {
        if (inTeam == Team.TEAM_FRIEND)
        {
            AttackDeployArea = inArea;
            inArea.SetMarchDirections();
        }
        else if (inTeam == Team.TEAM_ENEMY)
        {
            DefendDeployArea = inArea;
        }
    }

    /// <summary>
    /// Picks the area for the chosen side and hides the other one; if the chosen area is missing it
    /// logs and stops before the camera is set up.
    /// </summary>
    public void Init(bool defend)
    {
        if (defend)
        {
            armyDeployArea = DefendDeployArea;

            if (AttackDeployArea != null)
            {
                AttackDeployArea.gameObject.SetActive(false);
            }
        }
        else
        {
            armyDeployArea = AttackDeployArea;

            if (DefendDeployArea != null)
            {
                DefendDeployArea.gameObject.SetActive(false);
            }
        }

        if (armyDeployArea == null)
        {
            Debug.LogError("can not find deploy area.");
            return;
        }

        armyDeployArea.LocateCamera();
        InitCamera();
    }

    /// <summary>
    /// Start is permitted only from Init, so calling this twice or after Begin has no effect;
    /// entering Idle on Start refreshes the effects, and here the ability texts are initialized.
    /// </summary>
    public void Begin()
    {
        if (!m_sm.CanFire(Trigger.Start))
        {
            return;
        }

        m_sm.Fire(Trigger.Start);
        UpdateAllDeployAbilityTexts(true);
    }

    /// <summary>
    /// Reset is permitted from every state, returning to Init, whose entry hides both areas and
    /// drops the area, camera and selection.
    /// </summary>
    public void Clear()
    {
        if (!m_sm.CanFire(Trigger.Reset))
        {
            return;
        }

        m_sm.Fire(Trigger.Reset);
    }

    private void OnDestroy()
    {
        s_instance = null;
    }

    /// <summary>
    /// Keeps a camera assigned in the inspector; otherwise looks up the object tagged MainCamera.
    /// OnEntryInit clears targetCamera, so after a reset Init must run again before raycasts can
    /// hit anything.
    /// </summary>
    private void InitCamera()
    {
        if(targetCamera!=null)
        {
            return;
        }

        GameObject camera = GameObject.FindGameObjectWithTag( "MainCamera" );
        targetCamera=camera.GetComponent<Camera>();
    }
    #endregion

    #region Indicator
    /// <summary>
    /// With a target the indicator is parented to it at selectionIndicatorHeight above its origin;
    /// with null it returns under the manager and is hidden.
    /// </summary>
    public void SetSelectionIndicator(GameObject target)
    {
        var indicator = SelectionIndicator;
        if (indicator == null)
        {
            return;
        }
        
        if (target != null)
        {
            indicator.transform.parent = target.transform;
            indicator.transform.localPosition = new Vector3(0f, selectionIndicatorHeight, 0f);
            indicator.SetActive(true);
        }
        else
        {
            indicator.transform.parent = this.gameObject.transform;
            indicator.SetActive(false);
        }
    }
    #endregion

    #region Ability Indicators
    /// <summary>
    /// Non-Army occupiers are ignored. The army's own ability indicator follows hostPos on every
    /// call, while confirm effects and the effect and text refresh run only when final is true.
    /// </summary>
    public void UpdateDeployAbilityTargetIndicators(IDeployOccupier occupier, DeployGridPosition hostPos, bool final = false)
    {
        var army = occupier as Army;
        if (army == null)
        {
            return;
        }

        var abilityIndicator = army.DeployAbility;
        if (abilityIndicator != null)
        {
            abilityIndicator.MoveTo(armyDeployArea, hostPos);

            if (final)
            {
                abilityIndicator.PlayConfirmFXs(armyDeployArea, hostPos);
            }
        }

        if (final)
        {
            PlayDeployAbilityTargetConfirmFXs(hostPos);
            // Invoke with a delay of 0 runs the effects refresh on a later frame instead of within
            // this call.
            Invoke("UpdateAllDeployAbilityEffects", 0);
            UpdateAllDeployAbilityTexts(false);
        }

    }

    /// <summary>
    /// Plays the confirm effect on every target cell of the cell at pos that carries a
    /// DeployAbilityIndicator.
    /// </summary>
    private void PlayDeployAbilityTargetConfirmFXs(DeployGridPosition pos)
    {
        if (armyDeployArea == null)
        {
            return;
        }

        var occupyInfo = armyDeployArea.GetCell(pos);
        foreach (var e in occupyInfo.targetCells)
        {
            var indicator = e.GetComponent<DeployAbilityIndicator>();
            if (indicator == null)
            {
                continue;
            }
            indicator.PlayConfirmFX(armyDeployArea, pos);
        }
    }
    #endregion

    #region Deploy Ability Texts
    /// <summary>
    /// Walks the friendly armies from CombatMgr and rebuilds each one's ability text from the cell
    /// at its OccupyOrigin; initialize picks InitializeAbilityText over UpdateAbilityText.
    /// </summary>
    private void UpdateAllDeployAbilityTexts(bool initialize = false)
    {
        if (armyDeployArea == null)
        {
            return;
        }

        var heros = CombatMgr.Instance.GetAllFriends(Team.TEAM_FRIEND);
        foreach (var occupier in heros)
        {
            UpdateDeployAbilityText(initialize, occupier, occupier.OccupyOrigin);
        }
    }

    private void UpdateDeployAbilityText(bool initialize, IDeployOccupier occupier, DeployGridPosition pos)
    {
        if (armyDeployArea == null)
        {
            return;
        }

        // m_activeIndicators is shared and cleared on every call, so the list handed to the
        // occupier holds only this cell's indicators until the next call.
        m_activeIndicators.Clear();

        var occupyInfo = armyDeployArea.GetCell(pos);
        // A missing or empty cell leaves the occupier's text as it was.
        if (occupyInfo == null || !occupyInfo.IsOccupied)
        {
            return;
        }

        foreach (var e in occupyInfo.targetCells)
        {
            var indicator = e.GetComponent<DeployAbilityIndicator>();
            if (indicator == null)
            {
                continue;
            }

            m_activeIndicators.Add(indicator);
        }

        if (initialize)
        {
            occupier.InitializeAbilityText(m_activeIndicators);
        }
        else
        {
            occupier.UpdateAbilityText(m_activeIndicators);
        }
    }
    #endregion

    #region Deploy Ability Effects
    /// <summary>
    /// Only TEAM_FRIEND armies get an effect update; others are skipped.
    /// </summary>
    private void UpdateAllDeployAbilityEffects()
    {
        var armies = CombatObjMgr.Instance.GetAllArmies();

        foreach (var army in armies)
        {
            if(army.Team!=Team.TEAM_FRIEND)
            {
                continue;
            }

            UpdateDeployAbilityEffects(army.OccupyOrigin);
        }
    }

    /// <summary>
    /// Collects the icon name of every DeployAbilityIndicator on the occupied cell's target cells
    /// and reports them with the army id; with no indicators, listeners get an empty list.
    /// </summary>
    private void UpdateDeployAbilityEffects(DeployGridPosition pos)
    {
        if (armyDeployArea == null)
        {
            return;
        }

        var occupyInfo = armyDeployArea.GetCell(pos);
        if (occupyInfo == null || !occupyInfo.IsOccupied)
        {
            return;
        }

        var army = occupyInfo.occupier as Army;
        if (army == null)
        {
            return;
        }
       
        var icons = new List<string>();
        foreach (var e in occupyInfo.targetCells)
        {
            var indicator = e.GetComponent<DeployAbilityIndicator>();
            if (indicator == null)
            {
                continue;
            }

            icons.Add(indicator.IconName);
        }

        onArmyDeployEffectChange(army.ArmyId, icons);
    }
    #endregion

    #region state machine
    /// <summary>
    /// Press moves Idle to a viewing state, a drag moves ViewingArmy to MovingArmy, release returns
    /// to ViewingArmy, and a tap on empty space returns to Idle. MovingArmy does not permit Finish,
    /// so the phase cannot end during a drag.
    /// </summary>
    private void InitStateMachine()
    {
        var sm = new StateMachine<State, Trigger>(State.Init);

        // PermitReentry on Reset re-runs OnEntryInit, so Clear also cleans up while the machine is
        // already in Init.
        sm.Configure(State.Init)
            .OnEntry(OnEntryInit)
            .Permit(Trigger.Start, State.Idle)
            .Permit(Trigger.Finish, State.Done)
            .PermitReentry(Trigger.Reset);

        sm.Configure(State.Idle)
            .OnEntry(OnEntryIdle)
            .Permit(Trigger.ArmyPressed, State.ViewingArmy)
            .Permit(Trigger.EnemyArmyPressed, State.ViewingEnemyArmy)
            .Permit(Trigger.Finish, State.Done)
            .Permit(Trigger.Reset, State.Init);

        // Reentry on ArmyPressed runs the exit and then the entry action, so the grid highlight is
        // switched off and back on when another own army is selected.
        sm.Configure(State.ViewingArmy)
            .OnEntry(OnEntryViewingArmy)
            .OnExit(OnExitViewingArmy)
            .PermitReentry(Trigger.ArmyPressed)
            .Permit(Trigger.ArmyDragged, State.MovingArmy)
            .Permit(Trigger.ArmyUnselect, State.Idle)
            .Permit(Trigger.EnemyArmyPressed, State.ViewingEnemyArmy)
            .Permit(Trigger.Finish, State.Done)
            .Permit(Trigger.Reset, State.Init);

        sm.Configure(State.MovingArmy)
            .OnEntry(OnEntryMovingArmy)
            .OnExit(OnExitMovingArmy)
            .Permit(Trigger.ArmyReleased, State.ViewingArmy)
            .Permit(Trigger.Reset, State.Init);

        sm.Configure(State.ViewingEnemyArmy)
            .OnEntry(OnEntryViewingEnemyArmy)
            .OnExit(OnExitViewingEnemyArmy)
            .PermitReentry(Trigger.EnemyArmyPressed)
            .Permit(Trigger.EnemyArmyReleased, State.Idle)
            .Permit(Trigger.ArmyPressed, State.ViewingArmy)
            .Permit(Trigger.Finish, State.Done)
            .Permit(Trigger.Reset, State.Init);

        // Late drag events and repeated Finish or Start are ignored here instead of raising
        // invalid-transition errors.
        sm.Configure(State.Done)
            .OnEntry(OnEntryDone)
            .Ignore(Trigger.Start)
            .Ignore(Trigger.ArmyDragged)
            .Ignore(Trigger.ArmyReleased)
            .Ignore(Trigger.Finish)
            .Permit(Trigger.Reset, State.Init);

        m_sm = sm;
    }

    /// <summary>
    /// Entry into Init hides both deploy areas and forgets the chosen area and camera, so Init must
    /// be called again before the next Begin.
    /// </summary>
    private void OnEntryInit()
    {
        if (DefendDeployArea != null)
        {
            DefendDeployArea.gameObject.SetActive(false);
        }

        if (AttackDeployArea != null)
        {
            AttackDeployArea.gameObject.SetActive(false);
        }

        if (armyDeployArea != null)
        {
            armyDeployArea = null;
        }

        if (targetCamera != null)
        {
            targetCamera = null;
        }

        UnselectArmy();
    }

    /// <summary>
    /// Every entry into Idle drops the selection and restores the deployable raycast layer and
    /// camera touch; the ability effects refresh only when Idle is entered by Start.
    /// </summary>
    private void OnEntryIdle(StateMachine<State, Trigger>.Transition transition)
    {
        UnselectArmy();
        m_selectionLayer = deployableLayer;
        SetCameraControl(true);

        if (transition.Trigger == Trigger.Start)
        {
            UpdateAllDeployAbilityEffects();
        }
    }

    private void OnEntryViewingArmy(StateMachine<State, Trigger>.Transition trans)
    {
        SetDeployGrid(true);
    }

    private void OnExitViewingArmy(StateMachine<State, Trigger>.Transition trans)
    {
        SetDeployGrid(false);
    }

    /// <summary>
    /// While dragging, raycasts only see the deploy-area layer and the camera cannot be moved by
    /// touch, so the finger drives the army instead of the view.
    /// </summary>
    private void OnEntryMovingArmy()
    {
        SetDeployGrid(true);
        m_selectionLayer = armyDeployAreaLayer;

        SetDeployGrid(true);
        SetCameraControl(false);
        
        TutorialMgr.Instance.OnEventTrigger(TutorialEventTrigger.CombatBeginMovingDeploy);
    }

    /// <summary>
    /// Undoes the MovingArmy entry: grid off, deployable layer back and camera touch control on.
    /// </summary>
    private void OnExitMovingArmy(StateMachine<State, Trigger>.Transition trans)
    {
        SetDeployGrid(false);
        m_selectionLayer = deployableLayer;

        SetDeployGrid(false);
        SetCameraControl(true);
    }

    /// <summary>
    /// Clears the highlight of the selected occupier and the indicator; the deselect event is
    /// raised only if a pressed object was recorded.
    /// </summary>
    private void UnselectArmy()
    {
        SetSelectionIndicator(null);
        
        if (m_selectedDeployOccupier != null)
        {
            m_selectedDeployOccupier.IsHighlighted = false;
            m_selectedDeployOccupier = null;
        }

        if (m_selectedObject != null)
        {
            m_selectedObject = null;
            onArmySelect(0, null, false);
        }
    }

    private void UnselectArmyAbility()
    {
        if (m_selectedObject != null)
        {
            m_selectedObject = null;
        }
        onArmyAbilitySelect(0, null);
    }

    private void OnEntryViewingEnemyArmy()
    {
    }

    /// <summary>
    /// Leaving the enemy view hides the indicator and tells listeners nothing is selected.
    /// </summary>
    private void OnExitViewingEnemyArmy()
    {
        SetSelectionIndicator(null);
        onArmySelect(0, null, false);
    }

    /// <summary>
    /// Clear fires Reset, which Done permits, so reaching Done sends the machine on to Init.
    /// </summary>
    private void OnEntryDone()
    {
        Clear();
    }
    #endregion

    #region interactions

    /// <summary>
    /// Raycasts through the screen point against the current selection layer only; returns null if
    /// no camera is set or nothing is hit, and leaves hitPoint unchanged in that case.
    /// </summary>
    public GameObject GetSelection(Vector3 mousePos, ref Vector3 hitPoint)
    {
        if (targetCamera == null)
        {
            return null;
        }

        var ray = targetCamera.ScreenPointToRay(mousePos);
        // RaycastAll gives no order guarantee, so the nearest hit is picked by distance.
        var hits = Physics.RaycastAll(ray, float.MaxValue, m_selectionLayer);

        if (hits != null && hits.Length > 0)
        {
            var hit = hits[0];
            for (int i = 1; i < hits.Length; ++i)
            {
                if (hits[i].distance < hit.distance)
                {
                    hit = hits[i];
                }
            }
            var go = hit.transform.gameObject;

            hitPoint = hit.point;
            
            return go;
        }

        return null;
    }

    /// <summary>
    /// Unlike GetSelection this casts against all layers and uses the first entry of the result as
    /// given; targetCamera must already be set.
    /// </summary>
    public bool GetHitPoint(Vector3 mousePos, ref Vector3 hitPoint)
    {
        var ray = targetCamera.ScreenPointToRay(mousePos);
        var hits = Physics.RaycastAll(ray, float.MaxValue);

        if (hits != null && hits.Length > 0)
        {
            var hit = hits[0];

            hitPoint = hit.point;

            return true;
        }

        return false;
    }

    /// <summary>
    /// Silently does nothing when no CombatCameraControl instance exists.
    /// </summary>
    private void SetCameraControl(bool enabled)
    {
        if (CombatCameraControl.Instance == null)
        {
            return;
        }

        CombatCameraControl.Instance.TouchControlEnabled = enabled;
    }

    private void SetDeployGrid(bool highlighted)
    {
        if (armyDeployArea == null)
        {
            return;
        }

        armyDeployArea.SetGridHighlighted(highlighted);
    }
    #endregion

    #region gesture events
    private bool m_armyPress = false;
    /// <summary>
    /// A tap that hits nothing on the current layer ends the view: ViewingArmy goes to Idle through
    /// ArmyUnselect, ViewingEnemyArmy through EnemyArmyReleased. A tap that hits something changes
    /// nothing here.
    /// </summary>
    private void OnTap(TapGesture gesture)
    {
        if (m_sm.CanFire(DeployMgr.Trigger.ArmyUnselect))
        {
            Vector3 hitPoint = Vector3.zero;
            var selection = GetSelection(gesture.Position, ref hitPoint);
            if (selection == null)
            {
                m_sm.Fire(DeployMgr.Trigger.ArmyUnselect);
                return;
            }
        }

        if (m_sm.CanFire(DeployMgr.Trigger.EnemyArmyReleased))
        {
            Vector3 hitPoint = Vector3.zero;
            var selection = GetSelection(gesture.Position, ref hitPoint);
            if (selection == null)
            {
                m_sm.Fire(DeployMgr.Trigger.EnemyArmyReleased);
                return;
            }
        }
    }

    /// <summary>
    /// An unknown id gives a null army and is treated as a request to unselect.
    /// </summary>
    public void SelectArmy(int id)
    {
        SelectArmy(CombatObjMgr.Instance.GetArmy(id));
    }

    /// <summary>
    /// The highlight and the ArmyPressed transition happen first; the indicator and event follow,
    /// so exiting ViewingEnemyArmy, which hides the indicator and sends a deselect, cannot undo the
    /// new selection.
    /// </summary>
    private void SelectArmy(Army army)
    {
        if (army == null)
        {
            if (m_sm.CanFire(Trigger.ArmyUnselect))
            {
                m_sm.Fire(Trigger.ArmyUnselect);
            }
            return;
        }

        if (!m_sm.CanFire(Trigger.ArmyPressed) || (armySelectPreHandler != null && !armySelectPreHandler(army.ArmyId, true)))
        {
            return;
        }

        if (m_selectedDeployOccupier != null)
        {
            m_selectedDeployOccupier.IsHighlighted = false;
        }
        m_selectedDeployOccupier = army;
        m_selectedDeployOccupier.IsHighlighted = true;

        m_sm.Fire(Trigger.ArmyPressed);

        SetSelectionIndicator(army.gameObject);

        onArmySelect(army.ArmyId, GetAbilityInfo(army), true);
    }

    /// <summary>
    /// A drag only starts on its Started phase and only when it began on the selected occupier's
    /// own object; the occupier is cast to MonoBehaviour to get that object.
    /// </summary>
    private void OnDrag(DragGesture gesture)
    {
        if (gesture.State != GestureRecognitionState.Started)
        {
            return;
        }

        var occupier = m_selectedDeployOccupier;
        if (occupier == null)
        {
            return;
        }

        Vector3 hitPoint = Vector3.zero;
        var selection = GetSelection(gesture.StartPosition, ref hitPoint);
        var go = (occupier as MonoBehaviour).gameObject;
        if (selection != go)
        {
            return;
        }

        if (m_sm.CanFire(Trigger.ArmyDragged))
        {
            CancelDragging();

            DeployDraggingObject dragging = null;

            // An occupier with at most one offset, which fills a single cell, is dragged with the
            // swapper helper; larger occupiers use DeployDraggingArmy.
            if (occupier.OccupyOffsets.Count <= 1)
            {
                var armySwapper = go.AddComponent<DeployDraggingArmySwapper>();
                armySwapper.occupier = occupier;
                dragging = armySwapper;
            }
            else
            {
                var army = go.AddComponent<DeployDraggingArmy>();
                army.occupier = occupier;
                dragging = army;
            }

            dragging.mgr = this;
            dragging.dragHitPoint = hitPoint;

            // Copies the recognizer's move tolerance and distance unit when available, so the
            // helper measures movement as the gesture system does.
            var recognizer = gesture.Recognizer as DragRecognizer;
            if (recognizer != null)
            {
                dragging.moveTolerance = recognizer.MoveTolerance;
                dragging.distanceUnit = recognizer.DistanceUnit;
            }

            dragging.Init();
            dragging.OnDragBegin(gesture.Position, gesture.StartPosition);
            m_dragging = dragging;

            // Fired after the helper is ready, so entering MovingArmy switches the raycast layer
            // only once the drag has begun at the pressed point.
            m_sm.Fire(Trigger.ArmyDragged);
        }
    }


    /// <summary>
    /// Acts only in states that accept a press. A movable own army that the pre-handler accepts is
    /// selected; any other army, including an own army that cannot move or was vetoed, opens the
    /// enemy view when that is permitted.
    /// </summary>
    private void OnFingerDown(FingerDownEvent e)
    {
        if (!m_sm.CanFire(DeployMgr.Trigger.ArmyPressed) && !m_sm.CanFire(DeployMgr.Trigger.EnemyArmyPressed))
        {
            return;
        }

        Vector3 hitPoint = Vector3.zero;
        GameObject go = GetSelection(e.Position, ref hitPoint);
        if (go == null)
        {
            return;
        }

        m_selectedObject = go;
        Army army = go.GetComponent<Army>();
        if (army != null) {
            m_armyPress = true;
        }
        else
        {
            // Hitting a non-army object sends a deselect to listeners but leaves the state machine
            // where it is.
            onArmySelect(0, null, false);
        }

        if (m_sm.CanFire(Trigger.ArmyPressed) && army != null && army.CanDeployMove)
        {
            if(armySelectPreHandler == null || armySelectPreHandler(army.ArmyId, true)) {
                SelectArmy(army);
                return;
            }
        }

        if (m_sm.CanFire(Trigger.EnemyArmyPressed) && army != null)
        {
            m_sm.Fire(Trigger.EnemyArmyPressed);

            SetSelectionIndicator(army.gameObject);
            onArmySelect(army.ArmyId, GetAbilityInfo(army), true);
            return;
        }
    }

    /// <summary>
    /// Ends the pulse in Update. ArmyReleased is only permitted from MovingArmy, so in ViewingArmy
    /// the release call does nothing; the enemy view stays open until a tap on empty space.
    /// </summary>
    private void OnFingerUp(FingerUpEvent e)
    {
        m_armyPress = false;
        switch (m_sm.State)
        {
            case State.ViewingArmy:
            case State.MovingArmy:
                TriggerArmyReleased();
                break;
            case State.ViewingEnemyArmy:
                break;
            default:
                break;
        }
    }
    #endregion

    #region delegates
    private void CancelDragging()
    {
        if (m_dragging == null)
        {
            return;
        }

        m_dragging.Cancel();
        m_dragging = null;
    }

    /// <summary>
    /// Guarded so that drag helpers may call it at any time; outside MovingArmy nothing happens.
    /// </summary>
    public void TriggerArmyReleased()
    {
        if (!m_sm.CanFire(Trigger.ArmyReleased))
        {
            return;
        }
        m_sm.Fire(Trigger.ArmyReleased);
    }

    /// <summary>
    /// Finish is rejected during MovingArmy and ignored in Done, so repeated calls are harmless.
    /// </summary>
    public void TriggerDeployFinished()
    {
        if (!m_sm.CanFire(Trigger.Finish))
        {
            return;
        }
        m_sm.Fire(Trigger.Finish);
    }
    #endregion

    #region buttons

    /// <summary>
    /// Defend mode saves the defender config and leaves deployment; attack mode finishes only when
    /// no drag is active, saving the area's settings first if an area is set.
    /// </summary>
    public void FinishDeploy()
    {
        if (isDefendDeploy)
        {
            CombatMgr.Instance.SaveDefenderCfg();
            TurnBack();
        }
        else if (m_sm.State != DeployMgr.State.MovingArmy)
        {
            if (armyDeployArea != null)
            {
                armyDeployArea.SaveDeploySettings();
            }
            CombatMgr.Instance.FinishDeploy();
        }
    }
    #endregion buttons

    #region UI utility functions
    /// <summary>
    /// Campaign battles cost the campaign's food cost, siege battles cost 1, and every other mode
    /// costs 0.
    /// </summary>
    public int thingCost
    {
        get {
            // BATTLE_MODE_CAMPAIGN with no campaign info falls through to the default cost of 0.
            switch (CombatMgr.Instance.CurrentBattleMode)
            {
            case BattleMode.BATTLE_MODE_CAMPAIGN:
                ResCampaignInfo resCampInfo = CampaignMgr.Instance.GetResCampaignInfo(CombatMgr.Instance.CampaignBattleId);
                if (resCampInfo!= null)
                {
                    return resCampInfo.foodCost;
                }
                break;
            case BattleMode.BATTLE_MODE_SIEGE:
                return 1;
            }
            return 0;
        }
        
    }

    /// <summary>
    /// Defend deploy always uses gold; otherwise campaign uses food, siege uses a PvP ticket or
    /// gold in a test battle, and any other mode falls back to gold.
    /// </summary>
    public GameThing thingType
    {
        get
        {
            if (isDefendDeploy)
            {
                return GameThing.GameGoldCurrency;
            }

            switch (CombatMgr.Instance.CurrentBattleMode)
            {
            case BattleMode.BATTLE_MODE_CAMPAIGN:
                return GameThing.GameFoodCurrency;
            case BattleMode.BATTLE_MODE_SIEGE:
                if (CombatMgr.Instance.IsTestBattle)
                {
                    return GameThing.GameGoldCurrency;
                }
                return GameThing.GamePvpTicket;
            }
            return GameThing.GameGoldCurrency;
        }
    }

    /// <summary>
    /// Leaving deployment also resets isDefendDeploy, so the next deploy is treated as an attack
    /// unless it is set again.
    /// </summary>
    public void TurnBack()
    {
        CombatMgr.Instance.AbortDeploy();
        isDefendDeploy = false;
    }

    public bool isDefendDeploy = false;

    public void TestDefenderBattle()
    {
        ClientContext.Instance.SwitchIn(ContextNodeType.DefendTestEditTeam);
    }

    /// <summary>
    /// Stores the local player's defend team in CombatMgr before asking it to deploy the defender
    /// with null.
    /// </summary>
    public void ExitTestDefendBattle()
    {
        ClientContext.Instance.SwitchOut(ContextNodeType.DefendDeploy);
        CombatMgr.Instance.m_preDefenderEditTeam = PlayerMgr.Instance.GetLocalPlayer().GetDefendTeam();
        CombatMgr.Instance.DeployDefender(null);
    }

    public bool showTest
    {
        get { return false; }
    }

    /// <summary>
    /// Edit-team step that starts a defender test battle: TurnForward saves the setup and requests
    /// combat, TurnBack just leaves the context.
    /// </summary>
    public class TestDefenderPvpBattleEditTeamSnapshot : PvpEditTeamSnapshot
    {
        public TestDefenderPvpBattleEditTeamSnapshot()
            : base()
        {
        }

        public override bool TurnForward()
        {
            // The battle-progress lock blocks a second confirm while a request is still pending;
            // the lock is set before any work starts.
            if (BattleProgressContextLock.IsLocked)
            {
                UnityEngine.Debug.LogWarning("ERROR/IN_BATTLE_REPEAT_REQUIRE");
                return false;
            }

            BattleProgressContextLock.SetLock(true);
            // Order matters: the defender config and team are saved before the deploy manager and
            // combat objects are cleared, and the combat init request is sent last.
            CombatMgr.Instance.SaveDefenderCfg();
            SaveTeam();
            DeployMgr.Instance.Clear();
            CombatObjMgr.Instance.Clear();
            CombatMgr.Instance.FinishPvpDefenderDeploy();
            TutorialMgr.Instance.OnEventTrigger(TutorialEventTrigger.EditTeamConfirm);

            CombatMessage.SendPvpCombatInitReq(-1);
            return true;
        }

        public override bool TurnBack()
        {
            ClientContext.Instance.SwitchOut(ContextNodeType.None);
            return true;
        }
    }
    #endregion

    #region UI snapshots

    public UIArmyAbilityInfo GetArmyAbilityInfo(int id)
    {
        Army army = CombatObjMgr.Instance.GetArmy(id);
        return GetAbilityInfo(army);
    }

    /// <summary>
    /// isPlayer picks which side's armies are snapshotted, using each army's IsFriend test; ids are
    /// stored as strings.
    /// </summary>
    public IList<UIBattlePlayerHeroInfo> GetArmyHeros(bool isPlayer)
    {
        IList<UIBattlePlayerHeroInfo> battlePlayerInfoList = new List<UIBattlePlayerHeroInfo>();
        IList<Army> armies = CombatObjMgr.Instance.GetAllArmies();

        Team team = isPlayer ? Team.TEAM_FRIEND : Team.TEAM_ENEMY;

        foreach (Army item in armies)
        {
            if (item.IsFriend(team))
            {
                UIBattlePlayerHeroInfo snapshot = new UIBattlePlayerHeroInfo();
                snapshot.id = item.ArmyId.ToString();
                snapshot.status = HeroItemStatus.Common;

                snapshot.heroIcon = item.Icon;
                snapshot.roleIcon = item.MyHero.Def.RoleIcon;
                snapshot.heroModel = item.MyHero.Def.GetModel(item.MyHero.info.star);
                snapshot.torsoModel = item.MyHero.Def.torsoModel;
                snapshot.unitType = item.UnitType;
                snapshot.preamble = item.MyHero.Def.Preamble;
                snapshot.heroProfession = item.MyHero.Def.Profession;

                snapshot.colorRank = item.MyHero.info.colorRank;
                snapshot.starRating = item.MyHero.info.star;
                snapshot.level = item.MyHero.info.level;
                battlePlayerInfoList.Add(snapshot);
            }
        }

        return battlePlayerInfoList;
    }
    /// <summary>
    /// Does nothing when the value is unchanged; otherwise it toggles every gesture recognizer and
    /// finger event detector on this object together with camera touch control.
    /// </summary>
    public void SetInteractionEanbled(bool enabled)
    {
        if (m_interactionEnabled == enabled)
        {
            return;
        }

        m_interactionEnabled = enabled;

        var gestureRecognizers = GetComponents<GestureRecognizer>();
        foreach (var e in gestureRecognizers)
        {
            e.enabled = enabled;
        }

        var fingerEventDetectors = GetComponents<FingerEventDetector>();
        foreach (var e in fingerEventDetectors)
        {
            e.enabled = enabled;
        }

        SetCameraControl(enabled);
    }

    /// <summary>
    /// Uses the army's deploy ability; a null army gives null instead of a snapshot.
    /// </summary>
    private UIArmyAbilityInfo GetAbilityInfo(Army army)
    {
        if (army == null)
        {
            return null;
        }

        return GetAbilityInfo(army, army.GetDeployAbility());
    }

    private UIArmyAbilityInfo GetAbilityInfo(Army army, Ability ability)
    {
        UIArmyAbilityInfo snapshot = new UIArmyAbilityInfo();

        snapshot.heroIcon = army.Icon;
        snapshot.roleIcon = army.MyHero.Def.RoleIcon;
        snapshot.unitType = army.UnitType;
        snapshot.heroProfession = army.MyHero.Def.Profession;
        snapshot.preamble = army.MyHero.Def.Preamble;

        snapshot.colorRank = army.MyHero.info.colorRank;
        snapshot.starRating = army.MyHero.info.star;
        snapshot.level = army.MyHero.info.level;

        snapshot.name = army.MyHero.Def.DisplayName;
        snapshot.description = army.MyHero.Def.Description;

        var deployAbility = army.GetDeployAbility();

        // Ability fields stay unset when the army has no ability; isEnergyCost is true only for a
        // positive energy cost.
        if (ability != null)
        {
            var data = ability.AbilityData;
            snapshot.ability = new UIHeroAbilityTipsInfo();
            snapshot.ability.desc = data.Description;
            snapshot.ability.abilityIcon = data.Icon;
            snapshot.ability.abilityEnergyCost = data.EnergyCost;
            snapshot.ability.abilityName = data.DisplayName;
            snapshot.ability.abilityLevel = GetAbilityLevelFromArmy(army, ability);

            snapshot.detail = data.Detail;
            snapshot.isEnergyCost = data.EnergyCost > 0;
        }
        snapshot.abilitys = new List<UIHeroAbilityInfo>();
        // Starts at index 1, so entry 0 of abilityLevels is never listed, and only abilities with
        // a level above zero are added.
        for (int i = 1; i < army.MyHero.info.abilityLevels.Count; ++i)
        {
            if (army.MyHero.info.abilityLevels[i] > 0)
            snapshot.abilitys.Add(SnapshotUtility.CreatAbilityInfo(army.MyHero, i));
        }
        snapshot.isPlayer = army.IsFriend(Team.TEAM_FRIEND);
        // The stat is scaled by 6; for example an EnergyRate of 0.5 gives 3.
        snapshot.energyGrowsRate = 6 * army.MyHero.Stats.GetFloat(HeroStatsEnum.EnergyRate);
        return snapshot;
    }

    /// <summary>
    /// Finds the ability's position in the hero definition's ability names and reads the level at
    /// that index; for names a and b and ability b this reads abilityLevels[1]. With no match it
    /// reads index 0.
    /// </summary>
    private int GetAbilityLevelFromArmy(Army army, Ability ability)
    {
        var data = ability.AbilityData;
        var abilitys = army.MyHero.Def.ability;
        var index = 0;
        for (var i = 0; i < abilitys.Length; i++)
        {
            if (abilitys[i] == data.Name)
            {
                index = i;
                break;
            }
        }
        return army.MyHero.info.abilityLevels[index];
    }
    #endregion  // UI snapshots
}
