using UnityEngine;

/// <summary>
/// Purpose of realm prop.
/// </summary>
public class RealmProp : MonoBehaviour
{
	#region Variables

	/// <summary>
	/// The animator.
	/// </summary>
	private Animator myAnimator;

	/// <summary>
	/// The advance parameter.
	/// </summary>
	private readonly string k_Advance = "Advance";

	/// <summary>
	/// The continuous parameter.
	/// </summary>
	private readonly string k_Continuous = "Continuous";

	/// <summary>
	/// The reset parameter.
	/// </summary>
	private readonly string k_Reset = "Reset";

	#endregion

	#region Initialization

	/// <summary>
	/// Awakes this instance.
	/// </summary>
	private void Awake()
	{
		myAnimator = GetComponentInChildren<Animator>();
	}

	/// <summary>
	/// Called when enabled.
	/// </summary>
	private void OnEnable()
	{
		Reset();

		// Add ourselves as a prop object
		RealmPropMgr.Instance.AddRealmProp(this);
	}

	#endregion

	#region Control

	/// <summary>
	/// Advances the prop.
	/// </summary>
	public void AdvanceProp()
	{
		if (myAnimator != null)
		{
			myAnimator.SetTrigger(k_Advance);
		}
	}

	/// <summary>
	/// Sets the prop to play continuously.
	/// </summary>
	public void ContinousProp(bool continuous)
	{
		if (myAnimator != null)
		{
			myAnimator.SetBool(k_Continuous, continuous);
		}
	}

	/// <summary>
	/// Resets the prop.
	/// </summary>
	public void Reset()
	{
		if (myAnimator != null)
		{
			myAnimator.SetBool(k_Continuous, false);
			myAnimator.SetTrigger(k_Reset);
		}
	}

	#endregion
}
