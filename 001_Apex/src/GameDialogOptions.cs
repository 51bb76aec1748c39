/*
 * A settings dialog. OnOpen takes an IPlayerCenterInfoProvider, and HandleBtnSettingsClick reads
 * the current UIGameSettings from it and fills the sliders, toggles and buttons. Slider and toggle
 * changes take effect at once: audio goes to UserMgr, graphics quality goes to GameQualities, and
 * the other options are written into m_settings. Each change also sets the dirty flag, which
 * enables the Okay button. Okay, and the close button through it, copy the live audio values into
 * m_settings and save them through the provider. The social buttons call callbacks held by the
 * settings, and on success the settings are read again so the button labels can be refreshed.
 */
using UnityEngine;
using I2.Loc;

public class GameDialogOptions : MonoBehaviour, IGameDialog
{
    public UIButton btnFaceBook;
    public UIButton btnGooglePlus;
    public UIButton btnSettingsClose;
    public UIButton btnTimeZone;
    public UILabel timeZoneValue;
    public Transform toggleRoot;
    public UIScrollBar soundEffectBar;
    public UIScrollBar musicBar;
    public UIButton btnFAQ;
    public UIButton btnHelp;
    public UIButton btnLogout;
    public UIButton btnOkay;
    /// <summary>
    /// Set from the object passed to OnOpen. It supplies the settings and receives them when saved.
    /// </summary>
    private IPlayerCenterInfoProvider m_infoProvider;
    /// <summary>
    /// The settings read when the dialog opens, or again after a successful social binding. Game
    /// options are edited here directly, while the audio fields keep their opened values until Okay
    /// copies them in from UserMgr.
    /// </summary>
    private UIGameSettings m_settings;

    private bool m_dirty;
    /// <summary>
    /// The Okay button follows the flag only when its value changes. Assigning the same value again
    /// leaves the button untouched.
    /// </summary>
    private bool dirty
    {
        get
        {
            return m_dirty;
        }
        set
        {
            if (value != m_dirty)
            {
                m_dirty = value;
                if(btnOkay != null)
                {
                    btnOkay.isEnabled = m_dirty;
                }
            }
        }
    }

    private void HandleBtnOkayClick()
    {
        // Saves only when there are unsaved changes and both the provider and the settings exist.
        // Audio is read back from UserMgr because the sliders and audio toggles wrote there rather
        // than into m_settings.
        if (dirty && m_infoProvider != null && m_settings != null)
        {
            m_settings.music = GameCore.Instance.UserMgr.MusicEnabled;
            m_settings.soundsEffect = GameCore.Instance.UserMgr.SoundsEffect;
            m_settings.musicVolume = GameCore.Instance.UserMgr.MusicVolume;
            m_settings.soundEffectVolume = GameCore.Instance.UserMgr.SoundEffectVolume;
            m_infoProvider.SaveGameSettings(m_settings);
            dirty = false;
        }        
    }

    private void HandleBtnBackClick()
    {
        if(dirty)
        {
            GameCore.Instance.UserMgr.MusicEnabled = m_settings.music;
            GameCore.Instance.UserMgr.SoundsEffect = m_settings.soundsEffect;
            GameCore.Instance.UserMgr.MusicVolume = m_settings.musicVolume;
            GameCore.Instance.UserMgr.SoundEffectVolume = m_settings.soundEffectVolume;
        }        
        dirty = false;
        if (m_infoProvider != null)
        {
            m_infoProvider.TurnBack();
        }
    }

