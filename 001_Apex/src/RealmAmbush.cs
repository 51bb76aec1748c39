/*
 * Implements the ambush realm mode as a lookup table of ambush rows, loaded from one spreadsheet
 * tab and searched by realm id. LoadData must run before any lookup can succeed, because the
 * constructor leaves the list empty and ContainsRealm, GetAmbushInfo and GetUIEncounterInfo all
 * search it. The combat lifecycle overrides do no work: the realm reports itself complete at once
 * and hands back neutral final results.
 */
using net.velmevel.proto;
using System;
using System.Collections.Generic;
using UnityEngine;

public class RealmAmbush : RealmBase
{
    // spreadsheet
    private readonly string SPREADSHEET_ID = j.StringTable.Get(51108);
    private readonly string AMBUSH_TAB = j.StringTable.Get(51131);
    /// <summary>
    /// Rows are kept in sheet order, and LoadData replaces the whole list rather than adding to it.
    /// </summary>
    private List<RealmAmbushInfo> m_ambushInfo;

    public RealmAmbush()
    {
        Mode = RealmMode.REALM_MODE_AMBUSH;

        m_ambushInfo = new List<RealmAmbushInfo>();
    }

    public override bool ContainsRealm(string realmId)
    {
        // Find stops at the first match, so if two rows share an ID, only the earlier row is ever
        // seen.
        return (m_ambushInfo.Find(rai => rai.ID == realmId) != null);
    }

    public override IList<EncounterInfo> GetUIEncounterInfo(string realmId)
    {
        // A null return means the realm id is unknown, which then makes this method return null as
        // well.
        RealmAmbushInfo rai = GetAmbushInfo(realmId);
        if(rai != null)
        {
            // Always asks for the Normal difficulty data regardless of any other setting.
            return Encounters.Instance.GetEncounterData(rai.EncounterId, CampaignDifficulty.CampaignDifficultyNormal);
        }

        return null;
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

    /// <summary>
    /// Reports completion at once, since UpdateRealm does nothing to advance.
    /// </summary>
    public override bool IsComplete()
    {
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
        // These fixed values mean an ambush contributes no outcome, score or progress.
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
        // Each call starts a fresh list, so loading again discards the previous rows instead of
        // duplicating them.
        m_ambushInfo = new List<RealmAmbushInfo>();
        Spreadsheet ss = new Spreadsheet(SPREADSHEET_ID);
        // With zero rows the list stays empty, and every lookup misses.
        int rowCount = ss.GetNumRows(AMBUSH_TAB);
        for (int r = 0; r < rowCount; ++r)
        {
            RealmAmbushInfo info = new RealmAmbushInfo();
            info.LoadFrom(ss, AMBUSH_TAB, r);
            m_ambushInfo.Add(info);
        }
    }

    public RealmAmbushInfo GetAmbushInfo(string realmId)
    {
        return m_ambushInfo.Find(rai => rai.ID == realmId);
    }

    public override bool InstallRealm(string realmId, List<BattleHero> replayList)
    {
        return false;
    }
}

/// <summary>
/// Holds one spreadsheet row; the private setters leave LoadFrom as the only way to fill it.
/// </summary>
public class RealmAmbushInfo
{
    private string m_scene;
    private string m_encounterId;
    private string m_id;
    private int m_durationMin;
    private int m_durationMax;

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
    public string EncounterId
    {
        get { return m_encounterId; }
        private set { m_encounterId = value; }
    }
    public int DurationMin
    {
        get { return m_durationMin; }
        private set { m_durationMin = value; }
    }
    public int DurationMax
    {
        get { return m_durationMax; }
        private set { m_durationMax = value; }
    }
    public void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        // Each read passes a fallback as its last argument: string.Empty for text columns and 0
        // for the two duration columns.
        ID = ss.GetValue(tabName, j.StringTable.Get(51144), row, string.Empty);
        Scene = ss.GetValue(tabName, j.StringTable.Get(51149), row, string.Empty);
        EncounterId = ss.GetValue(tabName, j.StringTable.Get(49713), row, string.Empty);
        DurationMin = ss.GetInt(tabName, j.StringTable.Get(51160), row, 0);
        DurationMax = ss.GetInt(tabName, j.StringTable.Get(51183), row, 0);
    }
}
