/*
 * A static front end over one registered GameUIObjects instance, used to switch screens, open and
 * close dialogs, show short coloured messages and drive the tutorial overlay. Register must run
 * first. Until then, screen and dialog calls return early, OpenDialog returns Failure, and query
 * properties return null or false. Screen and dialog opens may send a sampled "switch_ui" BI event
 * and ping IdleDetector before forwarding to the registered objects. Message-box, prompt and
 * notice helpers pack their arguments into info objects and pass them through OpenDialog under
 * fixed dialog names. Tutorial helpers reach Common.panelTutorial and log an error when it is
 * absent.
 */
using UnityEngine;
using System;

public class GameUI
{
    public const float TAP_MAX_SEC = 0.5f;

    /// <summary>
    /// Each event starts with an empty lambda subscriber, so the Notify methods can invoke it
    /// without a null check even when nobody has subscribed.
    /// </summary>
    public static event Action<string/*from*/ , string /*to*/> OnScreenSwitchBegin = (a, b) => {};
    public static event Action<string/*from*/ , string /*to*/> OnScreenSwitchEnd = (a, b) => { };
    /// <summary>
    /// When raised from this class, the second argument of the dialog events is always
    /// string.Empty.
    /// </summary>
    public static event Action<string, string> OnDialogOpened = (a, b) => { };
    public static event Action<string, string> OnDialogClosed = (a, b) => { };

    /// <summary>
    /// IsRootScreen compares the current screen name against these entries with exact,
    /// case-sensitive string equality.
    /// </summary>
    private static string[] ROOT_UI_SCREENS = new string[] {
		"Manor", 
		"Campaign",
		"CombatNew",
    };

    /// <summary>
    /// Dialog names for the message and prompt dialogs. IsPrompting tests for them, and OpenDialog
    /// skips the idle ping for them.
    /// </summary>
    private const string DIALOG_MESSAGE = "Message";
    private const string DIALOG_MESSAGE_TOP = "MessageTop";
    private const string DIALOG_PROMPT = "Prompt";

    // The crusader screens' names: home is the root screen ContextUI opens with the campaign map
    // snapshot, the edit-team screen is the one that takes a CrusaderEditTeamSnapshot, and the rule
    // dialog is the one GameDialogRule names.
    public const string HOME = "Campaign";
    public const string EDIT_TEAM = Constants.TocEditTeamScreen;
    public const string RULE = "Rule";

    /// <summary>
    /// Only ChangeUIStatus writes this, and only once objects are registered. ChangeUIVisable
    /// leaves it untouched.
    /// </summary>
    public static bool IsVisible = true;
    /// <summary>
    /// The single shared instance every method forwards to. Register overwrites it, and registering
    /// null puts the class back into its not-ready state.
    /// </summary>
    private static GameUIObjects s_UIObjects = null;

    public static bool IsReady
    {
        get
        {
            return s_UIObjects != null;
        }
    }
    /// <summary>
    /// False while nothing is registered; otherwise the registered objects' own idle flag.
    /// </summary>
    public static bool IsIdle { get { return s_UIObjects != null && s_UIObjects.IsIdle; } }
    // 更新资源的专用接口(IsRootScreen 的界面需要)
    public static void HandleResourceUpdate()
    {
        if (s_UIObjects != null)
            s_UIObjects.HandleResourceUpdate();
    }

    public static string CurrentScreen
    {
        get 
        {
            // Null when nothing is registered or no screen is current. In that case IsRootScreen
            // returns false, because null matches none of the root names.
            if (s_UIObjects == null || s_UIObjects.Current == null)
            {
                return null;
            }

            return s_UIObjects.Current.name; 
        }
    }

    public static GameUICommon Common
    {
        get
        {
            return s_UIObjects != null ? s_UIObjects.common : null;
        }
    }

    public static Transform PrimaryUI
    {
        get
        {
            // Returns the first MainUI entry, or null when unregistered or when that array is
            // empty.
            if (s_UIObjects != null && s_UIObjects.MainUI.Length > 0)
            {
                return s_UIObjects.MainUI[0];
            }
            else
                return null;
        }
    }

