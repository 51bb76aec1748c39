/*
 * Holds the tween and sprite animations that make up a tutorial tap effect; it has no behavior of
 * its own.
 */
using UnityEngine;

public class UITutorialTapEffect : MonoBehaviour
{
	public TweenAlpha tweenAlpha;

	public UISpriteAnimation spriteAnimation;

	public UISpriteReveseAnimation reverseSpriteAnimation;
}
