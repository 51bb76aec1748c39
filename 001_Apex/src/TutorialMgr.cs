/*
 * Drives a scripted tutorial: at construction it loads action prototypes and lesson definitions
 * from spreadsheets into lesson groups, then runs lessons on threads keyed by a tag or a lesson
 * id. The expected order is Initialize, then server updates through UpdateLessonFromServer and
 * ServerUpdateComplete, then StartTutorial to create the main, daily and optional threads, then
 * UpdateTutorial every frame, with OnEventTrigger and AddEventCondition passed on to the threads.
 * A finished lesson goes through OnLessonComplete, which records its token, drops it from
 * m_lessons and raises onEventLessonCompleted so each thread can pick its next lesson.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using net.velmevel.proto;

public class TutorialMgr
{
    private const int LESSON_TYPE_COUNT = 2;

    private const string MAIN_THREAD_TAG = "Main";
    private const string OPTIONAL_THREAD_TAG_PREFIX = "Optional_";
    /// <summary>
    /// Lesson groups keyed by lesson id, filled from the four lesson-map tabs; each group holds a
    /// working instance, which is null when the lesson is disabled, and a pristine backup used to
    /// rebuild it. CompleteLesson removes entries, so FindNextLession can no longer return a
    /// completed lesson.
    /// </summary>
    private Dictionary<string, TutorialLessonGroup> m_lessons;
    /// <summary>
    /// Ids of completed lessons, whether reported by the server or set by CompleteLesson; being a
    /// set, repeated completions leave a single entry.
    /// </summary>
    private HashSet<string> m_tokenList;
    /// <summary>
    /// Event conditions currently raised, kept free of duplicates by AddEventCondition and queried
    /// through HasEventCondition.
    /// </summary>
    private List<TutorialEventCondition> m_eventList;
    /// <summary>
    /// Running threads: the main thread under "Main", optional threads under "Optional_" plus a
    /// lesson prefix, and daily or sub threads under their lesson id. Outside StartTutorial,
    /// changes go through the add and delete queues, which UpdateTutorial applies.
    /// </summary>
    private Dictionary<string, TutorialThread> m_threads;
    /// <summary>
    /// Maps a main lesson id to the ids of enabled main lessons whose Follow names it; completing
    /// or resetting the leader also applies to these followers.
    /// </summary>
    private Dictionary<string, ICollection<string>> m_follower;
    /// <summary>
    /// Last completion day of each daily lesson, keyed by lesson id; CanDailyExcute compares it
    /// with the current user date.
    /// </summary>
    private Dictionary<string, ODate> m_dailySpan;
    
    // 客户端教学完成标记, 当系统从无法读到自己相关信息的时候, 会为了安全优先判定未完成.
    // 该变量用于解决上述问题.
    private bool m_initialized = false;

    // flag for disabling tutorial
    private bool m_disabled = false;

    /// <summary>
    /// OnLessonComplete raises this after the lesson is recorded. Every TutorialThread subscribes
    /// in its constructor and filters by lesson id, and the empty default handler lets the event be
    /// invoked without a null check.
    /// </summary>
    public event System.Action<string> onEventLessonCompleted = (string a) => {};

    /// <summary>
    /// The token and event collections must exist before building; BuildLessonList itself creates
    /// m_threads, m_lessons, m_follower and m_dailySpan, so nothing may touch those before it
    /// returns.
    /// </summary>
    public TutorialMgr()
    {
        m_tokenList = new HashSet<string>();
        m_eventList = new List<TutorialEventCondition>();

        BuildLessonList();
    }


    /// <summary>
    /// Only Initialize sets this, so Instance stays null until Initialize has been called.
    /// </summary>
    private static TutorialMgr m_instance = null;

    public bool IsReady
    {
        get
        {
            return m_initialized;
        }
    }

    public static TutorialMgr Instance
    {
        get { return m_instance; }
    }

    /// <summary>
    /// False when Initialize has not run or StartTutorial has not yet created the main thread;
    /// otherwise true while the main thread holds a lesson.
    /// </summary>
    public static bool InLessoning
    {
        get
        {
            return m_instance != null && m_instance._inLessoning();
        }
    }

    private bool _inLessoning()
    {
        if (m_threads.ContainsKey(MAIN_THREAD_TAG))
        {
            return m_threads[MAIN_THREAD_TAG].InLessoning();
        }

        return false;
    }

    public bool IsLessonCompleted(string id)
    {
        return m_tokenList.Contains(id);
    }

    /// <summary>
    /// OpenThread and AbortThread park threads here, and the queues are applied at the end of
    /// UpdateTutorial. This lets those calls happen while m_threads is being enumerated without the
    /// dictionary throwing InvalidOperationException.
    /// </summary>
    private List<TutorialThread> m_addQueue = new List<TutorialThread>();
    private List<TutorialThread> m_delQueue = new List<TutorialThread>();

    public bool LoadingBlock { get; set; }

    /// <summary>
    /// Creates the singleton once; later calls keep the existing manager and its loaded lessons.
    /// </summary>
    public static void Initialize()
    {
        if(m_instance == null)
        {
            m_instance = new TutorialMgr();
        }
    }

    /// <summary>
    /// Only completed entries matter: the id joins the token set, and when a zone date is present
    /// it becomes the lesson's last completion day. Incomplete entries are ignored and nothing is
    /// removed, so this method never revokes an existing token.
    /// </summary>
    public void UpdateLessonFromServer(MsgLessonInfo info)
    {
        if(info == null) return;

        if(info.lessonComplete){
            if(!m_tokenList.Contains(info.lessonName))
                m_tokenList.Add(info.lessonName);

            if(info.lastZoneDate != null){
                m_dailySpan[info.lessonName] = info.lastZoneDate;
            }
        }
    }

    /// <summary>
    /// Marks the server state as loaded, which IsReady reports.
    /// </summary>
    public void ServerUpdateComplete()
    {
        m_initialized = true;
    }

    public void InitializeServerState()
    {
        Debug.Log("Tutorial Manager - initializing from server");
    }

    /// <summary>
    /// The tutorial is disabled when the configuration value TutorialEnabled is false or the debug
    /// key exists in PlayerPrefs. When it is enabled, the main thread is created only once and is
    /// told the game was entered, so it can pick its first lesson.
    /// </summary>
    public void StartTutorial()
    {
        bool disableSw = !GameCore.Configuration.GetBool("TutorialEnabled", true);

        if(disableSw || PlayerPrefs.HasKey("TutorialDebugDisable")){
            Debug.LogWarning("Tutorial Manager: Tutorial is Disabled");
            
            m_disabled = true;
        }
        else{
            Debug.Log("Tutorial Manager - starting");

            m_disabled = false;
            if(!m_threads.ContainsKey(MAIN_THREAD_TAG)){
                m_threads[MAIN_THREAD_TAG] = new TutorialMainThread(this);
            }

            m_threads[MAIN_THREAD_TAG].OnEventTrigger(TutorialEventTrigger.GameEntry);
        }

        // 一些额外的, 仅仅用于支线教程的线程
        // 日常, 这类的需要一开始就新建.
        // 其他的, 比如新手提示这类奇怪的优先级, 一个时刻也只有一个的东西, 需要一开始新建.
        foreach(KeyValuePair<string, TutorialLessonGroup> pair in m_lessons)
        {
            // A group with a null instance is a disabled lesson, so it gets no thread.
            if(pair.Value == null || pair.Value.instance == null)
                continue;

            switch (pair.Value.type) {
                // Each daily lesson gets its own sub thread keyed by lesson id, even while the
                // tutorial is disabled, but the lesson runs only when CanDailyExcute finds it has
                // not been completed today.
                case TutorialLessonType.Daily: {
                    TutorialSubThread t = new TutorialSubThread(this);
                    m_threads[pair.Key] = t;

                    if (CanDailyExcute(pair.Value.instance)) {
                        t.ExcuteLesson(pair.Value.instance);
                    }
                } break;
                // Optional lessons are grouped by LessonPrefix. The first lesson seen for a prefix
                // creates one shared thread, and later lessons with the same prefix reuse it. No
                // optional thread is created while the tutorial is disabled.
                case TutorialLessonType.Optional: {
                    if (m_disabled) {
                        break;
                    }

                    string tag = OPTIONAL_THREAD_TAG_PREFIX + pair.Value.instance.LessonPrefix;
                    if (m_threads.ContainsKey(tag)) {
                        break;
                    }

                    TutorialOptionalThread t = new TutorialOptionalThread(this, pair.Value.instance.LessonPrefix);
                    m_threads[tag] = t;
                    // The new thread searches its prefix for a lesson that starts on game entry.
                    t.OnEventTrigger(TutorialEventTrigger.GameEntry);

                } break;
            }

        }
    }

    /// <summary>
    /// Ticks the lesson of every thread, skipping main-style threads while disabled, then applies
    /// the queued additions and removals.
    /// </summary>
    public void UpdateTutorial()
    {
        foreach (TutorialThread thread in m_threads.Values) {
            if (thread == null || (TutorialLesson.IsTypeUseMainStyle(thread.Type) && m_disabled))
                continue;

            thread.Update();
        }

        // Queued threads are keyed by their current lesson id, replacing any thread already under
        // that id; a thread whose lesson is already null is dropped instead of added.
        foreach (TutorialThread t in m_addQueue) {
            if (t.CurrentLessonId == null) continue;

            m_threads[t.CurrentLessonId] = t;
        }
        m_addQueue.Clear();

        // Removal searches by reference because AbortThread queues the thread object rather than
        // its key; a thread no longer found in m_threads is skipped.
        foreach (TutorialThread t in m_delQueue) {
            string key = null;
            foreach (KeyValuePair<string, TutorialThread> pair in m_threads) {
                if (pair.Value == t) { key = pair.Key; break; }
            }
            if (key == null) continue;

            m_threads.Remove(key);
        }
        m_delQueue.Clear();
    }

    /// <summary>
    /// Returns null when no completion has been recorded for the id, and CanDailyExcute treats that
    /// as due.
    /// </summary>
    public ODate GetDailyDate(string id)
    {
        if(m_dailySpan.ContainsKey(id)){
            return m_dailySpan[id];
        }

        return null;
    }

    /// <summary>
    /// Only Sub lessons can be opened; unknown or completed ids are ignored. Each call rebuilds the
    /// working lesson from its backup, so reopening starts fresh. The thread starts the lesson at
    /// once but joins m_threads, under the lesson id, only at the next UpdateTutorial.
    /// </summary>
    public void OpenThread(string id)
    {
        if (string.IsNullOrEmpty(id)) return;
        if (!m_lessons.ContainsKey(id)) return;

        TutorialLessonGroup group = m_lessons[id];
        if (group == null || group.type != TutorialLessonType.Sub) return;

        group.instance = new TutorialLesson(group.backup);

        TutorialSubThread t = new TutorialSubThread(this);
        t.ExcuteLesson(group.instance);
        m_addQueue.Add(t);
    }

    /// <summary>
    /// Aborts the lesson on the thread registered under id, which is a lesson id for daily and sub
    /// threads or a tag such as "Main". The thread is then queued for removal at the end of the
    /// next UpdateTutorial; unknown ids are ignored.
    /// </summary>
    public void AbortThread(string id)
    {
        if (string.IsNullOrEmpty(id)) return;
        if (!m_threads.ContainsKey(id)) return;

        TutorialThread thread = m_threads[id];
        if (thread != null) {
            thread.Abort();
        }

        m_delQueue.Add(thread);
    }

    /// <summary>
    /// Returns the first lesson of the given type, still in m_lessons and with a working instance,
    /// whose IsReadyToStart accepts the trigger, or null. The order follows Dictionary enumeration,
    /// so when several lessons are ready, none is guaranteed to win.
    /// </summary>
    public TutorialLesson FindNextLession(TutorialEventTrigger inEvent, TutorialLessonType findIn)
    {
        foreach(TutorialLessonGroup lg in m_lessons.Values){
            if(lg.instance == null || lg.type != findIn)
                continue;
            
            if(lg.instance.IsReadyToStart(inEvent)){
                return lg.instance;
            }
        }
        
        return null;
    }

    /// <summary>
    /// Same search, limited to lessons whose LessonPrefix equals commonPrefix, as optional threads
    /// use it.
    /// </summary>
    public TutorialLesson FindNextLession(TutorialEventTrigger inEvent, TutorialLessonType findIn, string commonPrefix)
    {
        foreach (TutorialLessonGroup lg in m_lessons.Values) {
            if (lg.instance == null || lg.type != findIn || lg.instance.LessonPrefix != commonPrefix)
                continue;

            if (lg.instance.IsReadyToStart(inEvent)) {
                return lg.instance;
            }
        }

        return null;
    }

    /// <summary>
    /// Ids that are unknown or already completed are ignored, since completion removes the id from
    /// m_lessons. The token is added for every lesson type before anything else.
    /// </summary>
    public void CompleteLesson(string id)
    {
        if (string.IsNullOrEmpty(id)) return;
        if (!m_lessons.ContainsKey(id)) return;

        TutorialLessonGroup group = m_lessons[id];

        m_tokenList.Add(id);
        if (group != null) {
            // Daily lessons store today's user date as day, month and year, so CanDailyExcute
            // holds them back until a later calendar day.
            if (group.type == TutorialLessonType.Daily) {
                ODate od = new ODate();
                System.DateTime now = OUtility.UserNow;
                od.day = now.Day;
                od.month = now.Month;
                od.year = now.Year;
                m_dailySpan[id] = od;
            }

            // The server request, analytics and follower handling apply only to non-Sub lessons
            // that do not follow another lesson. Example: with m_follower["A"] = {"B", "C"},
            // completing A sends one request for A, adds tokens A, B and C, and removes all three
            // from m_lessons; completing B alone only records B and drops it locally.
            if (group.type != TutorialLessonType.Sub && string.IsNullOrEmpty(group.instance.Follow)) {
                TutorialMessage.SendLessonCompleteReq(id);
                // The lesson itself is logged only for main-style types, while its followers are
                // logged whatever the type.
                if (TutorialLesson.IsTypeUseMainStyle(group.type)) {
                    BiCompleteLesson(id);
                }

                if (m_follower.ContainsKey(id)) {
                    foreach (string follwer in m_follower[id]) {
                        m_tokenList.Add(follwer);
                        m_lessons.Remove(follwer);
                        BiCompleteLesson(follwer);
                    }
                }
            }
        }

        // Removing the group stops FindNextLession from offering this lesson again.
        m_lessons.Remove(id);
    }

    /// <summary>
    /// Records an analytics trace event that carries the lesson id.
    /// </summary>
    private void BiCompleteLesson(string id)
    {
        BIEventHelper e = OBi.CreatBIEvent();
        e.AddValue("d_c1", "action_id", id);
        OBi.TraceEvent("tutorial_action_completed", e);
    }

    /// <summary>
    /// A lesson is due when it is enabled and either was never completed or was last completed on
    /// an earlier calendar day. Example: last completion on day 5 of month 3; day 5 of month 3 in
    /// the same year gives false, while day 6, day 1 of month 4, or any later year gives true.
    /// </summary>
    private bool CanDailyExcute(TutorialLesson lesson) {
        if (lesson == null || !lesson.IsEnabled)
            return false;

        ODate last = GetDailyDate(lesson.Id);
        System.DateTime time = OUtility.UserNow;
        return last == null
            || time.Year > last.year
            || (time.Year == last.year && (time.Month > last.month
                || (time.Month == last.month && time.Day > last.day)));
    }

    /// <summary>
    /// Order matters: the lesson is recorded and removed from m_lessons before the event fires, so
    /// a thread that reacts by calling FindNextLesson cannot pick the same lesson again.
    /// </summary>
    public void OnLessonComplete(TutorialLesson inLesson)
    {
        CompleteLesson(inLesson.Id);
        onEventLessonCompleted(inLesson.Id);
    }

    /// <summary>
    /// Completes every remaining lesson with the given prefix that is not yet complete. The ids are
    /// collected first because CompleteLesson removes entries from m_lessons, which would throw if
    /// done during the foreach.
    /// </summary>
    public void SuperComplete(string inLessonPrefix)
    {
        if (string.IsNullOrEmpty(inLessonPrefix))
            return;

        List<string> completedLessons = new List<string>();
        foreach(TutorialLessonGroup group in m_lessons.Values)
        {
            TutorialLesson l = group.instance;

            if (l != null && !l.IsComplete() && l.LessonPrefix == inLessonPrefix)
                completedLessons.Add(l.Id);
        }

        foreach (string lessonId in completedLessons)
            CompleteLesson(lessonId);
    }

    /// <summary>
    /// Resets the lesson and every follower recorded for it; the main thread calls this when it
    /// hits an exit trigger.
    /// </summary>
    public void ResetLesson(string id)
    {
        ResetAtonLesson(id);
        if (m_follower.ContainsKey(id))
        {
            foreach(string follower in m_follower[id])
            {
                ResetAtonLesson(follower);
            }
        }
    }

    /// <summary>
    /// Replaces the working lesson with a fresh copy of the backup and drops its completion token.
    /// The id must still be in m_lessons, because the Dictionary indexer throws
    /// KeyNotFoundException otherwise; a group with no backup is only logged.
    /// </summary>
    private void ResetAtonLesson(string id)
    {
        TutorialLessonGroup grp = m_lessons[id];

        if(grp == null || grp.backup == null){
            Debug.LogError("Could not reset lesson id = " + id);
            return;
        }

        TutorialLesson resetLesson = grp.backup;

        TutorialLesson newLesson = new TutorialLesson(resetLesson);
        grp.instance = newLesson;
        m_tokenList.Remove(id);
    }

    /// <summary>
    /// Passes the trigger to each thread, skipping main-style threads while disabled. An exception
    /// from one thread is logged as a warning and ends delivery of this trigger to the threads
    /// after it.
    /// </summary>
    public void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
        try
        {
            foreach (TutorialThread thread in m_threads.Values) {
                if (thread == null || (TutorialLesson.IsTypeUseMainStyle(thread.Type) && m_disabled))
                    continue;

                thread.OnEventTrigger(inTrigger);
            }
        }
        catch (System.Exception e)
        {
            Debug.LogWarning("Tutorial System On Trigger Exception: " + e.Message);
        }
    }

    /// <summary>
    /// AddEvent
    /// </summary>
    /// <param name="inEvent"></param>
    public void AddEventCondition(TutorialEventCondition inEvent)
    {
        // The condition is stored only once, but the threads are notified on every call; an idle
        // main or optional thread uses the call to look for a lesson that is ready without a
        // trigger.
        if(!m_eventList.Contains(inEvent))
            m_eventList.Add(inEvent);

        foreach (TutorialThread thread in m_threads.Values) {
            if (thread == null || (TutorialLesson.IsTypeUseMainStyle(thread.Type) && m_disabled))
                continue;

            thread.AddEventCondition(inEvent);
        }
    }

    /// <summary>
    /// Replaces all stored conditions with this one, and the threads are notified as in
    /// AddEventCondition.
    /// </summary>
    public void SetEventCondition(TutorialEventCondition inEvent)
    {
        ClearEventCondition();
        AddEventCondition(inEvent);
    }

    /// <summary>
    /// Removing and clearing only change the stored list; no thread is notified.
    /// </summary>
    public void RemoveEventCondition(TutorialEventCondition inEvent)
    {
        m_eventList.Remove(inEvent);
    }

    public void ClearEventCondition()
    {
        m_eventList.Clear();
    }

    /// <summary>
    /// Reads the same PlayerPrefs key that StartTutorial checks and DebugDisableSwicth toggles.
    /// </summary>
    public static bool IsDebugDisable()
    {
        return PlayerPrefs.HasKey("TutorialDebugDisable");
    }

    /// <summary>
    /// Toggle
    /// </summary>
    public void DebugDisableSwicth()
    {
        // The presence of the key, not its value, marks the tutorial as disabled. The change to
        // m_disabled takes effect at once; after re-enabling, the main thread exists only once
        // StartTutorial runs again.
        if(PlayerPrefs.HasKey("TutorialDebugDisable")){
            Debug.Log("tutorial debug: enable tutorial.");
            m_disabled = false;
            
            PlayerPrefs.DeleteKey("TutorialDebugDisable");
            PlayerPrefs.Save();
        }
        else{
            Debug.Log("tutorial debug: disable tutorial.");
            m_disabled = true;

            PlayerPrefs.SetString("TutorialDebugDisable", "Yes");
            PlayerPrefs.Save();
        }
    }



    //==== construct game lesson here
    private void BuildLessonList()
    {
        // Actions load first, so the action table is filled before lesson groups are built with a
        // reference to this manager.
        LoadActions();
        LoadAndBuildLessons();
    }

    /// <summary>
    /// Action prototypes keyed by action name; CreateAction hands out copies of them.
    /// </summary>
    private Dictionary<string, TutorialAction> m_actions;

    /// <summary>
    /// Built-in actions go in first, then one spreadsheet per action kind. All names share one
    /// dictionary, so a name repeated across sheets, or one matching a built-in, makes
    /// Dictionary.Add throw ArgumentException.
    /// </summary>
    private void LoadActions()
    {
        m_actions = new Dictionary<string, TutorialAction>();
        LoadDefaultActions();

        LoadActions("TutorialActionLoadBattle", "LoadBattle", new TActionLoadBattle());
        LoadActions("TutorialActionCutScene", "CutScene", new TActionCutScene());
        LoadActions("TutorialActionCinematics", "Cinematics", new TActionCinematic());
        LoadActions("TutorialActionText", "Text", new TActionText());
        LoadActions("TutorialRequireButton", "RequireButton", new TActionRequireButton());
        LoadActions("TutorialRequireBuildingTap", "RequireBuildingTap", new TActionRequiredBuildingTap());
        LoadActions("TutorialRequireWorld", "RequireWorld", new TActionRequireWorld());

        LoadActions("TutorialSlideShow", "SlideShow", new TActionSlideShow());

        LoadActions("TutorialAlignCamera", "AlignCamera", new TActionAlignCamera());

        LoadActions("TutorialSounds", "Sounds", new TActionPlaySound());

        LoadActions("TutorialDelay", "Delay", new TActionDelay());

        LoadActions("TutorialWaitEventTrigger", "WaitEventTrigger", new TActionWaitEventTrigger());
        
        LoadActions("TutorialRemindUI", "RemindUI", new TActionRemindUI());

        LoadActions("TutorialSetButtonEnable", "SetButtonEnable", new TActionSetButtonEnable());

        LoadActions("TutorialWaitHeroAbility", "WaitAnyHeroAbilityReady", new TActionWaitForHeroAbility());

        LoadActions("TutorialWaitPveComplete", "WaitPveComplete", new TActionWaitPveComplete());

        LoadActions("TutorialDeployDragTo", "DeployDragTo", new TActionDeployDrag());

        LoadActions("TutorialWaitEnterPveCombat", "WaitEnterPveCombat", new TActionWaitPveCombat());

        LoadActions("TutorialClearClientTeam", "ClearClientBattleTeam", new TActionClearClientTeam());

        LoadActions("TutorialWaitCombatEnergy", "WaitCombatEnergy", new TActionWaitCombatEnergy());

        LoadActions("TutorialSetDeploySetting", "SetDeploySetting", new TActionSetDeploySetting());

        LoadActions("TutorialWaitHeroEnergy", "WaitHeroEnergyPercent", new TActionWaitHeroEnergy());

        LoadActions("TutorialWaitHeroAbilityReady", "WaitHeroAbilityReady", new TActionWaitHeroAbilityReady());

        LoadActions("TutorialSetBattleTeam", "SetBattleTeam", new TActionSetBattleTeam());

        LoadActions("TutorialFadeScreen", "FadeScreen", new TActionFadeInColor());

        LoadActions("TutorialHeroListFocus", "HeroListFocus", new TActionHeroListFocus());

        LoadActions("TutorialPropExecute", "PropExecute", new TActionPropExecute());

        LoadActions("TutorialUiVisable", "UIVisable", new TActionUiVisable());

        LoadActions("TutorialWaitCombatAbilityEnd", "WaitCombatAbilityEnd", new TActionWaitCombatAbilityEnd());

        LoadActions("TutorialThread", "Thread", new TActionThreadCtrl());

        LoadActions("TutorialWaitButtonFire", "WaitButtonFire", new TActionWaitButtonFire());

        LoadActions("TutorialWaitFlag", "WaitTutorialFlag", new TActionWaitFlag());

        LoadActions("TutorialRateGame", "RateGame", new TActionRateGame());

        LoadActions("TutorialWaitTocComplete", "WaitTocComplete", new TActionWaitTocComplete());

        LoadActions("TutorialWaitSwicth", "WaitSwitch", new TActionWaitSwitch());
    }

    public bool IsActionExist(string name)
    {
        return m_actions.ContainsKey(name);
    }

    /// <summary>
    /// Returns a fresh copy, so each caller gets its own action state; an unknown name is logged
    /// and yields null.
    /// </summary>
    public TutorialAction CreateAction(string actionName)
    {
        if (m_actions.ContainsKey(actionName)) {
            TutorialAction prototype = m_actions[actionName];
            return prototype.MakeCopy();
        }

        Debug.LogError("Tutorial Action is missing: " + actionName);
        return null;
    }

    /// <summary>
    /// Rows with an empty Name cell are skipped; every other row becomes a copy of the prototype,
    /// configured from that row.
    /// </summary>
    private void LoadActions(string sheetName, string tabName, TutorialAction actionPrototype)
    {
        Spreadsheet tutorialActions = new Spreadsheet(sheetName);

        int numActions = tutorialActions.GetNumRows(tabName);

        for (int i = 0; i < numActions; ++i) {
            string actionName = tutorialActions.GetValue(tabName, "Name", i, string.Empty);
            if (actionName.Length <= 0)
                continue;

            TutorialAction action = actionPrototype.MakeCopy();

            action.LoadFrom(tutorialActions, tabName, i);

            m_actions.Add(actionName, action);
        }
    }

    /// <summary>
    /// Resets all lesson state, then reads four tabs in the order Main, Optional, Daily and Sub,
    /// keying each group by its backup id. A disabled lesson keeps its group but loses the working
    /// instance, so it never starts but can still be reset or reopened from the backup. A later tab
    /// silently overwrites an earlier entry with the same id.
    /// </summary>
    private void LoadAndBuildLessons()
    {
        m_threads = new Dictionary<string, TutorialThread>();
        m_lessons = new Dictionary<string, TutorialLessonGroup>();
        m_follower = new Dictionary<string, ICollection<string>>();
        m_dailySpan = new Dictionary<string, ODate>();

        Spreadsheet lessonMap = new Spreadsheet("TutorialLessonMap");
        Spreadsheet lessons = new Spreadsheet("TutorialLessons");

        string targetTab = "LessonMap";

        int lessonCount = lessonMap.GetNumRows(targetTab);

        for (int i = 0; i < lessonCount; ++i)
        {
            // Only enabled lessons from the main tab register as followers; the other tabs do not
            // fill m_follower.
            TutorialLessonGroup group = new TutorialLessonGroup(lessonMap, targetTab, i, lessons, this, TutorialLessonType.Main);
            
            if(group.instance.IsEnabled)
            {
                TutorialLesson lesson = group.instance;
                if (!string.IsNullOrEmpty(lesson.Follow)) {
                    if (!m_follower.ContainsKey(lesson.Follow)) {
                        m_follower[lesson.Follow] = new List<string>();                     
                    }
                    m_follower[lesson.Follow].Add(lesson.Id);
                }
            }
            else
                group.instance = null;

            m_lessons[group.backup.Id] = group;
        }

        targetTab = "OptionalLessonMap";
        lessonCount = lessonMap.GetNumRows(targetTab);

        for (int i = 0; i < lessonCount; ++i) {
            TutorialLessonGroup group = new TutorialLessonGroup(lessonMap, targetTab, i, lessons, this, TutorialLessonType.Optional);

            if (!group.instance.IsEnabled)
                group.instance = null;

            m_lessons[group.backup.Id] = group;
        }

        targetTab = "DailyLessonMap";
        lessonCount = lessonMap.GetNumRows(targetTab);

        for (int i = 0; i < lessonCount; ++i) {
            TutorialLessonGroup group = new TutorialLessonGroup(lessonMap, targetTab, i, lessons, this, TutorialLessonType.Daily);

            if (!group.instance.IsEnabled)
                group.instance = null;

            m_lessons[group.backup.Id] = group;
        }

        targetTab = "SubLessonMap";
        lessonCount = lessonMap.GetNumRows(targetTab);

        for (int i = 0; i < lessonCount; ++i) {
            TutorialLessonGroup group = new TutorialLessonGroup(lessonMap, targetTab, i, lessons, this, TutorialLessonType.Sub);

            if (!group.instance.IsEnabled)
                group.instance = null;

            m_lessons[group.backup.Id] = group;
        }

        Debug.Log("loaded lesson count :" + m_lessons.Count);
    }

    /// <summary>
    /// Built-in actions that need no spreadsheet row; several share one class configured by a
    /// constructor argument, such as pause, unpause and clear for combat control.
    /// </summary>
    private void LoadDefaultActions()
    {
        TActionLoadManor loadManor = new TActionLoadManor();
        m_actions.Add("LoadManor", loadManor);

        TActionCombatCtrl combatPause = new TActionCombatCtrl(TA_CombatCtrlType.Pause);
        m_actions.Add("CombatPause", combatPause);

        TActionCombatCtrl combatUnpause = new TActionCombatCtrl(TA_CombatCtrlType.Unpause);
        m_actions.Add("CombatUnpause", combatUnpause);

        TActionCombatCtrl clear = new TActionCombatCtrl(TA_CombatCtrlType.Clear);
        m_actions.Add("ClearCombat", clear);

        TActionCityCtrl resetCamera = new TActionCityCtrl(TA_CityCtrlType.ResetCamera);
        m_actions.Add("ResetCityCamera", resetCamera);

        TActionCityCtrl heroListFocus = new TActionCityCtrl(TA_CityCtrlType.FocusToHeroList);
        m_actions.Add("CityFocusHeroToView", heroListFocus);

        TActionUtility forbidTap = new TActionUtility(TA_UtilityType.ForbidTap);
        m_actions.Add("ForbidTap", forbidTap);

        TActionUtility enaableTap = new TActionUtility(TA_UtilityType.EnableTap);
        m_actions.Add("EnableTap", enaableTap);

        TActionUtility forbidGesture = new TActionUtility(TA_UtilityType.ForbidGesture);
        m_actions.Add("ForbidGesture", forbidGesture);

        TActionUtility enableGesture = new TActionUtility(TA_UtilityType.EnableGesture);
        m_actions.Add("EnableGesture", enableGesture);

        TActionCombatCtrl skipDeploy = new TActionCombatCtrl(TA_CombatCtrlType.SkipDeploy);
        m_actions.Add("SkipCombatDeploy", skipDeploy);

        TActionCityCtrl clearSelect = new TActionCityCtrl(TA_CityCtrlType.ClearCitySelection);
        m_actions.Add("ClearCitySelection", clearSelect);

        TActionUnlockAccessHero unlock = new TActionUnlockAccessHero();
        m_actions.Add("RequireUnlockAccessHero", unlock);

        TActionSetUIVisable hideUI = new TActionSetUIVisable(false);
        m_actions.Add("HideUI", hideUI);

        TActionSetUIVisable showUI = new TActionSetUIVisable(true);
        m_actions.Add("ShowUI", showUI);

        m_actions.Add("WaitCityContext", new TActionWaitCityContext());
        m_actions.Add("WaitPvpContext", new TActionWaitPvpContext());

        m_actions.Add("DisablePveShop", new TActionSwitchCtrl("PveShopDisable", true));
        m_actions.Add("EnablePveShop", new TActionSwitchCtrl("PveShopDisable", false));
        m_actions.Add("WaitPlayerSetName", new TActionWaitPlayerNameSet());

        m_actions.Add("LinkCityToWorldMap", new TActionCityCtrl(TA_CityCtrlType.LinkCityToWorldMap));
    }


    /// <summary>
    /// Same check as IsLessonCompleted.
    /// </summary>
    public bool HasToken(string name)
    {
        return m_tokenList.Contains(name);
    }

    public bool HasEventCondition(TutorialEventCondition inCondition)
    {
        return m_eventList.Contains(inCondition);
    }
}

/// <summary>
/// Base for lesson runners: holds the manager and at most one current lesson, ticks and aborts that
/// lesson, and subscribes to the manager's completion event.
/// </summary>
public abstract class TutorialThread
{
    private TutorialMgr m_mgr;
    private TutorialLesson m_currentLesson;

    public abstract void OnTutorialLessonComplete(string id);
    public abstract void OnEventTrigger(TutorialEventTrigger inTrigger);
    public abstract void AddEventCondition(TutorialEventCondition inEvent);

	public abstract TutorialLessonType Type { get; }

    public TutorialThread(TutorialMgr mgr)
    {
        m_mgr = mgr;
        // Every thread subscribes, so each one sees every completion and must filter by lesson id.
        m_mgr.onEventLessonCompleted += OnTutorialLessonComplete;
    }

    protected TutorialMgr Mgr { get { return m_mgr; } }
    protected TutorialLesson CurrentLesson {
        get { return m_currentLesson; }
        set { m_currentLesson = value; }
    }

    public bool InLessoning()
    {
        return m_currentLesson != null;
    }

    public void Update()
    {
        if (m_currentLesson != null) {
            m_currentLesson.UpdateLesson();
        }
    }

    public void Abort()
    {
        if (m_currentLesson != null)
            m_currentLesson.Abort();
    }

    /// <summary>
    /// Null while idle; UpdateTutorial uses it as the key when adding queued threads.
    /// </summary>
    public string CurrentLessonId {
        get {
            return m_currentLesson == null ? null : m_currentLesson.Id;
        }
    }
}

/// <summary>
/// Runs lessons of its Type one after another, asking the manager for the next lesson when it is
/// idle and gets a trigger or a condition, or when its own lesson completes.
/// </summary>
public class TutorialMainThread : TutorialThread
{
    public TutorialMainThread(TutorialMgr mgr) : base(mgr) { }

    public override TutorialLessonType Type
    {
        get {
            return TutorialLessonType.Main;
        }
    }

    /// <summary>
    /// The condition itself is not used; the call only wakes an idle thread to look for a lesson
    /// that needs no trigger.
    /// </summary>
    public override void AddEventCondition(TutorialEventCondition inEvent)
    {
        if (CurrentLesson == null) {
            CurrentLesson = FindNextLesson(TutorialEventTrigger.None);
            if (CurrentLesson != null) {
                CurrentLesson.Execute(Type != TutorialLessonType.Daily);
            }
        }
    }

    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
        if (CurrentLesson == null) {
            EventTriggerNextLesson(inTrigger);
            return;
        }

        // An exit trigger abandons the current lesson: it and its followers are rebuilt from
        // backup and lose their tokens, and the same trigger is then used to search for a lesson
        // to start, which may be the one just reset.
        if (CurrentLesson.IsExitTrigger(inTrigger)) {
            string rollTo = CurrentLesson.Id;
            CurrentLesson = null;
            Mgr.ResetLesson(rollTo);

            EventTriggerNextLesson(inTrigger);
        } else {
            CurrentLesson.OnEventTrigger(inTrigger);
        }
    }

    private bool EventTriggerNextLesson(TutorialEventTrigger trigger) {
        CurrentLesson = FindNextLesson(trigger);
        if (CurrentLesson != null) {
            CurrentLesson.Execute(Type != TutorialLessonType.Daily);
            return true;
        }
        return false;
    }

    /// <summary>
    /// Completions of other threads' lessons are ignored; otherwise the thread chains to the next
    /// lesson that needs no trigger, or goes idle.
    /// </summary>
    public override void OnTutorialLessonComplete(string id)
    {
        if (CurrentLesson == null || CurrentLesson.Id != id)
            return;

        CurrentLesson = FindNextLesson(TutorialEventTrigger.None);
        if (CurrentLesson != null) {
            CurrentLesson.Execute(Type != TutorialLessonType.Daily);
        }
    }

    protected virtual TutorialLesson FindNextLesson(TutorialEventTrigger trigger) {
        return Mgr == null ? null : Mgr.FindNextLession(trigger, Type);
    }
}

/// <summary>
/// Same behaviour as the main thread, limited to lessons that share one LessonPrefix; an empty
/// prefix makes every search return null.
/// </summary>
public class TutorialOptionalThread : TutorialMainThread
{
    string m_commonPrefix;

    public TutorialOptionalThread(TutorialMgr mgr, string prefix) : base(mgr) {
        m_commonPrefix = prefix;
    }

    public override TutorialLessonType Type {
        get {
            return TutorialLessonType.Optional;
        }
    }

    protected override TutorialLesson FindNextLesson(TutorialEventTrigger trigger)
    {
        return Mgr == null || string.IsNullOrEmpty(m_commonPrefix) ? null : Mgr.FindNextLession(trigger, Type, m_commonPrefix);
    }
}

/// <summary>
/// Runs the single lesson the manager hands it and never searches for another. Type reports Daily
/// for both daily and sub lessons, so Execute receives false here.
/// </summary>
public class TutorialSubThread : TutorialThread
{
    public TutorialSubThread(TutorialMgr mgr) : base(mgr) {}

	public override TutorialLessonType Type
    {
        get {
			return TutorialLessonType.Daily;
        }
    }

    public void ExcuteLesson(TutorialLesson lesson)
    {
        CurrentLesson = lesson;
        if (CurrentLesson != null) {
            CurrentLesson.Execute(Type != TutorialLessonType.Daily);
        }
    }

    public override void AddEventCondition(TutorialEventCondition inEvent)
    {
    }

    /// <summary>
    /// Triggers only reach the lesson held; an exit trigger does not reset it as on the main
    /// thread.
    /// </summary>
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {
        if (CurrentLesson != null) {
            CurrentLesson.OnEventTrigger(inTrigger);
        }
    }

    /// <summary>
    /// A completed lesson starts nothing further on this thread.
    /// </summary>
    public override void OnTutorialLessonComplete(string id)
    {
        if (CurrentLesson == null || CurrentLesson.Id != id)
            return;
    }
}
