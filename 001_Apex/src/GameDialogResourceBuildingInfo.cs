/*
 * Base for resource building info dialogs; after the common building fields, it writes the current
 * resource, production and capacity values as plain numbers.
 */
using UnityEngine;

public abstract class GameDialogResourceBuildingInfo : GameDialogBuildingInfo
{
	public UILabel labelResource;

	public UILabel labelProduction;

	public UILabel labelCapacity;

	protected override void SetInfo(UIBuildingInfo info)
	{
		base.SetInfo(info);
		UIBuildingInfoResource uIBuildingInfoResource = info as UIBuildingInfoResource;
		// Non-resource info is logged after the base fields are already set, and the resource
		// labels keep their old text.
		if (uIBuildingInfoResource == null)
		{
			Debug.LogError("Passby of dialog \"ResourceBuildingInfo\" should be UIBuildingInfoResource");
			return;
		}
		if (this.labelResource != null)
		{
			this.labelResource.text = string.Format("{0}", uIBuildingInfoResource.resourceCurrent);
		}
		if (this.labelProduction != null)
		{
			this.labelProduction.text = string.Format("{0}", uIBuildingInfoResource.productionCurrent);
		}
		if (this.labelCapacity != null)
		{
			this.labelCapacity.text = string.Format("{0}", uIBuildingInfoResource.capacityCurrent);
		}
	}
}
