/*
 * Shows the shared AbilityWindow's preview texture on a UITexture and drives ability playback
 * through it. Firing only sets a request flag; Update passes it on once the window reports
 * IsLoaded, then copies the window's IsPlaying each frame, and the IsPlaying property raises
 * onAbilityFinished when playback stops. A saved fullscreen preference, read in Awake, stretches
 * the frame and texture to the parent panel and makes FireAbility wait a configured delay first.
 * Vanish plays the vanish tweeners and deactivates the object when the first one finishes; Appear
 * reactivates it and rewinds them.
 */
using UnityEngine;

public class UIAbilityWindow : MonoBehaviour {
	private const string PREFS_KEY_FULLSCREEN = "AbilityWindowFullscreen";
	private const float DEFAULT_FULLSCREEN_DELAY = 3f;

	public UITexture uiTexture;
	public UITweener[] vanishTweeners;
	public UIButton buttonClose;
	public UISprite frame;

	public event System.Action onAbilityFinished;

	public static bool Fullscreen {
		get {
			return PlayerPrefs.GetInt(PREFS_KEY_FULLSCREEN, 0) > 0;
		}
		set {
			PlayerPrefs.SetInt(PREFS_KEY_FULLSCREEN, value ? 1 : 0);
		}
	}

	public bool IsPlaying {
		get {
			return m_isPlaying;
		}
		set {
			if (m_isPlaying == value) {
				return;
			}
			m_isPlaying = value;
			// Only the change from playing to not playing raises onAbilityFinished; starting
			// playback raises nothing.
			if (!value) {
				var handler = onAbilityFinished;
				if (handler != null) {
					handler();
				}
			}
		}
	}

	private void Awake() {
		if (Fullscreen) {
			SetFullscreen();
		}

		AttachWindow();
		if (buttonClose != null) {
			EventDelegate.Add(buttonClose.onClick, HandleButtonCloseClick);
		}
	}

	private void OnEnable() {
		if (uiTexture != null && AbilityWindow.Instance != null) {
      // The render size follows the widget's on-screen pixel size times a configured factor, e.g.
      // a 200×100 widget with factor 1.5 renders at 300×150.
      float qualityFactor = GameCore.Configuration.GetFloat("AbilityWindowQualityFactor",
        1f);
			Vector2 iconScreenSize = UIUtility.CalculateScreenPixelSize(uiTexture.transform);
			AbilityWindow.Instance.SetPixelSize(
        Mathf.RoundToInt(iconScreenSize.x * qualityFactor), 
			  Mathf.RoundToInt(iconScreenSize.y * qualityFactor)
      );
		}

		DisableVanishTweeners();
	}

	private void OnDisable() {
		if (GameCore.IsQuiting) {
			return;
		}

		CancelFileAbility();
		// Assigning the field bypasses the IsPlaying setter, so disabling never raises
		// onAbilityFinished.
		m_isPlaying = false;

		if (AbilityWindow.Instance != null) {
			AbilityWindow.Instance.UnloadCharacter();
		}

		DisableVanishTweeners();
	}

	private void Update() {
		var aw = AbilityWindow.Instance;
		if (aw == null) {
			return;
		}
		// A fire request waits here across frames until the character has loaded, then fires once.
		if (m_fireRequested && aw.IsLoaded) {
			aw.FireAbility();
			m_fireRequested = false;
		}
		IsPlaying = aw.IsPlaying;
	}

	private bool AttachWindow() {
		if (uiTexture == null) {
			return false;
		}

		var window = AbilityWindow.Instance;
		if (window == null) {
			return false;
		}

		uiTexture.mainTexture = window.PreviewTexture;
		return true;
	}

	public void Setup(string prefabName, string abilityName) {
		if (AbilityWindow.Instance == null) {
			return;
		}
		AbilityWindow.Instance.CreateHero(prefabName, abilityName);
	}

	/// <summary>
	///   If going fullscreen, fire ability with delay. Otherwise fire immediately.
	/// </summary>
	public void FireAbility() {
		if (m_isFullscreen) {
			CancelFileAbility();
			var delay = GameCore.Configuration.GetFloat("AbilityWindowFullscreenDelay", DEFAULT_FULLSCREEN_DELAY);
			// Any earlier pending request is cancelled first, so only the latest call fires, after
			// the delay (3 seconds unless configured).
			m_delayFireInvoker = Invoker.Instance.Invoke(DoFireAbility, delay);
		} else {
			DoFireAbility();
		}
	}

	private void DoFireAbility() {
		if (m_delayFireInvoker != null) {
			m_delayFireInvoker = null;
		}
		if (AbilityWindow.Instance == null) {
			return;
		}
		m_fireRequested = true;
	}

	/// <summary>
	///   Cancel delayed fire ability request.
	/// </summary>
	private void CancelFileAbility() {
		if (m_delayFireInvoker != null) {
			Invoker.Instance.CancelInvoke(m_delayFireInvoker);
			m_delayFireInvoker = null;
		}

		m_fireRequested = false;
	}

	public void Appear() {
		gameObject.SetActive(true);
		if (vanishTweeners.Length == 0) {
			return;
		}
		foreach (var t in vanishTweeners) {
			t.ResetToBeginning();
		}
	}

	public void Vanish(){
		if (vanishTweeners.Length == 0){
			gameObject.SetActive(false);
			return;
		}
		var firstTweener = vanishTweeners[0];
		// The object is hidden when the first tweener finishes, whatever state the other tweeners
		// are in.
		firstTweener.SetOnFinished(HandleOnVanishTweenerFinished);
		foreach (var t in vanishTweeners) {
			t.PlayForward();
		}
	}

	private void HandleOnVanishTweenerFinished() {
		gameObject.SetActive(false);
	}

	private void DisableVanishTweeners() {
		foreach (var t in vanishTweeners) {
			t.enabled = false;
		}
	}

	private void HandleButtonCloseClick() {
		Vanish();
    }

	private void SetFullscreen() {
		m_isFullscreen = true;
		var panel = gameObject.GetComponentInParent<UIPanel>();
		if (panel != null && frame != null) {
			// Relative anchors of 0 and 1 on both axes with zero offsets make the frame fill the
			// panel, and the texture fill the frame.
			frame.SetAnchor(panel.gameObject, 0f, 0, 0f, 0, 1f, 0, 1f, 0);
			if (uiTexture != null) {
				uiTexture.SetAnchor(frame.gameObject, 0f, 0, 0f, 0, 1f, 0, 1f, 0);
			}
			if (buttonClose != null) {
				buttonClose.gameObject.GetComponent<UIWidget>().UpdateAnchors();
			}
		}
	}

	private bool m_fireRequested = false;
	private bool m_isPlaying = false;
	private bool m_isFullscreen = false;
	private InvokerEntry m_delayFireInvoker;
}
