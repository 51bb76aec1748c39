/*
 * The table of strings that PlayerSnapshot reads by ConstIDs. The code hides these strings and
 * their table is not in the repo; none of them is restored here. This is a blank placeholder:
 * every id reads as an empty string.
 */
public static class ConstStringTable
{
    public static string GetString(ConstIDs id)
    {
        return string.Empty;
    }
}
