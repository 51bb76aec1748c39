using System.Text;

/// <summary>
/// String helpers.
/// </summary>
public class StringUtility
{
    /// <summary>Joins the parts into one string, in order.</summary>
    public static string Contact(params string[] parts)
    {
        StringBuilder builder = new StringBuilder();
        foreach (string part in parts)
        {
            builder.Append(part);
        }
        return builder.ToString();
    }
}