    public static bool IsRootScreen
    {
        get
        {
            string screenName = CurrentScreen;
            foreach (var name in ROOT_UI_SCREENS)
            {
                if (name == screenName)
                {
                    return true;
                }
            }

            return false;
        }
    }

    public static bool IsPrompting
    {
        get
        {
            // GetCurDialogName gives null when unregistered, so IsPrompting is then false.
            string name = GetCurDialogName();
            return DIALOG_MESSAGE == name || DIALOG_PROMPT == name || DIALOG_MESSAGE_TOP == name;
        }
    }

    /// <summary>
    /// Replaces any previously registered objects without notifying anyone. Init and every
    /// forwarding call depend on this having run.
    /// </summary>
    public static void Register(GameUIObjects objs)
    {
        s_UIObjects = objs;
    }

    public static void OnScreenTransitionInEnd()
    {
        if (s_UIObjects == null)
        {
            return;
        }

        s_UIObjects.OnScreenTransitionInEnd();
    }

    public static void ChangeUIStatus(bool value)
    {
        if (s_UIObjects == null)
        {
            return;
        }
        // The flag is set before forwarding, and only after the registration check. A call made
        // before Register leaves IsVisible unchanged.
        IsVisible = value;
        s_UIObjects.ChangeUIStatus(value);
    }

    public static void ChangeUIVisable(bool visable)
    {

        if (s_UIObjects == null) { 
            return;
        }
        s_UIObjects.ChangeUIVisiable(visable);
    }

    public static void OnScreenTransitionOutEnd()
    {
        if (s_UIObjects == null)
        {
            return;
        }

        s_UIObjects.OnScreenTransitionOutEnd();
    }

    public static void PreloadScreen(string screenName, object passby)
    {
        if (s_UIObjects == null)
        {
            return;
        }

        s_UIObjects.PreloadScreen(screenName, passby);
    }

    public static void SwitchScreen(string screenName, bool doTransition = true, object passby = null, string context = "")
    {
        if (s_UIObjects == null)
        {
            return;
        }
        // Here the BI sample is taken only when a network client instance exists, whereas
        // OpenDialog samples unconditionally. The config value is a per-mille rate: integer
        // Random.Range(0, 1000) yields 0..999. A value of 50 sends for n = 0..49, about 5% of
        // switches. The default of 0 never sends, and 1000 or more always sends.
        if (ONetworkClient.Instance != null)
        {
            int percent = GameCore.Configuration.GetInt("PercenForUIBIEvent", 0);
            int n = UnityEngine.Random.Range(0, 1000);
            if (n < percent)
            {
                BIEventHelper e = OBi.CreatBIEvent();
                e.AddValue("d_c1", "ui_name", screenName);
                e.AddValue("d_c3", "context", context);
                OBi.TraceEvent("switch_ui", e);
            }
        }
        // Any tooltips are hidden before the switch is handed to the registered objects.
        if (Common != null)
        {
            Common.HideToolTips();
        }
        // A screen switch always counts as activity for IdleDetector.
        IdleDetector.Ping();
        s_UIObjects.SwitchScreen(screenName, doTransition, passby);
    }
    /// <summary>
    /// Only Failure is produced in this class, when nothing is registered. The other values come
    /// back from GameUIObjects.OpenDialog.
    /// </summary>
    public enum OpenDialogResult
    {
        Success,
        Failure,
        NotFound,
        Queued,
        QueueFull,
    }
    public static OpenDialogResult OpenDialog(string dialogName, object passby = null, string context = "")
    {
        if (s_UIObjects == null)
        {
            return OpenDialogResult.Failure;
        }
        // Uses the same per-mille sampling as SwitchScreen, under the same "switch_ui" event name,
        // with the dialog name recorded as ui_name.
        int percent = GameCore.Configuration.GetInt("PercenForUIBIEvent", 0);
        int n = UnityEngine.Random.Range(0, 1000);
        if (n < percent)
        {
            BIEventHelper e = OBi.CreatBIEvent();
            e.AddValue("d_c1", "ui_name", dialogName);
            e.AddValue("d_c3", "context", context);
            OBi.TraceEvent("switch_ui", e);
        }
        // Opening a message, top message or prompt dialog does not ping IdleDetector; every other
        // dialog does.
        if (DIALOG_MESSAGE != dialogName && DIALOG_PROMPT != dialogName && DIALOG_MESSAGE_TOP != dialogName)
        {
            IdleDetector.Ping();
        }
        // OnDialogOpened is not raised here; NotifyDialogOpen has to be called separately.
        return s_UIObjects.OpenDialog(dialogName, passby);
    }

