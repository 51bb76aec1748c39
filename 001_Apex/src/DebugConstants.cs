/*
 * Strings that the code hides under scrambled names (object names, log texts and two
 * configuration keys of the flank bonus). They are not in the repo and none is restored here:
 * each is a blank placeholder, an empty string.
 */
public static class DebugConstants
{
    public static readonly string MP0ihJ1bv = string.Empty;
    public static readonly string rUlQSre2 = string.Empty;
    public static readonly string UOKViJi10 = string.Empty;
    public static readonly string X9xPEQA3 = string.Empty;
    public static readonly string CGd3DOo4 = string.Empty;
    public static readonly string f6odNX = string.Empty;
    public static readonly string lv65LWyUO = string.Empty;
    public static readonly string w36JfzHr = string.Empty;
    public static readonly string kUppkuWk = string.Empty;
}
