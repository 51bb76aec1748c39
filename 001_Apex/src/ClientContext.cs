/*
 * Keeps a navigation stack of context nodes and drives every screen or game-mode change through
 * it. Init fills a table from each ContextNodeType to a node object built once. SwitchTo resets
 * the stack, and SwitchIn pushes a type with its parameter table and then calls that node.
 * SwitchOut or SwitchOutParam pops back and calls SwitchIn again on whichever node is then on top.
 * Two parallel lists hold the types and their tables. A short queue of recent switch messages is
 * dumped to the error log whenever unwinding fails and the client falls back to Manor.
 */
using System.Collections.Generic;
using UnityEngine;

public class ClientContext : MonoBehaviour
{
    /// <summary>
    /// Holds at most this many recent switch messages; the eleventh enqueue drops the oldest, so
    /// after twelve messages only the last ten remain.
    /// </summary>
    const int LOG_LIMIT = 10;
    static ClientContext s_instance;

    /// <summary>
    /// Parallel to m_modeStatkParam: entry i of one belongs to entry i of the other, so every push,
    /// pop and clear below touches both lists.
    /// </summary>
    List<ContextNodeType> m_modeStack;
    List<System.Collections.IDictionary> m_modeStatkParam;
    Queue<string> m_logQue;
    /// <summary>
    /// One node per type, created once in Init and reused, so fields a node stores during SwitchIn
    /// persist across later switches.
    /// </summary>
    Dictionary<ContextNodeType, IClientContextNode> m_nodes;

    public static ClientContext Instance
    {
        get
        {
            // Created on first access as a component on a new GameObject and kept across scene
            // loads. Init is not called here, so it must run before any switch, because the lists
            // and the table stay null until then.
            if (s_instance == null)
            {
                s_instance = new GameObject(typeof(ClientContext).Name).AddComponent<ClientContext>();
                DontDestroyOnLoad(s_instance);
            }
            return s_instance;
        }
    }
    /// <summary>
    /// The three overloads share a name: this one only records text, the next pushes the stack and
    /// the parameterless one pops it.
    /// </summary>
    void LogStatck(string msg)
    {
        m_logQue.Enqueue(msg);
        if (m_logQue.Count > LOG_LIMIT) m_logQue.Dequeue();
    }
    /// <summary>
    /// Pushes a type together with the same table object that is passed to the node, so removals a
    /// node later makes on that table also change what SwitchOut replays.
    /// </summary>
    void LogStatck(ContextNodeType cnt, System.Collections.IDictionary param)
    {
        m_modeStack.Add(cnt);
        m_modeStatkParam.Add(param);
        Debug.Log("Switch In " + cnt);
    }
    /// <summary>
    /// Pops the top type and its table; the stack must not be empty when this is called.
    /// </summary>
    void LogStatck()
    {
        Debug.Log("Switch Out " + m_modeStack[m_modeStack.Count - 1]);
        m_modeStack.RemoveAt(m_modeStack.Count - 1);
        m_modeStatkParam.RemoveAt(m_modeStatkParam.Count - 1);
    }
    void ClearStack()
    {
        m_modeStack.Clear();
        m_modeStatkParam.Clear();
    }

    /// <summary>
    /// Returns None on an empty stack, which the unwinding loop in ErrRecord uses as its stop
    /// signal.
    /// </summary>
    public ContextNodeType GetStackTopType()
    {
        if (m_modeStack.Count > 0)
            return m_modeStack[m_modeStack.Count - 1];
        else
            return ContextNodeType.None;
    }