    public static string GetCurDialogName()
    {
        if (s_UIObjects == null)
        {
            return null;
        }
        return s_UIObjects.GetCurDialogName();
    }

    public static void CloseDialog(string dialogName)
    {
        if (s_UIObjects == null)
        {
            return;
        }
        // OnDialogClosed is raised right after the close request, without checking whether the
        // named dialog was open.
        s_UIObjects.CloseDialog(dialogName);
        NotifyDialogClosed(dialogName);
    }

    /// <summary>
    /// Notify methods only raise the static events and never touch the registered objects, so they
    /// work even before Register.
    /// </summary>
    public static void NotifyScreenSwitchBegin(string oldScreen, string newScreen)
    {
        OnScreenSwitchBegin(oldScreen, newScreen);
    }

    public static void NotifyScreenSwitchEnd(string oldScreen, string newScreen)
    {
        OnScreenSwitchEnd(oldScreen, newScreen);
    }

    public static void NotifyDialogOpen(string dialog)
    {
        OnDialogOpened(dialog, string.Empty);
    }

    public static void NotifyDialogClosed(string dialog)
    {
        OnDialogClosed(dialog, string.Empty);
    }

    /// <summary>
    /// The UIMessageInfo travels as the dialog's passby. The result is OpenDialog's, so Failure is
    /// returned when unregistered.
    /// </summary>
    public static OpenDialogResult MessageBox(string content, string title = null, string confirmText = null, Action callback = null, bool blur = false)
    {
        UIMessageInfo info = new UIMessageInfo();
        info.title = title;
        info.content = content;
        info.confirmText = confirmText;
        info.callback = callback;
        info.blur = blur;
        return OpenDialog(DIALOG_MESSAGE, info);
    }

    public static void CloseMessageBox()
    {
        CloseDialog(DIALOG_MESSAGE);
    }

    /// <summary>
    /// Same packing as MessageBox but opens the "MessageTop" dialog instead of "Message".
    /// </summary>
    public static OpenDialogResult MessageBoxTop(string content, string title = null, string confirmText = null, Action callback = null, bool blur = false)
    {
        UIMessageInfo info = new UIMessageInfo();
        info.title = title;
        info.content = content;
        info.confirmText = confirmText;
        info.callback = callback;
        info.blur = blur;
        return OpenDialog(DIALOG_MESSAGE_TOP, info);
    }

    /// <summary>
    /// The bool overload fills promptCallback and leaves promptCallbackDetail unset; the int
    /// overload does the reverse. A bare null callback matches both overloads and will not compile
    /// without a cast.
    /// </summary>
    public static OpenDialogResult Prompt(string content, string title, Action<bool> callback, string yesText = null, string noText = null, bool blur = false)
    {
        UIPromptInfo info = new UIPromptInfo();
        info.title = title;
        info.content = content;
        info.confirmText = yesText;
        info.noText = noText;
        info.promptCallback = callback;
        info.blur = blur;
        return OpenDialog(DIALOG_PROMPT, info);
    }

    public static OpenDialogResult Prompt(string content, string title, Action<int> callback, string yesText = null, string noText = null, bool blur = false)
    {
        UIPromptInfo info = new UIPromptInfo();
        info.title = title;
        info.content = content;
        info.confirmText = yesText;
        info.noText = noText;
        info.promptCallbackDetail = callback;
        info.blur = blur;
        return OpenDialog(DIALOG_PROMPT, info);
    }

    public static void ClosePrompt()
    {
        CloseDialog(DIALOG_PROMPT);
    }



    public enum MessageType
    {
        Normal,
        Warning,
        Error,
        Success,
    }

