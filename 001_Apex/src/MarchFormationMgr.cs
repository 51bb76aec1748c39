/*
 * Loads every tab of one formation spreadsheet into MarchFormationData objects the first time
 * Instance is read, then serves them by key. Each tab name is stored upper-cased as its key.
 * GetFormation builds its key from the unit type name plus a fixed suffix.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;

public class MarchFormationMgr
{
    private readonly string sheetName = j.StringTable.Get(0x8F76);
    private Dictionary<string, MarchFormationData> formations = new Dictionary<string, MarchFormationData>();

    public MarchFormationMgr()
    {
    }

    private static MarchFormationMgr instance = null;
    /// <summary>
    /// Dictionary.Add throws ArgumentException if two tab names become equal once upper-cased.
    /// </summary>
    private void Load()
    {
        Spreadsheet ss = new Spreadsheet(this.sheetName);
        using (Dictionary<string, List<List<string>>>.KeyCollection.Enumerator enumerator = ss.Categories.GetEnumerator())
        {
            while (enumerator.MoveNext())
            {
                string current = enumerator.Current;
                MarchFormationData data = new MarchFormationData();
                data.LoadFrom(ss, current);
                this.formations.Add((current.ToUpper()), data);
            }
        }
    }

    /// <summary>
    /// The dictionary compares keys case-sensitively, so the built key must match an upper-cased
    /// tab name. A missing key makes the indexer throw KeyNotFoundException.
    /// </summary>
    public MarchFormationData GetFormation(UnitType inType, int numSoldiers)
    {
        string str = inType.ToString() + j.StringTable.Get(0x8F65);
        return this.formations[str];
    }

    /// <summary>
    /// The first read creates the manager and loads the sheet; later reads return the same object.
    /// </summary>
    public static MarchFormationMgr Instance
    {
        get
        {
            if (instance == null)
            {
                instance = new MarchFormationMgr();
                instance.Load();
            }
            return instance;
        }
    }
}
