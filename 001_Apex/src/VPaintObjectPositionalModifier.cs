/*
 * Delegate that returns a modified colour from a colour and a distance.
 */
using UnityEngine;

public delegate Color VPaintObjectPositionalModifier(Color color, float distance);
