/*
 * Plays a reward summary dialog. OnOpen stores the gained items and sets the title and
 * description. OnEnable plays an effect and a sound and starts a coroutine that adds one result
 * row every 0.5 seconds, after a 1.5 second lead-in. When the list is empty it waits
 * S_CLOSE_DELAY_TIME, plays the close tween and closes the dialog a second later. Tapping the
 * background closes it at once. Rows are chosen by item type, and counts animate from the old
 * value to the new one.
 */
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// UI that display the gains of the player
/// </summary>
public class UIEmporiumPurchaseResultPanel : MonoBehaviour, IGameDialog
{
	/// <summary>
	/// Change this if the close delay time was to short
	/// </summary>
	public float S_CLOSE_DELAY_TIME = 1f;

	/// <summary>
	/// tap to accelerate time scale
	/// </summary>
	public float TAP_TIME_SCALE =2;

	public GameObject resourceItemNormal;

    public GameObject resourceItemCapacity;

	public GameObject inventoryItem;

	public GameObject stoneItem;
	
	public UITable resourceRoot;
	
	public Transform bgMask;

	public UILabel titleValue;

	public UILabel descValue;

	public UIPanel targetPanel;

    private float m_lastTimeScale;
	
	private IList<UIGameThingInfo> m_items;
	
	public string soundStr;
	public string effectName;
    void Awake()
    {
        if (bgMask != null)
        {
            UIEventTrigger bgTrigger = NGUITools.AddMissingComponent<UIEventTrigger>(bgMask.gameObject);
            EventDelegate.Add(bgTrigger.onClick, HandleCloseClick);
        }
    }
	
	/// <summary>
	/// The close may come from a tap or from the scheduled Invoke, so a pending Invoke is cancelled
	/// to keep it from closing the dialog twice.
	/// </summary>
	void HandleCloseClick()
	{
		if (IsInvoking ("HandleCloseClick"))
		{
			CancelInvoke("HandleCloseClick");
		}
		
		targetPanel.alpha = 1f;
		
		// Restores a saved time scale if one was recorded, then resets the stored value to 0.
		if (m_lastTimeScale > 0)
		{
			Time.timeScale = m_lastTimeScale;
			m_lastTimeScale = 0;
		}

        UIUtility.PlayTweener(gameObject, false);
        GameUI.CloseDialog("GameThingGains");
	}
	
	public void ShowResult(IList<UIGameThingInfo> items)
	{	
		if (items == null) 
			return;
        OUtility.ClearChildren(resourceRoot.transform);
		
		// Keeps the caller's list itself. The coroutine removes entries from it as it goes, so the
		// caller's list ends up empty.
		m_items = items;
	}
	
	/***
	 * 使用协成播放奖励动画
	 */
	private System.Collections.IEnumerator PlayRewardItems()
	{
        // With 3 items, rows appear at 1.5, 2.0 and 2.5 seconds and the loop ends at 3.0. With the
        // default delay of 1, the close tween starts at 4.0 and the dialog closes at 5.0.
        yield return new WaitForSeconds(1.5f); 
		while (m_items.Count > 0)
		{ 
			var ob = m_items[0];
			
			
			CreateItem(ob as UIGameThingGainInfo);
            
            if (resourceRoot != null)
            {
                resourceRoot.enabled = true;
                resourceRoot.Reposition();
            }
			
			
			
			m_items.Remove(ob);
			yield return new WaitForSeconds(0.50f);
		}
		Invoke("PlayCloseAnimation", S_CLOSE_DELAY_TIME);
	}
	
	/***
	 * 把结算窗口的伸缩，Alpha动画播放出来前的准备
	 */
	private void PlayCloseAnimation()
	{
        UIUtility.PlayTweener(gameObject, true);
        Invoke("HandleCloseClick", 1f);
		
	}
	
	/// <summary>
	/// Food, ability currency and PvP tickets return their limit from PlayerMgr. Every other
	/// resource returns 0, meaning no cap is shown.
	/// </summary>
	private int GetCapacityRes(net.velmevel.proto.ResourceType resType)
	{
		switch(resType)
		{
			case net.velmevel.proto.ResourceType.ResFoodCurrency:
			case net.velmevel.proto.ResourceType.ResAbilityCurrency:
			case net.velmevel.proto.ResourceType.ResPvpTicket:
                return PlayerMgr.Instance.GetResourceLimit(resType);
		}
		return 0;
	}
	
