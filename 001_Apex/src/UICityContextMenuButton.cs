/*
 * Round menu button. When its icon and label are not set in the inspector, it finds them among its
 * children. On click it sends its message string up the hierarchy as OnMenuButtonClick, which
 * UICityContextMenu turns into an action.
 */
using UnityEngine;

/// <summary>
/// UI上的圆形菜单按钮
/// 
/// </summary>
public class UICityContextMenuButton : MonoBehaviour
{
	//矢量图可能需要处理的类型，用UISprite;
	public UISprite icon;
	//显示文字，用UILabel;
	public UILabel label;
	//用于绑定的事件
	public string message;
	public TweenPosition tp;
	public TweenAlpha ta;
	
	
	/// <summary>
	/// A subclass that overrides Awake must call this base version, or the click handler is never
	/// bound.
	/// </summary>
	protected virtual void Awake()
	{
		Check();
	}
	//未来插值文字和图标的更改，开开关关用
	private void Check()
	{
		// Lookup is by the child names "icon" and "label"; a missing child leaves the field null.
		if (icon == null)
		{
			Transform trans = transform.Find("icon");
			if (trans != null)
			{
				icon = trans.GetComponent<UISprite>();
			}
		}

		if (label == null)
		{
			Transform trans = transform.Find("label");
			if (trans != null)
			{
				label = trans.GetComponent<UILabel>();
			}
		}

		UIButton btn = GetComponent<UIButton>();
		if (btn != null)
		{
			EventDelegate.Add(btn.onClick, HandleOnButtonClick);
		}
	}

	void HandleOnButtonClick()
	{
		SendMessageUpwards("OnMenuButtonClick", message, SendMessageOptions.DontRequireReceiver);
	}
}
