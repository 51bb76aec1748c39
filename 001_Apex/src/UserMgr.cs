/*
 * Keeps user options as string key/value pairs, with typed getters that parse on read and fall
 * back to the given default when a key is missing or does not parse. Property setters store the
 * value and apply it straight away to background music, the global audio listener, console log
 * capture or the user time-zone offset. Init and LoadUserSettings both end in UpdateUserSettings,
 * which re-applies the stored music, sound and console options. SaveUserSettings sends every
 * stored pair to the server in one request.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net.velmevel.proto;

public class UserMgr
{
    /// <summary>
    /// Every value is stored as a string. SetBool, SetFloat and SetInt convert with ToString and
    /// the getters parse it back, both using the current culture.
    /// </summary>
    Dictionary<string, string> m_settings= new Dictionary<string, string>();
    public string Get(string key, string defaultVal = "")
    {
        string val = null;
        if (!m_settings.TryGetValue(key, out val))
        {
            return defaultVal;
        }

        return val;
    }
    /// <summary>
    /// Overwrites any existing value for the key.
    /// </summary>
    public void Set(string key, string val)
    {
        m_settings[key] = val;
    }
    public bool GetBool(string key, bool defaultVal = true)
    {
        string val = null;
        if (!m_settings.TryGetValue(key, out val))
        {
            return defaultVal;
        }

        bool retVal;
        // Only text that bool.TryParse accepts, true or false in any case, counts; anything else
        // returns the default.
        if (!bool.TryParse(val, out retVal))
        {
            return defaultVal;
        }

        return retVal;
    }
    public void SetBool(string key, bool val)
    {
        Set(key, val.ToString());
    }
    public float GetFloat(string key, float defaultVal = 0f)
    {
        string val = null;
        if (!m_settings.TryGetValue(key, out val))
        {
            return defaultVal;
        }

        float retVal;
        if (!float.TryParse(val, out retVal))
        {
            return defaultVal;
        }

        return retVal;
    }
    public void SetFloat(string key, float val)
    {
        Set(key, val.ToString());
    }
    public int GetInt(string key, int defaultVal = 0)
    {
        string val = null;
        if (!m_settings.TryGetValue(key, out val))
        {
            return defaultVal;
        }

        int retVal;
        if (!int.TryParse(val, out retVal))
        {
            return defaultVal;
        }

        return retVal;
    }
    public void SetInt(string key, int val)
    {
        Set(key, val.ToString());
    }
    public void Init()
    {
        // Writes the config music flag and full volume into the store, and then UpdateUserSettings
        // applies all audio and console options.
        MusicEnabled = GameCore.Configuration.GetBool("MUSIC_ENABLED", true);
        MusicVolume = 1f;

        UpdateUserSettings();
    }

    public bool MusicEnabled
    {
        get
        {
            return GetBool("MUSIC_ENABLED", true);
        }
        set
        {
            SetBool("MUSIC_ENABLED", value);
            BackgroundMusicMgr.MusicEnabled = value;
        }
    }

    public bool SoundsEffect
    {
        get
        {
            return GetBool("SoundsEffect", true);
        }
        set
        {
            SetBool("SoundsEffect", value);
            UpdateSoundVolume();
        }
    }

    public float SoundEffectVolume
    {
        get
        {
            return GetFloat("SoundEffectVolume", 1f);
        }
        set
        {
            SetFloat("SoundEffectVolume", value);           
            UpdateSoundVolume();

        }
    }

    private void UpdateSoundVolume()
    {
        // Sets Unity's global listener volume, so turning effects off silences everything the
        // listener plays.
        if (SoundsEffect)
        {
            AudioListener.volume = SoundEffectVolume;
        }
        else
        {
            AudioListener.volume = 0;
        }
    }

    public int GameMode
    {
        get
        {
            return GetInt("gameMode", 0);
        }
        set
        {
            SetInt("gameMode", value);
        }
    }

    public bool EnemyDeployTargetLines
    {
        get
        {
            return GetBool("EnemyDeployTargetLines", true);
        }

        set
        {
            SetBool("EnemyDeployTargetLines", value);
        }
    }

    public bool Notification
    {
        get
        {
            return GetBool("Notification", true);
        }
        set
        {
            SetBool("Notification", value);
        }
    }

    public int GraphicQuality
    {
        get
        {
            return GetInt("GraphicQuality", 1);
        }
        set
        {
            SetInt("GraphicQuality", value);
        }
    }

    public int TimeZone
    {
        get
        {
            // The default is the device's current UTC offset in seconds, for example 28800 for
            // UTC+8.
            int serverTimeZoneOffset = (int)System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now.ToLocalTime()).TotalSeconds;
            return GetInt("TimeZone", serverTimeZoneOffset);
        }

        set
        {
            int serverTimeZoneOffset = (int)System.TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now.ToLocalTime()).TotalSeconds;
            SetInt("TimeZone", value);
            // Stores the chosen offset and gives OUtility the difference from the device offset:
            // choosing 3600 on a UTC+8 device sets -25200.
            OUtility.s_userTimeZoneOffset = value - serverTimeZoneOffset;

        }
    }

    public float MusicVolume
    {
        get
        {
            return GetFloat("MusicVolume", 1f);
        }
        set
        {
            SetFloat("MusicVolume", value);
            BackgroundMusicMgr.Volume = value;
        }
    }

    public bool ConsoleLog
    {
        get
        {
            return GetBool("ConsoleLog", true);
        }
        set
        {
            SetBool("ConsoleLog", value);
            // Turns ConsoleMgr's log subscription on or off immediately.
            GameCore.Instance.ConsoleMgr.SetLogOption(value);
        }
    }

    //=================================================================================
    // Network 
    //=================================================================================
    public void SaveUserSettings()
    {
        // Music stays enabled only if the config also allows it, and the setter applies the result
        // to the music player before saving.
        MusicEnabled = MusicEnabled && GameCore.Configuration.GetBool("MUSIC_ENABLED", true);

        UserSettings settings = new UserSettings();
        // Each stored pair becomes one UserSetting, and all of them are sent together in a single
        // option-change request.
        foreach (var item in m_settings)
        {
            UserSetting setting = new UserSetting();
            setting.key = item.Key;
            setting.value = item.Value;
            settings.settings.Add(setting);
        }

        MsgUserOptionSettings optionSettings = new MsgUserOptionSettings();
        optionSettings.settings = settings;

        MessageBody body = new MessageBody();
        body.userOptionSettings = optionSettings;

        ONetworkClient.Instance.RequestServer(MessageId.MSG_USER_OPTION_SETTINGS_CHANGE_REQ, body);
    }

    public void LoadUserSettings(UserSettings settings)
    {
        // Clearing first means keys the server did not send fall back to the getters' defaults; a
        // repeated key keeps its last value.
        m_settings.Clear();

        foreach (UserSetting item in settings.settings)
        {
            m_settings[item.key] = item.value;
        }

        UpdateUserSettings();
    }

    private void UpdateUserSettings()
    {
        // Only music, sound volume and console capture are applied from the store here.
        BackgroundMusicMgr.MusicEnabled = MusicEnabled;
        BackgroundMusicMgr.Volume = MusicVolume;

        UpdateSoundVolume();

        GameCore.Instance.ConsoleMgr.SetLogOption(ConsoleLog);
    }

    public void UpdateUserAccountInfo()
    {
        Funplus.FunplusSession session = OFunplus.Session;
        if (session == null)
        {
            return;
        }

        // Only the four social account types send their platform and id; other types and a missing
        // session send nothing.
        switch (session.AccountType)
        {
            case Funplus.FunplusAccountType.FPAccountTypeWechat:
            case Funplus.FunplusAccountType.FPAccountTypeFacebook:
            case Funplus.FunplusAccountType.FPAccountTypeGooglePlus:
            case Funplus.FunplusAccountType.FPAccountTypeGameCenter:
                UpdateUserAccountInfo(session.SnsPlatform, session.SnsId);
                break;
            default:
                break;
        }
    }

    public void UpdateUserAccountInfo(string platform, string snsid)
    {
        MsgUserUpdateAccountInfoReq req = new MsgUserUpdateAccountInfoReq();
        req.platform = platform;
        req.snsid = snsid;

        MessageBody body = new MessageBody();
        body.userUpdateAccountInfoReq = req;
        ONetworkClient.Instance.RequestServer(MessageId.MSG_USER_UPDATE_ACCOUNT_INFO_REQ, body);
    }

    public static void QueryUserInfoBySns(string platform, string snsid, string context)
    {
        MsgQueryUserInfoBySnsReq req = new MsgQueryUserInfoBySnsReq();
        req.platform = platform;
        req.snsid = snsid;
        req.context = context;

        MessageBody body = new MessageBody();
        body.queryUserInfoBySnsReq = req;
        ONetworkClient.Instance.RequestServer(MessageId.MSG_QUERY_USER_INFO_BY_SNS_REQ, body);
    }

    public static void HandleQueryUserInfoBySnsRsp(MsgQueryUserInfoBySnsRsp rsp)
    {
        // The response's context picks the handler, and any context other than
        // CONTEXT_QUERYING_BOUND_SNS_INFO is ignored.
        switch (rsp.context)
        {
            case OFunplus.CONTEXT_QUERYING_BOUND_SNS_INFO:
                OFunplus.HandleQueryingBoundSnsInfoRsp(rsp);
                break;
            default:
                break;
        }
    }
}
