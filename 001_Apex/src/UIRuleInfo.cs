/// <summary>
/// Holds a title and content text pair for a rule entry, with no behavior of its own.
/// </summary>
public class UIRuleInfo
{
	public string title;

	public string content;
}
