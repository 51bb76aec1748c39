/*
 * Debug component that takes BattleHistoryMgr as its PvP history provider at Start. It also has a
 * handler that logs when the history list update completes.
 */
using System.Collections.Generic;
using UnityEngine;

public class DebugManorUI : MonoBehaviour
{
	private IPvpHistoryInfoProvider m_pvpInfoProvider = null;

	private float m_buttonWidth = 80.0f;
	private float m_buttonHeight = 20.0f;
	private float m_buttonHSpacing = 10.0f;
	private float m_buttonVSpacing = 5.0f;
	private float m_buttonVMargin = 40.0f;
	private float m_labelWidth  = 60.0f;
	private float m_textBoxWidth = 120.0f;
	
	private string m_idString = string.Empty;
	
	private void Start()
	{
		// Before Start runs, the provider is null, so the handler below would throw if it were
		// invoked earlier.
		m_pvpInfoProvider = BattleHistoryMgr.Instance;
	}
	
	private void Update()
	{
	}
	
	private void HandleListUpdateCallback()
	{
		Debug.Log ( "********* Received PvP Battle List Update ***********");
		// The handler unsubscribes itself, so each subscription logs only one update.
		m_pvpInfoProvider.onHistoryUpdateComplete -= this.HandleListUpdateCallback;
	}
	
	private void OnGUI()
	{
	}
}
