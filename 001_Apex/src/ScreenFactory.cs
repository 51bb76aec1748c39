/*
 * The screen the paper doll debug scene switches to. No screen of that name is found in the code,
 * so its name is the field's own name.
 */
public class ScreenFactory
{
    public static string s_paperdollScreen = "s_paperdollScreen";
}
