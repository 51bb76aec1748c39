using UnityEngine;

/// <summary>
/// The core system GameCore instantiates from Resources "Managers/TimeMgr" and keeps under itself;
/// the start fails when its prefab is missing. Nothing in the game calls on it.
/// </summary>
public class TimeMgr : MonoBehaviour
{
}
