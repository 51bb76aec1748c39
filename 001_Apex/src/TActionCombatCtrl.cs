/// <summary>
/// Tutorial step that runs one combat command fixed at construction. It pauses or unpauses the
/// combat timebase when that is valid, aborts combat and clears combat objects, or skips deployment
/// by starting combat. It then completes at once, and LoadFrom reads nothing.
/// </summary>
public class TActionCombatCtrl : TutorialAction
{
	private TA_CombatCtrlType m_type;

	public TActionCombatCtrl(TA_CombatCtrlType t)
	{
		m_type = t;
	}
	
	public override void Execute()
	{
		switch(m_type)
		{
		case TA_CombatCtrlType.Pause:			
			if(CombatTimebase.InstanceValid)
			{
				CombatTimebase.Instance.PauseCombat();
			}
			break;
			
		case TA_CombatCtrlType.Unpause:			
			if(CombatTimebase.InstanceValid)
			{
				CombatTimebase.Instance.UnpauseCombat();
			}
			break;
		case TA_CombatCtrlType.Clear:			
			
			CombatMgr.Instance.AbortCombat();
			CombatObjMgr.Instance.Clear();
			break;
		case TA_CombatCtrlType.SkipDeploy:
			CombatMgr.Instance.GoCombat();
			break;
		}

		ActionComplete();
	}
	
	public override void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		
	}
	
	public override void OnEventTrigger(TutorialEventTrigger inTrigger)
	{
	}
	
	public override TutorialAction MakeCopy()
	{
		TActionCombatCtrl copy = new TActionCombatCtrl(m_type);
		return copy;
	}
	
	public override void UpdateAction()
	{
	}
}
