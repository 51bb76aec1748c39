using UnityEngine;

public class ButtonTestAbility : MonoBehaviour
{
	private void OnClick()
	{
		Assert.Todo("Need implementation");
	}
}
