using UnityEngine;

public class ButtonEnterWorldT1 : MonoBehaviour
{
	private void OnClick()
	{
		Assert.Todo("Need implementation");
	}
}