    /// <summary>
    /// Handlers are registered once when the object is created, and screen blur is set up there
    /// too, not on each open.
    /// </summary>
    void Awake()
    {
        if (btnOkay != null)
        {
            EventDelegate.Add(btnOkay.onClick, this.HandleBtnOkayClick);
        }
        if (btnSettingsClose != null)
        {
            EventDelegate.Add(btnSettingsClose.onClick, this.HandleBtnSettingCloseClike);
        }
        if (btnFaceBook != null)
        {
            EventDelegate.Add(btnFaceBook.onClick, this.HandleBtnFaceBookClick);
        }
        if (btnGooglePlus != null)
        {
            EventDelegate.Add(btnGooglePlus.onClick, this.HandleBtnGooglePlusClick);
        }
        if (btnTimeZone != null)
        {
            EventDelegate.Add(btnTimeZone.onClick, this.HandleBtnTimeZoneClick);
            // The time zone button gets a handler but starts disabled.
            btnTimeZone.isEnabled = false;
        }
        if (musicBar != null)
        {
            EventDelegate.Add(musicBar.onChange, this.OnMusicBarChanged);
        }
        if (soundEffectBar != null)
        {
            EventDelegate.Add(soundEffectBar.onChange, this.OnSoundEffectBarChanged);
        }
        if (btnHelp != null)
        {
            EventDelegate.Add(btnHelp.onClick, this.HandleBtnHelpClick);
        }
        if (btnFAQ != null)
        {
            EventDelegate.Add(btnFAQ.onClick, this.HandleBtnFAQClick);
        }
        if (btnLogout != null)
        {
            EventDelegate.Add(btnLogout.onClick, this.HandleBtnLogoutClick);
        }
        UIScreenBlur.Init(this.gameObject);
    }

    /// <summary>
    /// The new volume reaches UserMgr immediately, so the change can be heard before it is saved.
    /// </summary>
    public void OnMusicBarChanged()
    {
        this.dirty = true;
        GameCore.Instance.UserMgr.MusicVolume = musicBar.value;
    }

    public void OnSoundEffectBarChanged()
    {
        this.dirty = true;
        GameCore.Instance.UserMgr.SoundEffectVolume = soundEffectBar.value;
    }

    /// <summary>
    /// Closing saves any pending changes first, through the same path as Okay.
    /// </summary>
    private void HandleBtnSettingCloseClike()
    {
        HandleBtnOkayClick();
        GameUI.CloseDialog("Options");
    }

    /// <summary>
    /// Reads UIToggle.current, so it only makes sense while a toggle's change event is being
    /// raised. The toggle's UIGameSettingHelper message picks which setting to change. Dirty is set
    /// for any recognised toggle event, including a toggle turning off.
    /// </summary>
    public void OnSorterChanged()
    {
        var helper = UIToggle.current.GetComponent<UIGameSettingHelper>();
        if(helper == null || string.IsNullOrEmpty(helper.gameSettingMsg) || m_settings == null)
        {
            return;
        }
        dirty = true;
        switch(helper.gameSettingMsg)
        {
            case "music":
            GameCore.Instance.UserMgr.MusicEnabled = UIToggle.current.value;
            break;
            case "sounds_effect":
            GameCore.Instance.UserMgr.SoundsEffect = UIToggle.current.value;
            break;
            case "enemy_deploy_target_lines":
            m_settings.enemyDeployTargetLines = UIToggle.current.value;
            break;
            case "notification":
            m_settings.notification = UIToggle.current.value;
            break;
            // The game mode and quality cases act only when a toggle turns on. For example,
            // switching the right-hand toggle on sets gameMode to 1, while the left-hand toggle
            // turning off in the same step changes nothing.
            case "gamemode_left_hand":
            if (UIToggle.current.value)
            {
                m_settings.gameMode = 0;
            }
            break;
            case "gamemode_right_hand":
            if (UIToggle.current.value)
            {
                m_settings.gameMode = 1;
            }
            break;
            case "graphicQuality_low":
            if(UIToggle.current.value)
            {
                GameQualities.Level = GameQualities.QualityLevel.Low;
            }
            break;
            case "graphicQuality_medium":
            if(UIToggle.current.value)
            {
                GameQualities.Level = GameQualities.QualityLevel.Medium;
            }
            break;
            case "graphicQuality_high":
            if(UIToggle.current.value)
            {
                GameQualities.Level = GameQualities.QualityLevel.High;
            }
            break;

        }

        // After any toggle change, the resolution switch starts if the selector reports one is
        // required, such as after a graphics quality change.
        if (ResolutionSelector.Instance != null && ResolutionSelector.Instance.IsSwitchRequired)
        {
            ResolutionSelector.Instance.StartSwitchProcess();
        }
    }

