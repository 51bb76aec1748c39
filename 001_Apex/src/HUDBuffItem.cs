/*
 * Plays the appear and disappear animations of a buff icon with NGUI tweens. Appearing fades the
 * panel in while it grows, holds for appearHoverTime, then shrinks back while moving to its final
 * position, and may deactivate the object at the end. Disappearing first cancels any appearing,
 * then grows, fades out and flies away from a centre point before destroying the object. The
 * current scale tween is kept in m_tweenScale across phases, and the two flags make a repeated
 * begin call do nothing.
 */
using UnityEngine;

public class HUDBuffItem : MonoBehaviour, IDisableObfuscation {
	public UIPanel panel;
	public UISprite icon;
	public UISprite frame;
	public UILabel labelRound;
	public Color colorBuff = Color.green;
	public Color colorDebuff = Color.red;

	/** Appear Part */

	public float appearPopupTime = 0.5f;
	public float appearPopupScale = 2f; // final pop up scale
	public UITweener.Method appearPopupMethod = UITweener.Method.EaseOut;

	public float appearHoverTime = 0.5f;

	public float appearSettleTime = 0.25f;
	public UITweener.Method appearSettleMethod = UITweener.Method.EaseOut;

	/** Disappear Part */

	public float disappearPopupTime = 1f;
	public float disappearPopupScale = 1.5f; // final pop up scale
	public UITweener.Method disappearPopupMethod = UITweener.Method.EaseOut;
	public float disappearPopupDistanceScale = 1.75f; // final pop up distance scale with regads to the panel center

	/// <summary>
	/// Write-only, passed straight to the panel's sort depth.
	/// </summary>
	public int depth {
		set { panel.depth = value; }
	}

	public void Refresh() { }

	void Start() { }

	/** Appear Part */

	private bool m_isAppearing = false; // in the process of state transfer

	private Vector3 m_finalPos; // position when appearing finished
	private Vector3 m_originalScale;
	private float m_originalAlpha;
	private TweenScale m_tweenScale;
	private bool m_hideWhenSettle = false;

	public void AppearBegin(Vector3 finalPos, bool hideWhenSettle) {
		if (m_isAppearing) {
			return;
		}
		m_isAppearing = true;

		m_finalPos = finalPos;
		m_hideWhenSettle = hideWhenSettle;
		m_originalScale = panel.transform.localScale;
		// Scale and alpha are taken from the panel at this moment and are the values that settling
		// and CancelAppearing restore.
		m_originalAlpha = panel.alpha;

		/* start */
		panel.alpha = 0f;
		AppearPopupBegin();
	}

	void AppearPopupBegin() {
		// With appearPopupScale 2, the panel grows to twice its captured scale.
		m_tweenScale = TweenScale.Begin(panel.gameObject, appearPopupTime, m_originalScale * appearPopupScale);
		m_tweenScale.method = appearPopupMethod;
		m_tweenScale.AddOnFinished(OnAppearPopupFinished);

		TweenAlpha tweenAlpha = TweenAlpha.Begin(panel.gameObject, appearPopupTime, m_originalAlpha);
		tweenAlpha.method = appearPopupMethod;
	}

	void OnAppearPopupFinished() {
		Destroy(m_tweenScale);
		m_tweenScale = null;
		// The method is invoked by its name, which CancelAppearing must pass unchanged to cancel
		// the pending settle.
		this.Invoke("AppearSettleBegin", appearHoverTime);
	}

	void AppearSettleBegin() {
		m_tweenScale = TweenScale.Begin(panel.gameObject, appearSettleTime, m_originalScale);
		m_tweenScale.method = appearSettleMethod;
		m_tweenScale.AddOnFinished(OnAppearSettleFinished);

		// Position tweens the item's own object, while scale and alpha tween the panel's object.
		TweenPosition tweenPos = TweenPosition.Begin(gameObject, appearSettleTime, m_finalPos);
		tweenPos.method = appearSettleMethod;
	}

	void OnAppearSettleFinished() {
		Destroy(m_tweenScale);
		m_tweenScale = null;

		if (m_hideWhenSettle) {
			NGUITools.SetActive(gameObject, false); // remove item
		}

		m_isAppearing = false;
	}

	/** Disappear Part */

	private bool m_isDisappearing = false; // in the process of state transfer

	public void DisappearBegin(Vector3 centerPos) {
		if (m_isDisappearing) {
			return;
		}

		// Restores the captured scale and alpha first, so the disappear tweens start from them.
		CancelAppearing();

		m_isDisappearing = true;
		DisappearPopupBegin(centerPos);
	}
		
	void DisappearPopupBegin(Vector3 centerPos) {
		// Uses the scale captured by the last AppearBegin.
		m_tweenScale = TweenScale.Begin(panel.gameObject, disappearPopupTime, m_originalScale * disappearPopupScale);
		m_tweenScale.method = disappearPopupMethod;
		m_tweenScale.AddOnFinished(OnDisappearPopupFinished);

		TweenAlpha tweenAlpha = TweenAlpha.Begin(panel.gameObject, disappearPopupTime, 0f);
		tweenAlpha.method = disappearPopupMethod;

		Vector3 dir = transform.localPosition - centerPos;
		// With a scale of 1.75, an item 100 units to the right of the centre ends 175 units to the
		// right of it.
		Vector3 popupPos = centerPos + dir * disappearPopupDistanceScale;
		TweenPosition tweenPos = TweenPosition.Begin(gameObject, disappearPopupTime, popupPos);
		tweenPos.method = disappearPopupMethod;
	}

	void OnDisappearPopupFinished() {
		GameObject.Destroy(gameObject); // remove item
		m_isDisappearing = false;
	}

	/// <summary>
	/// Does nothing unless an appearance is in progress. The scale tween is destroyed at once and
	/// any pending settle is cancelled before scale and alpha are reset.
	/// </summary>
	public void CancelAppearing() {
		if (!m_isAppearing) {
			return;
		}
		m_isAppearing = false;

		if (m_tweenScale != null) {
			DestroyImmediate(m_tweenScale);
			m_tweenScale = null;
		}
		if (IsInvoking("AppearSettleBegin")) {
			CancelInvoke("AppearSettleBegin");
		}

		panel.transform.localScale = m_originalScale;
		panel.alpha = m_originalAlpha;
		
		if (m_hideWhenSettle) {
			NGUITools.SetActive(gameObject, false); // remove item
		}
	}
}
