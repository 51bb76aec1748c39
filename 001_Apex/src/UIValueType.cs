/// <summary>
/// Whether a displayed value is a plain number or a percentage.
/// </summary>
public enum UIValueType
{
    Number,
    Percentage
}
