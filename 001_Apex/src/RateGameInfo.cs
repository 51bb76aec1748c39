/*
 * Holds one rate-the-game row: its ID, the page to open, and localization tags for the prompt
 * text, buttons and title.
 */
using UnityEngine;


public class RateGameInfo 
{
	public string RateGameId   { get; private set; }
	public string URL   { get; private set; }
	public string DescriptionTextTag { get; private set; }
	public string ButtonYesTag { get; private set; }
	public string ButtonNoTag { get; private set; }
	public string TitleTextTag { get; private set; }

	/// <summary>
	/// Reads each value from the column of the same name in the given tab and row, empty when the
	/// cell is absent.
	/// </summary>
	public void LoadFrom (Spreadsheet ss, string inCategory, int row)
	{
        RateGameId = ss.GetValue(inCategory, "RateGameID", row, string.Empty);
        URL = ss.GetValue(inCategory, "URL", row, string.Empty);
        DescriptionTextTag = ss.GetValue(inCategory, "DescriptionTextTag", row, string.Empty);
        ButtonYesTag = ss.GetValue(inCategory, "ButtonYesTag", row, string.Empty);
        ButtonNoTag = ss.GetValue(inCategory, "ButtonNoTag", row, string.Empty);
        TitleTextTag = ss.GetValue(inCategory, "TitleTextTag", row, string.Empty);
	}
}
