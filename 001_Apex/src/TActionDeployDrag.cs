/*
 * Guides the player through dragging one specific friendly army to a given deploy grid cell. When
 * deployment begins, through the DeployEnter trigger or an update during deploy, StartProgress
 * finds the non-enemy army whose hero id matches. It then publishes a static position filter that
 * other code queries through IsFilterAccess, hooks DeployMgr's select event and builds the
 * indicators: a finger tweening between two UI anchors, a target effect and a 3D arrow. Selection
 * events and the CombatBeginMovingDeploy trigger drive a press, move and release state, and
 * UpdateAction ends once the army's occupy origin equals the destination. EndAction clears the
 * filter, indicators and hooks, and Abort goes through the same path.
 */
using UnityEngine;
using net.velmevel.proto;
using WellFired.Shared;
/// <summary>
/// Drag filter for deploy
/// </summary>
public class TActionDeployDrag : TActionBasicText
{
    public static bool IsWorking { get; private set; }
    public static DeployGridPosition DeployPosFilter { get; private set; }
    /// <summary>
    /// While the drag step is active, only a position equal (by ==) to the destination passes;
    /// otherwise every position is allowed.
    /// </summary>
    public static bool IsFilterAccess(DeployGridPosition pos)
    {
        if (IsWorking)
        {
            return DeployPosFilter == pos;
        }
        return true;
    }

    /// <summary>
    /// Pressed is set on selecting the target army, Moving on the begin-move trigger after a press,
    /// and Released on a deselect after moving. Any other deselect, or selecting a different army,
    /// resets the state to None.
    /// </summary>
    enum State
    {
        None,
        Pressed,
        Moving,
        Released,
    }

    string m_selectedHero;
    DeployGridPosition m_destPos;
    bool m_begin;
    State m_state;
    Army m_target;

    UITutorialFinger m_finger;
    float m_lastUpdateTime;
    GameObject m_fromAnchor;
    GameObject m_toAnchor;
    GameObject m_toAnchorObj;
    GameObject m_destEffect;
    UIFollowTarget m_fromFollow;
    UIFollowTarget m_toFollow;

	TweenTransform m_tweenTrans;

    const string COLOR_PROPERTY_NAME = "_TintColor";
    const string ARROW_LINE_PREFAB = "TutorialDragDeployArrowLine";
    const string DEPLOY_TARGET_FX = "fx_deployDragDest";

    GameObject m_arrowLine = null;

	IFXInstance m_deployDragFx = null;

    public TActionDeployDrag()
    {
    }
    public override void Execute()
    {
        m_begin = false;
        // Execute only installs the selection pre-handler; the target army, filter and indicators
        // wait for StartProgress.
        DeployMgr.Instance.armySelectPreHandler = SelectPreHandler;
    }
    
    // if select not allow, right answer
    private bool SelectPreHandler(int id, bool select)
    {
        if (select == false)
            return true;
        return id == m_target.ArmyId;
    }

    /// <summary>
    /// Loads the arrow prefab from Resources and lays its Head, Tail and Body children along the
    /// line from start to destination; returns null if the prefab is missing.
    /// </summary>
    GameObject CreateArrowLine(Vector3 from, Vector3 to){
        GameObject line = Resources.Load<GameObject>(ARROW_LINE_PREFAB);
        if (line==null) return null;
        GameObject root = (GameObject)GameObject.Instantiate(line);

        Transform head = root.transform.Find("Head");
        Transform tail = root.transform.Find("Tail");
        Transform body = root.transform.Find("Body");
        
        //通过目的地和起始位置计算出方向
        Vector3 dir = Vector3.Normalize(to - from);
        //头部应该在尾部结尾附近
        to = to - dir * head.localScale.x * 0.5f;
        
        head.position = to;
        tail.position = from;
        body.position = Vector3.Lerp(head.position, tail.position, 0.5f);
        SetRendererAlphaUse(head.GetComponent<Renderer>());
        SetRendererAlphaUse(tail.GetComponent<Renderer>());
        SetRendererAlphaUse(body.GetComponent<Renderer>());
        //方向转到角度
        float angle = (Quaternion.Euler(new Vector3(0, 90, 0)) * Quaternion.LookRotation(dir)).eulerAngles.y;
        
        head.localRotation = Quaternion.Euler(
            head.localEulerAngles.x, 
            head.localEulerAngles.y, 
            angle);
        tail.localRotation = Quaternion.Euler(
            tail.localEulerAngles.x,
            tail.localEulerAngles.y,
            angle);
        body.localRotation = Quaternion.Euler(
            body.localEulerAngles.x,
            body.localEulerAngles.y,
            angle);
        
        // The body stretches over the head-to-tail distance minus the head length, clamped at zero
        // so a very short drag never gives a negative scale.
        float len = Vector3.Distance(head.localPosition, tail.localPosition);
        
        body.localScale = new Vector3(Mathf.Clamp(len - head.localScale.x, 0, float.MaxValue),
                                      body.localScale.y, body.localScale.z);
        
        // The tail is hidden when the head would cover it; with a head and tail of scale 1 and a
        // length of 1.2, 1 > 0.7, so the tail is switched off.
        if (head.transform.localScale.x > len - 0.5f * tail.localScale.x)
        {
            tail.gameObject.SetActive(false);
        }

        return root;
    }

