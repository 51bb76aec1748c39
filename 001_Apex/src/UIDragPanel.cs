using UnityEngine;

public abstract class UIDragPanel : MonoBehaviour
{
	/// <summary>
	/// The degree that the UI dragged
	/// </summary>
	public int degrees = 360;

	/// <summary>
	/// this is not exactly the width of UIWidget, just a valid width
	/// While you drag half of this width, the UI will turn a circle
	/// </summary>
	private float m_validWidth = 1000f;
	// Use this for initialization
	void  Awake()
	{
		UIWidget widget = GetComponent<UIWidget>();
		if (widget != null)
		{
			// Width in screen pixels. Dragging this far turns the UI by degrees, e.g. 360 over
			// 1000 px gives 0.36 degrees per pixel.
			m_validWidth = widget.width / UIRoot.GetPixelSizeAdjustment(widget.gameObject);
		}
	}

	private void OnDrag(Vector2 delta)
	{
		float deltaDegree = (float)degrees * delta.x / m_validWidth;
		DoDragLogic(deltaDegree);
	}

	protected abstract  void DoDragLogic(float deltaDegree);
}