	/// <summary>Create result item.</summary>
	private void CreateItem(UIGameThingGainInfo item)
	{
		if (item == null)
        {
            return;
        }
		// The counter animates from the old total to the new one over durationTime. With oldCount
		// 40 and count 10, it runs from 40 to 50 and the plus label reads "+ 10".
		int start = item.oldCount;
		int end = item.oldCount + item.count;
        float durationTime = 1f;
		
		int maxCap = 0; // set capacity if have any
			
		GameObject ob = null;
		switch(item.itemType)
		{
			case UIItemType.Resource:
				maxCap = GetCapacityRes(item.resourceType);
				// A capped resource uses the capacity prefab, whose "capacity" child later
				// receives the limit.
				if(maxCap > 0) // have captiait
				{
					ob = resourceItemCapacity;
				}
				else
				{
					ob = resourceItemNormal;
				}
				break;
			//资源积分：积分等
			case UIItemType.Common:
				ob = resourceItemNormal;
				break;
			//卷轴
			case UIItemType.Item:
				ob = inventoryItem;
				break;
			//石头
			case UIItemType.Stone:
				ob = stoneItem;
				break;
		}
		// Item types with no matching prefab produce no row.
		if(ob == null)
		{ 
			return;
		}
		
		
        GameObject getReslut = UIUtility.AddChild(resourceRoot.gameObject,ob);
        IUIRewardItem iurItem = getReslut.GetComponent<IUIRewardItem>();
        // A spawned row that has no IUIRewardItem component is destroyed instead of being left
        // unfilled.
        if (iurItem == null)
        {
            Destroy(getReslut);
            return;
		}
		iurItem.SetInfo(item);
		UIReportLabelControl labelControl = null;
		UILabel plusLabel = null;
        
		Transform labelTran = getReslut.transform.FindChild("label_plus_value");
		if(labelTran != null)
		{
			plusLabel = labelTran.GetComponent<UILabel>();
		}
		labelTran = getReslut.transform.FindChild("label_value");

		if(labelTran != null)
		{
			labelControl = labelTran.GetComponent<UIReportLabelControl>();
		}
		
		if(maxCap > 0)
		{
			labelTran = getReslut.transform.FindChild("capacity");
			
			labelTran.GetComponent<UILabel>().text = maxCap.ToString();
		}
		if(plusLabel != null)
		{
			plusLabel.text = string.Format("+ {0}", item.count);
		}
        if (labelControl != null)
        {
            labelControl.SetPlayInfo(start, end, durationTime, 0.5f);
        }
	}
    void OnEnable()
	{	
        PlayCheckFX();
        // Play the sound
		if(!string.IsNullOrEmpty(soundStr))
            SoundMgr.PlayUISound(soundStr);
		StartCoroutine(PlayRewardItems());
	}
    private void PlayCheckFX()
	{
		if (!string.IsNullOrEmpty(effectName))
		{
			IFXInstance fx = FXMgr.PlayFX (effectName,titleValue.transform.position, default(Quaternion));
			if (fx != null)
			{
				NGUITools.SetLayer(fx.GameObject, gameObject.layer);
				FXAnimCtrl AnimCtrl = fx.GameObject.GetComponent<FXAnimCtrl>();
				if(!AnimCtrl)
				{
					Debug.LogWarning("No anim ctrl component found on " + fx.Config.name + ".  Stopping FX.");
					FXMgr.StopFX(fx);
				}
			}
			else
			{
				Debug.LogWarning("Unable to create effect " + effectName);
			}
		}
	}
	
	#region IGameDialog Members
	
	/// <summary>
	/// Expects a UIGameThingGainsSnapshot. Any other passby logs an error, and both paths return
	/// false. When needLoc is set, the title and description are localized and the description gets
	/// a colour tag in front.
	/// </summary>
	public virtual bool OnOpen (object passby)
	{
        var info = passby as UIGameThingGainsSnapshot;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"GameThingGains\" should be UIGameThingGainsInfo");
            return false;
        }
		targetPanel.alpha = 1f;
		ShowResult(info.items);
		if(descValue != null)
		{
            descValue.text = (info.needLoc ? "[F0D53E]" + UIUtility.GetLocal(info.desc) :info.desc);
		}
		if(titleValue != null)
		{
            titleValue.text = (info.needLoc ? UIUtility.GetLocal(info.title) : info.title);
		}
		return false;
	}

	public virtual bool OnClose ()
	{
		return false;
	}

	#endregion
}
