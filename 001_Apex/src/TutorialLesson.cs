/*
 * Runs one tutorial lesson made of ordered steps, loaded from a lessons sheet row and from a steps
 * tab named after the lesson prefix. The manager checks IsReadyToStart against an incoming event
 * and then calls Execute. Execute force-completes the listed lessons, optionally preloads, and
 * starts the first incomplete step. Each step reports back through OnStepComplete, which removes
 * it and starts the next one. When no step is left, the lesson may super-complete its prefix and
 * then notifies the manager. TutorialLessonGroup pairs a loaded lesson with a copy taken right
 * after loading.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TutorialLesson {
    private string m_lessonCommon;
    private string m_affix;
    private bool m_enabled;
    /// <summary>
    /// Empty defaults keep the copy constructor and the loops working for lesson types whose
    /// LoadFrom skips these columns.
    /// </summary>
    private string[] m_preLessons = new string[0];
    private TutorialEventTrigger m_eventTrigger;
    private TutorialEventCondition m_eventCondition;
    private string m_followLesson = string.Empty;
    private List<TutorialEventTrigger> m_exitTrigger;
    private string[] m_forceEnds = new string[0];
    private List<TutorialAction> m_afterEffectsAction;
    /// <summary>
    /// Set by any completed step that reports super complete, and read only once every step is
    /// done.
    /// </summary>
    private bool m_superComplete;

    private List<TutorialStep> m_steps;
    private TutorialStep m_currentStep;
    private bool m_lessonStarted;
    /// <summary>
    /// Scan position used by FindNextStep and in the BI step id. Execute resets it to 0.
    /// </summary>
    private int m_stepIndex;

    private TutorialMgr m_mgr;

    public TutorialLesson(TutorialMgr inMgr) {
        m_mgr = inMgr;
        m_steps = new List<TutorialStep>();
        m_lessonStarted = false;
        m_afterEffectsAction = new List<TutorialAction>();
        m_superComplete = false;
    }

    /// <summary>
    /// Requires a source that went through LoadFrom, because m_exitTrigger is only created there.
    /// Steps are copied onto new steps owned by this lesson, after-effects start empty, and the
    /// copy starts unstarted.
    /// </summary>
    public TutorialLesson(TutorialLesson source) {
        m_mgr = source.m_mgr;
        m_lessonCommon = source.m_lessonCommon;
        m_affix = source.m_affix;
        m_enabled = source.m_enabled;

        m_preLessons = new string[source.m_preLessons.Length];
        Array.Copy(source.m_preLessons, m_preLessons, source.m_preLessons.Length);
        m_followLesson = source.m_followLesson;
        m_forceEnds = new string[source.m_forceEnds.Length];
        Array.Copy(source.m_forceEnds, m_forceEnds, source.m_forceEnds.Length);

        m_exitTrigger = new List<TutorialEventTrigger>(source.m_exitTrigger);
        m_afterEffectsAction = new List<TutorialAction>();

        m_eventCondition = source.m_eventCondition;
        m_eventTrigger = source.m_eventTrigger;

        m_steps = new List<TutorialStep>();
        foreach (TutorialStep in_source_step in source.m_steps) {
            TutorialStep new_step = new TutorialStep(this);
            in_source_step.CopyTo(new_step);
            m_steps.Add(new_step);
        }

        m_currentStep = null;
        m_lessonStarted = false;
    }

    public string Id {
        get {
            // Example: prefix "Intro" with affix "B" gives "IntroB".
            return m_lessonCommon + m_affix;
        }
    }
    public string LessonPrefix {
        get {
            return m_lessonCommon;
        }
    }
    public string LessonAffix {
        get {
            return m_affix;
        }
    }

    public bool IsEnabled {
        get {
            return m_enabled;
        }
    }

    public List<TutorialAction> GetAfterEffects() {
        return m_afterEffectsAction;
    }

    public string Follow {
        get {
            return m_followLesson;
        }
    }

    public bool IsExitTrigger(TutorialEventTrigger trigger) {
        return m_exitTrigger.Contains(trigger);
    }

    public void UpdateLesson() {
        if (m_currentStep != null) {
            m_currentStep.UpdateStep();
        }
    }

    public bool IsReadyToStart(TutorialEventTrigger inEvent) {
        // Checks run in order and any failure rejects the lesson: enabled, not already tokened,
        // every prerequisite tokened, trigger matched, condition held.
        if (!m_enabled) { return false; }

        if (m_mgr.HasToken(Id)) { return false; }

        if (m_preLessons != null) {
            foreach (string pre in m_preLessons) {
                // Empty entries come from splitting blank cells or doubled separators, so "A;;B"
                // only requires A and B.
                if (string.IsNullOrEmpty(pre)) { continue; }
                if (!m_mgr.HasToken(pre)) { return false; }
            }
        }
        // A trigger of None accepts any event.
        if (m_eventTrigger != TutorialEventTrigger.None) {
            if (m_eventTrigger != inEvent) { return false; }
        }
        if (m_eventCondition != TutorialEventCondition.None) {
            if (!m_mgr.HasEventCondition(m_eventCondition)) { return false; }
        }
        return true;
    }

    public void Execute(bool allowPreLoad) {
        // Force close lessons
        if (m_forceEnds != null) {
            // Each listed lesson is passed to the manager before this lesson starts, including
            // empty entries from a blank column.
            foreach (string s in m_forceEnds) {
                m_mgr.CompleteLesson(s);
            }
        }

        // The started flag limits the start log and the preload to the first Execute. Later calls
        // still rescan and run a step.
        if (!m_lessonStarted) {
            m_lessonStarted = true;
            Debug.Log("Tutorial Lesson starting: " + Id);

            if (allowPreLoad) {
                PreloadLesson();
            }
        }

        // Completed steps are removed in OnStepComplete, so scanning from 0 lands on the first
        // remaining incomplete step.
        m_stepIndex = 0;
        m_currentStep = FindNextStep();

        if (m_currentStep != null) {
            m_currentStep.ExecuteStep();
        }
    }

    private void PreloadLesson() {
        foreach (TutorialStep step in m_steps) {
            // Steps that are already complete are not preloaded.
            bool bypass = step.IsComplete();
            if (!bypass) {
                step.Preload();
            }
        }
    }

    public void Abort() {
        foreach (TutorialAction action in m_afterEffectsAction) {
            action.Abort();
        }

        if (m_currentStep != null) {
            m_currentStep.Abort();
        }
    }

    public void OnEventTrigger(TutorialEventTrigger inTrigger) {
        if (m_currentStep != null) {
            m_currentStep.OnEventTrigger(inTrigger);
        }
    }

    private TutorialStep FindNextStep() {
        while (m_stepIndex < m_steps.Count) {
            // Null entries and completed steps are skipped, and m_stepIndex is left on the step
            // that is returned.
            if (m_steps[m_stepIndex] == null || m_steps[m_stepIndex].IsComplete()) {
                ++m_stepIndex;
            } else {
                return m_steps[m_stepIndex];
            }
        }
        return null;
    }

    public void OnStepComplete(TutorialStep inStep) {
        try {
            BIEventHelper bi = OBi.CreatBIEvent();
            // Uses the step's position in the current list, before it is removed. Example: steps
            // [s0,s1] with s0 done gives "Id_0", and s1 then moves to index 0.
            bi.AddValue("d_c1", "step_id", Id + "_" + m_stepIndex);
            OBi.TraceEvent("tutorial_step_completed", bi);
        } catch (Exception) {
            Debug.LogWarning("step complte BI error.");
        }

        // Only a step still in the list is counted and removed. Either way the lesson moves on to
        // the next step.
        if (m_steps.Contains(inStep)) {
            m_superComplete |= inStep.IsSuperComplete();
            m_steps.Remove(inStep);
        }

        m_currentStep = FindNextStep();
        if (m_currentStep != null) {
            m_currentStep.ExecuteStep();
        } else {
            if (m_superComplete) {
                Debug.Log("Tutorial Lesson setting Super Complete: " + Id + " on all (" + m_lessonCommon + ")");
                // Passes the shared prefix rather than Id, so the manager acts on the whole lesson
                // family.
                m_mgr.SuperComplete(m_lessonCommon);
            }
            Debug.Log("Tutorial Lesson complete: " + Id);

            // After-effects are cleared before the manager is told, so an Abort on this lesson
            // afterwards has no actions to abort.
            m_afterEffectsAction.Clear();
            m_mgr.OnLessonComplete(this);
        }
    }


    public void LoadFrom(Spreadsheet ss, string tabName, int row, Spreadsheet lessonSS, TutorialLessonType type) {
        m_lessonCommon = ss.GetValue(tabName, "Lesson Name", row, string.Empty);
        m_affix = ss.GetValue(tabName, "Affix", row, string.Empty);
        // Matches case-insensitively anywhere, so "Yes", "y" and "Ready" all enable the lesson,
        // and an empty cell disables it.
        m_enabled = ss.GetValue(tabName, "Enabled", row, string.Empty).ToLower().Contains("y");
        m_exitTrigger = new List<TutorialEventTrigger>();

        if (IsTypeUseMainStyle(type)) {
            // An empty cell splits to a single empty string, which IsReadyToStart skips.
            m_preLessons = ss.GetValue(tabName, "Pre Lessons", row, string.Empty).Split(';');
            m_eventTrigger = ss.GetEnum<TutorialEventTrigger>(tabName, "Event Trigger", row, TutorialEventTrigger.None);
            m_eventCondition = ss.GetEnum<TutorialEventCondition>(tabName, "Event Condition", row, TutorialEventCondition.None);
            m_followLesson = ss.GetValue(tabName, "Follow Lesson", row, string.Empty);
            m_forceEnds = ss.GetValue(tabName, "Force End Lessons", row, string.Empty).Split(';');

            string triggerValue = ss.GetValue(tabName, "Exit Triggers", row, string.Empty);
            string[] triggers = triggerValue.Split(';');
            foreach (string t in triggers) {
                try {
                    // Enum.Parse throws for empty or unknown names, and the catch drops them, so
                    // "A;;Bad" keeps only A if A is a member.
                    TutorialEventTrigger trigger = (TutorialEventTrigger)Enum.Parse(typeof(TutorialEventTrigger), t);
                    m_exitTrigger.Add(trigger);
                } catch {
                    // Do nothing.
                }
            }
        }

        // Steps are loaded for every lesson type, not only main-style ones.
        CreateAndLoadSteps(lessonSS);
    }

    /// <summary>
    /// True when the step list is empty, which is the state after OnStepComplete has removed every
    /// step.
    /// </summary>
    public bool IsComplete() {
        foreach (TutorialStep step in m_steps) {
            if (!step.IsComplete()) {
                return false;
            }
        }
        return true;
    }

    private void CreateAndLoadSteps(Spreadsheet ss) {
        // Only rows whose Affix equals this lesson's affix become steps, in row order. Example:
        // for affix "", rows with affixes "", "B", "" give steps from rows 0 and 2.
        int N = ss.GetNumRows(m_lessonCommon);
        for (int i = 0; i < N; ++i) {
            string affix = ss.GetValue(m_lessonCommon, "Affix", i, string.Empty);
            if (m_affix != affix) { continue; }

            TutorialStep step = new TutorialStep(this);
            m_steps.Add(step);

            // Reads columns Action1 to Action5, skipping empty cells and actions that CreateAction
            // returns as null. A row with no actions still adds an empty step.
            for (int j = 1; j <= 5; ++j) {
                string actionValue = ss.GetValue(m_lessonCommon, "Action" + j, i, string.Empty);
                if (actionValue.Length > 0) {
                    TutorialAction action = m_mgr.CreateAction(actionValue);
                    if (action != null) {
                        step.AddAction(action);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Main and Optional lessons read the prerequisite, trigger, condition, follow, force-end and
    /// exit columns. Other types keep their field defaults.
    /// </summary>
    public static bool IsTypeUseMainStyle(TutorialLessonType type) {
        switch (type) {
        case TutorialLessonType.Main:
        case TutorialLessonType.Optional:
            return true;
        default: return false;
        }
    }
}

public class TutorialLessonGroup {
    public TutorialLesson instance;
    public TutorialLesson backup;
    public TutorialLessonType type;

    public TutorialLessonGroup(Spreadsheet sheet, string tab, int row, Spreadsheet sheetLessonSteps, TutorialMgr mgr, TutorialLessonType t) {
        instance = new TutorialLesson(mgr);
        instance.LoadFrom(sheet, tab, row, sheetLessonSteps, t);
        // The backup is copied right after loading, before any step runs, so it holds the freshly
        // loaded steps.
        backup = new TutorialLesson(instance);
        type = t;
    }
}
