/*
 * Debug component whose only active behaviour is switching combat into replay mode at start when
 * m_replay is set; its other methods have empty bodies.
 */
using UnityEngine;

public class DebugCombatUI : MonoBehaviour
{
	public bool m_replay = false;
	public bool m_suppressButtons = false;
	private float m_buttonWidth = 40;
	private float m_buttonWidthBig = 90;
	private float m_buttonHeight = 20;
	private float m_buttonHSpacing = 10;
	private float m_buttonVSpacing = 5;
	private float m_buttonVMargin = 40;

	private void Start()
	{
		if (m_replay)
		{
			CombatMgr.Instance.DebugReplayMode = true;
		}
	}

	private void Update()
	{
	}

	private void OnGUI()
	{
	}

	public static void FullEnergy()
	{
	}

	public static void ForTheWin()
	{
	}

	public static void ForTheLoss()
	{
	}
}
