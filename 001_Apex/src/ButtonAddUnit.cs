/*
 * A Unity component whose OnClick handler has an empty body.
 */
using UnityEngine;

public class ButtonAddUnit : MonoBehaviour
{
	private void OnClick()
	{ 

	}
}
