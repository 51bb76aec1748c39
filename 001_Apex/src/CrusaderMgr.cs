/*
 * Holds the crusader state received from the server in a lazily created singleton that persists
 * across scene loads, and raises onCrusaderUpdate whenever that state is replaced. The static Init
 * method loads round definitions from a spreadsheet, grouped by round number. GetRoundDef then
 * searches those groups by player level. As a client state, the class loads the crusader scene
 * asynchronously and hands the load result to LoadedSceneHandler.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;
// crusader data

public class CrusaderMgr : MonoBehaviour, IClientState
{
    private const string CRUSADER_URL = "TocDemoScene";

    private net.velmevel.proto.Crusader state;
    private static Dictionary<int, List<CrusaderRoundDef>> m_roundDefs;

    public event Action<bool, long> onCrusaderUpdate = delegate { };
    private static CrusaderMgr s_instance = null;

    public static CrusaderMgr Instance
    {
        get
        {
            if (s_instance == null)
            {
                // The first access creates the object, so reading Instance never returns null.
                s_instance = new GameObject("_CrusaderMgr").AddComponent<CrusaderMgr>();
            }
            return s_instance;
        }
    }

    void Awake()
    {
        DontDestroyOnLoad(this);
    }

    public Crusader State
    {
        get
        {
            return state;
        }
    }

    public void UpdateState(net.velmevel.proto.Crusader update, bool timeOut = false, long time = 0)
    {
        // The whole state is replaced, not merged, before listeners run.
        state = update;

        onCrusaderUpdate(timeOut, time);
    }

    public bool IsCrusaderEnable()
    {
        return CampaignMgr.Instance.CanDoCampaign(CampaignMgr.GetUniqueSpecialNodeName("crusader"));
    }

    public int CrusaderChapter { get { ResCampaignInfo info = CampaignMgr.GetResCampaignInfo("crusader", CampaignDifficulty.CampaignDifficultyNormal); return info != null ? info.chapter : 0; } }

    public bool CanCheckRound(int round)
    {
        if(State == null)
        {
            return false;
        }

        // Allows any round up to one past the current level: with level 3, round 4 passes and
        // round 5 fails.
        return round - state.level <= 1;
    }

    public static void Init()
    {
        // Must run before GetRoundDef, which reads this dictionary.
        m_roundDefs = new Dictionary<int, List<CrusaderRoundDef>>();
        Spreadsheet spreadsheet = new Spreadsheet("res/conf/tocrounddef");
        foreach (string c in spreadsheet.Categories)
        {
            int rowCount = spreadsheet.GetNumRows(c);
            for (int i = 0; i < rowCount; ++i)
            {
                CrusaderRoundDef def = new CrusaderRoundDef();
                def.Load(spreadsheet, c, i);

                if(!m_roundDefs.ContainsKey(def.round))
                {
                    m_roundDefs[def.round] = new List<CrusaderRoundDef>();
                }

                // Several rows may share a round; they are kept in spreadsheet order, one entry
                // per player-level band.
                m_roundDefs[def.round].Add(def);
            }
        }
    }

    public static CrusaderRoundDef GetRoundDef(int r, int playerLv)
    {
        if (!m_roundDefs.ContainsKey(r))
            return null;

        foreach (CrusaderRoundDef def in m_roundDefs[r])
        {
            // Bounds are inclusive and the first matching row wins, so overlapping bands resolve
            // to the earlier row.
            if (playerLv >= def.minLv && playerLv <= def.maxLv)
            {
                return def;
            }
        }
        return null;
    }

    #region Client State

    public string CrusaderUrl { get { return CRUSADER_URL; } }
    public void OnEnterState() { }
    public void OnExitState() { }

    public void Requeset(string customFlag = "")
    {
        if (Debug.isDebugBuild)
        {
            Debug.Log("Enter Crusader State");
        }

        // Only the default empty flag triggers a scene load; other flags do nothing.
        if (string.IsNullOrEmpty(customFlag)) // default
        {
            if (!LevelMgr.Instance.LoadLevelAsync(CrusaderUrl, LoadedSceneHandler, I2.Loc.ScriptLocalization.Get("MUD_LOADING_TITLE"), null))
            {
                Debug.LogWarning("Crusader : Load Level Error " + CrusaderUrl);
            }
        }
    }

    void LoadedSceneHandler(bool result)
    {
        if (result)
        {
            Debug.LogWarning("Crusader : Load Level Error");
        }
        else
        {
            CrusaderVisualMgr.Instance.Init();
        }
    }
    #endregion
}