    public static void Message(string msg, MessageType type = MessageType.Normal)
    {
        // Defaults to a three-second duration.
        Message(msg, 3f, type);
    }

    public static void Message(string msg, float duration, MessageType type = MessageType.Normal)
    {
        Color c = Color.white;
        // Maps the type to a colour: Normal is white, Warning yellow, Error red, Success green.
        // Anything else falls back to white.
        switch (type)
        {
            case MessageType.Normal:
                c = Color.white;
                break;
            case MessageType.Warning:
                c = Color.yellow;
                break;
            case MessageType.Error:
                c = Color.red;
                break;
            case MessageType.Success:
                c = Color.green;
                break;
            default:
                c = Color.white;
                break;
        }

        Message(msg, duration, c);
    }

    public static void Message(string msg, float duration, Color color)
    {
        GameUICommon ui = GameUI.Common;
        // Drops the message silently when no common UI or message panel exists.
        if (ui == null || ui.panelMessage == null)
            return;

        // The message panel is activated first if it is inactive, so the appended line can be
        // seen.
        if (!ui.panelMessage.gameObject.activeSelf)
            NGUITools.SetActive(ui.panelMessage.gameObject, true);

        ui.panelMessage.Append(msg, duration, color);
    }

    /// <summary>
    /// Opens the "CityNotice" dialog with a UICityNoticeInfo. Title, duration and callback default
    /// to "MESSAGE", three seconds and none.
    /// </summary>
    public static OpenDialogResult CenterMessage(string msg, string title = "MESSAGE", float duration = 3, Action callback = null)
    {
        var info = new UICityNoticeInfo();
        info.content = msg;
        info.duration = duration;
        info.callback = callback;
        info.title = title;

        return OpenDialog("CityNotice", info);
    }

    // Use this for initialization
    public static void Init()
    {
        // Depends on Common, so it does nothing before Register. It initialises the first
        // GameDebugMenu found under the debug panel's children, if there is one.
        if (Common != null && Common.panelDebug != null)
        {
            GameDebugMenu debugMenu = Common.panelDebug.GetComponentInChildren<GameDebugMenu>();

            if (debugMenu != null)
                debugMenu.Init();
        }
    }

#region Tutorial
    public static void EnableOpMask(Bounds bounds, UITutorialArrow.ArrowType arrow = UITutorialArrow.ArrowType.Down, Action maskTapHandler = null)
    {
        // The bounds' Vector3 size converts implicitly to Vector2, dropping its z component.
        BasicEnableOpMask(bounds.center,bounds.size,arrow, maskTapHandler);
    }

    public static void FullScreenOpMask(Action maskTapHandler)
    {
        // A zero position and size with no arrow are passed through. How that becomes a
        // full-screen mask is left to the tutorial panel.
        BasicEnableOpMask(Vector3.zero, Vector2.zero, UITutorialArrow.ArrowType.None, maskTapHandler);
    }

