using UnityEngine;

/// <summary>
/// Settings an effect prefab carries: whether it loops, and how long a one-shot effect lives
/// before it removes itself (0 keeps it until it is stopped).
/// </summary>
public class FXConfig : MonoBehaviour
{
    public bool loop;

    public float lifeTime;
}
