/*
 * Issues ability ids for each army by delegating to an AbilityIdSet. The set is created on first
 * request and keyed by the army's ICO_Id. Ids carry one of three type codes: 1 for commander, 2
 * for soldier and 3 for dummy. The static checks read the code back through
 * AbilityIdSet.GetTypeFromId to classify any id.
 */
using System.Collections.Generic;
using UnityEngine;

public class AbilityPayloadIdMgr
{
    private Dictionary<int, AbilityIdSet> m_ids;
    /// <summary>
    /// Type codes handed to AbilityIdSet; the Is*Id checks compare against these same constants.
    /// </summary>
    static readonly private int PROJ_ID_COMMANDER_TYPE = 1;
    static readonly private int PROJ_ID_SOLDIER_TYPE = 2;
    static readonly private int PROJ_ID_DUMMY_TYPE = 3;
    public AbilityPayloadIdMgr()
    {
        m_ids = new Dictionary<int, AbilityIdSet>();
    }
    /// <summary>
    /// Drops every set; the next request for any army creates a new one.
    /// </summary>
    public void Reset()
    {
        m_ids.Clear();
    }

    public int GetCommanderId(ICombatObject owner)
    {
        return this.GetIdSet(owner).GetId(PROJ_ID_COMMANDER_TYPE);
    }

    public int GetSoldierId(ICombatObject owner)
    {
        return this.GetIdSet(owner).GetId(PROJ_ID_SOLDIER_TYPE);
    }

    public int GetDummyId(ICombatObject owner)
    {
        return this.GetIdSet(owner).GetId(PROJ_ID_DUMMY_TYPE);
    }

    /// <summary>
    /// The type choice is left to the army's set, based on the id passed in.
    /// </summary>
    public int GetIdOfSameType(ICombatObject owner, int inId)
    {
        return this.GetIdSet(owner).GetIdOfSameType(inId);
    }

    /// <summary>
    /// Lazily creates the set for an army the first time it is asked for, then returns the stored
    /// set on later calls.
    /// </summary>
    private AbilityIdSet GetIdSet(ICombatObject army)
    {
        if (!m_ids.ContainsKey(army.ICO_Id))
        {
            this.m_ids.Add(army.ICO_Id, new AbilityIdSet(army));
        }

        return this.m_ids[army.ICO_Id];
    }

    /// <summary>
    /// Commander and soldier ids are executable; dummy ids, and ids with any other type code, are
    /// not.
    /// </summary>
    static public bool IsExecutable(int id)
    {
        if (IsCommanderId(id) || IsSoldierId(id))
        {
            return true;
        }

        return false;
    }

    static public bool IsCommanderId(int id)
    {
        return (AbilityIdSet.GetTypeFromId(id) == PROJ_ID_COMMANDER_TYPE);
    }

    static public bool IsSoldierId(int id)
    {
        return (AbilityIdSet.GetTypeFromId(id) == PROJ_ID_SOLDIER_TYPE);
    }

    static public bool IsDummyId(int id)
    {
        return (AbilityIdSet.GetTypeFromId(id) == PROJ_ID_DUMMY_TYPE);
    }

}
