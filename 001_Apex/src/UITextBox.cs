/*
 * Sets a label's text, then sizes and places a background sprite around it with m_borderPad
 * padding on each side. The label's x comes from half of Screen.width minus half the printed width
 * and the pad, and its y equals the printed height.
 */
using UnityEngine;

public class UITextBox : MonoBehaviour
{
	public UILabel m_text;

	public UISprite m_background;

	public Vector2 m_borderPad;

	public void SetText(string inValue)
	{
		this.m_text.text = inValue;
		Vector2 printedSize = this.m_text.printedSize;
		this.m_text.transform.localPosition = new Vector3(Screen.width / 2f - printedSize.x / 2f - this.m_borderPad.x, printedSize.y);
		// A printed size of 200x40 with a pad of (10, 5) gives a 220x50 background.
		this.m_background.width = Mathf.RoundToInt(printedSize.x + this.m_borderPad.x * 2f);
		this.m_background.height = Mathf.RoundToInt(printedSize.y + this.m_borderPad.y * 2f);
		Vector3 localPosition = this.m_text.transform.localPosition;
		this.m_background.transform.localPosition = new Vector3(localPosition.x - this.m_borderPad.x, localPosition.y, localPosition.z);
	}
}
