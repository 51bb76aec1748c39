using UnityEngine;

/// <summary>
/// A path laid out in a scene as a row of points; a walker goes to each point's position in turn
/// and turns to its facing.
/// </summary>
public class VisualPath : MonoBehaviour
{
    public Transform[] points;
}
