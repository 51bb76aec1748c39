/// <summary>
/// One player buff of the buff sheet: its localization tag and icon.
/// </summary>
public class ResPlayerBuff
{
    public string id = string.Empty;
    public string locTag = string.Empty;
    public string icon = string.Empty;

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        id = sheet.GetValue(tab, "id", row, string.Empty);
        locTag = sheet.GetValue(tab, "loc_tag", row, string.Empty);
        icon = sheet.GetValue(tab, "icon", row, string.Empty);
    }
}
