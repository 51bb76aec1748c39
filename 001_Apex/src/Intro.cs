/*
 * Draws an on-screen label, also in the editor, listing the add and delete keys and the number of
 * children under unitRoot.
 */
using UnityEngine;

[ExecuteInEditMode]
public class Intro : MonoBehaviour
{
	public Rect rect;
	public GUIStyle style;
	public Transform unitRoot;

	void OnGUI()
	{
		int unitCount = unitRoot == null ? 0 : unitRoot.childCount;

		GUI.Label(rect, "\"Space\": Add Unit\n"
		               + "\"Backspace\": Del Unit\n"
		               + "Unit Count: "+ unitCount, style);
	}
}
