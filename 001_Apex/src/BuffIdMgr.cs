/*
 * Hands out buff ids from one AbilityIdSet per owner id; a set is created on the owner's first
 * request and all sets are dropped by Reset.
 */
using System.Collections.Generic;

/// <summary>
/// Generates buff ids per owner
/// </summary>
public class BuffIdMgr
{
    private Dictionary<int, AbilityIdSet> m_idSets = new Dictionary<int, AbilityIdSet>();

    /// <summary>
    /// Id type requested from the owner's set for buff ids.
    /// </summary>
    private static readonly int BUFF_ID_TYPE = 1;

	public void Reset() 
	{
        m_idSets.Clear();
    }

	public int GetId(ICombatObject owner) 
	{
		return GetIdSet(owner).GetId(BUFF_ID_TYPE); 
	}

    private AbilityIdSet GetIdSet(ICombatObject owner)
    {
        if (!m_idSets.ContainsKey(owner.ICO_Id))
        {
            m_idSets.Add(owner.ICO_Id, new AbilityIdSet(owner));
        }

        return m_idSets[owner.ICO_Id];
    }
}
