/*
 * Holds one chest definition read from a spreadsheet row: its id, key item, player level range,
 * text keys, icon and key price.
 */
using System;

public class ResChestInfo
{
    public String id; //chest id
    public String keyItemId; //key item id 
    public int playerLvMin;
    public int playerLvMax;
    public String locKey; //chest ui name
    public String icon; //chest ui icon
    public String locTipKey; //chest ui tip
    public int keyValue;

    /// <summary>
    /// Missing cells fall back to empty strings, a level range of 1–100 and a key value of 1.
    /// </summary>
    public void Load(Spreadsheet sheet, String tab, int row)
    {
        id = sheet.GetValue(tab, "ChestId", row, String.Empty);
        keyItemId = sheet.GetValue(tab, "KeyItemId", row, String.Empty);
        playerLvMin = sheet.GetInt(tab, "PlayerLvMin", row, 1);
        playerLvMax = sheet.GetInt(tab, "PlayerLvMax", row, 100);
        locKey = sheet.GetValue(tab, "LocKey", row, String.Empty);
        locTipKey = sheet.GetValue(tab, "LocTipKey", row, String.Empty);
        icon = sheet.GetValue(tab, "Icon", row, String.Empty);
        keyValue = sheet.GetInt(tab, "KeyValue", row, 1);
    }
}
