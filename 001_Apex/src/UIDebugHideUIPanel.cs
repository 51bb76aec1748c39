using UnityEngine;

public class UIDebugHideUIPanel : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	/// <summary>
	/// Turns the main UI back on through GameUI.
	/// </summary>
	public void ShowMainUI()
	{
		
		GameUI.ChangeUIStatus(true);
	}
}
