/*
 * Plain data holders. The timed class carries a group ID and new speed as the event payload, and
 * the list entry holds only an ID.
 */
#region Time Group Control

public class LORBEVEL_InternalTimedClass
{
	public int GroupID;
	
	public float NewSpeed;
	

	public LORBEVEL_InternalTimedClass (int _GroupID, float _NewSpeed)
	{
		GroupID			= _GroupID;

		NewSpeed		= _NewSpeed;
	}
}

#endregion

#region Time Group Manager

public class LORBEVEL_InternalTimedList
{
	public int GroupID;
	

	public LORBEVEL_InternalTimedList (int _GroupID)
	{
		GroupID													= _GroupID;
	}
}

#endregion
