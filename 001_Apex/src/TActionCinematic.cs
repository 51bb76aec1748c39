/// <summary>
/// Tutorial step that plays the cinematic named by the Location column and completes only when
/// CinematicMgr calls OnCinematicComplete. Abort asks CinematicMgr to skip, and MakeCopy clones
/// only the location.
/// </summary>
public class TActionCinematic : TutorialAction
{
	private string m_location;
	
	public TActionCinematic()
	{
		m_location = string.Empty;
	}
	
	public override void Execute()
	{
		CinematicMgr.Instance.PlayCinematic( m_location, OnCinematicComplete );
	}
	
	public override void UpdateAction()
	{
		
	}
	
	public override void OnEventTrigger(TutorialEventTrigger inTrigger)
	{
		
	}
	
	public override TutorialAction MakeCopy()
	{
		TActionCinematic copy = new TActionCinematic();
		copy.m_location = m_location;
		return copy;
	}
	
	public override void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		m_location = ss.GetValue( tabName, "Location", row, string.Empty );
	}
	
	private void OnCinematicComplete()
	{
		ActionComplete();
	}

	public override void Abort()
	{
		CinematicMgr.Instance.OnSkip();
	}
}
