/*
 * Attaches a single UnitType value to a GameObject.
 */
using net.velmevel.proto;
using UnityEngine;

public class UIHeroCouncilFilter : MonoBehaviour
{
	public UnitType type;
}
