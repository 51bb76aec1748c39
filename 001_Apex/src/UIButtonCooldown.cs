/*
 * Disables a UIButton for a cooldown after each click, unless the configuration flag
 * ButtonCooldownDisabled turns the feature off. Awake resolves the target button, or removes this
 * component if there is none, and registers OnTargetButtonClicked. The click handler disables the
 * button and schedules OnCooldownTimeout, which enables it again.
 */
using System;
using UnityEngine;

public class UIButtonCooldown : MonoBehaviour, IDisableObfuscation
{
	private const float COOLDOWN_DEFAULT = 2f;

	[Tooltip("null: UIButton on this object will be used")]
	public UIButton target;

	[Tooltip("0: default cooldown time(2sec) will be used")]
	public float cooldown;

	private static bool s_disabled;

	private static bool s_init = false;

	private static bool IsDisabled
	{
		get
		{
			// The flag is read once, and only after GameCore exists; until then the property
			// returns false without caching anything.
			if (!UIButtonCooldown.s_init && GameCore.Instance != null)
			{
				UIButtonCooldown.s_disabled = GameCore.Configuration.GetBool("ButtonCooldownDisabled", false);
				UIButtonCooldown.s_init = true;
			}
			return UIButtonCooldown.s_disabled;
		}
	}

	private void Awake()
	{
		if (UIButtonCooldown.IsDisabled)
		{
			UnityEngine.Object.Destroy(this);
			return;
		}
		if (this.target == null)
		{
			this.target = base.GetComponent<UIButton>();
		}
		if (this.target == null)
		{
			UnityEngine.Object.Destroy(this);
			return;
		}
		EventDelegate.Add(this.target.onClick, new EventDelegate.Callback(this.OnTargetButtonClicked));
	}

	private void OnDisable()
	{
		// The pending timeout is cancelled here, so the button has to be enabled again directly.
		if (base.IsInvoking("OnCooldownTimeout"))
		{
			base.CancelInvoke("OnCooldownTimeout");
			if (this.target != null)
			{
				this.target.isEnabled = true;
			}
		}
	}

	private void OnTargetButtonClicked()
	{
		if (!base.isActiveAndEnabled || this.target == null)
		{
			return;
		}
		// A click while the button is already disabled does not restart the timer; a cooldown of 0
		// or less means 2 seconds.
		if (this.target.isEnabled)
		{
			this.target.isEnabled = false;
			float time;
			if (this.cooldown > 0f)
			{
				time = this.cooldown;
			}
			else
			{
				time = UIButtonCooldown.COOLDOWN_DEFAULT;
			}
			base.Invoke("OnCooldownTimeout", time);
		}
	}

	private void OnCooldownTimeout()
	{
		if (this.target != null)
		{
			this.target.isEnabled = true;
		}
	}
}
