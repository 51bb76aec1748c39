/*
 * Reads one rune display row: color rank, frame rank and a hex text color, falling back to white
 * when the color string cannot be converted.
 */
using UnityEngine;

public class RuneLoc {
    public int colorRank;
    public Color textColor;
    public int frameRank;

    public void Load(Spreadsheet ss, string tab, int row) {
        // Missing ranks load as 0, and RuneMgr.LoadLocs skips those rows.
        colorRank = ss.GetInt(tab, "color_rank", row, 0);
        frameRank = ss.GetInt(tab, "frame_rank", row, 0);
        var hexColorStr = ss.GetValue(tab, "text_color", row, "#FFFFFFFF");
        try {
            textColor = OUtility.ToColor(hexColorStr);
        } catch (System.Exception ){
            textColor = Color.white;
        }
    }
}