    /// <summary>
    /// The reverse of OnSorterChanged: sets a toggle's value from m_settings, or from GameQualities
    /// for quality. Audio toggles read the values stored in m_settings, not the live UserMgr state.
    /// </summary>
    void UpdateGameSetting(UIToggle settingToggle)
    {
        if(settingToggle == null)
        {
            return;
        }
        var helper = settingToggle.GetComponent<UIGameSettingHelper>();
        if(helper == null || string.IsNullOrEmpty(helper.gameSettingMsg) || m_settings == null)
        {
            return;
        }
        switch(helper.gameSettingMsg)
        {
            case "music":
            settingToggle.value = m_settings.music;
            break;
            case "sounds_effect":
            settingToggle.value = m_settings.soundsEffect;
            break;
            case "enemy_deploy_target_lines":
            settingToggle.value = m_settings.enemyDeployTargetLines;
            break;
            case "notification":
            settingToggle.value = m_settings.notification;
            break;
            case "gamemode_left_hand":
            settingToggle.value = m_settings.gameMode == 0;
            break;
            case "gamemode_right_hand":
            settingToggle.value = m_settings.gameMode == 1;
            break;
            case "graphicQuality_low":
            settingToggle.value = GameQualities.Level == GameQualities.QualityLevel.Low;
            break;
            case "graphicQuality_medium":
            settingToggle.value = GameQualities.Level == GameQualities.QualityLevel.Medium;
            break;
            case "graphicQuality_high":
            settingToggle.value = GameQualities.Level == GameQualities.QualityLevel.High;
            break;
        }
    }

    /// <summary>
    /// The FAQ, help and logout actions are optional callbacks on the settings.
    /// HandleBtnSettingsClick enables each button only when its callback is present.
    /// </summary>
    private void HandleBtnFAQClick()
    {
        if(m_settings != null && m_settings.FQACallBack != null)
        {
            m_settings.FQACallBack();
        }
    }

    private void HandleBtnHelpClick()
    {
        if(m_settings != null && m_settings.helpCallBack != null)
        {
            m_settings.helpCallBack();
        }
    }

    private void HandleBtnLogoutClick()
    {
        if(m_settings != null && m_settings.logoutCallBack != null)
        {
            m_settings.logoutCallBack();
        }
    }

    /// <summary>
    /// The binding callback receives OnBindFacebookCallback so it can report its result. On
    /// success, the settings are fetched again to show the bound name.
    /// </summary>
    void HandleBtnFaceBookClick()
    {
        if(m_settings != null && m_settings.faceBookCallback != null)
        {
            m_settings.faceBookCallback(OnBindFacebookCallback);
        }
    }

    private void HandleBtnGooglePlusClick()
    {
        if (m_settings != null && m_settings.googlePlusCallback != null)
        {
            m_settings.googlePlusCallback(OnBindGooglePlusCallback);
        }
    }

    private void OnBindFacebookCallback(bool success)
    {
        if (success)
        {
            UpdateSocialNetworkSettings();
        }
    }


    private void OnBindGooglePlusCallback(bool success)
    {
        if (success)
        {
            UpdateSocialNetworkSettings();
        }
    }

