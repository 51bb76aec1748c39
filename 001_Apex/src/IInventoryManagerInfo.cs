/// <summary>
/// Lets an inventory manager be closed through a single call.
/// </summary>
public interface IInventoryManagerInfo
{
    void Close();
}
