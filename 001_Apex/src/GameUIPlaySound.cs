/*
 * Plays a UI sound named "<element>_<event>" when this object is enabled, disabled, pressed,
 * released or clicked. Press and release sounds are skipped while this component or a UIButton on
 * the same object is disabled. The other three events are not gated this way.
 */
using UnityEngine;

public class GameUIPlaySound : MonoBehaviour
{
	public string element;

	bool canPlay
	{
		get
		{
			if (!this.enabled) return false;
			UIButton btn = GetComponent<UIButton>();
			return (btn == null || btn.isEnabled);
		}
	}

	void OnEnable()
	{
		Play("enable");
	}

	void OnDisable()
	{
		Play("disable");
	}

	void OnPress(bool isPressed)
	{
		if (!canPlay)
			return;

		var e = isPressed ? "press" : "release";
		Play(e);

		return;
	}

	void OnClick()
	{
		Play("click");
	}

	/// <summary>
	/// An empty element falls back to "default". For example, a click with element "" plays
	/// "default_click", and a press with element "tab" plays "tab_press".
	/// </summary>
	void Play(string e)
	{
		var soundName = string.Format("{0}_{1}", string.IsNullOrEmpty(element) ? "default" : element, e);
		SoundMgr.PlayUISound(soundName);
	}
}
