/*
 * Click handler whose inspector-set option picks a debug action. BuildingView flips the static
 * BuildingBehavior.showBuildingView flag, and HeroView does nothing.
 */
using UnityEngine;

public class ButtonHeroTests : MonoBehaviour
{
	public enum HeroTests
	{
		HeroView,
		BuildingView,
	}

	public HeroTests m_option;

	private void OnClick()
	{
		switch (m_option)
		{
			case HeroTests.BuildingView:
				BuildingBehavior.showBuildingView = !BuildingBehavior.showBuildingView;
				break;
			default:
				break;
		}
	}
}
