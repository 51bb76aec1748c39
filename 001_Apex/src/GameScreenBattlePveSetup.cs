/*
 * Campaign setup screen showing food and raid costs, star rating, remaining tries and a raid
 * button. InitInfoProvider casts the passby object to IBattlePveInfoProvider, enables or disables
 * the add-resource buttons, and subscribes to raid completion; RemoveInfoProvider undoes the
 * subscription. After a raid completes, the try count and raid button are refreshed.
 * BeginTransitionIn plays the entry tweens and ends in TransitionInDone; without tweens it shows
 * the content at once.
 */
using UnityEngine;
using net.velmevel.proto;

public class GameScreenBattlePveSetup : GameScreenCombatSetupBase
{
    public GameObject entry;
    public GameObject content;
    public StarRating stars;

    public UILabel labelTryTime;
    public UIGrid gridCost;
    public UILabel labelRaidCost;
    public UILabel labelFoodCost;
    public UIButton btnRaid;
    public UIButton btnAddTicket;
    public UIButton btnAddFood;

    IBattlePveInfoProvider m_infoprovider;

    UnityEngine.Color m_defualtColor = Color.white;

    /// <summary>
    /// This override has no body and does not call base.Awake. Blur setup happens in
    /// OnVisibleWithoutTransition instead.
    /// </summary>
    protected override void Awake()
    {
       
    }

    protected override void InitButtons()
    {
        base.InitButtons();
        if (btnRaid != null)
        {
            EventDelegate.Add(btnRaid.onClick, OnBtnRaidClick);
            GameButton.ScriptSetup(btnRaid.gameObject, "PveSetupRaid");
        }
    }

    void OnBtnRaidClick()
    {
        if (m_infoprovider != null)
        {
            if (ButtonMgr.Instance.NotifyButtonActivate("PveSetupRaid"))
            {
                if (!m_infoprovider.RaidCampaign(true))
                {
                }
            }
        }
    }

    protected override void SetContent()
    {
        base.SetContent();

        // If the campaign info is not a UICampaignInfo, SetContent stops here and the costs, tries
        // and stars stay unchanged.
        UICampaignInfo info = m_infoprovider.GetCampaignInfo() as UICampaignInfo;
        if (info == null)
        {
            return;
        }

        if (labelFoodCost != null)
        {
            labelFoodCost.text = info.foodCost.ToString();
        }

        SetTryTimeContent();

        SetBattleEnable();

        if (labelRaidCost != null)
        {
            labelRaidCost.text = info.raidCost.ToString();
        }

        if (stars != null)
        {
            stars.SetStars(info.starLevel);
        }
    }

    private void SetBattleEnable()
    {
        if (btnEnterBattle != null)
        {
        }
        if (btnRaid != null)
        {
            // Only the raid button's color shows whether a raid is possible. The button is not
            // disabled here.
            btnRaid.defaultColor = m_infoprovider.CanRaid ? m_defualtColor : btnRaid.disabledColor;
        }
    }

    private void SetTryTimeContent()
    {
        if (labelTryTime != null)
        {
            // The tries label is hidden when the campaign has no try limit. With chance 2 and
            // maxchance 5, both numbers are placed into the localized format.
            NGUITools.SetActive(labelTryTime.gameObject, m_infoprovider.NeedChance);
            if (m_infoprovider.NeedChance)
            {
                labelTryTime.text = string.Format(UIUtility.GetLocal("CAMPAIGN/TRY_TIMES_COLON")
                    , m_infoprovider.chance, m_infoprovider.maxchance);
            }
        }
        // The cost grid is enabled and repositioned through a zero-delay Invoke, after the labels
        // have changed.
        Invoke("FilterCostInfo", 0);
    }

    void FilterCostInfo()
    {
        if (gridCost != null)
        {
            gridCost.enabled = true;
            gridCost.Reposition();
        }
    }

    void HandleRaidComplete()
    {
        SetTryTimeContent();
        SetBattleEnable();
    }

    protected override void InitInfoProvider(object value)
    {
        base.InitInfoProvider(value);
        m_infoprovider = value as IBattlePveInfoProvider;
        if (m_infoprovider == null)
        {
            Debug.LogError("Passby of screen \"BattlePveSetup\" should implement IBattlePveInfoProvider");
            return;
        }

        if (btnAddFood != null)
        {
            btnAddFood.enabled = m_infoprovider.CanAddResource;
        }
        if (btnAddTicket != null)
        {
            btnAddTicket.enabled = m_infoprovider.CanAddResource;
        }
        m_infoprovider.OnRainComplete += HandleRaidComplete;
    }

    protected override void RemoveInfoProvider()
    {
        base.RemoveInfoProvider();
        if (m_infoprovider != null)
        {
            m_infoprovider.OnRainComplete -= HandleRaidComplete;
            m_infoprovider = null;
        }
    }

    public override void OnVisibleWithoutTransition()
    {
        UIScreenBlur.Init(this.gameObject);
        NGUITools.SetActive(entry, false);
        NGUITools.SetActive(content, true);
    }

    public override bool BeginTransitionIn()
    {
        if (entry != null)
        {
            // Passing true includes tweeners on inactive children, because the entry object may
            // still be inactive at this point.
            UITweener[] tweeners = entry.GetComponentsInChildren<UITweener>(true);
            if (tweeners.Length > 0)
            {
                // Blur is removed while the entry animation plays. OnVisibleWithoutTransition
                // turns it back on afterwards.
                UIScreenBlur.Fini(this.gameObject);
                NGUITools.SetActive(entry, true);
                NGUITools.SetActive(content, false);

                foreach (UITweener tweener in tweeners)
                {
                    tweener.ResetToBeginning();
                    tweener.PlayForward();
                }

                // The end of the first tweener is treated as the end of the whole transition.
                tweeners[0].SetOnFinished(this.TransitionInDone);

                return true;
            }
        }

        OnVisibleWithoutTransition();
        return false;
    }

    public override bool BeginTransitionOut()
    {
        return false;
    }

    void TransitionInDone()
    {
        OnVisibleWithoutTransition();
        GameUI.OnScreenTransitionInEnd();
    }
}
