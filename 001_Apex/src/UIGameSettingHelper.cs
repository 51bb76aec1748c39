/*
 * Component holding a single public gameSettingMsg string on its object.
 */
using UnityEngine;

public class UIGameSettingHelper : MonoBehaviour
{
	public string gameSettingMsg;
}
