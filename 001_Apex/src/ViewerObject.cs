/*
 * Holds a ViewerConfiguration as a field on a game object.
 */
using UnityEngine;

public class ViewerObject : MonoBehaviour
{
	public ViewerConfiguration viewerConfig;
}
