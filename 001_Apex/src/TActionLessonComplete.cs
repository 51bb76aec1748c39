/*
 * Marks a named lesson complete in TutorialMgr and finishes at once; an empty lesson name skips
 * the call, but the action still completes.
 */
using UnityEngine;

public class TActionLessonComplete : TutorialAction
{
    string m_lesson;

    public TActionLessonComplete()
    {
        m_lesson = string.Empty;
    }
    public override void Execute()
    {
        if(!string.IsNullOrEmpty(m_lesson))
            TutorialMgr.Instance.CompleteLesson(m_lesson);
        ActionComplete();
    }
    public override void UpdateAction()
    {
    }
    public override void OnEventTrigger(TutorialEventTrigger inTrigger)
    {

    }
    public override TutorialAction MakeCopy()
    {
        return new TActionLessonComplete { m_lesson = m_lesson };
    }
    public override void LoadFrom(Spreadsheet ss, string tabName, int row)
    {
        m_lesson = ss.GetValue(tabName, "Lesson", row);
    }
}
