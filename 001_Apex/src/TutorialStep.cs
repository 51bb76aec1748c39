using System.Collections.Generic;

public class TutorialStep
{
	private List<TutorialAction> m_actions;
	private TutorialLesson m_lesson;

	public TutorialStep(TutorialLesson inLesson)
	{
		m_lesson = inLesson;
		m_actions = new List<TutorialAction>();
	}

	public TutorialLesson Lesson
	{
		get
		{
			return m_lesson;
		}
	}

	/// <summary>
	/// Actions are copied, not shared, so each step copy keeps its own runtime state.
	/// </summary>
	public void CopyTo(TutorialStep other)
	{
		other.m_actions = new List<TutorialAction>();

		foreach(TutorialAction action in m_actions)
		{
			other.AddAction(action.MakeCopy());
		}
	}

	public void AddAction(TutorialAction inAction)
	{
		// The owner is set before the action can complete, so completion reaches this step.
		inAction.SetStep(this);
		inAction.Initialize();
		m_actions.Add(inAction);
	}

	/*!
     *@brief Check if step is complete
     *@return : return true if all actions are completed. Otherwize return false.
     */
	public bool IsComplete()
	{
		foreach(TutorialAction action in m_actions)
		{
			if(!action.Complete)
			{
				return false;
			}
		}

		return true;
	}

    /*!
     *@brief Check if step is super complete
     *@return : return true if any actions set super complete.
     */
    public bool IsSuperComplete()
    {
        foreach (TutorialAction action in m_actions)
        {
            if (action.SuperComplete)
            {
                return true;
            }
        }

        return false;
    }

	/*!
     *@brief Execute step begin
     *@return : return true if step is completed. Otherwize return false.
     */
	public bool ExecuteStep()
	{
		// Actions start in list order; one completing during Execute triggers OnActionComplete,
		// which only notifies the lesson if all are already complete.
		foreach (TutorialAction action in m_actions)
		{
			action.Execute();

			if(action.CancelableAfterEffect)
			{
				// Queued even if it completed at once, so its effect can be undone later.
				m_lesson.GetAfterEffects().Add(action);
			}
		}

		// Returns true when every action finished inside Execute; an empty step is complete at
		// once.
		return IsComplete();
	}
	/*!
     *@brief Update tick of action
     */
	public void UpdateStep()
	{
		foreach (TutorialAction action in m_actions)
		{
			action.UpdateAction();
		}
	}

	/*!
     *@brief Preload of all action
     */
	public void Preload()
	{
		foreach(TutorialAction action in m_actions)
		{
			action.Preload();
		}
	}

	public void OnEventTrigger(TutorialEventTrigger inTrigger)
	{
		foreach(TutorialAction action in m_actions)
		{
			action.OnEventTrigger(inTrigger);
		}
	}

	public void OnActionComplete(TutorialAction action)
	{
		// Each completion rechecks all actions, so the lesson hears once the last one finishes,
		// and again on repeat calls.
		if(IsComplete())
		{
			m_lesson.OnStepComplete(this);
		}
	}

	/// <summary>
	/// force stop all actions of the step
	/// </summary>
	public void Abort()
	{
		foreach(TutorialAction action in m_actions)
		{
			action.Abort();
		}
	}
}
