/// <summary>
/// One chapter (region) of the campaign map: its name, number and icon, the player level it opens at
/// and what an alliance pays to open its raid.
/// </summary>
public class ResChapterInfo
{
    public int chapter;
    public string name = string.Empty;
    public string numStr = string.Empty;
    public string icon = string.Empty;
    public int minLv;
    public int alliancePointCost;

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        chapter = sheet.GetInt(tab, "chapter", row, 0);
        name = sheet.GetValue(tab, "name", row, string.Empty);
        numStr = sheet.GetValue(tab, "number", row, string.Empty);
        icon = sheet.GetValue(tab, "icon", row, string.Empty);
        minLv = sheet.GetInt(tab, "min_level", row, 0);
        alliancePointCost = sheet.GetInt(tab, "alliance_point_cost", row, 0);
    }
}
