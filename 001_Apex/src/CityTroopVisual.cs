/*
 * Spawns the city's idle troop models. Each CityTroopVisualCfg placed in the scene answers the
 * onVisualStart broadcast by choosing a hero model or a fallback model and asking CityTroopVisual
 * to load it. CityTroopVisual allows at most three loads at once and queues the rest. Each
 * finished model gets animation events, a shared behaviour tree and a CityVisualEntity, which
 * starts the tree. The trees look up CityTroopVisualPoint markers by tag to find where to stand.
 * Static registries hold the claimed heroes and the points, and they are reset when the manor is
 * first entered.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Collections;
using net.velmevel.proto;

public class CityTroopVisual : MonoBehaviour , ITask
{
    /// <summary>
    /// Cap on concurrent CharacterLoader requests; further requests wait in loadWaitQueue.
    /// </summary>
    const int LOADING_THREAD_LIMIT = 3;
    /// <summary>
    /// Spawned models are parked at (-10000, -10000, -10000) until their behaviour tree moves them.
    /// </summary>
    static Vector3 INIT_TROOP_VISUAL_POS = Vector3.one * -10000;
    BehaviorDesigner.Runtime.ExternalBehavior m_behavior;
    public float tick_time = 0.1f;
    bool m_inited = false;

    public class SetupParam
    {
        public string tag;
        public string character;
        public CityVisualEntity.InitParam entityParam;
    }
    Queue<SetupParam> loadWaitQueue = new Queue<SetupParam>();

    List<CityVisualEntity> m_entities;
    int loadingCount = 0;
    /// <summary>
    /// Snapshot of CityTroopVisualCfg.TotalCount taken in Reset; it is the denominator of
    /// TaskProgress.
    /// </summary>
    int m_totalCount;

    static CityTroopVisual s_instance;
    public static event System.Action onVisualStart = delegate { };
    /// <summary>
    /// Starts as an empty handler, so Cycle can invoke the event without a null check.
    /// </summary>
    public static event System.Action onVisualTick = DefaultVisualTick;
    public static CityTroopVisual Instance
    {
        get { return s_instance; }
    }
    public static bool IsVaild
    {
        get { return s_instance != null; }
    }

    public void CreateCharacter(SetupParam param)
    {
        // The limit is checked before the null check, so a null request is queued while three
        // loads are running and reaches the warning only after it is dequeued.
        if (loadingCount >= LOADING_THREAD_LIMIT)
        {
            loadWaitQueue.Enqueue(param);
            return;
        }

        if (param == null)
        {
            Debug.LogWarning(j.StringTable.Get(77336));
            return;
        }

        // 紀錄 loading count
        loadingCount++;
        // The request object is passed through the loader and comes back as the param of
        // CompleteCreate, which is how the tag and entity settings reach Buildup.
        CharacterLoader.BeginLoad(param.character, CharacterDef.LoadType.City,
            CompleteCreate, param, false);
    }

    //	创建完成
    void CompleteCreate(GameObject obj, object param)
    {
        var route = param as SetupParam;

        if (obj == null)
        {
            Debug.LogWarning(j.StringTable.Get(77413) + route.character);
        }
        else
        {
            // 共通建立及設置
            var entity = Buildup(obj, route);
            entity.StartProgress();
            m_entities.Add(entity);
        }
        // The count is decremented even when loading fails, so a failed load still frees its slot.
        loadingCount--;
        
        // Each CreateCharacter call raises loadingCount again, so this loop refills only the freed
        // slots; with 5 requests, 3 load at first and each completion starts one of the 2 waiting.
        while (loadWaitQueue.Count > 0 && loadingCount < LOADING_THREAD_LIMIT)
        {
            CreateCharacter(loadWaitQueue.Dequeue());
        }
    }

    /// <summary>
    /// Adds the animation events, then the behaviour tree, then the entity. The tree must exist
    /// before StartProgress runs, because StartProgress reads it with GetComponent.
    /// </summary>
    CityVisualEntity Buildup(GameObject obj, SetupParam param)
    {
        obj.transform.position = INIT_TROOP_VISUAL_POS;
        obj.transform.rotation = Quaternion.identity;
        obj.transform.parent = transform;
        obj.name = j.StringTable.Get(77518) + param.tag;
        AddAnim(obj);
        AddBehavior(obj);

        return SetupEntity(obj, param);
    }

    void AddAnim(GameObject obj)
    {
        if (obj.GetComponent<SoldierAnimEvents>() == null)
        {
            var anim_event = obj.AddComponent<SoldierAnimEvents>();
        }
    }

    BehaviorDesigner.Runtime.BehaviorTree AddBehavior(GameObject obj)
    {
        var existed = obj.GetComponent<BehaviorDesigner.Runtime.BehaviorTree>();
        // A model that already has a tree keeps it, together with whatever external behaviour it
        // has.
        if (existed != null)
            return existed;

        var bt = obj.AddComponent<BehaviorDesigner.Runtime.BehaviorTree>();

        // The tree stays idle until CityVisualEntity.StartProgress enables it and fills in its
        // variables.
        bt.StartWhenEnabled = false;
        bt.ExternalBehavior = m_behavior;

        return bt;
    }

    CityVisualEntity SetupEntity(GameObject obj, SetupParam param)
    {
        var existed = obj.GetComponent<CityVisualEntity>();
        // An existing entity is returned unchanged, so its init_param is not replaced by this
        // request's settings.
        if (existed != null)
            return existed;

        var cpn = obj.AddComponent<CityVisualEntity>();

        cpn.init_param = param.entityParam;
        return cpn;
    }

    void Awake()
    {
        s_instance = this;
        Init();
    }

    void Init()
    {
        if (m_behavior == null)
        {
            m_behavior = Resources.Load<BehaviorDesigner.Runtime.ExternalBehavior>(j.StringTable.Get(77537));
        }
        m_entities = new List<CityVisualEntity>();
        // InitMgr creates the point registry that each point's Start adds to, so it has to run
        // before any point's Start; CityTroopVisualPoint.Reset also needs the registry to exist.
        CityTroopVisualPoint.InitMgr();
        CityTroopVisualCfg.Reset();
    }

    void VisualStart()
    {
        onVisualStart();
    }

    /// <summary>
    /// Only the first call clears old models and registries; later calls only broadcast
    /// onVisualStart again. A config already marked Created ignores that broadcast.
    /// </summary>
    public void NotifyManorEntry()
    {
        if (!m_inited)
        {
            Reset();
            m_inited = true;
        }

        VisualStart();
    }

    void Reset()
    {
        // Stops Cycle and any other coroutine on this component before the models are destroyed.
        StopAllCoroutines();

        if (m_entities != null)
        {
            foreach (var entity in m_entities)
            {
                if (entity != null)
                {
                    GameObject.DestroyImmediate(entity.gameObject);
                }
            }
            m_entities.Clear();
        }

        // Clears the claimed-hero list and the suggested-hero queue, then frees every point. New
        // spawns therefore start from a clean hero choice and empty points.
        CityTroopVisualCfg.Reset();
        CityTroopVisualPoint.Reset();
        m_totalCount = CityTroopVisualCfg.TotalCount;
    }

    /// <summary>
    /// Each pass raises onVisualTick, then waits tick_time seconds, 0.1 by default; the loop runs
    /// until StopAllCoroutines stops it.
    /// </summary>
    IEnumerator Cycle()
    {
        while (true)
        {
            onVisualTick();
            yield return new WaitForSeconds(tick_time);
        }
    }

    public bool TaskHasProgress
    {
        get { return true; }
    }

    public float TaskProgress
    {
        get
        {
            if (m_totalCount <= 0) return 0;
            // Counts every request that is neither loading nor queued as done. Example: total 6, 2
            // loading and 1 queued gives (6 - 3) / 6 = 0.5. When nothing is pending it reports 1.
            return (float)(m_totalCount - (loadingCount + loadWaitQueue.Count)) / (float)m_totalCount;
        }
    }

    public string TaskDescription
    {
        get { return string.Empty; }
    }

    static void DefaultVisualTick()
    {

    }
}

/// <summary>
/// Scene marker that describes one troop to spawn: which kind of model to use, how long to wait,
/// its walking speed and the point tag it uses.
/// </summary>
public class CityTroopVisualCfg : MonoBehaviour, IDisableObfuscation
{
    public enum Type
    {
        PlayerHero,
        Special,
    }
    /// <summary>
    /// Hero ids already claimed by a config, so two configs never show the same hero until Reset
    /// clears the list.
    /// </summary>
    static List<string> s_playerHeroes = null;

    /// <summary>
    /// 该单位会在进入城堡后，持续多久才出现。
    /// </summary>
    public float delay = 3f;
    /// <summary>
    /// 该单位出现的先后次序。
    /// </summary>
    public int priority = 0;
    /// <summary>
    /// 该单位将会采用的类型。
    /// </summary>
    public Type cfg_type = Type.PlayerHero;
    /// <summary>
    /// 行走速度 单位1: 1秒移動1公尺
    /// </summary>
    public float move_spd;
    /// <summary>
    /// 在选择显示玩家武将的情况下无符合目标后使用的替代模型。
    /// </summary>
    public string speical_model;
    /// <summary>
    /// 使用的视觉点群组的Tag。
    /// </summary>
    public string tag_param;
    /// <summary>
    /// 用於這個挑選的武將需要屬 單位類型
    /// </summary>
    public UnitType unit_type;
    public static void Reset()
    {
        s_playerHeroes = new List<string>();
        s_suggestHeroQueue = null;
    }
    /// <summary>
    /// 登记武将。
    /// </summary>
    bool PlayerHeroRegister(string id)
    {
        if (s_playerHeroes.Contains(id))
        {
            return false;
        }
        s_playerHeroes.Add(id);
        return true;
    }

    enum CreateState
    {
        Idle,
        Pending,
        Created,
    }
    CreateState m_state;
    float m_startTime;

    void Awake()
    {
        // Every config that wakes raises the shared static count; Reset does not lower it.
        ++m_totalCount;
    }

    void OnEnable()
    {
        // The subscription lives only while the object is enabled, so a disabled config is skipped
        // by the start broadcast.
        CityTroopVisual.onVisualStart += OnStart;
    }

    void OnDisable()
    {
        CityTroopVisual.onVisualStart -= OnStart;
    }

    void OnStart()
    {
        if (gameObject == null || m_state == CreateState.Created)
        {
            return;
        }

        CreateCityTroop();
    }

    void ScheduleCreate()
    {
        CancelSchedule();
        // The wait grows 0.05 seconds per priority step: delay 3 with priority 4 creates the troop
        // after 3.2 seconds. Any earlier pending call is cancelled first.
        Invoke("CreateCityTroop", delay + priority * 0.05f);
    }

    void CancelSchedule()
    {
        if (IsInvoking("CreateCityTroop"))
        {
            CancelInvoke("CreateCityTroop");
        }
    }

    void CreateCityTroop()
    {
        // State goes straight to Created after a single request, so repeated start broadcasts or
        // scheduled calls never spawn a second model for this config.
        if (m_state == CreateState.Created)
        {
            return;
        }

        CityTroopVisual.SetupParam param = new CityTroopVisual.SetupParam();
        param.tag = tag_param;
        param.entityParam = new CityVisualEntity.InitParam();
        param.entityParam.target_tag = tag_param;
        param.entityParam.move_speed = move_spd;

        switch (cfg_type)
        {
            case Type.PlayerHero:
                HeroMgr data = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;

                bool filter_hit = false;
                // Heroes are tried in suggested order. A hero is accepted if the player owns it,
                // its definition matches unit_type (UNIT_NONE accepts any type) and no other
                // config has claimed it. Example: with queue [A, B], and A already taken by an
                // earlier config, this config gets B.
                foreach (var id in GetSuggestQueue())
                {
                    Hero entry = data.GetHero(id, false);
                    if (entry == null)
                    {
                        continue;
                    }

                    HeroDef def = entry.Def;
                    // Short-circuit order matters: a hero is claimed only after it passes the
                    // existence and type checks, so a rejected hero stays free for another config.
                    if (def == null || (unit_type != UnitType.UNIT_NONE && def.type != unit_type) || !PlayerHeroRegister(def.id))
                    {
                        continue;
                    }

                    param.character = def.GetModel(entry.info.star);
                    CityTroopVisual.Instance.CreateCharacter(param);
                    filter_hit = true;
                    break;
                }

                // With no owned, matching and unclaimed hero, the config falls back to the special
                // model.
                if (!filter_hit)
                {
                    param.character = speical_model;
                    CityTroopVisual.Instance.CreateCharacter(param);
                }
                break;

            case Type.Special:
                param.character = speical_model;
                CityTroopVisual.Instance.CreateCharacter(param);
                break;
        }

        m_state = CreateState.Created;
    }



    #region 角色来源过滤假说
    /// <summary>
    /// 依次出场角色队列。
    /// 以取代角色过场系统内有关默认出场角色的设定。
    /// </summary>
    static List<string> s_suggestHeroQueue;
    /// <summary>
    /// 角色来源过滤器。
    /// 以决定建议出场的角色队列。
    /// </summary>
    static IList<string> GetSuggestQueue()
    {
        // Built once after each Reset from a copy of the local player's defend team; a null or
        // empty team leaves the list empty, so every PlayerHero config falls back to the special
        // model.
        if (s_suggestHeroQueue == null)
        {
            var heroMgr = PlayerMgr.Instance.GetLocalPlayer().HeroMgr;

            s_suggestHeroQueue = new List<string>();
            List<string> playerDefendTeam = PlayerMgr.Instance.GetLocalPlayer().GetDefendTeam();

            if (playerDefendTeam != null && playerDefendTeam.Count > 0)
            {
                s_suggestHeroQueue.AddRange(playerDefendTeam);
            }
        }
        return s_suggestHeroQueue;
    }
    #endregion

    #region 统计总数
    static int m_totalCount = 0;
    /// <summary>
    /// 该单位将会产生的总数。
    /// </summary>
    public static int TotalCount
    {
        get { return m_totalCount; }
    }
    #endregion
}

/// <summary>
/// Marker for a standing point; markers with the same tag form a group, and neighbors lists the
/// points a model can move on to.
/// </summary>
public class CityTroopVisualPoint : MonoBehaviour
{
    protected const float VISUAL_POINT_SIZE = 0.5f;
    protected const float VISUAL_DIR_SIZE = 0.7f;

    /// <summary>
    /// 视觉点tag，用于将视觉点整合成群体引用。
    /// </summary>
    public string point_tag = string.Empty;

    /// <summary>
    /// 路点。
    /// </summary>
    public CityTroopVisualPoint[] neighbors;

    /// <summary>
    /// The object standing on this point; a point counts as free while this is null.
    /// </summary>
    protected GameObject m_occupy;

    /// <summary>
    /// Points by tag. Unity's null check skips destroyed points during Reset.
    /// </summary>
    static Dictionary<string, List<CityTroopVisualPoint>> s_list;
    public static void InitMgr()
    {
        s_list = new Dictionary<string, List<CityTroopVisualPoint>>();
    }
    public static void Reset()
    {
        foreach (var points in s_list.Values)
        {
            foreach(var point in points)
            {
                if(null == point)
                {
                    continue;
                }
                // Reset only frees the points; they stay registered.
                point.SetOccupy(null);
            }
        }
    }
    static void Register(string tag, CityTroopVisualPoint point)
    {
        // A null tag is stored under the empty string.
        if (string.IsNullOrEmpty(tag))
        {
            tag = string.Empty;
        }

        if (!s_list.ContainsKey(tag))
        {
            s_list[tag] = new List<CityTroopVisualPoint>();
        }

        s_list[tag].Add(point);
    }
    public static Transform GetFilterFreePoint(string tag)
    {
        if (!s_list.ContainsKey(tag))
        {
            return null;
        }

        // Returns the first free point in registration order without claiming it; the caller has
        // to mark it occupied.
        foreach (CityTroopVisualPoint point in s_list[tag])
        {
            if (!point.Occupy)
            {
                return point.transform;
            }
        }

        return null;
    }

    public bool Occupy
    {
        get
        {
            return m_occupy != null;
        }
    }

    public virtual void SetOccupy(GameObject owner)
    {
        m_occupy = owner;
    }

    void Start()
    {
        Register(point_tag, this);
    }


    void OnDrawGizmos()
    {
        Gizmos.color = Color.green;
        // Green shows the facing direction (0.7 units) and a 0.5-unit box; black links to the
        // occupant; blue links to each neighbour.
        Gizmos.DrawLine(transform.position, transform.position + transform.rotation * Vector3.forward * VISUAL_DIR_SIZE);
        Gizmos.DrawWireCube(transform.position, Vector3.one * VISUAL_POINT_SIZE);

        if (Occupy)
        {
            Gizmos.color = Color.black;
            Gizmos.DrawLine(transform.position, m_occupy.transform.position);
        }

        Gizmos.color = Color.blue;
        if (neighbors != null)
        {
            foreach (CityTroopVisualPoint item in neighbors)
            {
                if (item == null)
                {
                    continue;
                }
                else
                {
                    Gizmos.DrawLine(transform.position, item.transform.position);
                }
            }
        }
    }
}
