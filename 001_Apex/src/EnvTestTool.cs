/*
 * Draws a column of IMGUI toggle buttons for the terrain from TerrainConverter, for each non-null
 * entry in objects, for the global shader LOD and for scene fog. A running row index places each
 * button ROW_HEIGHT pixels below the previous one, starting at MARGIN. Text is bright when the
 * item is on and faded when it is off.
 */
using UnityEngine;

public class EnvTestTool : MonoBehaviour
{
	const int	MARGIN = 10;
	const int	ROW_HEIGHT = 40;
	const int	BUTTON_WIDTH = 100;
	const int	BUTTON_HEIGHT = 35;

	public GameObject[] objects;

	GUIStyle	styleActive = null;
	GUIStyle	styleInactive = null;

	void OnGUI()
	{
		InitStyles();

		int row = 0;

		// Terrain
		GameObject obj = TerrainConverter.Terrain;
		if (obj != null)
		{
			// Row n sits at y = 10 + 40n, so the 35-pixel-high buttons leave a 5-pixel gap between
			// rows.
			Rect rect = new Rect(MARGIN, MARGIN + row * ROW_HEIGHT, BUTTON_WIDTH, BUTTON_HEIGHT);
			string label = obj.name;
			// The colour follows activeInHierarchy but the click flips activeSelf, so an object
			// under an inactive parent shows faded even while its own flag is set.
			GUIStyle style = (obj.activeInHierarchy ? styleActive : styleInactive);
			if (GUI.Button(rect, label, style))
			{
				obj.SetActive(!obj.activeSelf);
			}
		}
		// The terrain row is counted even when there is no terrain, which leaves an empty slot at
		// the top.
		row++;

		for (int i = 0; i < objects.Length; i++)
		{
			GameObject item = objects[i];
			if (item == null)
			{
				continue;
			}

			Rect rect = new Rect(MARGIN, MARGIN + row * ROW_HEIGHT, BUTTON_WIDTH, BUTTON_HEIGHT);
			string		label = item.name;
			GUIStyle	style = (item.activeInHierarchy ? styleActive : styleInactive);
			if (GUI.Button(rect, label, style))
			{
				item.SetActive(!item.activeSelf);
			}
			row++;
		}

		// ShaderLOD
		if (GUI.Button(new Rect(MARGIN, MARGIN + row * ROW_HEIGHT, BUTTON_WIDTH, BUTTON_HEIGHT), "LOD=" + Shader.globalMaximumLOD, styleActive))
		{
			// A click sets the limit to 100 (the BUTTON_WIDTH value) from any other value, and
			// sets it back to 300 when it is already 100.
			if (Shader.globalMaximumLOD != BUTTON_WIDTH)
			{
				Shader.globalMaximumLOD = BUTTON_WIDTH;
			}
			else
			{
				Shader.globalMaximumLOD = 300;
			}
		}
		row++;

		// FOG
		{
			Rect rect = new Rect(MARGIN, MARGIN + row * ROW_HEIGHT, BUTTON_WIDTH, BUTTON_HEIGHT);
			string label = "FOG";
			GUIStyle style = (RenderSettings.fog ? styleActive : styleInactive);
			if (GUI.Button(rect, label, style))
			{
				RenderSettings.fog = !RenderSettings.fog;
			}
			row++;
		}
	}

	/// <summary>
	/// The styles are built lazily inside OnGUI from GUI.skin. The inactive style differs only in
	/// its text alpha of 0.25.
	/// </summary>
	private void InitStyles()
	{
		if (null == styleActive)
		{
			styleActive = new GUIStyle(GUI.skin.button);
			styleActive.normal.textColor = Color.white;
			styleActive.fontSize = 16;
		}
		if (null == styleInactive)
		{
			styleInactive = new GUIStyle(GUI.skin.button);
			Color color = Color.white;
			color.a = 0.25f;
			styleInactive.normal.textColor = color;
			styleInactive.fontSize = 16;
		}
	}
}
