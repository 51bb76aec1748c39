/*
 * Reads one rune template row: id, set name, localization tag, and a semicolon-separated list of
 * slot names parsed into RuneSlot values.
 */
using net.velmevel.proto;
using System.Collections.Generic;
using UnityEngine;

public class RuneGenTemplate {
    public string id;
    public string set;
    public string locTag;
    public List<RuneSlot> slot = new List<RuneSlot>();

    public void Load(Spreadsheet sheet, string tab, int r) {
        id = sheet.GetString(tab, "id", r, string.Empty);
        set = sheet.GetString(tab, "set", r, string.Empty);
        locTag = sheet.GetString(tab, "loc_tag", r, string.Empty);
        // Each token must be an exact RuneSlot name, or Enum.Parse throws.
        foreach (var token in sheet.GetString(tab, "slot", r, string.Empty).Split(new[] { ';' }, System.StringSplitOptions.RemoveEmptyEntries)) {
            slot.Add((RuneSlot)System.Enum.Parse(typeof(RuneSlot), token));
        }
    }
}
