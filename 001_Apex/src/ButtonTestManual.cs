/*
 * Declares an OnClick handler with an empty body, so clicks do nothing.
 */
using UnityEngine;

public class ButtonTestManual : MonoBehaviour
{
	private void OnClick()
	{
	}
}
