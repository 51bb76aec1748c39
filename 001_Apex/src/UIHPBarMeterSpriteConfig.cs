/*
 * Serializable asset that lists sprites by name, each with a marker width in pixels (default 1)
 * and a width multiplier (default 1), plus a shared sprite size that defaults to 32.
 */
using System;
using UnityEngine;

public class UIHPBarMeterSpriteConfig:ScriptableObject
{
	[Serializable]
	public class SpriteInfo
	{
		[Tooltip("Name of sprite.")]
		public string sprite;
		[Tooltip("Width of actual marker area in pixels.")]
		public int markerSize = 1;
		[Tooltip("Width multiplier of sprite.")]
		public float spriteSizeMultiplier = 1;
	}

	public SpriteInfo[] sprites;
	public int spriteSize = 32;
}
