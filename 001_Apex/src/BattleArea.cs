using UnityEngine;

/// <summary>
/// Scene anchor that holds the front, middle and back rows of placement transforms for a battle.
/// </summary>
public class BattleArea : MonoBehaviour
{
	public Transform[] m_front;
	public Transform[] m_middle;
	public Transform[] m_back;

	// Use this for initialization
	void Awake()
	{
	}
}
