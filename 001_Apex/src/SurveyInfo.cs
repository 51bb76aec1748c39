/*
 * Holds one survey row: its ID, the page to open, and localization tags for the prompt, the
 * accepted, declined and error messages, the buttons and the title.
 */
using UnityEngine;


public class SurveyInfo 
{
	public string SurveyId   { get; private set; }
	public string URL   { get; private set; }
	public string DescriptionTextTag { get; private set; }
	public string AcceptedTextTag { get; private set; }
	public string DeclinedTextTag { get; private set; }
	public string ErrorTextTag { get; private set; }
	public string ButtonYesTag { get; private set; }
	public string ButtonNoTag { get; private set; }
	public string TitleTextTag { get; private set; }

	/// <summary>
	/// Every value defaults to empty when its cell is absent; most columns share the property's
	/// name, but ErrorTextTag comes from the ErrorTxtTag column, so renaming that column means
	/// changing this line too.
	/// </summary>
	public void LoadFrom (Spreadsheet ss, string inCategory, int row)
	{
        SurveyId = ss.GetValue(inCategory, "SurveyID", row, string.Empty);
        URL = ss.GetValue(inCategory, "URL", row, string.Empty);
        DescriptionTextTag = ss.GetValue(inCategory, "DescriptionTextTag", row, string.Empty);
        AcceptedTextTag = ss.GetValue(inCategory, "AcceptedTextTag", row, string.Empty);
        DeclinedTextTag = ss.GetValue(inCategory, "DeclinedTextTag", row, string.Empty);
        ErrorTextTag = ss.GetValue(inCategory, "ErrorTxtTag", row, string.Empty);
        ButtonYesTag = ss.GetValue(inCategory, "ButtonYesTag", row, string.Empty);
        ButtonNoTag = ss.GetValue(inCategory, "ButtonNoTag", row, string.Empty);
        TitleTextTag = ss.GetValue(inCategory, "TitleTextTag", row, string.Empty);
	}
}
