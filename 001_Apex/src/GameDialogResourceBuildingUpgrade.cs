/*
 * Base for resource building upgrade dialogs that adds current production and capacity plus the
 * gain the next level brings.
 */
using UnityEngine;

public abstract class GameDialogResourceBuildingUpgrade : GameDialogBuildingUpgrade
{
	public UILabel labelProductionCurrent;

	public UILabel labelCapacityCurrent;

	public UILabel labelProductionNext;

	public UILabel labelCapacityNext;

	protected override void SetInfo(UIBuildingInfo info)
	{
		base.SetInfo(info);
		UIBuildingInfoResource uIBuildingInfoResource = info as UIBuildingInfoResource;
		if (uIBuildingInfoResource == null)
		{
			Debug.LogError("Passby of dialog \"ResourceBuildingUpgrade\" should be UIBuildingInfoResource");
			return;
		}
		if (this.labelProductionCurrent != null)
		{
			this.labelProductionCurrent.text = string.Format("{0}/hr", uIBuildingInfoResource.productionCurrent);
		}
		if (this.labelProductionNext != null)
		{
			// Shows the difference, not the next value: production of 100 now and 130 next gives
			// "100/hr" and "+30/hr".
			this.labelProductionNext.text = string.Format("+{0}/hr", uIBuildingInfoResource.productionNext - uIBuildingInfoResource.productionCurrent);
		}
		if (this.labelCapacityCurrent != null)
		{
			this.labelCapacityCurrent.text = string.Format("{0}", uIBuildingInfoResource.capacityCurrent);
		}
		if (this.labelCapacityNext != null)
		{
			// The same delta for capacity: 500 now and 800 next shows "500" and "+300".
			this.labelCapacityNext.text = string.Format("+{0}", uIBuildingInfoResource.capacityNext - uIBuildingInfoResource.capacityCurrent);
		}
	}
}
