/*
 * Keeps an NGUI widget anchored as a full-width horizontal band whose height is a fraction of the
 * screen width, and scales the object down as the screen gets wider. Start caches the widget, sets
 * its anchors to update only on start, and runs Update once. Update recomputes the scale and all
 * four anchor offsets only when the screen changes or a public setting differs from its cached
 * copy, then applies them with UpdateAnchors. OnDrawGizmos outlines the widget in the scene view.
 */
using UnityEngine;

[RequireComponent(typeof(UIWidget))]
[ExecuteInEditMode]
public class ScreenAdapter : MonoBehaviour
{
	public enum VerticalAlginMode
	{
		Top,
		Center,
		Bottom
	}

	/// <summary>
	/// Aspect ratios at which the horizontal margin reaches relativeHMarginMin (1.33, about 4:3)
	/// and relativeHMarginMax (1.78, about 16:9).
	/// </summary>
	private const float SCREEN_RATIO_MIN = 1.33f;

	private const float SCREEN_RATIO_MAX = 1.78f;

	public ScreenAdapter.VerticalAlginMode verticalAlign = ScreenAdapter.VerticalAlginMode.Center;

	public float relativeHeight = 0.56f;

	public float relativeHMarginMin;

	public float relativeHMarginMax;

	private UIWidget m_widget;

	/// <summary>
	/// Copies of the public settings from the last layout, compared in Update so nothing is
	/// recomputed when nothing changed.
	/// </summary>
	private float m_relativeHeight;

	private float m_relativeHMarginMin;

	private float m_relativeHMarginMax;

	private ScreenAdapter.VerticalAlginMode m_verticalAlign;

	private void Start()
	{
		this.m_widget = base.GetComponent<UIWidget>();
		if (this.m_widget != null)
		{
			// Update sets the anchors itself and calls UpdateAnchors, so NGUI is not left to
			// refresh them every frame.
			this.m_widget.updateAnchors = UIRect.AnchorUpdate.OnStart;
		}
		this.Update();
	}

	private void Update()
	{
		if (this.m_widget == null)
		{
			return;
		}
		UIWidget uIWidget = this.m_widget;
		bool screenChanged = UIUtility.UpdateScreen(base.gameObject);
		int screenHeight = UIUtility.ScreenHeight;
		int screenWidth = UIUtility.ScreenWidth;
		if (this.m_relativeHeight == this.relativeHeight && this.m_verticalAlign == this.verticalAlign && this.m_relativeHMarginMin == this.relativeHMarginMin && this.m_relativeHMarginMax == this.relativeHMarginMax && !screenChanged)
		{
			return;
		}
		this.m_relativeHeight = this.relativeHeight;
		this.m_verticalAlign = this.verticalAlign;
		this.m_relativeHMarginMin = this.relativeHMarginMin;
		this.m_relativeHMarginMax = this.relativeHMarginMax;
		float aspect = (float)Screen.width / (float)Screen.height;
		// t runs from 0 to 1 across the ratio range and is clamped outside it; an aspect of 1.555
		// gives t = 0.5.
		float t = Mathf.Clamp01((aspect - SCREEN_RATIO_MIN) / (SCREEN_RATIO_MAX - SCREEN_RATIO_MIN));
		float margin = Mathf.Lerp(this.relativeHMarginMin, this.relativeHMarginMax, t);
		// A margin of 0.25 gives a scale of 0.8, which is applied to the whole object.
		float scale = 1f / (margin + 1f);
		base.transform.localScale = new Vector3(scale, scale, scale);
		int bandHeight = Mathf.RoundToInt((float)screenWidth * this.relativeHeight);
		int scaledBandHeight = Mathf.RoundToInt((float)screenWidth * this.relativeHeight * scale);
		// Half the gap between the screen height and the scaled band; with a 1280x720 screen,
		// relativeHeight 0.56 and scale 1, the band is 717 and the offset is 1.5.
		float offset = ((float)screenHeight - (float)scaledBandHeight) * 0.5f;
		// Top keeps the offset as it is and Bottom negates it. Center zeroes it unless the band is
		// taller than the screen, and in that case the negative offset stays.
		if (this.verticalAlign == ScreenAdapter.VerticalAlginMode.Bottom)
		{
			offset = -offset;
		}
		else if (this.verticalAlign == ScreenAdapter.VerticalAlginMode.Center && offset >= 0f)
		{
			offset = 0f;
		}
		// Offsets are measured from the parent's center (relative 0.5); top and bottom use the
		// unscaled bandHeight, while the offset came from the scaled height.
		int top = Mathf.RoundToInt((float)bandHeight * 0.5f + offset);
		uIWidget.topAnchor.relative = 0.5f;
		uIWidget.topAnchor.absolute = top;
		uIWidget.bottomAnchor.relative = 0.5f;
		uIWidget.bottomAnchor.absolute = top - bandHeight;
		// Left and right span exactly screenWidth, centered on the parent.
		int left = Mathf.RoundToInt(-((float)screenWidth * 0.5f));
		uIWidget.leftAnchor.relative = 0.5f;
		uIWidget.leftAnchor.absolute = left;
		uIWidget.rightAnchor.relative = 0.5f;
		uIWidget.rightAnchor.absolute = left + screenWidth;
		this.m_widget.UpdateAnchors();
	}

	/// <summary>
	/// Returns the nearest parent UIPanel's transform, otherwise the nearest UIRoot's, otherwise
	/// null.
	/// </summary>
	private Transform FindParentTransform()
	{
		UIPanel uIPanel = NGUITools.FindInParents<UIPanel>(base.gameObject);
		if (uIPanel != null)
		{
			return uIPanel.transform;
		}
		UIRoot x = NGUITools.FindInParents<UIRoot>(base.gameObject);
		if (x != null)
		{
			return x.transform;
		}
		return null;
	}

	private void OnDrawGizmos()
	{
		if (this.m_widget == null)
		{
			return;
		}
		UIWidget uIWidget = this.m_widget;
		if (!uIWidget.isVisible)
		{
			return;
		}
		if (!NGUITools.GetActive(this))
		{
			return;
		}
		Color blue = Color.blue;
		// Draws a wire box of the widget's width and height in the object's local space, moved
		// slightly forward on z.
		float z = 0.05f;
		Vector3 center = new Vector3(0f, 0f, z);
		Vector3 size = new Vector3((float)uIWidget.width, (float)uIWidget.height, 1f);
		Gizmos.matrix = base.transform.localToWorldMatrix;
		Gizmos.color = blue;
		Gizmos.DrawWireCube(center, size);
	}
}
