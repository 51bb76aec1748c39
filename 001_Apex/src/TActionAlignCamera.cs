/// <summary>
/// The grid, distance, angle and rotation values are loaded and copied but never applied; Execute
/// completes at once.
/// </summary>
public class TActionAlignCamera : TutorialAction
{
	private int m_x;
	private int m_y;
	private int m_distance;
	private int m_angle;
	private int m_rotation;

	public TActionAlignCamera()
	{
		m_x = 0;
		m_y = 0;
		m_distance = 0;
		m_angle = 0;
		m_rotation = 0;
	}
	
	public override void Execute()
	{
		ActionComplete();
	}
	
	public override void UpdateAction()
	{
		
	}
	
	public override void OnEventTrigger(TutorialEventTrigger inTrigger)
	{
		
	}
	
	public override void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		// Missing cells default to 0.
		m_x = ss.GetInt( tabName, "Grid X", row, 0 );
		m_y = ss.GetInt( tabName, "Grid Y", row, 0 );
		m_distance = ss.GetInt( tabName, "Distance", row, 0 );
		m_angle = ss.GetInt( tabName, "Angle", row, 0 );
		m_rotation = ss.GetInt( tabName, "Rotation", row, 0 );
	}
	
	public override TutorialAction MakeCopy()
	{
		TActionAlignCamera copy = new TActionAlignCamera();
		copy.m_x = m_x;
		copy.m_y = m_y;
		copy.m_distance = m_distance;
		copy.m_angle = m_angle;
		copy.m_rotation = m_rotation;
		return copy;
	}
}
