/*
 * A Unity component whose OnClick handler has an empty body.
 */
using UnityEngine;

public class ButtonTestBuildWall : MonoBehaviour
{
	private void OnClick()
	{
	}
}
