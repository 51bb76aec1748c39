/// <summary>
/// Display data of one colour rank: the localization tags of its name and level and the frame
/// sprite drawn around the hero's portrait.
/// </summary>
public class HeroColorInfo
{
    public int colorRank;
    public string localTagRankName = string.Empty;
    public string localTagRankLevel = string.Empty;
    public string FrameAsset = string.Empty;

    public void Load(Spreadsheet sheet, string tab, int row)
    {
        colorRank = sheet.GetInt(tab, "color_rank", row, 0);
        localTagRankName = sheet.GetValue(tab, "rank_name", row, string.Empty);
        localTagRankLevel = sheet.GetValue(tab, "rank_level", row, string.Empty);
        FrameAsset = sheet.GetValue(tab, "frame", row, string.Empty);
    }
}