    public static void BasicUpdateOpMaskPos(Vector3 pos)
    {
        // Like every tutorial helper below, it logs "Tutorial panel not set" and returns early, or
        // returns a default, when the common UI or its tutorial panel is missing.
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }
        ui.panelTutorial.SetOpMaskPos(pos);
    }
    /// <summary>
    /// 传递的坐标是世界坐标
    /// </summary>
    public static void BasicEnableOpMask(Vector3 pos, Vector2 size, UITutorialArrow.ArrowType arrow = UITutorialArrow.ArrowType.Down, Action maskTapHandler = null)
    {
        // Per the summary above, pos is a world position. It is forwarded unchanged together with
        // size, arrow type and tap handler.
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }

        ui.panelTutorial.EnableOpMask(pos, size, arrow, maskTapHandler);
    }

    public static void OpMaskFollow3dObject(GameObject obj)
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }

        // Passing a GameObject makes the mask track it; OpMaskCancelFollow passes null to the same
        // call.
        ui.panelTutorial.OpMaskFollow(obj);
    }

    public static void OpMaskCancelFollow()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }

        ui.panelTutorial.OpMaskFollow(null);
    }

    public static void DisableOpMask()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }

        // Always passes false to the panel's DisableOpMask.
        ui.panelTutorial.DisableOpMask(false);
    }

    public static bool IsOpMasked
    {
        get
        {
            // Unlike the other tutorial helpers, this property returns false without logging when
            // the panel is missing.
            GameUICommon ui = GameUI.Common;
            if (ui == null || ui.panelTutorial == null)
            {
                return false;
            }

            return ui.panelTutorial.IsOpMasked;
        }
    }

    public static void SetTextHandler(Action handler)
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }

        ui.panelTutorial.SetTextTapHandler(handler);
    }

    // 获取最后一次ShowText的时候创建的typewritter
    public static TypewriterEffect GetCurrentTextTypewriter()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return null;
        }

        // Returns the typewriter the panel kept from its most recent ShowText, or null when the
        // panel is missing.
        return ui.panelTutorial.LastTypewriter;
    }

    public static void ClearTextHandler()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }

        // Clears the tap handler by setting it to null; SetTextHandler installs one.
        ui.panelTutorial.SetTextTapHandler(null);
    }

    public static void ShowText(string content, UITutorialText.Position pos = UITutorialText.Position.Center, UITutorialText.Style style = UITutorialText.Style.Text, string tip = null, string portrait = null, float rotateAngle = 0)
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }

        ui.panelTutorial.ShowText(content, pos,style, tip,portrait,rotateAngle);
    }

    public static void HideText()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return;
        }

        ui.panelTutorial.HideText();
    }
    
    public static UITutorialArrow CreateArrow(Vector3 pos, UITutorialArrow.ArrowType type = UITutorialArrow.ArrowType.Down, float offset = 50)
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return null;
        }

        return ui.panelTutorial.CreateArrow(pos, type, offset);
    }

    public static Bounds GetFullScreenBounds()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            // When the panel is missing, returns a default Bounds with zero center and zero size.
            return new Bounds();
        }

        return ui.panelTutorial.GetFullScreenBounds();
    }

    public static GameObject CreateDeployTragetEffect()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return null;
        }

        return ui.panelTutorial.CreateDeployTarget();
    }

    public static GameObject CreateRemindFW(Bounds from, Bounds to)
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return null;
        }

        return ui.panelTutorial.CreateRemind(from, to);
    }

    public static UITutorialFinger CreateFinger()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return null;
        }

        return ui.panelTutorial.CreateFinger();
    }

    public static GameObject CreateTapEffect()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return null;
        }
        
        return ui.panelTutorial.CreateTapEffect();
    }

    public static bool SlideShow(string slideShowName, float fadeInTime = 1, float fadeInPause = 1, float fadeOutTime = 1, float fadeOutPause = 1, Action finishCallback = null)
    {
        GameUICommon ui = GameUI.Common;
        // Also requires the panel's slideShow component. The true result only means Begin was
        // called, not that the slideshow finished; finishCallback is left to the slideshow.
        if (ui == null || ui.panelTutorial == null || ui.panelTutorial.slideShow == null)
        {
            Debug.LogError("Tutorial panel not set");
            return false;
        }

        ui.panelTutorial.slideShow.Begin(slideShowName, fadeInTime, fadeInPause, fadeOutTime, fadeOutPause, finishCallback);

        return true;
    }

    /// <summary>
    /// The default color argument is default(Color), which is transparent black (0,0,0,0), and it
    /// is passed through unchanged. The return value is the panel's own result.
    /// </summary>
    public static bool ScreenFadeIn(float duration, Color color = default(Color), Action finishedCallback = null)
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return false;
        }

        return ui.panelTutorial.ScreenFadeIn(duration, color, finishedCallback);
    }

    public static bool ScreenFadeOut(float duration, Action finishedCallback = null)
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return false;
        }

        return ui.panelTutorial.ScreenFadeOut(duration, finishedCallback);
    }

    public static bool StopScreenFade()
    {
        GameUICommon ui = GameUI.Common;
        if (ui == null || ui.panelTutorial == null)
        {
            Debug.LogError("Tutorial panel not set");
            return false;
        }

        // Stopping a fade maps onto the panel's AbortScreenFade, and its result is returned as is.
        return ui.panelTutorial.AbortScreenFade();
    }
    #endregion
}
