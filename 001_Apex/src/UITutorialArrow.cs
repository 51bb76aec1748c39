/*
 * Positions a tutorial arrow. SetInfo shows only the entries for the requested direction, offsets
 * them along their configured vector and moves the whole object. AnchorToTarget makes the arrow
 * follow a target through a helper object, which OnDestroy removes.
 */
using System;
using UnityEngine;

public class UITutorialArrow : MonoBehaviour
{
	public enum ArrowType
	{
		None,
		Up,
		Down,
		Left,
		Right
	}

	[Serializable]
	public class ArrowCfg
	{
		public ArrowType type;

		public Transform transform;

		public Vector3 offsetVector;
	}

	public ArrowCfg[] arrows;

	private Transform anchor;

	public void SetInfo(Vector3 pos, ArrowType type, float offset)
	{
		foreach (ArrowCfg arrowCfg in arrows)
		{
			if (arrowCfg.type == type)
			{
				NGUITools.SetActive(arrowCfg.transform.gameObject, true);
				// The offset scales the entry's vector. For example, offsetVector (0,1,0) with
				// offset 40 puts that arrow 40 units up locally.
				arrowCfg.transform.localPosition = arrowCfg.offsetVector * offset;
			}
			else
			{
				NGUITools.SetActive(arrowCfg.transform.gameObject, false);
			}
		}
		base.transform.localPosition = pos;
	}

	public void AnchorToTarget(Transform anc)
	{
		GameObject anchorObject = new GameObject("anchor_arrow");
		anchor = anchorObject.transform;
		// The anchor takes the arrow's current world position before it is parented, so following
		// it keeps the arrow where it is relative to the target.
		anchor.position = base.transform.position;
		anchor.parent = anc;
		UIFollowTarget followTarget = base.gameObject.AddComponent<UIFollowTarget>();
		followTarget.disableIfInvisible = false;
		// The anchor is owned and destroyed here, so the follower must not destroy itself with it.
		followTarget.destroyWithTarget = false;
		followTarget.target = anchor;
	}

	private void OnDestroy()
	{
		if (anchor != null)
		{
			UnityEngine.Object.Destroy(anchor.gameObject);
			anchor = null;
		}
	}
}
