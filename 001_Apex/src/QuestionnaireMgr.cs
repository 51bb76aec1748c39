/*
 * Drives the in-game survey prompts and the rate-the-game prompt from rows of one text data sheet.
 * Initialize must run first to load both row lists; until then every lookup finds nothing. Every
 * half second Update asks QuestMgr whether any survey's mission is active and shows or hides the
 * questionnaire button. Opening a survey stores the chosen row in m_currentSurveyInfo, which the
 * dialog, browser-close and failure callbacks all read afterwards. The rate-game flow works the
 * same way through m_currentRateGameInfo, which stays set only while its dialog is open.
 */
using System.Collections.Generic;
using UnityEngine;

public class QuestionnaireMgr : MonoBehaviour
{
    /// <summary>
    /// Unknown is the starting state, so the first check always calls the UI, either to show or to
    /// hide the button.
    /// </summary>
    enum ButtonState
    {
        Unknown,
        Hidden,
        Shown
    }
    
    
    /// <summary>
    /// Starts at zero, so the first Update runs a check at once and then waits k_updateTimeInterval
    /// seconds between checks.
    /// </summary>
    float m_updateTimer;
    ButtonState m_buttonState = ButtonState.Unknown;
    readonly float k_updateTimeInterval = 0.5f;

    #region Survey
    
    readonly string k_surveyFileName = "GameText/Text/Inter_Text";
    readonly string k_surveyTabName = "surveydata";
    List<SurveyInfo> m_surveyInfos = new List<SurveyInfo>();
    public bool HasNoficiation { get; private set; }
    SurveyInfo m_currentSurveyInfo;

    #endregion Survey

    #region Rate Game

    readonly string k_rateGameFileName = "GameText/Text/Inter_Text";
    readonly string k_rateGameTabName = "ratexy";
    List<RateGameInfo> m_rateGameInfos = new List<RateGameInfo>();
    public bool IsRateGameActive { get { return m_currentRateGameInfo != null; } }
    public bool RateGameAccepted { get; private set; }

    RateGameInfo m_currentRateGameInfo;
    #endregion Rate Game

    private static QuestionnaireMgr s_instance = null;
    /// <summary>
    /// Created on first access as a new GameObject that is kept across scene loads and parented
    /// under GameCore.Instance's object.
    /// </summary>
    public static QuestionnaireMgr Instance {
        get {
			if (s_instance == null)
			{
                GameObject go = new GameObject("QuestionnaireMgr");
                DontDestroyOnLoad(go);
                go.transform.parent = GameCore.Instance.gameObject.transform;
				s_instance = go.AddComponent<QuestionnaireMgr>();
			}
			
			return s_instance;
		}
	}

    void Update()
    {
        m_updateTimer -= Time.deltaTime;
        if (m_updateTimer > 0f)
        {
            return;
        }
        m_updateTimer = k_updateTimeInterval;

        SurveyInfo info = GetActiveInfo();
        // The UI is only touched when the state changes, so the button is not re-shown every half
        // second, and HasNoficiation is raised only on the switch to shown.
        if (info != null && m_buttonState != ButtonState.Shown)
        {
            GameUI.Common.ShowHideQuestionnaireButton(true);
            HasNoficiation = true;
            m_buttonState = ButtonState.Shown;
        }
        else if (info == null && m_buttonState != ButtonState.Hidden)
        {
            GameUI.Common.ShowHideQuestionnaireButton(false);
            m_buttonState = ButtonState.Hidden;
        }
    }
    
    public void Initialize()
    {
        LoadSurveys();
        LoadRateGames();
    }

    /// <summary>
    /// Replaces the survey list with one SurveyInfo per row of the surveydata tab, in sheet order.
    /// </summary>
    void LoadSurveys()
    {
        m_surveyInfos = new List<SurveyInfo>();

        var ss = new Spreadsheet(k_surveyFileName);
        var rows = ss.GetNumRows(k_surveyTabName);
        for (int i = 0; i < rows; i++)
        {
            var info = new SurveyInfo();
            info.LoadFrom(ss, k_surveyTabName, i);
            m_surveyInfos.Add(info);
        }
    }

    /// <summary>
    /// Returns the first survey, in sheet order, whose SurveyId QuestMgr reports as an active
    /// questionnaire mission, or null when none is; if two are active, the earlier row wins.
    /// </summary>
    public SurveyInfo GetActiveInfo()
    {
        SurveyInfo info = null;
        var infoCount = m_surveyInfos.Count;
        for (int i = 0; i < infoCount; ++i)
        {
            var curInfo = m_surveyInfos[i];
            if (QuestMgr.Instance.IsQuestionnaireMissionActive(curInfo.SurveyId))
            {
                info = curInfo;
                break;
            }
        }

        return info;
    }

