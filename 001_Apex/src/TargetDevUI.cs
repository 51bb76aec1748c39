/*
 * Debug panel that turns on the targeting debug hold when it starts and prints the time scale and
 * command time every frame. Its buttons halve or double Time.timeScale and release the hold.
 */
using UnityEngine;

public class TargetDevUI : MonoBehaviour {
	float m_buttonWidth = 40;
	float m_buttonWidthBig = 90;
	float m_buttonHeight = 18;
	float m_buttonHSpacing = 10;
	float m_buttonVSpacing = 2;
	float m_buttonVMargin = 30;

	void Start()
	{
		TargetMgr.Instance.DebugHold= true;
	}

	void Update()
	{
		string displayText = string.Format("Time Scale: {0}, Time {1}", Time.timeScale, CommandRunner.Instance.GetTime());
		DebugText.Instance.SetText2D(displayText, Color.white);
	}
	void OnGUI()
	{
		// The first row sits at y = 60, with minus at x = 10 and plus at x = 60. The release
		// button drops to y = 80 and widens to 90.
		Rect pos = new Rect(m_buttonHSpacing, 2*m_buttonVMargin, m_buttonWidthBig, m_buttonHeight);
		pos.width = m_buttonWidth;
		if( GUI.Button(pos, "-") )
		{
			float ts = Time.timeScale;
			// Nothing bounds the scale, so repeated presses go 1, 0.5, 0.25, and plus goes 1, 2,
			// 4.
			Time.timeScale = ts/2;
		}
		pos.x += m_buttonHSpacing + m_buttonWidth;
		if( GUI.Button(pos, "+") )
		{
			float ts = Time.timeScale;
			Time.timeScale = ts*2;
		}
		pos.x = m_buttonHSpacing;
		pos.y += m_buttonVSpacing + m_buttonHeight;

		pos.width = m_buttonWidthBig;
		if( GUI.Button(pos, "Release Hold" ))
		{
			TargetMgr.Instance.DebugHold = false;
		}
	}

	// Roll your own text shadow function
	void ShadowText( Rect inRect, string inText )
	{
		Rect shadowRect = new Rect(inRect);
		Color oldColor = GUI.color;
		GUI.color = new Color(0.0f, 0.0f, 0.0f);
		GUI.Label( shadowRect, inText);
		GUI.color = oldColor;
		shadowRect.x += 1;
		shadowRect.y += 1;
		GUI.Label( shadowRect, inText );
	}
}
