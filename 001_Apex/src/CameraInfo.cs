/*
 * Loads per-aspect camera tuning for the battle and deploy views from two spreadsheet tabs, plus a
 * name/value settings tab, and hands out the row that matches the current screen shape.
 * LoadFromSpreadsheet rebuilds both dictionaries, sets up the hard-coded fallback infos and
 * reloads CameraSettings. Until it is called, the dictionaries are empty and the fallbacks are
 * freshly constructed with every value at zero. GetBattleInfo and GetDeployInfo measure the screen
 * again on each call, so a resize can change which row is returned.
 */
using UnityEngine;
using System.Collections.Generic;

public class CameraInfo
{
    public enum CameraAspect
    {
        Unknown,
        Wide,       // 1.5 and greater
        Narrow      // less than 1.5
    }

    Dictionary<CameraAspect, CameraBattleInfo> Battles = new Dictionary<CameraAspect, CameraBattleInfo>();
    Dictionary<CameraAspect, CameraDeployInfo> Deploys = new Dictionary<CameraAspect, CameraDeployInfo>();
    CameraBattleInfo defaultCBI = new CameraBattleInfo();
    CameraDeployInfo defaultCDI = new CameraDeployInfo();

    CameraSettings Settings = new CameraSettings();

    /// <summary>
    /// Width over height splits at 1.5: 1920x1080 gives 1.78 and is Wide, 1024x768 gives 1.33 and
    /// is Narrow, and exactly 1.5 counts as Wide. Unknown is never returned, so rows tagged Unknown
    /// are never selected.
    /// </summary>
    public CameraAspect GetAspectSetting()
    {
        float pct = (float) Screen.width / (float) Screen.height;
        if (pct >= 1.5f)
            return CameraAspect.Wide;

        return CameraAspect.Narrow;
    }

    public void LoadFromSpreadsheet()
    {
        Battles = new Dictionary<CameraAspect, CameraBattleInfo>();

        Spreadsheet ss = new Spreadsheet(GSettingSheetName.CameraBattle);
        int numRows = ss.GetNumRows(GSettingTabName.CameraBattle);
        for (int row = 0; row < numRows; row++)
        {
            CameraBattleInfo cbi = new CameraBattleInfo();
            cbi.LoadFrom(ss, GSettingTabName.CameraBattle, row);

            // Dictionary.Add throws ArgumentException when two rows share an aspect, and that
            // includes two rows whose aspect reads as Unknown.
            Battles.Add(cbi.Aspect, cbi);
        }

        Deploys = new Dictionary<CameraAspect, CameraDeployInfo>();
        ss = new Spreadsheet(GSettingSheetName.CameraDeploy);
        numRows = ss.GetNumRows(GSettingTabName.CameraDeploy);
        for (int row = 0; row < numRows; row++)
        {
            CameraDeployInfo cdi = new CameraDeployInfo();
            cdi.LoadFrom(ss, GSettingTabName.CameraDeploy, row);

            Deploys.Add(cdi.Aspect, cdi);
        }

        defaultCBI = new CameraBattleInfo();
        defaultCBI.LoadDefaults();

        defaultCDI = new CameraDeployInfo();
        defaultCDI.LoadDefaults();

        // Settings stays the same instance across loads, because Load clears and refills it, so a
        // reference taken from GetSettings stays current.
        Settings.Load();
    }

    public CameraBattleInfo GetBattleInfo()
    {
        var aspect = GetAspectSetting();
        if (Battles.ContainsKey(aspect))
            return Battles[aspect];

        return defaultCBI;
    }

    public CameraDeployInfo GetDeployInfo()
    {
        var aspect = GetAspectSetting();
        if (Deploys.ContainsKey(aspect))
            return Deploys[aspect];

        return defaultCDI;
    }

    public CameraSettings GetSettings()
    {
        return Settings;
    }
}

