/*
 * Implements the escort realm mode as a lookup table of escort rows, loaded from one spreadsheet
 * tab and searched by realm id. Each row carries a scene, an escort encounter id and a fixed set
 * of five waves, each wave read from its own numbered columns. LoadData must run before lookups
 * can succeed, since the list starts empty. UI encounter data comes from the escort id alone and
 * ignores the waves. The lifecycle overrides do no work: the realm reports completion at once and
 * hands back neutral final results.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RealmEscort : RealmBase
{
    // spreadsheet
    private readonly string SPREADSHEET_ID = j.StringTable.Get(51206);
    /// <summary>
    /// The tab name is resolved through the string table at construction, like the sheet id above
    /// it.
    /// </summary>
    private readonly string ESCORT_TAB = j.StringTable.Get(51229);
    private List<RealmEscortInfo> m_escortInfo;

    public RealmEscort()
    {
        Mode = RealmMode.REALM_MODE_ESCORT;

        m_escortInfo = new List<RealmEscortInfo>();
    }

    public override bool ContainsRealm(string realmId)
    {
        // Find returns the first row with this ID, so later duplicates are never reached.
        return (m_escortInfo.Find(rei => rei.ID == realmId) != null);
    }

    public override IList<EncounterInfo> GetUIEncounterInfo(string realmId)
    {
        RealmEscortInfo rai = GetEscortInfo(realmId);
        if (rai != null)
        {
            // Encounter data comes from EscortId at Normal difficulty; null is returned for unknown
            // realms.
            return Encounters.Instance.GetEncounterData(rai.EscortId, CampaignDifficulty.CampaignDifficultyNormal);
        }

        return null;
    }

    public override bool InstallRealm(string realmId, List<BattleHero> replayList)
    {
        return false;
    }

    public override void GatherAssetsForLoading(string realmId, Action<MemHero> loader)
    {
    }

    public override void InitUpdate()
    {
    }

    public override void UpdateRealm()
    {
    }

    public override bool IsComplete()
    {
        // Reports completion at once, since UpdateRealm never advances anything.
        return true;
    }

    public override void Retreat()
    {
    }

    public override bool RequiresEnemyBot()
    {
        return false;
    }

    public override void GetFinalResults(out CombatResult result, out int score, out float progress)
    {
        // Fixed values, so an escort contributes no outcome, score or progress here.
        result = CombatResult.CombatResult_Unknown;
        score = 0;
        progress = 0.0f;
    }

    public override bool ResultShouldInclude(Army army)
    {
        return true;
    }

    public void LoadData()
    {
        // Replacing the list means a repeat load discards old rows rather than appending to them.
        m_escortInfo = new List<RealmEscortInfo>();
        Spreadsheet ss = new Spreadsheet(SPREADSHEET_ID);
        // An empty tab leaves the list empty, and every lookup then returns false or null.
        int rowCount = ss.GetNumRows(ESCORT_TAB);
        for (int r = 0; r < rowCount; ++r)
        {
            RealmEscortInfo info = new RealmEscortInfo();
            info.LoadFrom(ss, ESCORT_TAB, r);
            m_escortInfo.Add(info);
        }
    }

    public RealmEscortInfo GetEscortInfo(string realmId)
    {
        // Returns null for an unknown id; GetUIEncounterInfo relies on this to return null itself.
        return m_escortInfo.Find(rei => rei.ID == realmId);
    }
}

/// <summary>
/// Holds one escort row, filled only through LoadFrom because every setter is private.
/// </summary>
public class RealmEscortInfo
{
    private string m_scene;
    private string m_escortId;
    private string m_id;
    private List<WaveInfo> m_waveInfo;

    public RealmEscortInfo()
    {
    }

    public string ID
    {
        get { return m_id; }
        private set { m_id = value; }
    }
    public string Scene
    {
        get { return m_scene; }
        private set { m_scene = value; }
    }
    public string EscortId
    {
        get { return m_escortId; }
        private set { m_escortId = value; }
    }
    /// <summary>
    /// Stays null until LoadFrom runs.
    /// </summary>
    public List<WaveInfo> Waves
    {
        get { return m_waveInfo; }
        private set { m_waveInfo = value; }
    }

    public void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        ID = ss.GetValue(tabName, j.StringTable.Get(51144), row, string.Empty);
        Scene = ss.GetValue(tabName, j.StringTable.Get(51149), row, string.Empty);
        EscortId = ss.GetValue(tabName, j.StringTable.Get(51242), row, string.Empty);
        // A new list on each call keeps repeated LoadFrom calls from piling up waves.
        Waves = new List<WaveInfo>();
        // Always adds five waves in order 1 to 5, even when the cells are blank. A blank wave
        // becomes row 0, column 0 and an empty encounter id.
        GenerateWave(ss, tabName, row, 1);
        GenerateWave(ss, tabName, row, 2);
        GenerateWave(ss, tabName, row, 3);
        GenerateWave(ss, tabName, row, 4);
        GenerateWave(ss, tabName, row, 5);
    }

    private void GenerateWave(Spreadsheet ss, string tabName, int row, int col)
    {
        // Each column name is a base header with the wave number appended, so wave 3 reads the
        // three headers suffixed with 3.
        int r = ss.GetInt(tabName, j.StringTable.Get(49932) + col, row, 0);
        int c = ss.GetInt(tabName, j.StringTable.Get(51261) + col, row, 0);
        string encounterId = ss.GetString(tabName, j.StringTable.Get(51268) + col, row, string.Empty);
        var wave = new WaveInfo(r, c, encounterId);
        Waves.Add(wave);
    }

    /// <summary>
    /// Stores one wave's row, column and encounter id, set only by the constructor.
    /// </summary>
    public class WaveInfo
    {
        private int m_row;
        private int m_col;
        private string m_encounterId;
        public WaveInfo(int row, int col, string encounterId)
        {
            Row = row;
            Col = col;
            EncounterId = encounterId;
        }

        public int Row
        {
            get { return m_row; }
            private set { m_row = value; }
        }
        public int Col
        {
            get { return m_col; }
            private set { m_col = value; }
        }
        public string EncounterId
        {
            get { return m_encounterId; }
            private set { m_encounterId = value; }
        }
    }
}
