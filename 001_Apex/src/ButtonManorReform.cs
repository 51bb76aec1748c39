/*
 * A Unity component whose OnClick handler has an empty body.
 */
using UnityEngine;

public class ButtonManorReform : MonoBehaviour
{
	private void OnClick()
	{
	}
}