    /// <summary>
    /// With no argument, m_settings is replaced by the provider's current settings before the
    /// buttons are updated.
    /// </summary>
    private void UpdateSocialNetworkSettings(UIGameSettings settings = null)
    {
        if (settings == null)
        {
            if (m_infoProvider == null)
            {
                return;
            }
            m_settings = m_infoProvider.GetCurGameSettings();
            settings = m_settings;
        }
        if (settings == null)
        {
            return;
        }
        if (btnFaceBook != null)
        {
            btnFaceBook.isEnabled = settings.faceBookCallback != null;
            var label = btnFaceBook.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                // A bound account name is shown as plain text, with the Localize component
                // disabled so it cannot overwrite the name. With no name, Localize is re-enabled
                // and OnLocalize(true) puts the localized default text back on the label.
                var hasName = !string.IsNullOrEmpty(settings.snsNameFacebook);
                if (hasName)
                {
                    label.text = settings.snsNameFacebook;
                }
                var comp = label.GetComponent<I2.Loc.Localize>();
                if (comp != null)
                {
                    comp.enabled = !hasName;
                    if (!hasName)
                    {
                        comp.OnLocalize(true);
                    }
                }
            }
        }

        if (btnGooglePlus != null)
        {
            btnGooglePlus.isEnabled = settings.googlePlusCallback != null;
            var label = btnGooglePlus.GetComponentInChildren<UILabel>();
            if (label != null)
            {
                var hasName = !string.IsNullOrEmpty(settings.snsNameGooglePlus);
                if (hasName)
                {
                    label.text = settings.snsNameGooglePlus;
                }
                var comp = label.GetComponent<I2.Loc.Localize>();
                if (comp != null)
                {
                    comp.enabled = !hasName;
                    if (!hasName)
                    {
                        comp.OnLocalize(true);
                    }
                }
            }
        }
    }

    private void HandleBtnTimeZoneClick()
    {

    }

    /// <summary>
    /// Reached from OnOpen. It loads the settings and pushes them into every control.
    /// </summary>
    private void HandleBtnSettingsClick()
    {
        if (m_infoProvider == null)
        {
            return;
        }

        m_settings = m_infoProvider.GetCurGameSettings();
        if (m_settings == null)
        {
            return;
        }


        UpdateSocialNetworkSettings(m_settings);
        if (btnFAQ != null)
        {
            btnFAQ.isEnabled = m_settings.FQACallBack != null;
        }
        if(btnHelp != null)
        {
            btnHelp.isEnabled = m_settings.helpCallBack != null;
        }
        if(btnLogout != null)
        {
            btnLogout.isEnabled = m_settings.logoutCallBack != null;
        }

        if (musicBar != null)
        {
            musicBar.value = m_settings.musicVolume;
        }
        if (soundEffectBar != null)
        {
            soundEffectBar.value = m_settings.soundEffectVolume;
        }
        if (toggleRoot != null)
        {
            // Setting toggle and slider values here can raise their change handlers, which set
            // dirty as if the user had changed something.
            var toggles = toggleRoot.GetComponentsInChildren<UIToggle>();
            if (toggles != null)
            {
                foreach (var t in toggles)
                {
                    UpdateGameSetting(t);
                }
            }
        }
        // Invoke with zero delay clears dirty on a later frame, after the change handlers raised
        // while filling the controls have run, so the dialog opens with Okay disabled.
        Invoke("DisableBtnOkay", 0);
    }

    private void DisableBtnOkay()
    {
        this.dirty = false;
    }

    /// <summary>
    /// Any passed object that does not implement IPlayerCenterInfoProvider is logged, and the
    /// controls are left unfilled.
    /// </summary>
    public virtual bool OnOpen(object passby)
    {
        if(m_infoProvider != null)
        {
            m_infoProvider = null;
        }
        m_infoProvider = passby as IPlayerCenterInfoProvider;

        if(m_infoProvider == null)
        {
            Debug.LogError("Passby of dialog \"Promotion\" should be category string");
            return false;
        }

        HandleBtnSettingsClick();

        return false;
    }

    public virtual bool OnClose()
    {
        return false;
    }
}
