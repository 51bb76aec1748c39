/// <summary>
/// A cell of a deploy grid: x counts columns, y counts rows. Two positions are equal when they
/// name the same cell.
/// </summary>
public class DeployGridPosition
{
	public int x;

	public int y;

	public DeployGridPosition()
	{
	}

	public DeployGridPosition(int x, int y)
	{
		this.x = x;
		this.y = y;
	}

	public static bool operator ==(DeployGridPosition a, DeployGridPosition b)
	{
		if (ReferenceEquals(a, b))
		{
			return true;
		}
		if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
		{
			return false;
		}
		return a.x == b.x && a.y == b.y;
	}

	public static bool operator !=(DeployGridPosition a, DeployGridPosition b)
	{
		return !(a == b);
	}

	public override bool Equals(object obj)
	{
		return this == obj as DeployGridPosition;
	}

	public override int GetHashCode()
	{
		return x * 397 ^ y;
	}

	public override string ToString()
	{
		return "(" + x + ", " + y + ")";
	}
}
