/// <summary>
/// A hero's colour rank, 1 the lowest. Written from an int with a cast, and read as the int.
/// </summary>
public struct ColorRank
{
    private readonly int m_value;

    private ColorRank(int value)
    {
        m_value = value;
    }

    public static explicit operator ColorRank(int value)
    {
        return new ColorRank(value);
    }

    public static implicit operator int(ColorRank rank)
    {
        return rank.m_value;
    }

    public override string ToString()
    {
        return m_value.ToString();
    }
}
