/*
 * Base for guardian list rows: SetContent records the hero id and hands the info to heroItem, and
 * a null info goes to the virtual ClearInfo instead.
 */
using UnityEngine;

public class UIAllianceGuardianListItemBase : MonoBehaviour
{
	public UIBattlePlayerHeroItem		heroItem;
	
	public string						guardianHeroID = string.Empty;

	public virtual void ClearInfo()
	{
		if (heroItem != null)
			heroItem.SetInfo(null);

		guardianHeroID = string.Empty;
	}

	public virtual bool SetContent(UIAllianceGuardianItemBaseInfo itemInfo)
	{
		if (itemInfo == null)
		{
			ClearInfo();
			return false;
		}

		guardianHeroID = itemInfo.id;
		
		heroItem.SetInfo(itemInfo);

		return true;
	}
}
