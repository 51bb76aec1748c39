/*
 * Routes the Escape key to one back button at a time. Each enabled instance is appended to a
 * shared list, and only the most recently enabled one sends OnClick to its own object, and only
 * while no tutorial lesson is running. The message goes through Invoker with a zero delay.
 */
using System.Collections.Generic;
using UnityEngine;

public class UIBackButton : MonoBehaviour
{
	private static LinkedList<UIBackButton> s_backButtonStack = new LinkedList<UIBackButton>();

	private void OnEnable()
	{
		s_backButtonStack.AddLast(this);
	}

	private void OnDisable()
	{
		s_backButtonStack.Remove(this);
	}

	private void Update()
	{
		if (Input.GetKeyDown(KeyCode.Escape) && CanGoBack())
		{
			Invoker.Instance.Invoke(new InvokerFunc(SendOnClick), 0f);
		}
	}

	private void SendOnClick()
	{
		SendMessage("OnClick", SendMessageOptions.DontRequireReceiver);
	}

	private bool CanGoBack()
	{
		if (s_backButtonStack.Count == 0 || s_backButtonStack.Last.Value != this)
		{
			return false;
		}
		if (TutorialMgr.InLessoning)
		{
			return false;
		}
		return true;
	}
}
