/*
 * Draws a HUD over a campaign world or region on the map. Create clones a cached prefab under
 * HUDRoot and makes it follow the campaign's "Top" child, or the campaign itself if that child is
 * missing. It also caches the reward sprite and texture. SetContext first hides every part and
 * then shows only the parts for the info's hudType, so each call replaces the previous display. A
 * null info or an unlisted type leaves everything hidden.
 */
using System;
using UnityEngine;

using net.velmevel.proto;
using CampaignHUDInfo = UICampaignHUDInfo;

/// <summary>
/// One record serves all HUD types: the string is a name key, boss texture or reward image; the int
/// is a star count; the float is raid progress.
/// </summary>
public class UICampaignHUDInfo
{
	public UICampaignHUDType hudType;
	public int intValue;
	public string strValue;
	public float progress;
}

public class UICampaignHUD : MonoBehaviour
{
	static GameObject s_hudPrefab;
	public Transform nameTran;
	public UILabel labelName;
	public Transform starsTran;
	public GameObject[] stars;
	public Transform bannerTran;
	public Transform baseTran;
	public Transform bossTran;
	public UITexture bossIcon;
	public Transform lockTran;
    public Transform rewardTrans;
    /// <summary>
    /// These are filled only by Create, so a HUD that was not made through Create has no reward
    /// image targets.
    /// </summary>
    UISprite rewardSprite;
    UITexture rewardTexture;
	public Transform raidTran;
	public UIProgressBar raidProgress;

	// factory
    public static UICampaignHUD Create(Transform campaign)
    {
        if (HUDRoot.go == null)
            return null;

        GameObject go = null;
        if (s_hudPrefab == null)
			s_hudPrefab = Resources.Load("Game/hud_campaign", typeof(GameObject)) as GameObject;
        go = s_hudPrefab;
        if (go == null)
            return null;

        var gameObj = NGUITools.AddChild(HUDRoot.go, go);
        var hud = gameObj.GetComponent<UICampaignHUD>();
        if (hud == null)
        {
            UnityEngine.Object.Destroy(gameObj);
            return null;
        }

        var t = campaign == null ? null : campaign.Find("Top");
        if (t == null)
            t = campaign;

        var followTarget = gameObj.AddComponent<UIFollowTarget>();
        followTarget.target = t;
        // This caches the first UISprite and UITexture under the reward root, and Region_Reward
        // uses them later.
        if (hud.rewardTrans != null)
        {
            hud.rewardSprite = hud.rewardTrans.GetComponentInChildren<UISprite>();
            hud.rewardTexture = hud.rewardTrans.GetComponentInChildren<UITexture>();
        }

        return hud;
    }

    public void ResetFollowTarget(Transform campaign)
    {
        var campTrans = campaign == null ? null : campaign.Find("Top");
        if (campTrans == null)
            campTrans = campaign;

        var followTarget = GetComponent<UIFollowTarget>();
        followTarget.target = campTrans;
        followTarget.ForceUpdatePos(false);
    }

	public void SetContext(UICampaignHUDInfo info)
	{
		// Hiding everything first means switching from, say, Region_Boss to Region_Name leaves no
		// boss parts visible.
		HideAllInfo();

		if(info == null)
			return;

		switch(info.hudType)
		{
		case UICampaignHUDType.World_Lock:
			if(lockTran != null)
			{
				NGUITools.SetActive (lockTran.gameObject, true);
			}
			break;
		case UICampaignHUDType.World_Name:
		// World and region names share the same label and root.
		case UICampaignHUDType.Region_Name:
			if(nameTran != null)
			{
				NGUITools.SetActive(nameTran.gameObject, true);
			}
			if(labelName != null)
			{
				NGUITools.SetActive(labelName.gameObject, true);
				UIUtility.SetLocal(labelName, info.strValue);
			}
			break;
		case UICampaignHUDType.Region_Stars:
			if(starsTran != null)
			{
				NGUITools.SetActive(starsTran.gameObject, true);
				if(stars != null)
				{
                    for (int i = 0; i < stars.Length; i++)
                    {
                        // Star i shows when i+1 is at most intValue: with 3 stars and intValue 2,
                        // the first two show. A value of 0 or below hides all, and a value above
                        // the count shows all.
                        NGUITools.SetActive(stars[i].gameObject, (i+1) <= info.intValue);
                    }
				}
			}
			break;
		case UICampaignHUDType.Region_Base:
			if(baseTran != null)
			{
				NGUITools.SetActive(baseTran.gameObject, true);
			}
			break;
		case UICampaignHUDType.Region_Banner:
			// A banner is drawn on top of the base, so both are turned on.
			if(baseTran != null)
			{
				NGUITools.SetActive(baseTran.gameObject, true);
			}
			if(bannerTran != null)
			{
				NGUITools.SetActive(bannerTran.gameObject, true);
			}
			break;
		case UICampaignHUDType.Region_Boss:
			if(bossTran != null)
			{
				NGUITools.SetActive(bossTran.gameObject, true);
			}
			if(bossIcon != null)
			{
				UIUtility.SetTexture(bossIcon, info.strValue);
			}
			break;
		case UICampaignHUDType.Region_Raid:
			if(raidTran != null)
			{
				NGUITools.SetActive(raidTran.gameObject, true);
			}
			if(raidProgress != null)
			{
				raidProgress.value = info.progress;
			}
			break;
        case UICampaignHUDType.Region_Reward:
            if (rewardTrans != null)
            {
                NGUITools.SetActive(rewardTrans.gameObject, true);
                UIUtility.AutoSetImage(info.strValue, rewardSprite, rewardTexture, true);
            }
            break;
		}
	}

	/// <summary>
	/// This covers every part that SetContext can show, so any new part must be hidden here too or
	/// it will persist across calls.
	/// </summary>
	void HideAllInfo()
	{
		if(nameTran != null)
		{
			NGUITools.SetActive(nameTran.gameObject, false);
		}
		if(labelName != null)
		{
			NGUITools.SetActive(labelName.gameObject, false);
		}
		if(starsTran != null)
		{
			NGUITools.SetActive(starsTran.gameObject, false);
		}
		if(lockTran != null)
		{
			NGUITools.SetActive(lockTran.gameObject, false);
		}
		if(baseTran != null)
		{
			NGUITools.SetActive(baseTran.gameObject, false);
		}
		if(bannerTran != null)
		{
			NGUITools.SetActive(bannerTran.gameObject, false);
		}
		if(bossTran != null)
		{
			NGUITools.SetActive(bossTran.gameObject, false);
		}
		if(raidTran != null)
		{
			NGUITools.SetActive(raidTran.gameObject, false);
		}
		if(rewardTrans != null)
		{
			NGUITools.SetActive(rewardTrans.gameObject, false);
		}
	}

	public void Show()
    {
        NGUITools.SetActive(gameObject, true);
    }

    public void Hide()
    {
        NGUITools.SetActive(gameObject, false);
    }
}
