/*
 * Makes the button name double as the UI id. ScriptAwake stores the name, registers the button
 * with ButtonMgr, then lets the base class register it as UI too. ScriptSetup attaches and
 * initialises the component at runtime.
 */
using UnityEngine;

public class GameButton : GameBasicUI, IDisableObfuscation
{
	public string button = string.Empty;

	private string m_option = string.Empty;

	public static void ScriptSetup(GameObject obj, string button)
	{
		if (!(obj == null) && !string.IsNullOrEmpty(button))
		{
			// AddMissingComponent reuses a GameButton already on obj. When the component is newly
			// added, it starts with an empty name, so the explicit ScriptAwake call below does the
			// registration.
			GameButton gameButton = NGUITools.AddMissingComponent<GameButton>(obj);
			gameButton.ScriptAwake(button);
		}
		else
		{
			Debug.LogWarning("GameButton: init invaild target.");
		}
	}

	public string Option
	{
		get
		{
			return m_option;
		}
		set
		{
			m_option = value;
		}
	}

	public override void ScriptAwake(string but)
	{
		if (!string.IsNullOrEmpty(but))
		{
			button = but;
			ButtonMgr.Instance.RegisterButton(this);
			base.ScriptAwake(button);
		}
	}

	protected virtual void Awake()
	{
		ScriptAwake(button);
	}

	protected virtual void OnClick()
	{
	}
}
