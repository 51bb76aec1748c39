/*
 * Flips the active state of every child except btnDebug, then asks the UIGrid on this object to
 * reposition its children.
 */
using UnityEngine;

public class DebugMenuBar : MonoBehaviour
{
	public GameObject btnDebug = null;

	private void OnClickDebug()
	{
		foreach (Transform child in this.transform)
		{
			if (child.gameObject != this.btnDebug)
			{
				child.gameObject.SetActive(!child.gameObject.activeSelf);
			}
		}

		GetComponent<UIGrid>().Reposition();
	}
}
