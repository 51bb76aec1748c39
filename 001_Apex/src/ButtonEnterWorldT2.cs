using UnityEngine;

public class ButtonEnterWorldT2 : MonoBehaviour
{
	private void OnClick()
	{
		Assert.Todo("Need implementation");
	}
}