    /// <summary>
    /// Keeps the tint colour's RGB and sets its alpha to 0.8. Reading Renderer.material gives this
    /// renderer its own material instance.
    /// </summary>
    void SetRendererAlphaUse(Renderer r)
    {
        if (r == null)
            return;
        if (r.material == null)
            return;
        Color col = r.material.GetColor(COLOR_PROPERTY_NAME);
        r.material.SetColor(COLOR_PROPERTY_NAME, 
            new Color(col.r, col.g, col.b, 0.8f));
    }

    /// <summary>
    /// Needs m_target set. The from anchor follows the army and the to anchor follows a helper
    /// object at the destination cell's world position; both report visibility changes to
    /// CheckVisable.
    /// </summary>
    void CreateIndicators()
    {
        m_finger = GameUI.CreateFinger();
        m_fromAnchor = NGUITools.AddChild(m_finger.transform.parent.gameObject);
        m_fromAnchor.name = "fromAnchor";
        m_fromAnchor.transform.parent = m_finger.transform.parent;
        m_fromFollow = m_fromAnchor.AddComponent<UIFollowTarget>();
        m_fromFollow.target = m_target.transform;
        m_fromFollow.onChange = CheckVisable;
        m_toAnchor = NGUITools.AddChild(m_finger.transform.parent.gameObject);
        m_toAnchor.name = "toAnchor";
        m_toAnchorObj = new GameObject("to_anchor_obj");
        m_toAnchorObj.transform.position = DeployMgr.Instance.AttackDeployArea.GridToWorld(m_destPos);
        m_toFollow = m_toAnchor.AddComponent<UIFollowTarget>();
        m_toFollow.target = m_toAnchorObj.transform;
        m_toFollow.onChange = CheckVisable;

        // The finger is parked far off-screen until the tween between the two anchors moves it.
        m_finger.transform.position = Vector3.one * 10000;
        TweenTransform tween = m_finger.gameObject.GetComponent<TweenTransform>();
        tween.from = m_fromAnchor.transform;
        tween.to = m_toAnchor.transform;
        tween.enabled = true;
        tween.PlayForward();
        m_tweenTrans = tween;
        
        m_deployDragFx = FXMgr.PlayFX(DEPLOY_TARGET_FX, m_toAnchorObj.transform.position, default(Quaternion)); 

        m_arrowLine = CreateArrowLine(m_target.transform.position, m_toAnchorObj.transform.position);

        // Tutorial text is shown only when a message was loaded.
        if (!string.IsNullOrEmpty(m_message))
            SendText();
    }

    void ClearIndicator()
    {
        if (m_finger != null)
            GameObject.DestroyImmediate(m_finger.gameObject);
        if (m_tweenTrans != null)
            m_tweenTrans.onFinished.Clear();
        if (m_fromAnchor != null)
            GameObject.DestroyImmediate(m_fromAnchor);
        if (m_toAnchor != null)
            GameObject.DestroyImmediate(m_toAnchor);
        if (m_toAnchorObj != null)
            GameObject.DestroyImmediate(m_toAnchorObj);
        if (m_destEffect != null)
            GameObject.DestroyImmediate(m_destEffect);
        if (m_arrowLine != null)
            GameObject.DestroyImmediate(m_arrowLine);
		if( null != m_deployDragFx )
		{
			FXMgr.StopFX( m_deployDragFx );
		}
        CloseText();
    }

