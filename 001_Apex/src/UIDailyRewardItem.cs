/*
 * Shows one day of a daily reward calendar: the day number, the reward quantity and icon, a relic
 * marker for stone rewards, and a mask once the day is claimed. SetInfo keeps the info object, and
 * Claim changes its state in place before playing a check effect. IsReadyClaimed reports whether
 * that stored info is in the Ready state. Init can fill the widget fields from named children.
 */
using UnityEngine;

using System;



public class UIDailyRewardItem : MonoBehaviour
{
    public UILabel qtyLabel;
    public UILabel dayLabel;
    public Transform claimMask;
    public UISprite rewardSprite;
    public UITexture rewardTexture;
    public GameObject relic;

    private UIDailyRewardItemInfo m_info;
    public string effectName;

    /// <summary>
    /// Looks the widgets up by child path. If one lookup throws, the error is logged and the fields
    /// after it keep their earlier values.
    /// </summary>
    public void Init()
    {
        try
        {
            qtyLabel = this.transform.FindChild("value_reward").GetComponent<UILabel>();
            dayLabel = this.transform.FindChild("value_days").GetComponent<UILabel>();
            claimMask = this.transform.FindChild("claimed");
            rewardSprite = this.transform.Find("reward_icons/rewards_currency1").GetComponent<UISprite>();
            rewardTexture = this.transform.Find("reward_icons/rewards_currency2").GetComponent<UITexture>();

        }
        catch(Exception)
        {
            Debug.LogError("fail to init reward UI item: safe skip");
        }
    }

    public bool IsReadyClaimed()
    {
        return (m_info != null) && (m_info.claim == UIDailyClaimState.Ready);
    }

    /// <summary>
    /// Changes the shared info object itself, so whatever else holds that object also sees the day
    /// as Claimed.
    /// </summary>
    public void Claim()
    {
        if (m_info == null)
            return;
        
        m_info.claim = UIDailyClaimState.Claimed;
        
        NGUITools.SetActive(claimMask.gameObject, true);
        PlayCheckFX();
    }

    public void SetInfo(UIDailyRewardItemInfo info)
    {
        m_info = info;
        if (relic != null && info.rewardInfo != null)
        {
            NGUITools.SetActive(relic, info.rewardInfo.itemType == UIItemType.Stone);
        }
        if (dayLabel != null)
        {
            dayLabel.text = info.day.ToString();
        }

        // A missing reward or a count of 0 hides the quantity label instead of showing "0".
        if (qtyLabel != null)
        {
            if (info.rewardInfo != null && info.rewardInfo.count > 0)
            {
                NGUITools.SetActive(qtyLabel.gameObject, true);
                qtyLabel.text = info.rewardInfo.count.ToString();
            }
            else
            {
                NGUITools.SetActive(qtyLabel.gameObject, false);
            }
        }

        if (claimMask != null)
        {
            if (info.claim == UIDailyClaimState.Claimed)
            {
                NGUITools.SetActive(claimMask.gameObject, true);
			}
            else
            {
                NGUITools.SetActive(claimMask.gameObject, false);
            }
        }

        if (rewardSprite != null && rewardTexture != null)
        {
            // A missing reward is replaced on the info object by a placeholder with an empty icon,
            // so the image call below gets a value.
            if (info.rewardInfo == null)
            {
                info.rewardInfo = new UIGameThingInfo();
                info.rewardInfo.icon = string.Empty;
			}
            UIUtility.AutoSetImage(info.rewardInfo.icon, rewardSprite , rewardTexture , true);
        }
    }

	/// <summary>
	/// Spawns the effect at the reward sprite's world position on this item's layer. It is stopped
	/// when it lacks an FXAnimCtrl, and a warning is logged when it cannot be created.
	/// </summary>
	private void PlayCheckFX()
	{
		if (!string.IsNullOrEmpty(effectName))
		{
			IFXInstance fx = FXMgr.PlayFX (effectName,rewardSprite.transform.position, default(Quaternion));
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
}
