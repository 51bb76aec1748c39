/*
 * Parses one spreadsheet tab that lays out a march formation on a 19 by 19 grid, with coordinates
 * from −9 to 9. Each cell is classified by its leading text as a deployable grid point, a soldier
 * position with a stance, priority and slot mask, or a slot cell with only a slot mask. Cells with
 * unrecognised text raise a warning. Slot masks come from the letters a to d as the bits 1, 2, 4
 * and 8. Position entries are sorted by ascending priority once the tab has been read.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MarchFormationData
{
    private List<MFData> posData = new List<MFData>();
    private List<DeployGridPosition> deployGrid = new List<DeployGridPosition>();
    private List<MFData> slotData = new List<MFData>();
    private static Comparison<MFData> priorityComparison;

    /// <summary>
    /// Example: "bd" gives 2 | 8 = 10. Other characters are ignored, repeated letters change
    /// nothing, and empty text gives 0.
    /// </summary>
    private int ParseSlotMap(string text)
    {
        int slotMap = 0;
        int index = 0;
        while (index < text.Length)
        {
            char letter = text[index];
            if (letter == 'a')
            {
                slotMap |= 1;
            }
            else if (letter == 'b')
            {
                slotMap |= 2;
            }
            else if (letter == 'c')
            {
                slotMap |= 4;
            }
            else if (letter == 'd')
            {
                slotMap |= 8;
            }
            index++;
        }
        return slotMap;
    }

    /// <summary>
    /// Replaces all three lists, so calling it again reloads the data rather than appending to it.
    /// Sheet rows 0 to 18 map to row coordinates −9 to 9, and columns are read by the header names
    /// "-9" to "9".
    /// </summary>
    public void LoadFrom(Spreadsheet ss, string tab)
    {
        this.deployGrid = new List<DeployGridPosition>();
        this.posData = new List<MFData>();
        this.slotData = new List<MFData>();
        char[] splitChars = j.StringTable.Get(0x8EE0).ToCharArray();
        int rowCoord = -9;
        int rowIndex = 0;
        while (rowCoord <= 9)
        {
            for (int colCoord = -9; colCoord <= 9; colCoord++)
            {
                string column = colCoord.ToString();
                string cell = ss.GetValue(tab, column, rowIndex, string.Empty);
                // Missing cells come back as string.Empty and are skipped.
                if (cell.Length <= 0)
                {
                    continue;
                }
                // Any non-empty cell that starts with none of the four prefixes tested here is
                // recorded as a deployable grid point, stored column first.
                if (!cell.StartsWith(j.StringTable.Get(0x8EF5)) && (!cell.StartsWith(j.StringTable.Get(0x8EF8)) && (!cell.StartsWith(j.StringTable.Get(0x8EFB)) && !cell.StartsWith(j.StringTable.Get(0x8EFE)))))
                {
                    this.deployGrid.Add(new DeployGridPosition(colCoord, rowCoord));
                }
                if ((cell.StartsWith(j.StringTable.Get(0x8F01)) || (cell.StartsWith(j.StringTable.Get(0x8F04)) || cell.StartsWith(j.StringTable.Get(0x8F07)))))
                {
                    Stance stancePriority;
                    // The stance is chosen by the first character, and a cell with the third
                    // prefix falls through to Tertiary.
                    string prefix = cell[0].ToString();
                    if (prefix == j.StringTable.Get(0x8F01))
                    {
                        stancePriority = Stance.Priority;
                    }
                    else if (prefix == j.StringTable.Get(0x8F04))
                    {
                        stancePriority = Stance.Secondary;
                    }
                    else
                    {
                        stancePriority = Stance.Tertiary;
                    }
                    string rest = cell.Remove(0, 1);
                    string priorityText = string.Empty;
                    string slotText = string.Empty;
                    // The text before the first split character holds the slot letters, and the
                    // text from that character on is parsed as the priority. Without a split
                    // character, the whole text is slot letters and the priority text stays empty.
                    int splitIndex = rest.IndexOfAny(splitChars);
                    if (splitIndex >= 0)
                    {
                        slotText = rest.Remove(splitIndex);
                        priorityText = rest.Remove(0, splitIndex);
                    }
                    else
                    {
                        slotText = rest;
                        priorityText = string.Empty;
                    }
                    int priority = 0;
                    if (!int.TryParse(priorityText, out priority))
                    {
                        // A failed parse, including empty text, gives int.MaxValue, so the entry
                        // sorts last.
                        priority = int.MaxValue;
                    }
                    int inSlotMap = this.ParseSlotMap(slotText);
                    // MFData receives the row coordinate as X and the column coordinate as Z.
                    MFData item = new MFData(rowCoord, colCoord, priority, inSlotMap, stancePriority);
                    this.posData.Add(item);
                }
                else if (cell.StartsWith(j.StringTable.Get(0x8EF5)) || (cell.StartsWith(j.StringTable.Get(0x8EF8)) || (cell.StartsWith(j.StringTable.Get(0x8EFB)) || cell.StartsWith(j.StringTable.Get(0x8EFE)))))
                {
                    // The whole cell goes to ParseSlotMap, where any characters outside a to d are
                    // ignored.
                    int slotMap = this.ParseSlotMap(cell);
                    MFData slotItem = new MFData(rowCoord, colCoord, 0, slotMap, Stance.Tertiary);
                    this.slotData.Add(slotItem);
                }
                else if (!cell.StartsWith(j.StringTable.Get(0x8F0A)))
                {
                    if (!cell.StartsWith(j.StringTable.Get(0x8F0D)))
                    {
                        Debug.LogWarning(j.StringTable.Get(0x8F10) + cell + j.StringTable.Get(0x2785));
                    }
                }
            }
            rowCoord++;
            rowIndex++;
        }
        List<MFData> list = this.posData;
        // The comparison is created once and cached in a static field for later loads.
        if (priorityComparison == null)
        {
            priorityComparison = new Comparison<MFData>(MarchFormationData.ComparePriority);
        }
        // List.Sort is not stable, so entries with equal priority may change their relative order.
        list.Sort(priorityComparison);
    }

    private static int ComparePriority(MFData first, MFData second)
    {
        int priority = first.Priority;
        return priority.CompareTo(second.Priority);
    }

    /// <summary>
    /// Exposes the live list; changes made through it affect this data.
    /// </summary>
    public IList<DeployGridPosition> DeployGrid
    {
        get
        {
            return this.deployGrid;
        }
    }

    public IList<MFData> PosData
    {
        get
        {
            return this.posData;
        }
    }

    public IList<MFData> SlotData
    {
        get
        {
            return this.slotData;
        }
    }

    /// <summary>
    /// One parsed position or slot cell.
    /// </summary>
    public class MFData
    {
        public MFData(int inX, int inZ, int inPriority, int inSlotMap, Stance stancePriority)
        {
            this.X = inX;
            this.Z = inZ;
            this.Priority = inPriority;
            this.SlotMap = inSlotMap;
            this.MyStance = stancePriority;
        }

        public int X { get; private set; }

        public int Z { get; private set; }

        public int Priority { get; private set; }

        public int SlotMap { get; private set; }

        public MarchFormationData.Stance MyStance { get; private set; }
    }

    /// <summary>
    /// Set from the first character of a position cell; slot cells always get Tertiary.
    /// </summary>
    public enum Stance
    {
        Priority,
        Secondary,
        Tertiary
    }
}
