/// <summary>
/// Change applied to an alliance member entry: add, update or remove.
/// </summary>
public enum UIAllianceMemberOperateType
{
    Add,
    Update,
    Remove
}
