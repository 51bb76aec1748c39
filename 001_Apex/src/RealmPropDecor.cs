using UnityEngine;

/// <summary>
/// Inteface for use with indicator arrows (and potentially other decorations).
/// Used by gather/escort realms.
/// </summary>
public class RealmPropDecor : MonoBehaviour
{
	#region Unity events
	
	/// <summary>
	/// Raises the enable event.
	/// </summary>
	private void OnEnable()
	{
		// Add ourselves as a decor object
		RealmPropMgr.Instance.AddRealmDecor(this);
	}

	#endregion
}
