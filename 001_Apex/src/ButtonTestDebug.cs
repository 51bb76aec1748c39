/*
 * Click handler that sends the inspector-set clickMessage up the hierarchy with
 * SendMessageUpwards.
 */
using UnityEngine;

public class ButtonTestDebug : MonoBehaviour
{
	public string clickMessage;
	
	private void OnClick()
	{
		SendMessageUpwards(clickMessage);
	}
}
