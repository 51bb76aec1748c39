/*
 * Holds the path endpoints, duration and completion callback shared by the energy fly effects
 * derived from it.
 */
using UnityEngine;

using AbstractCompletionCallback = System.Action<AbstractUIEnergyFlyEffect>;

public class AbstractUIEnergyFlyEffect : MonoBehaviour
{
	protected AbstractCompletionCallback completeCallback;
	public Vector3 beginPos;							// 起点位置，локальные координаты
	public Vector3 endPos;								// 终点位置，локальные координаты
	public float duration = 1.5f;						// 特效时间，秒	
}
