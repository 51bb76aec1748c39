/// <summary>
/// The ids one army hands out for its payloads and buffs. An id packs the army id, a running
/// count and the id type, so the type can be read back from the id alone and no two armies share
/// an id.
/// </summary>
public class AbilityIdSet
{
	private const int k_typeBits = 4;
	private const int k_countBits = 16;
	private const int k_typeMask = (1 << k_typeBits) - 1;
	private const int k_countMask = (1 << k_countBits) - 1;

	private readonly int m_ownerId;

	private int m_count;

	public AbilityIdSet(ICombatObject owner)
	{
		m_ownerId = owner.ICO_Id;
	}

	/// <summary>
	/// Each call gives a new id of the type; after 65535 ids the count starts over at 1.
	/// </summary>
	public int GetId(int type)
	{
		m_count = (m_count & k_countMask) + 1;
		if (m_count > k_countMask)
		{
			m_count = 1;
		}
		return (m_ownerId << (k_typeBits + k_countBits)) | (m_count << k_typeBits) | (type & k_typeMask);
	}

	/// <summary>
	/// A new id of the type that the given id has.
	/// </summary>
	public int GetIdOfSameType(int id)
	{
		return GetId(GetTypeFromId(id));
	}

	public static int GetTypeFromId(int id)
	{
		return id & k_typeMask;
	}
}
