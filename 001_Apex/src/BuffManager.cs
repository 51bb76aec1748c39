/*
 * Unity singleton that keeps the combat's buffs keyed by id and answers lookups by id, by target
 * and by stat. AddBuff only queues a buff in the pending list. RegisterBuff stores it, sets its FX
 * suppression and calls Execute, and it skips ids already stored. Reset clears stored and queued
 * buffs and the per-owner id sets when combat ends.
 */
using System.Collections.Generic;
using UnityEngine;

public class BuffManager : MonoBehaviour
{

    private static BuffManager m_instance = null;
    /// <summary>
    /// Creates a GameObject with this component on first access; AddComponent runs Awake, so the
    /// collections exist before Instance returns.
    /// </summary>
    public static BuffManager Instance
    {
        get
        {
            if (m_instance == null)
            {
                GameObject go = new GameObject(j.StringTable.Get(29573));
                m_instance = go.AddComponent<BuffManager>();
            }

            return m_instance;
        }
    }

    private List<Buff> m_pendingBuffs;

    private Dictionary<int, Buff> m_buffs;
    private IList<int> m_buffsToDelete;

    private BuffIdMgr m_idMgr;

    public void Init() { }

    void Awake()
    {
        m_pendingBuffs = new List<Buff>();
        m_buffs = new Dictionary<int, Buff>();
        m_buffsToDelete = new List<int>();

        m_idMgr = new BuffIdMgr();
    }

    void Start()
    {

    }

    /// <summary>
    /// Resets state of the BuffManager when Combat is completed.
    /// </summary>
    public void Reset()
    {
        m_buffs.Clear();
        m_pendingBuffs.Clear();

        m_idMgr.Reset();
    }

    public int GetId(ICombatObject owner) { return m_idMgr.GetId(owner); }

    public void AddBuff(Buff buff)
    {
        m_pendingBuffs.Add(buff);
    }

    #region Private

    private void RegisterBuff(Buff buff)
    {
        // A duplicate id is ignored, so the first buff stored under that id stays and the later
        // one is never executed.
        if (m_buffs.ContainsKey(buff.Id))
            return;

        buff.SupressFX = ShouldSupressFX(buff);

        m_buffs[buff.Id] = buff;
        buff.Execute();
    }
    #endregion

    #region Get Buffs
    public Buff GetBuff(int buffId)
    {
        if (m_buffs.ContainsKey(buffId))
            return m_buffs[buffId];

        return null;
    }

    public bool CheckBuffExist(int buffId)
    {
        return m_buffs.ContainsKey(buffId);
    }

    /// <summary>
    /// True while any buff of the stat is on the target.
    /// </summary>
    public bool CheckBuffExist(int targetId, net.velmevel.proto.AbilityBuffStat stat)
    {
        // Each call builds a new list through GetBuffsOnTarget, scanning every stored buff.
        foreach (Buff buff in GetBuffsOnTarget(targetId))
        {
            if (buff.BuffStatType == stat)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Gets all buffs and debuffs affecting a target
    /// </summary>
    public IList<Buff> GetBuffsOnTarget(int targetId)
    {
        IList<Buff> buffs = new List<Buff>();

        foreach (Buff buff in m_buffs.Values)
        {
            if (buff.TargetId == targetId)
                buffs.Add(buff);
        }
        return buffs;
    }
    #endregion

    #region SupressFX

    /// <summary>
    /// Returns false, so every registered buff shows its FX.
    /// </summary>
    private bool ShouldSupressFX(Buff buff)
    {
        return false;
    }

    #endregion
}
