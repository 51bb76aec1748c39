using UnityEngine;

public class CrusaderVisualPos : MonoBehaviour
{
	private const float VISUAL_RAD = 0.5f;

	private const float VISUAL_DIR = 1f;

	public void SetHero(Transform trans)
	{
		// Child is reset to the anchor's origin and rotation, so model offsets must be set inside
		// the prefab.
		trans.parent = base.transform;
		trans.localPosition = Vector3.zero;
		trans.localRotation = Quaternion.identity;
	}

	public void Clear()
	{
		// Objects are destroyed immediately, so the child count shrinks during the loop and the
		// loop runs from the last child down to keep indices valid.
		for (int i = base.transform.childCount - 1; i >= 0; i--)
		{
			Object.DestroyImmediate(base.transform.GetChild(i).gameObject);
		}
	}

	private void OnDrawGizmos()
	{
		Gizmos.color = Color.green;
		Gizmos.DrawSphere(base.transform.position, VISUAL_RAD);
		Gizmos.color = Color.red;
		Gizmos.DrawLine(base.transform.position, base.transform.position + base.transform.rotation * Vector3.forward * VISUAL_DIR);
	}
}
