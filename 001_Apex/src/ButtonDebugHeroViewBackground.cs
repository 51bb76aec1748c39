/*
 * On Awake, stores its own GameObject in the static plane field for other code to reach, then
 * deactivates it.
 */
using UnityEngine;

public class ButtonDebugHeroViewBackground : MonoBehaviour
{
	public static GameObject plane;
	void Awake()
	{
		plane = gameObject;
		gameObject.SetActive( false );
	}
}
