/*
 * Building upgrade dialog: it shows costs, construction time, requirement and button states for a
 * building's next level, and colours any cost the local player can't cover. While an upgrade runs,
 * a GameTimer counts down in Update, which refreshes the time label. About once a second it also
 * re-reads the building from its provider to refresh the instant cost. The dialog closes when the
 * countdown reaches zero. OnOpen seeds the once-a-second schedule and fills everything through
 * SetInfo; OnClose drops the timer.
 */
using UnityEngine;

public abstract class GameDialogBuildingUpgrade : GameDialogBuilding
{
    /// <summary>
    /// Seconds between instant cost refreshes; also the drift allowed before the countdown timer is
    /// rebuilt.
    /// </summary>
    private const float UPDATE_COST_INTERVAL = 1f;

    public UILabel labelUpgradeCost2;
    public UILabel labelUpgradeCost;
    public UILabel labelInstantCost;
    public UIButton buttonUpgrade;
    public UIButton buttonInstant;
    public UILabel labelRequirement;
    public UILabel labelConstructionTime;
    public Transform upgradableTransform;

    private GameTimer m_upgradeTimer;
    /// <summary>
    /// Realtime at which the next instant cost refresh is due; OnOpen sets it one interval ahead.
    /// </summary>
    private float m_nextUpdateCostTime;

    protected override void Start()
    {
        base.Start();

        if (buttonUpgrade != null)
        {
            EventDelegate.Add(buttonUpgrade.onClick, HandleOnButtonUpgradeClick);
        }
        if (buttonInstant != null)
        {
            EventDelegate.Add(buttonInstant.onClick, HandleOnButtonInstantClick);
        }
    }

    protected virtual void Update()
    {
        // Work happens only on frames where the timer's Update returns true.
        if (m_upgradeTimer != null && m_upgradeTimer.Update())
        {
            UpdateProgress();

            if (m_nextUpdateCostTime < Time.realtimeSinceStartup)
            {
                // Example: a refresh at realtime 10.2 makes the next one due after 11.2.
                m_nextUpdateCostTime = Time.realtimeSinceStartup + UPDATE_COST_INTERVAL;
                if (m_info != null)
                {
                    // Fresh info is fetched by type instead of reusing m_info, so the shown cost
                    // follows the provider's current data.
                    UIBuildingInfo info = m_info.infoProvider.GetBuildingInfo(m_info.type);
                    UpdateInstantCost(info);
                }
            }
        }
    }

    protected virtual void HandleOnButtonUpgradeClick()
    {
        UpgradeBuilding(false);
    }

    protected virtual void HandleOnButtonInstantClick()
    {
        UpgradeBuilding(true);
    }

    protected override void SetInfo(UIBuildingInfo info)
    {
        base.SetInfo(info);

        if (info == null)
        {
            return;
        }

        if (labelTitle != null)
        {
            // Replaces the base title; at level 3 the format receives the name, 3 and 4.
            labelTitle.text = string.Format(UIUtility.GetLocal("BUILDING/NAME_WITH_UPGRADE"), I2.Loc.ScriptLocalization.Get(info.name), info.level, info.level + 1);
        }

        // Update progress
        bool upgrading = info.IsUpgrading;
        // A building already upgrading counts as upgradable even if a requirement is set.
        bool upgradable = upgrading || string.IsNullOrEmpty(info.requirement);

        if (upgrading)
        {
            // The timer is rebuilt only when it is missing or off by more than a second. With 58.4
            // s left on it and 60 s reported, the gap of 1.6 rebuilds it, while 59.5 keeps it, so
            // repeated refreshes don't jitter the countdown.
            if (m_upgradeTimer == null || Mathf.Abs(m_upgradeTimer.Remaining - info.constructionTimeRemaining) > UPDATE_COST_INTERVAL)
            {
                m_upgradeTimer = new GameTimer(info.constructionTimeRemaining, 0.1f);
            }
            UpdateProgress();
        }
        else
        {
            if (labelConstructionTime != null)
            {
                labelConstructionTime.text = OUtility.GetFriendlyTimeString(info.constructionTimeTotal);
            }
        }

        UpdateInstantCost(info);

        // Update upgrade cost
        string format = (PlayerMgr.Instance.GetLocalPlayer().GetResource(net.velmevel.proto.ResourceType.ResGoldCurrency) > info.upgradeCost) ? "{0}" : "[ff0000]{0}";
        if (labelUpgradeCost != null)
        {
            labelUpgradeCost.text = string.Format(format, info.upgradeCost);
        }
        if (labelUpgradeCost2 != null)
        {
            // This second cost label is never coloured.
            labelUpgradeCost2.text = string.Format("{0}", info.upgradeCost);
        }

        // Update button states
        if (buttonUpgrade != null)
        {
            NGUITools.SetActive(buttonUpgrade.gameObject, !upgrading);
        }
        if (upgradableTransform != null)
        {
            NGUITools.SetActive(upgradableTransform.gameObject, upgradable);
        }

        // Update requirement message
        if (labelRequirement != null)
        {
            UIUtility.SetLocal(labelRequirement, info.requirement);
            // The requirement text is shown only when upgrading is not possible.
            NGUITools.SetActive(labelRequirement.gameObject, !upgradable);
        }
    }

    protected void UpgradeBuilding(bool instant)
    {
        if (m_info == null || m_info.infoProvider == null)
        {
            return;
        }
    }

    public override bool OnOpen(object passby)
    {
        UIBuildingInfo info = passby as UIBuildingInfo;
        if (info == null)
        {
            Debug.LogError("Passby of dialog \"BuildingInfo\" should be UIBuildingInfo");
            return false;
        }

        // Setting the schedule one second ahead keeps the first periodic refresh from repeating
        // the one SetInfo does right away.
        m_nextUpdateCostTime = Time.realtimeSinceStartup + UPDATE_COST_INTERVAL;

        SetInfo(info);

        return false;
    }

    public override bool OnClose()
    {
        if (m_upgradeTimer != null)
        {
            m_upgradeTimer = null;
        }
        
        // This clears requirement on the same object that was passed to OnOpen, since only the
        // reference was stored.
        m_info.requirement = null;
        
        return base.OnClose();
    }

    private void UpdateProgress()
    {
        if (m_upgradeTimer == null)
        {
            return;
        }

        float remaining = m_upgradeTimer.Remaining;

        if (labelConstructionTime != null)
        {
            labelConstructionTime.text = OUtility.GetFriendlyTimeString(remaining);
        }

        // Only an exact zero from Remaining closes the dialog; the timer is cleared first so
        // Update stops driving it.
        if (remaining == 0f)
        {
            m_upgradeTimer = null;
            GameUI.CloseDialog(m_dialogName);
        }
    }

    private void UpdateInstantCost(UIBuildingInfo info)
    {
        if (info == null)
        {
            return;
        }

        // Update instant cost
        string format = (PlayerMgr.Instance.GetLocalPlayer().gemCurrency > info.instantCost) ? "{0}" : "[ff0000]{0}";
        if (labelInstantCost != null)
        {
            labelInstantCost.text = string.Format(format, info.instantCost);
        }
    }
}
