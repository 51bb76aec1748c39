/*
 * Reward item for a chest-opening view. SetInfo stores the chest data and hands it to the generic
 * item display. SetPressable wires press, release and drag events to messages sent up the
 * hierarchy. Appear starts the attached tweens that move the item from a start point to its
 * resting point.
 */
using UnityEngine;

public class UIChestOpenItem : MonoBehaviour, IUIRewardItem
{
	public UIItemGeneric generic;
	public UIChestItemInfo chestItemInfo;
	protected bool m_pressable = true;
	
	public void SetInfo(UIGameThingInfo info)
	{
		chestItemInfo = info as UIChestItemInfo;
		generic.SetInfo(info);
	}
	
	public void SetClickable(bool value)
	{
		
	}

	public void SetPressable(bool value)
	{
		m_pressable = value;
		if (value)
		{
			InitPress();
		}
	}

	public void InitPress()
	{
		UIEventTrigger et = NGUITools.AddMissingComponent<UIEventTrigger>(gameObject);
		// Drag over counts as a press, and drag out or drag end count as a release, so a parent
		// gets a matching release when the pointer leaves.
		EventDelegate.Add(et.onPress, OnPress);
		EventDelegate.Add(et.onRelease, OnRelease);
		EventDelegate.Add(et.onDragOver, OnPress);
		EventDelegate.Add(et.onDragOut, OnRelease);
		EventDelegate.Add(et.onDragEnd, OnRelease);
	}
	private void OnPress()
	{
		if (m_pressable)
		{
			SendMessageUpwards("OnItemPress", this, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	private void OnRelease()
	{
		if (m_pressable)
		{
			SendMessageUpwards("OnItemRelease", this, SendMessageOptions.DontRequireReceiver);
		}
	}
	
	public void Appear(Vector3 appearPos, Vector3 settlePos)
	{
		UITweener[] tweens = GetComponents<UITweener>();
		foreach (UITweener tw in tweens)
		{
			System.Type t = tw.GetType();
			
			// This is an exact type match, so a subclass of TweenPosition would not get the from
			// and to points.
			if (t == typeof(TweenPosition))
			{
				TweenPosition tp = tw as TweenPosition;
				tp.from = appearPos;
				tp.to = settlePos;
			}
			else if (t == typeof(TweenRotation))
			{
				TweenRotation tr = tw as TweenRotation;
				if (Random.value < 0.5f)
				{
					// This negates the stored target, so each call flips the current spin
					// direction with even odds.
					tr.to = -tr.to;
				}
			}
			
			tw.enabled = true;
		}
	}
}
