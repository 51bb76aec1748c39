/*
 * Asset listing HP ranges with the HP per meter marker for each, plus the minimum on-screen marker
 * width that UIHPBar accepts.
 */
using UnityEngine;
using System;

public class UIHPBarMeterMarkerConfig : ScriptableObject 
{
	[Serializable]
	public class MarkerConfig
	{
		[Tooltip("Maximun HP this rule applies to.")]
		public int maxHP;
		[Tooltip("HP amount per marker.")]
		public float unitHP = 1000;
	}
	
	public MarkerConfig[] markers;
	public float screenPixelMin = 1f;
}
