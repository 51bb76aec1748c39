/*
 * Loads one tint color per campaign difficulty from a spreadsheet config into a static table and
 * serves it by difficulty value, so Init must run before GetBaseColor.
 */
using UnityEngine;
using net.velmevel.proto;

public class CampaignBaseMatMgr
{
    private static Color[] s_baseColors;

    public static void Init()
	{
        s_baseColors = new Color[5];
        Spreadsheet ss = new Spreadsheet ("Configs/ManorView/campaign_base_color");
        foreach (string category in ss.Categories)
        {
            for (int i = 0, setLen = ss.GetNumRows(category); i < setLen; i++)
            {
                int key = ss.GetInt (category, "SortId", i);
                Color value = OUtility.ToColor (ss.GetString (category, "Hexcode", i));

                // SortId is used directly as the slot in the five-element array. A duplicate
                // SortId overwrites the earlier row, and slots that no row names keep the default
                // clear black.
                s_baseColors [key] = value;
            }
        }

        Debug.Log("CampaignBaseMatMgr is inited");
	}
 
    public static Color GetBaseColor(CampaignDifficulty diff)
    {
        int index = (int)diff;
        if (index < 0 || index >= s_baseColors.Length)
            return Color.white;

        return s_baseColors[index];
    }
}