    void OnArmySelect(int id, UIArmyAbilityInfo info, bool select)
    {
        if (Complete)
            return;
        // A release after moving counts as Released; any other release cancels the drag.
        if (!select)
        {
            // released
            if (m_state == State.Moving)
                m_state = State.Released;
            else
                m_state = State.None;
            return;
        }
        // Selecting the target army presses it; selecting any other army resets the state.
        if(id == m_target.ArmyId)
        {
            if (select)
                m_state = State.Pressed;
        }else
        {
            m_state = State.None;
        }
    }

    /// <summary>
    /// The argument is ignored; the finger shows only while both anchors report visible.
    /// </summary>
    void CheckVisable(bool visable)
    {
        if (m_toFollow.isVisible && m_fromFollow.isVisible)
            m_finger.gameObject.SetActive(true);
        else
            m_finger.gameObject.SetActive(false);
    }

    void EndAction()
    {
        // The filter is dropped first so that IsFilterAccess allows every cell again, and both
        // hooks are removed so no selection callbacks reach a finished action.
        IsWorking = false;
        ClearIndicator();
        DeployMgr.Instance.armySelectPreHandler = null;
        DeployMgr.Instance.onArmySelect -= OnArmySelect;
        ActionComplete();
    }

    // update move complete
    public override void UpdateAction()
    {
        if (Complete)
            return;
        if (m_begin)
        {
            // check dest
            if (m_target.OccupyOrigin == m_destPos)
            {
                EndAction();
                return;
            }

            switch (m_state)
            {
                case State.None:
                    break;
                case State.Pressed:
                    break;
                case State.Moving:

                    break;
                case State.Released:
                    // A release away from the destination resets to None, so the next press starts
                    // the drag over.
                    if(m_target.OccupyOrigin != m_destPos)
                        m_state = State.None;   // if not dropped to dest, restart drag
                    break;
            }

        }else if(CombatMgr.Instance.IsInDeploy)
        {
            StartProgress();
        }
    }
    public override TutorialAction MakeCopy()
    {
        TActionDeployDrag copy = new TActionDeployDrag();
        copy.m_selectedHero = m_selectedHero;
        // The copy gets its own DeployGridPosition built from x and y, plus the base text settings
        // through CopyTo.
        copy.m_destPos = new DeployGridPosition(m_destPos.x, m_destPos.y);
        CopyTo(copy);
        return copy;
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_selectedHero = ss.GetString(tabName, "Hero Id", row);
        // Col and Row default to 1 when missing.
        m_destPos = new DeployGridPosition(ss.GetInt(tabName, "Col", row, 1), ss.GetInt(tabName, "Row", row, 1));
        
        base.LoadFrom(ss, tabName, row);
        // default settings
        m_style = string.IsNullOrEmpty(m_portrait) ? UITutorialText.Style.Text : UITutorialText.Style.TextWithPortrait;
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
        if(inTrigger == TutorialEventTrigger.CombatBeginMovingDeploy)
        {
            // beginning move a deploy point
            if (m_state == State.Pressed)
                m_state = State.Moving;
        }else if(inTrigger == TutorialEventTrigger.DeployEnter)
        {
            StartProgress();
        }
    }

    void StartProgress()
    {
        // The m_begin guard lets both UpdateAction and the DeployEnter trigger call this without
        // setting up twice.
        if (m_begin)
            return;
        DeployMgr mgr = DeployMgr.Instance;
        // Without a DeployMgr the action ends without building indicators.
        if (mgr == null)
        {
            ActionComplete();
            return;
        }
        // Takes the first non-enemy army whose hero info id matches the configured hero id.
        foreach(Army army in CombatObjMgr.Instance.GetAllArmies())
        {
            if (army.Team != Team.TEAM_ENEMY)
            {
                if(army.MyHero.info.id == m_selectedHero)
                {
                    m_target = army;
                    break;
                }
            }
        }
        // No matching army ends the step through EndAction, which also removes the pre-handler.
        if (m_target == null)
        {
            EndAction();
            return;
        }
        IsWorking = true;
        DeployPosFilter = m_destPos;
        m_state = State.None;
        // Removing the handler before adding it prevents a double subscription.
        mgr.onArmySelect -= OnArmySelect;
        mgr.onArmySelect += OnArmySelect;
        CreateIndicators();
        m_begin = true;
    }
    public override void Abort()
    {
        EndAction();
    }
}
