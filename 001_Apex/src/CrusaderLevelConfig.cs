/// <summary>
/// Serialized camera pose, position and rotation, for one crusader level.
/// </summary>
[System.Serializable]
public class CrusaderLevelConfig
{
    public bool serIns;
	public int level;
    public UnityEngine.Quaternion rotation;
    public UnityEngine.Vector3 position;
}
