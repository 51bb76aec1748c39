/*
 * Gives a UI object a string id and, once that id is non-empty, registers it with ButtonMgr. It
 * also reports the object's bounds through UIUtility.GetBounds with scale factor 1 or 0.8.
 */
using UnityEngine;

public class GameBasicUI : MonoBehaviour
{
	[SerializeField]
	private string id = string.Empty;

	public UITutorialArrow.ArrowType indicatorArrowDirection = UITutorialArrow.ArrowType.Down;

	public Bounds Bounds
	{
		get
		{
			return UIUtility.GetBounds(base.transform, 1f);
		}
	}

	public Bounds RequireBounds
	{
		get
		{
			return UIUtility.GetBounds(base.transform, 0.8f);
		}
	}

	public string Id
	{
		get
		{
			return id;
		}
	}

	/// <summary>
	/// A null or empty id does nothing, so the object stays unregistered and keeps its previous id.
	/// </summary>
	public virtual void ScriptAwake(string _id)
	{
		if (!string.IsNullOrEmpty(_id))
		{
			id = _id;
			ButtonMgr.Instance.RegisterUI(this);
		}
	}

	private void Awake()
	{
		ScriptAwake(id);
	}
}
