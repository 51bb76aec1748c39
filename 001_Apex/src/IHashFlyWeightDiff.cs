/// <summary>
/// Supplies the string key used to identify an item for flyweight diffing.
/// </summary>
public interface IHashFlyWeightDiff
{
    string GetKey();
}
