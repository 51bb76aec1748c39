/*
 * Drives a crafting panel that shows a source item, usually shards, next to the item it crafts
 * into. SetInfo fills every assigned widget from the two item details and chooses which buttons to
 * show. It keeps the last result in m_result so that a repeat call for the same item with a higher
 * quantity plays a celebration effect through PlayEffectFX. OnDisable clears that state, so the
 * effect can fire again only once the panel is back on screen and refreshed. Clicks go to parent
 * handlers through SendMessageUpwards.
 */
using UnityEngine;

public class UICraftPanel : MonoBehaviour
{
	public UILabel labelName;
	
	public UILabel labelCount;

	public UILabel labelSubtitle;
	
	public UILabel labelBody;
	
	public UIButton buttonCraft;
	
	public UIButton buttonEquip;
	
	public UIInventoryItem itemSource;

	public UIInventoryItem itemResult;
	
	public UIInventoryItem uiItem;

	public UIButton buttonInfo;

	public string effectName;
	public UIButton buttonBack;
	public Transform craftTran;

    private UIInventoryItemDetail m_result;
	private IFXInstance m_fx;
	
	/// <summary>
	/// Registers each assigned button with GameButton under its own script name every time the
	/// panel becomes enabled.
	/// </summary>
	void OnEnable() 
	{
		if(buttonCraft != null)
		{
			GameButton.ScriptSetup(buttonCraft.gameObject, "ItemCraft");
		}
 		if(buttonInfo != null)
		{
			GameButton.ScriptSetup(buttonInfo.gameObject, "ItemInfo");
		}
		if(buttonEquip != null)
		{
			GameButton.ScriptSetup(buttonEquip.gameObject, "ItemEquip");
		}
 		if(buttonBack != null)
		{
			GameButton.ScriptSetup(buttonBack.gameObject, "ItemBack");
		}
	}
 
	public void SetInfo(UIInventoryItemDetail source, UIInventoryItemDetail result, bool isEquipable, bool showBack = false)
	{
 		var lastEquipped = false;
 		// A hidden panel is shown first, and lastEquipped stays false then. The effect plays only
 		// when the panel was already visible, the result id matches and the quantity has risen,
 		// for example from 1 to 2.
 		if(!gameObject.activeSelf)
		{
         	NGUITools.SetActive(gameObject, true);
			
		}
 		else if(m_result != null && result != null && m_result.id == result.id &&  m_result.quantity < result.quantity)
		{
			
 			lastEquipped = true;
			
		}
		m_result = result;
		
         if(itemSource != null)
		{
             itemSource.SetInfo(source, false);
			if(craftTran != null)
			{
 				NGUITools.SetActive(craftTran.gameObject, source.canCrafable);
			}
 				// These two buttons swap. Craft shows when the result can be crafted directly, and
 				// Info shows otherwise. Both are set only when itemSource is assigned.
 				if(buttonCraft != null)
 				{
 					NGUITools.SetActive(buttonCraft.gameObject, result.canDirectCrafable);
 				}
 				if(buttonInfo != null)
 				{
 					NGUITools.SetActive(buttonInfo.gameObject, !result.canDirectCrafable);
 				}
		}
		
         if(labelName != null)
        {
            UIUtility.SetLocal(labelName, result.name);
        }

         if(itemResult != null)
		{
             itemResult.SetInfo(result, false);
		}
		

         if(buttonEquip != null)
		{
			buttonEquip.isEnabled = isEquipable;
 			// Equip and Back share one slot: showBack hides Equip and shows Back.
 			NGUITools.SetActive(buttonEquip.gameObject, !showBack);
		}
        if (buttonBack != null)
        {
            NGUITools.SetActive(buttonBack.gameObject, showBack);
        }
		
         if(labelBody != null)
        {
            UIUtility.SetLocal(labelBody, result.longDescription);
        }
		if(labelSubtitle != null)
		{
 			labelSubtitle.text = string.Format("{0}", (result.quantity));
		}
		if(labelCount != null)
		{
            // NGUI colour tags turn the owned count red while it is short. Source 3 with
            // shardReqCount 10 gives a red "3" followed by a white "/10", while 12 gives a plain
            // "12/10".
            var numFormat = source.quantity < result.shardReqCount ? "[FF0000]{0}[FFFFFF]/{1}" : "{0}/{1}";
 			labelCount.text = string.Format(numFormat, source.quantity, result.shardReqCount);
		}
 		if(uiItem != null)
 		{
 			uiItem.SetInfo(result, false);
 		}
		if(lastEquipped)
		{
		 	PlayEffectFX();
		}
	}
 	/// <summary>
 	/// Stops the previously tracked effect before starting a new one. It attaches the effect to
 	/// itemResult with no offset and puts it on the item's layer so the UI camera draws it. Effects
 	/// that lack an FXAnimCtrl are stopped again at once.
 	/// </summary>
 	private void PlayEffectFX()
	{
		if(m_fx != null)
		{
			FXMgr.StopFX(m_fx);
		}
		if(!string.IsNullOrEmpty(effectName))
		{
			m_fx = FXMgr.PlayFX(effectName,itemResult.transform, Vector3.zero, default(Quaternion));
			if(m_fx != null)
			{
				NGUITools.SetLayer(m_fx.GameObject, itemResult.gameObject.layer);
				FXAnimCtrl AnimCtrl = m_fx.GameObject.GetComponent<FXAnimCtrl>();
				if(!AnimCtrl)
				{
					Debug.LogWarning("No anim ctrl component found on " + m_fx.Config.name + ".  Stopping FX.");
					FXMgr.StopFX(m_fx);
				}
			}
		}
		
	}	
	
	/// <summary>
	/// A click on the result item's id asks the parent for result info. Any other id is treated as
	/// the shard source.
	/// </summary>
	private void OnItemClicked(string id)
	{
		if (itemResult.Id == id)
		{
			this.SendMessageUpwards("OnButtonResultInfoClick",SendMessageOptions.DontRequireReceiver);
		}
		else
		{
			this.SendMessageUpwards("OnButtonShardInfoClick",SendMessageOptions.DontRequireReceiver);
		}
	}
	public void HandleOnButtonCraftClick()
    {
        this.SendMessageUpwards("OnButtonCraftClick",SendMessageOptions.DontRequireReceiver);
    }
	
	void OnDisable()
	{
		m_result = null;
		m_fx = null;
	}
}
