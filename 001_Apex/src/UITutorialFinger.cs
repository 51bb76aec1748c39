/*
 * Holds the finger transform of a tutorial pointer; it has no behavior of its own.
 */
using UnityEngine;

public class UITutorialFinger : MonoBehaviour
{
	public Transform finger;
}
