/*
 * Turns a press on a bank resource slot into show-tips and hide-tips messages for its ancestors.
 * Each message carries this component, so a receiver can read gameThingType and the pveTicket and
 * pvpRating flags.
 */
using UnityEngine;

using net.velmevel.proto;

public class UIBankResItem : MonoBehaviour
{
	public GameThing gameThingType;
	private GameThingInfo m_resGameThing;
	public bool pveTicket = false;
	public bool pvpRating = false;

	// Use this for initialization
	void Start ()
	{
		InitPress();
	}

	void InitPress()
	{
		// AddMissingComponent reuses a trigger that is already there instead of adding a second
		// one.
		UIEventTrigger trigger = NGUITools.AddMissingComponent<UIEventTrigger>(base.gameObject);

		EventDelegate.Add(trigger.onPress,OnPress);
		EventDelegate.Add(trigger.onRelease, OnRelease);
		// Dragging back over the slot shows the tips again. Dragging out or ending a drag hides
		// them, the same as a release.
		EventDelegate.Add(trigger.onDragOver, OnPress);
		EventDelegate.Add(trigger.onDragOut, OnRelease);
		EventDelegate.Add(trigger.onDragEnd, OnRelease);
	}

	void OnPress()
	{
		SendMessageUpwards("OnBankItemShowTips", this, SendMessageOptions.DontRequireReceiver);
	}

	void OnRelease()
	{
		SendMessageUpwards("OnBankItemHideTips", this, SendMessageOptions.DontRequireReceiver);
	}
}