    /// <summary>
    /// Assigning through the indexer means a repeated key replaces the earlier node. ThreadHeader
    /// and None get no node here.
    /// </summary>
    public void Init()
    {
        m_nodes = new Dictionary<ContextNodeType, IClientContextNode>();
        m_modeStack = new List<ContextNodeType>();
        m_modeStatkParam = new List<System.Collections.IDictionary>();
        m_logQue = new Queue<string>();

        //---------- SET WHICH GAMEMODE CALL WHEN EACH STATE INSTANCE BIND ----------
        //---------- SET WHICH TYPE CALL WHICH GAMEMODEPROCESS ----------
        // 領地
        {
            m_nodes[ContextNodeType.Manor] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("Manor"); 
        }

        // 英雄神庙
        {
            m_nodes[ContextNodeType.HeroTemple] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("Hero");
            m_nodes[ContextNodeType.HeroTempleSelect] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("HeroTempleSelect");
        }

        // 军团
        {
            m_nodes[ContextNodeType.AllianceMain] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("AllianceMain");
            m_nodes[ContextNodeType.AllianceJoin] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("AllianceJoin");
        }

        {
            m_nodes[ContextNodeType.ItemManage] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("ItemManage");
        }

        // pvp
        {
            m_nodes[ContextNodeType.PvpSetup] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("PvpSetup");
            m_nodes[ContextNodeType.PvpHistory] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("PvpHistory");
            m_nodes[ContextNodeType.PvpEditTeam] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("PvpEditTeam");
            m_nodes[ContextNodeType.PvpDefTeam] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("PvpDefTeam");
            m_nodes[ContextNodeType.DefendTestEditTeam] = ContextNodeScreen.Builder.SetScreen("DefendTestEditTeam");
        }

        // campaign map
        {
            // Only Campaign turns world on; CampaignNode and CampaignEditTeam keep the default of
            // off.
            m_nodes[ContextNodeType.Campaign] = ContextNodeCampaign.Builder.SetWorld(true).SetScreen("BattlePveSetup");
            m_nodes[ContextNodeType.AllianceRaidsMap] = ContextNodeCampaign.Builder.SetWorld(false).SetScreen("AllianceRaidsMap");
            m_nodes[ContextNodeType.CampaignRegion] = ContextNodeCampaign.Builder.SetWorld(false).SetScreen("BattlePveSetup");
            m_nodes[ContextNodeType.CampaignNode] = ContextNodeCampaign.Builder.SetScreen("BattlePveSelCount");
            m_nodes[ContextNodeType.CampaignEditTeam] = ContextNodeCampaign.Builder.SetScreen("BattlePveEditTeam");
        }

        // crusader
        {
            m_nodes[ContextNodeType.Crusader] = ContextNodeCrusader.Builder.SetScreen("BattleTocSetup");
        }

        // rol
        {
            m_nodes[ContextNodeType.RolList] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_MANOR).SetScreen("RolCityEntrances");
            m_nodes[ContextNodeType.RolSetup] = ContextNodeScreen.Builder.SetScreen("RolCity");
            m_nodes[ContextNodeType.RolEditTeam] = ContextNodeScreen.Builder.SetScreen("");
        }

        // DefendDeploy
        {
            m_nodes[ContextNodeType.DefendDeploy] = ContextNodeDefendDeploy.Builder;
        }

        // Battle
        {
            // Battle sets only a mode, so its screen stays empty and ContextUI skips the screen
            // switch.
            m_nodes[ContextNodeType.Battle] = ContextNodeCommon.Builder.SetMode(net.velmevel.proto.GameMode.GAMEMODE_BATTLE);
        }

        // emporium
        {
            m_nodes[ContextNodeType.Emporium] = ContextNodeScreen.Builder.SetScreen("Emporium");
        }

        // store
        {
            m_nodes[ContextNodeType.Store] = ContextNodeScreen.Builder.SetScreen("Store");
        }

        // 公告訊息
        {
            m_nodes[ContextNodeType.Mail] = ContextNodeScreen.Builder.SetScreen("Mail");
        }

        // 任务
        {
            m_nodes[ContextNodeType.Quest] = ContextNodeScreen.Builder.SetScreen("Quest");
        }

        // 宝箱
        {
            m_nodes[ContextNodeType.ChestRoom] = ContextNodeScreen.Builder.SetScreen("Chest");
        }

        // 个人中心
        {
            m_nodes[ContextNodeType.PlayerCenter] = ContextNodeScreen.Builder.SetScreen("PlayerCenter");
        }

