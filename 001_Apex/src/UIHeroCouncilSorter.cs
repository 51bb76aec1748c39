/*
 * Attaches a sort method name to a GameObject.
 */
using UnityEngine;

public class UIHeroCouncilSorter : MonoBehaviour
{
	public string sortMethod;
}