    public void OnOpenRequest()
    {
        // Clears the notification flag even when no survey is active, in which case no prompt
        // appears.
        HasNoficiation = false;
        m_currentSurveyInfo = GetActiveInfo();
        if (m_currentSurveyInfo != null)
        {
            string prompt = UIUtility.GetLocal(m_currentSurveyInfo.DescriptionTextTag);
            string title = UIUtility.GetLocal(m_currentSurveyInfo.TitleTextTag);
            string acceptButtonLabel = UIUtility.GetLocal(m_currentSurveyInfo.ButtonYesTag);
            string cancelButtonLabel = UIUtility.GetLocal(m_currentSurveyInfo.ButtonNoTag);
            GameUI.OpenDialogResult result = GameUI.Prompt(prompt, title, OnSurveyDialogClose, acceptButtonLabel, cancelButtonLabel, true);
        }
    }

    public void OnSurveyDialogClose(bool accept)
    {
        if (accept)
        {
            // A false return from LoadURL means the page did not open, so the error message is
            // shown at once; later failures and the close arrive through the passed callbacks.
            if (!WebBrowser.Instance.LoadURL(m_currentSurveyInfo.URL, null, OnSubmitFail, OnBrowserClose))
            {
                OnSubmitFail();
            }
            // Sent after any accept, whether or not the browser managed to open the page.
            EventTriggerMgr.Instance.NotifyGameEventTrigger(net.velmevel.proto.GameEventType.GAME_EVENT_TYPE_QUESTIONNAIRE, m_currentSurveyInfo.SurveyId);
        }
        else
        {
            string declinedStr = UIUtility.GetLocal(m_currentSurveyInfo.DeclinedTextTag);
            string titleStr = UIUtility.GetLocal(m_currentSurveyInfo.TitleTextTag);
            string okStr = UIUtility.GetLocal("UI/MessageBox/BtnOK");
            GameUI.OpenDialogResult popup = GameUI.MessageBox(declinedStr, titleStr, okStr, null);
        }
    }

    public void OnBrowserClose()
    {
        string acceptedStr = UIUtility.GetLocal(m_currentSurveyInfo.AcceptedTextTag);
        string titleStr = UIUtility.GetLocal(m_currentSurveyInfo.TitleTextTag);
        string okStr = UIUtility.GetLocal("UI/MessageBox/BtnOK");
        GameUI.MessageBox(acceptedStr, titleStr, okStr, null);
    }

    public void OnSubmitFail()
    {
        string errorStr = UIUtility.GetLocal(m_currentSurveyInfo.ErrorTextTag);
        string titleStr = UIUtility.GetLocal(m_currentSurveyInfo.TitleTextTag);
        string okStr = UIUtility.GetLocal("UI/MessageBox/BtnOK");
        GameUI.OpenDialogResult popup = GameUI.MessageBox(errorStr, titleStr, okStr, null);
    }

    #region Rate Game

    void LoadRateGames()
    {
        m_rateGameInfos = new List<RateGameInfo>();

        var ss = new Spreadsheet(k_rateGameFileName);
        var rows = ss.GetNumRows(k_rateGameTabName);
        for (int i = 0; i < rows; i++)
        {
            var info = new RateGameInfo();
            info.LoadFrom(ss, k_rateGameTabName, i);
            m_rateGameInfos.Add(info);
        }
    }

    /// <summary>
    /// Looks up the first row with the given ID; when none matches, an error is logged, no dialog
    /// opens and IsRateGameActive stays false.
    /// </summary>
    public void RequestRateGame(string inRateGameId)
    {
        RateGameAccepted = false;
        m_currentRateGameInfo = m_rateGameInfos.Find((RateGameInfo info) => { return info.RateGameId == inRateGameId; });
        if (m_currentRateGameInfo == null)
        {
            Debug.LogError("Cannot find rate game with <" + inRateGameId);
            return;
        }

        string prompt = UIUtility.GetLocal(m_currentRateGameInfo.DescriptionTextTag);
        string title = UIUtility.GetLocal(m_currentRateGameInfo.TitleTextTag);
        string acceptButtonLabel = UIUtility.GetLocal(m_currentRateGameInfo.ButtonYesTag);
        string cancelButtonLabel = UIUtility.GetLocal(m_currentRateGameInfo.ButtonNoTag);
        GameUI.OpenDialogResult result = GameUI.Prompt(prompt, title, OnRateGameDialogClose, acceptButtonLabel, cancelButtonLabel, true);
    }

    void OnRateGameDialogClose(bool accept)
    {
        // The current row is cleared before acting, so IsRateGameActive is false from here on, and
        // RateGameAccepted records the user's choice.
        var curInfo = m_currentRateGameInfo;
        m_currentRateGameInfo = null;

        RateGameAccepted = accept;
        if (accept && curInfo != null)
        {
            Application.OpenURL(curInfo.URL);
        }
    }

    #endregion Rate Game
}
