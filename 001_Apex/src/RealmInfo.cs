using UnityEngine;
using net.velmevel.proto;

/// <summary>
/// Helper singleton for community data sheet loading/processing
/// </summary>
public class RealmInfo
{
	#region Singleton methods and variables

	/// <summary>
	/// Stores the singleton instance.
	/// </summary>
	private static RealmInfo s_instance = null;

	/// <summary>
	/// Gets the singleton instance.
	/// Creates the instance if it has not yet been created.
	/// </summary>
	public static RealmInfo Instance
	{
		get
		{
			if (s_instance == null)
			{
				s_instance = new RealmInfo();
			}
			return s_instance;
		}
	}
	#endregion
}