public class CameraBattleInfo
{
    /// <summary>
    /// Every property has a private setter, so values change only through LoadFrom or LoadDefaults.
    /// </summary>
    public CameraInfo.CameraAspect Aspect { get; private set; }
    public float FOV { get; private set; }
    public float DistanceStart { get; private set; }
    public float DistanceMin { get; private set; }
    public float DistanceMax { get; private set; }
    public float AngleMin { get; private set; }
    public float AngleMax { get; private set; }
    public float Rotation { get; private set; }
    public float FriendAbilityDistance { get; private set; }
    public float EnemyAbilityDistance { get; private set; }
    public float AutoCenterOffset { get; private set; }

    public void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        // Each read passes a fallback as its last argument: Unknown for the aspect and 0 for every
        // float.
        Aspect = ss.GetEnum<CameraInfo.CameraAspect>(tabName, GSettingColumnName.CameraBattle.Aspect, row, CameraInfo.CameraAspect.Unknown);
        FOV = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.FOV, row, 0.0f);
        DistanceStart = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.DistanceStart, row, 0.0f);
        DistanceMin = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.DistanceMin, row, 0.0f);
        DistanceMax = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.DistanceMax, row, 0.0f);
        AngleMin = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.AngleMin, row, 0.0f);
        AngleMax = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.AngleMax, row, 0.0f);
        Rotation = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.Rotation, row, 0.0f);
        FriendAbilityDistance = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.FriendAbilityDistance, row, 0.0f);
        EnemyAbilityDistance = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.EnemyAbilityDistance, row, 0.0f);
        AutoCenterOffset = ss.GetFloat(tabName, GSettingColumnName.CameraBattle.AutoCenterOffset, row, 0.0f);
    }

    /// <summary>
    /// Aspect is not set here and keeps its default, Unknown, the enum's first member. The distance
    /// range is 0.1 wide around the start distance of 30, and both angle limits are 30.
    /// </summary>
    public void LoadDefaults()
    {
        FOV = 45f;
        DistanceStart = 30;
        DistanceMin = 29.9f;
        DistanceMax = 30.0f;
        AngleMin = 30;
        AngleMax = 30;
        Rotation = 185;
        FriendAbilityDistance = 12;
        EnemyAbilityDistance = 22;
        AutoCenterOffset = 2;
    }

}

public class CameraDeployInfo
{
    public CameraInfo.CameraAspect Aspect { get; private set; }
    public float FOV { get; private set; }
    public Vector3 FlyOverEnd { get; private set; }
    public Vector3 DefendFlyOverEnd { get; private set; }
    public Vector3 TutorialFlyOverEnd { get; private set; }
    public float FlyOverSpeed { get; private set; }
    public float FlyOverAccelerate { get; private set; }

    public void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        // Unlike CameraBattleInfo, the column names here are string literals, and each of the
        // three fly-over end points is built from separate X, Y and Z columns.
        Aspect = ss.GetEnum<CameraInfo.CameraAspect>(tabName, "Aspect", row, CameraInfo.CameraAspect.Unknown);
        FOV = ss.GetFloat(tabName, "FOV", row, 0.0f);
        float x = ss.GetFloat(tabName, "FlyEndX", row, 0.0f);
        float y = ss.GetFloat(tabName, "FlyEndY", row, 0.0f);
        float z = ss.GetFloat(tabName, "FlyEndZ", row, 0.0f);
        FlyOverEnd = new Vector3(x, y, z);
        FlyOverSpeed = ss.GetFloat(tabName, "FlySpeed", row, 0.0f);
        FlyOverAccelerate = ss.GetFloat(tabName, "FlyAccelerate", row, 0.0f);

        x = ss.GetFloat(tabName, "DefFlyEndX", row, 0.0f);
        y = ss.GetFloat(tabName, "DefFlyEndY", row, 0.0f);
        z = ss.GetFloat(tabName, "DefFlyEndZ", row, 0.0f);
        DefendFlyOverEnd = new Vector3(x, y, z);
        x = ss.GetFloat(tabName, "TutFlyEndX", row, 0.0f);
        y = ss.GetFloat(tabName, "TutFlyEndY", row, 0.0f);
        z = ss.GetFloat(tabName, "TutFlyEndZ", row, 0.0f);
        TutorialFlyOverEnd = new Vector3(x, y, z);

    }

    /// <summary>
    /// Only four values are set here; DefendFlyOverEnd and TutorialFlyOverEnd stay at Vector3.zero
    /// and Aspect stays at Unknown.
    /// </summary>
    public void LoadDefaults()
    {
        FOV = 45f;
        FlyOverEnd = new Vector3(0f, 30f, 0f);
        FlyOverSpeed = 8;
        FlyOverAccelerate = 16;
    }

}

