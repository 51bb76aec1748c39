/// <summary>
/// Base for tutorial actions. A step adds an action, which sets the action's owner and clears its
/// completion; the step then calls Execute, forwards UpdateAction on each tick and OnEventTrigger
/// for events, and calls Abort to stop it. Subclasses load their settings from a spreadsheet row
/// and clone them through MakeCopy. ActionComplete marks the action done and notifies the owning
/// step, which checks whether all of its actions are complete.
/// </summary>
public abstract class TutorialAction
{
	private bool m_complete;
	private TutorialStep m_step;

	public TutorialAction()
	{
		m_complete = false;
		m_step = null;
        this.SuperComplete = false;
	}

	public abstract void Execute();
	public abstract void UpdateAction();
	public abstract void OnEventTrigger(TutorialEventTrigger inTrigger);
	public abstract TutorialAction MakeCopy();
	public abstract void LoadFrom(Spreadsheet ss, string tabName, int row);

	public bool Complete
	{
		get
		{
			return m_complete;
		}
	}

	//The owner step
	public TutorialStep Step
	{
		get
		{
			return m_step;
		}
	}

    public bool SuperComplete { get; protected set; }

    public void SetStep(TutorialStep inStep)
	{
		m_step = inStep;
	}

	public void Initialize()
	{
		m_complete = false;
	}

	public void ActionComplete()
	{
		m_complete = true;
		if(Step != null)
		{
			Step.OnActionComplete(this);
		}
	}

	public virtual void Abort()
	{

	}

	/// <summary>
	/// if true, call it after tutorial abort or complete
	/// </summary>
	public virtual bool CancelableAfterEffect
	{
		get
		{
			return false;
		}
	}

	/// <summary>
	/// Preload something with no delay
	/// </summary>
	public virtual void Preload()
	{

	}



}
