/*
 * A Unity component whose OnClick handler has an empty body.
 */
using UnityEngine;

public class ButtonTestAbandon : MonoBehaviour
{
	private void OnClick()
	{
	}
}