        // 签到
        {
            m_nodes[ContextNodeType.DailyLogin] = ContextNodeScreen.Builder.SetScreen("DailyReward");
        }
    }

    /// <summary>
    /// Drops the whole history first, so afterwards the stack holds only trigger, preceded by a
    /// ThreadHeader when IsThread is true.
    /// </summary>
    public void SwitchTo(ContextNodeType trigger, params object[] args)
    {
        ClearStack();
        SwitchIn(trigger, args);
        LogStatck("SwitchTo " + trigger);
    }
    public bool IsNodeAbove(ContextNodeType type)
    {
        // True when type appears anywhere in the stack, including the top.
        return m_modeStack.Contains(type);
    }
    public void SwitchIn(ContextNodeType trigger, params object[] args)
    {
        // An undefined type logs an error and returns before any push, leaving the stack
        // unchanged.
        if (!m_nodes.ContainsKey(trigger))
        {
            Debug.LogError("SwitchIn Node Error " + trigger + " was Undefine!!!");
            return;
        }
        var param = Params(args);
        // IsThread true pushes a ThreadHeader marker first, so a later SwitchOut unwinds only to
        // this point.
        if (param.Contains(CommonParam.IsThread))
        {
            // The cast requires a bool value; false adds no marker.
            if ((bool)param[CommonParam.IsThread]) LogStatck(ContextNodeType.ThreadHeader, param);
        }
        // Pushed before the node runs, so GetStackTopType already returns trigger during the
        // node's SwitchIn.
        LogStatck(trigger, param);

        m_nodes[trigger].SwitchIn(param);
        LogStatck("after SwitchIn " + trigger);
    }
    /// <summary>
    /// Builds one message from every queued line, each followed by a newline, and empties the queue
    /// so the next dump starts fresh.
    /// </summary>
    void ErrRecord(string msg)
    {
        string errlog = string.Empty;
        while (m_logQue.Count > 0)
        {
            errlog = errlog + m_logQue.Dequeue() + '\n';
        }
        Debug.LogError(msg + " record:\n" + errlog);
    }
    /// <summary>
    /// Pops the stack for both SwitchOut and SwitchOutParam, then re-enters the node left on top.
    /// Each of its three failure paths dumps the log and resets to Manor through SwitchTo.
    /// </summary>
    void ErrRecord(ContextNodeType target, System.Collections.IDictionary param)
    {
        // ErrCase 1.
        if (m_modeStack.Count < 1)
        {
            ErrRecord("Mode Stack Empty!");
            SwitchTo(ContextNodeType.Manor);
            return;
        }

        // switch 至上一個type
        if (target != ContextNodeType.None)
        {
            // Pops until target is on top, the stack is empty, or a ThreadHeader is reached; that
            // marker is popped too and the loop stops, even if target lies below it. With [Manor,
            // ThreadHeader, Campaign, CampaignNode] and target Campaign, only CampaignNode is
            // popped. With target Manor three entries go and Manor is re-entered, and target Store
            // ends the same way because the marker stops the search.
            while (true)
            {
                ContextNodeType topType = GetStackTopType();
                if (topType == target || topType == ContextNodeType.None) break;
                if (topType == ContextNodeType.ThreadHeader) { LogStatck(); break; };
                LogStatck();
            }
            // ErrCase 2.
            if (GetStackTopType() == ContextNodeType.None)
            {
                ErrRecord("Switch Top to Type = " + target);
                SwitchTo(ContextNodeType.Manor);
                return;
            }
        }
        else // SwitchOut default 至上一個type
        {
            // Pops one entry and, if that exposes a thread marker, the marker too, so [Manor,
            // ThreadHeader, Campaign] returns to Manor.
            LogStatck();
            if (GetStackTopType() == ContextNodeType.ThreadHeader) LogStatck();
        }

        // ErrCase 3.
        if (m_modeStack.Count < 1)
        {
            ErrRecord("Mode Stack Switch Lost!");
            SwitchTo(ContextNodeType.Manor);
            return;
        }
        int stackTopIndex = m_modeStack.Count - 1;
        ContextNodeType newStackTop = m_modeStack[stackTopIndex];
        // A caller's table replaces the stored one for this call only; the stack entry keeps its
        // original table, and the top is not pushed again.
        System.Collections.IDictionary newParams = param != null ? param : m_modeStatkParam[stackTopIndex];
        m_nodes[newStackTop].SwitchIn(newParams);
    }

    public void SwitchOut(ContextNodeType trigger = ContextNodeType.None)
    {
        ErrRecord(trigger, null);

        // With no trigger, the logged type is the new top after unwinding, not the node that was
        // left.
        var switchtype = trigger == ContextNodeType.None ? GetStackTopType() : trigger;
        LogStatck("after SwitchOut " + switchtype);
    }

    public void SwitchOutParam(params object[] replaceParam)
    {
        var param = Params(replaceParam);
        // Key "Type" must hold a ContextNodeType; the whole table, including that entry, becomes
        // the re-entered node's parameters.
        ContextNodeType type = param.Contains("Type") ? (ContextNodeType)param["Type"] : ContextNodeType.None;
        ErrRecord(type, param);

        var swType = type == ContextNodeType.None ? GetStackTopType() : type;
        LogStatck("after SwitchOut " + swType);
    }

    /// <summary>
    /// Turns alternating key/value arguments into a Hashtable. ("WarId", 3, "Refresh", true) gives
    /// two entries, while an odd count such as ("WarId", 3, "Refresh") yields an empty table.
    /// Hashtable.Add throws on a repeated or null key.
    /// </summary>
    System.Collections.IDictionary Params(params object[] args)
    {
        System.Collections.Hashtable table = new System.Collections.Hashtable(args.Length / 2);
        if (args.Length % 2 == 0)
        {
            for (int i = 0; i < args.Length - 1; i += 2)
            {
                table.Add(args[i], args[i + 1]);
            }
            return table;
        }
        else
        {
            return table;
        }
    }
}
