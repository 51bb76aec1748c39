using net.velmevel.proto;

/// <summary>
/// PVP段位信息.
/// </summary>
public class PvpLeagueInfo
{
    public void Load(Spreadsheet sheet, string tab, int row)
    {
        // Rows missing the league cell fall back to LeagueType.LeagueNone, which can overwrite another
        // Bed row in the league table.
        league = sheet.GetEnum<LeagueType>(tab, j.StringTable.Get(76553), row, LeagueType.LeagueNone);
        level = sheet.GetInt(tab, j.StringTable.Get(76727), row, 0);
        item = sheet.GetString(tab, j.StringTable.Get(76762), row, string.Empty);
    }

    public LeagueType league;
    public int level;
    public string item;
}
