using BehaviorDesigner.Runtime;

/// <summary>
/// The behaviour tree variable holding the ArmyAI whose army the tree drives.
/// </summary>
[System.Serializable]
public class SharedAI : SharedVariable<ArmyAI>
{
}