/// <summary>
/// Caches the settings tab as raw strings keyed by name and parses them on each read. The two shake
/// vectors are parsed once during Load, while the shake times are looked up again on every property
/// access.
/// </summary>
public class CameraSettings
{
    Vector3 smallVector;
    Vector3 bigVector;

    public Vector3 SmallShakeVector { get { return smallVector; } private set { smallVector = value; } }
    public float SmallShakeTime { get { return GetFloat(GSettingSettingName.Camera.SmallShakeTime, 0f); } }

    public Vector3 BigShakeVector { get { return bigVector; } private set { bigVector = value; } }
    public float BigShakeTime { get { return GetFloat(GSettingSettingName.Camera.BigShakeTime, 0f); } }

    Dictionary<string, string> Settings = new Dictionary<string, string>();

    public CameraSettings()
    {
        SmallShakeVector = Vector3.zero;
        BigShakeVector = Vector3.zero;
    }

    public string GetString(string settingName, string defaultVal)
    {
        if (Settings.ContainsKey(settingName))
            return Settings[settingName];

        return defaultVal;
    }

    public float GetFloat(string settingName, float defaultVal)
    {
        if (Settings.ContainsKey(settingName))
        {
            string val = Settings[settingName];
            float f;

            // The invariant culture makes "0.5" parse the same way under any locale; a missing
            // name or a value that fails to parse yields defaultVal.
            if (float.TryParse(val, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out f))
                return f;
        }

        return defaultVal;
    }

    public int GetInt(string settingName, int defaultVal)
    {
        if (Settings.ContainsKey(settingName))
        {
            string val = Settings[settingName];
            int i;

            // This overload parses with the current culture, unlike GetFloat.
            if (int.TryParse(val, out i))
                return i;
        }
        return defaultVal;
    }

    public void Load()
    {
        Settings.Clear();
        Spreadsheet ss = new Spreadsheet(GSettingSheetName.Setting);
        string tabName = GSettingTabName.Setting;
        int numRows = ss.GetNumRows(tabName);
        for (int i = 0; i < numRows; i++)
        {
            string settingName = ss.GetString(tabName, GSettingColumnName.Setting.Name, i, string.Empty);
            string settingValue = ss.GetString(tabName, GSettingColumnName.Setting.Value, i, string.Empty);

            // The first row with a given name wins; later duplicates are logged and dropped.
            if (Settings.ContainsKey(settingName))
                Debug.Log("GameSettingsInfo - Setting " + settingName + " already exists, skipping.");
            else
                Settings.Add(settingName, settingValue);
        }

        // The shake vectors are cached, so they must be recomputed after the dictionary is
        // refilled; without this step they would keep the previous load's values.
        LoadVectors();
    }

    void LoadVectors()
    {
        // Each missing or unparsable component becomes 0, so a partly filled vector still builds.
        float x = GetFloat(GSettingSettingName.Camera.SmallShakeVectorX, 0f);
        float y = GetFloat(GSettingSettingName.Camera.SmallShakeVectorY, 0f);
        float z = GetFloat(GSettingSettingName.Camera.SmallShakeVectorZ, 0f);

        SmallShakeVector = new Vector3(x, y, z);

        x = GetFloat(GSettingSettingName.Camera.BigShakeVectorX, 0f);
        y = GetFloat(GSettingSettingName.Camera.BigShakeVectorY, 0f);
        z = GetFloat(GSettingSettingName.Camera.BigShakeVectorZ, 0f);

        BigShakeVector = new Vector3(x, y, z);
    }
}
