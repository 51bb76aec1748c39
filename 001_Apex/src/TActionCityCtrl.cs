/*
 * Tutorial step that performs one city-screen operation chosen by the TA_CityCtrlType given at
 * construction. ResetCamera, ClearCitySelection and FocusToHeroList act and complete at once.
 * LinkCityToWorldMap instead stores this instance in static fields and stays pending until
 * OnTapCityToMap runs. That call sets up chapter 0 at normal difficulty and then completes the
 * stored step.
 */
using net.velmevel.proto;

public class TActionCityCtrl : TutorialAction
{
	/// <summary>
	/// Shared by all instances, so only the latest LinkCityToWorldMap step is remembered.
	/// OnTapCityToMap does nothing while this flag is false.
	/// </summary>
	private static bool s_guideCityToWorldMap = false;
	private static TActionCityCtrl s_ctrl = null;

	private TA_CityCtrlType type;

    public static void OnTapCityToMap()
    {
        if (s_guideCityToWorldMap)
        {
			CampaignMgr.Instance.SetupChapter(0, CampaignDifficulty.CampaignDifficultyNormal);
            s_guideCityToWorldMap = false;
			if (null!= s_ctrl)
			{
				s_ctrl.ActionComplete();
				s_ctrl = null;
			}
        }
    }

	public TActionCityCtrl(TA_CityCtrlType t)
	{
		type = t;
	}
	
	public override void Execute()
	{
		switch(type)
		{
		case TA_CityCtrlType.ResetCamera:	
			if(CityCamera.Instance != null)
			{
				CityCamera.Instance.ResetCamera();
			}
			ActionComplete();
			break;
		case TA_CityCtrlType.ClearCitySelection:
			//HACK - need a proper interface
			BuildingBehavior.Instance.HandleBuildingSelectionChanged(net.velmevel.proto.BuildingType.BUILDING_NONE, true, "tap_building");
			ManorMgr.Instance.ResetSelection();
			ActionComplete();
			break;
		case TA_CityCtrlType.FocusToHeroList:
			PlayerSnapshot snapshot = GameUI.Common.PlayerInfoProvider as PlayerSnapshot;
			snapshot.TurnToList = false;
			ActionComplete();
			break;
        case TA_CityCtrlType.LinkCityToWorldMap:			
            s_guideCityToWorldMap = true;
            s_ctrl = this;
            break;
		}
	}
	
	public override void OnEventTrigger(TutorialEventTrigger inTrigger)
	{
		
	}
	
	public override void UpdateAction()
	{

	}
	
	public override TutorialAction MakeCopy()
	{
		// The copy carries only the type, because LoadFrom reads nothing and the type comes solely
		// from the constructor.
		TActionCityCtrl t = new TActionCityCtrl(type);
		return t;
	}
	
	public override void LoadFrom(Spreadsheet ss, string tabName, int row)
	{
		
	}

}
