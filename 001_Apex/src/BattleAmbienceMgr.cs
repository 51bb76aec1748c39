/*
 * Picks a looping battle ambience clip from the total number of troops across all armies and
 * crossfades to it when the choice changes. Rows of an ambience table are read once in Awake into
 * an ordered list of troop thresholds and clip names. Update recounts every two seconds,
 * FindOption maps the total to a row, and UpdateAmbience starts a CrossfadeSound only when the
 * clip name differs, then adopts the crossfade's fade-in source. Disabling the object through
 * IsEnabled stops any ambience and resets the poll, so enabling again re-evaluates at once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class BattleAmbienceMgr : MonoBehaviour 
{
    private const float UPDATE_INTERVAL = 2;

    private sealed class AmbienceOption
    {
        public int troopCount;
        public string clipName;
    }

    public AudioSource source;

    private IList<AmbienceOption> m_configs = new List<AmbienceOption>();
    private AmbienceOption m_current;
    private int m_totalTroop = 0;
    private float m_nextUpdateTime = 0;
    /// <summary>
    /// Crossfade in progress, or null; cancelled before a new one starts and when the object is
    /// disabled.
    /// </summary>
    private CrossfadeSound m_crossfade;

    private static BattleAmbienceMgr s_instance;
    private static bool s_enabled = true;

    public static void Initialize()
    {
        if (s_instance != null)
            return;

        var obj = new GameObject("BattleAmbienceMgr", typeof(BattleAmbienceMgr));
        DontDestroyOnLoad(obj);

        if (GameCore.Instance != null)
            obj.transform.SetParent(GameCore.Instance.gameObject.transform, false);

        obj.SetActive(s_enabled);
    }

    public static bool IsEnabled
    {
        get
        {
            return s_enabled;
        }

        set
        {
            if (s_enabled == value)
                return;

            s_enabled = value;
            if (s_instance != null)
            {
                s_instance.gameObject.SetActive(s_enabled);
            }
        }
    }

    private void LoadConfigs()
    {
        var sheet = new Spreadsheet(Values.TABLE_PSD_AMBIENCE_BATTLE);
        foreach (var category in sheet.Categories)
        {
            for (int i = 0, count = sheet.GetNumRows(category); i < count; ++i)
            {
                try
                {
                    // Each row's clip name is read from the column named by the ambience folder
                    // value; rows with no name are logged and skipped.
                    var clipName = sheet.GetValue(category, Values.FOLDER_SND_AMBIENCE, i, string.Empty);
                    if (string.IsNullOrEmpty(clipName))
                    {
                        Debug.LogError("Missing clip name. row=" + i);
                        continue;
                    }

                    var option = new AmbienceOption();
                    option.clipName = clipName;
                    option.troopCount = sheet.GetInt(category, Values.COL_SND_TROOP_COUNT, i, 0);
                    m_configs.Add(option);
                }
                catch (Exception e)
                {
                    // A bad row is logged and skipped; loading continues with the next row.
                    Debug.LogError(string.Format("Error loading AMBIENCE_BATTLE_ARMY row: {0} at row {1}", e.Message, i));
                }
            }
        }
    }

    /// <summary>
    /// Treats consecutive entries as ranges: entry i matches when its count is at most troopCount
    /// and troopCount is below the count of entry i+1. The last entry is returned with no range
    /// check, so it takes any total no earlier range matched. With thresholds 0, 50, 200: 30 troops
    /// gives the first entry, 120 the second, 500 the third.
    /// </summary>
    private AmbienceOption FindOption(int troopCount)
    {
        if (m_configs == null || m_configs.Count == 0)
            return null;

        for (int i = 0, count = m_configs.Count; i < count; ++i)
        {
            var option = m_configs[i];
            if (i + 1 < count)
            {
                if (option.troopCount > troopCount)
                    continue;

                if (troopCount >= m_configs[i + 1].troopCount)
                    continue;
            }

            return option;
        }

        return null;
    }

    private void Awake()
    {
        s_instance = this;
        if (source == null)
        {
            source = gameObject.GetComponent<AudioSource>();

            if (source == null)
                source = gameObject.AddComponent<AudioSource>();
        }

        var success = SoundMgr.SetupAudioSource(source, Values.FOLDER_SND_AMBIENCE);
        source.loop = true;
        LoadConfigs();
    }

    private void Update()
    {
        // m_nextUpdateTime starts at 0, so the first frame after enabling recounts immediately.
        if (m_nextUpdateTime < Time.time)
        {
            m_nextUpdateTime = Time.time + UPDATE_INTERVAL;
            UpdateTroopCount();
        }
    }

    /// <summary>
    /// Counts the troops of every army in the battle and plays the ambience for that count.
    /// </summary>
    private void UpdateTroopCount()
    {
        int total = 0;
        foreach (Army army in CombatObjMgr.Instance.GetAllArmies())
        {
            total += army.GetNumTroops();
        }
        m_totalTroop = total;
        UpdateAmbience(m_totalTroop);
    }

    private void OnDisable()
    {
        m_totalTroop = 0;
        m_nextUpdateTime = 0;
        CancelCrossfade();

        if (m_current != null)
        {
            // Clearing m_current makes the next enable crossfade in again, even for the same row.
            m_current = null;
            if (source != null)
                source.Stop();
        }
    }

    private void CancelCrossfade()
    {
        if (m_crossfade != null)
        {
            m_crossfade.Cancel();
            m_crossfade = null;
        }
    }

    private void UpdateAmbience(int troopCount)
    {
        var option = FindOption(troopCount);
        if (option == m_current)
            return;

        var oldClip = m_current != null ? m_current.clipName : string.Empty;
        var newClip = option != null ? option.clipName : string.Empty;
        m_current = option;

        // Different rows that share a clip do not restart the sound, though m_current still moves
        // to the new row.
        if (oldClip == newClip)
            return;

        // If the clip has no sound info, m_current has already moved, so the same row is not
        // retried until the choice changes.
        var sndInfo = SoundMgr.Get(newClip, false);
        if (sndInfo == null)
        {
            return;
        }

        CancelCrossfade();
        var fadetime = sndInfo.fadein;
        m_crossfade = CrossfadeSound.Begin(source, newClip, sndInfo.volume, fadetime, OnCrossfadeFinished);
        // The crossfade may play on a cloned AudioSource; switching to it keeps later crossfades
        // and Stop aimed at the audible source.
        if (m_crossfade != null)
            source = m_crossfade.FadeinSource;
    }

    private void OnCrossfadeFinished()
    {
        // done
        if (m_crossfade != null)
            m_crossfade = null;
    }
}
