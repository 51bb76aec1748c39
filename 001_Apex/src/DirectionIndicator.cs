/*
 * Gives a child object the direction index that DirectionSelector compares with its
 * CurrentDirection.
 */
using UnityEngine;

// 朝向指示器
public class DirectionIndicator : MonoBehaviour
{
    public int direction;
}
