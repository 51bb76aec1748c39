/*
 * Shows one hero entry in the council list and picks an unlocked or a locked view from the runtime
 * type of the info. SetInfo switches the two roots and calls SetInfoUnlocked or SetInfoLocked.
 * Both of these call SetInfoCommon, which looks up child objects by path under the chosen root and
 * fills the name, preamble, portrait, frame and stars. Locked heroes show soul stone progress, the
 * summon state and a notice tween. Unlocked heroes show experience and equipment. Select and
 * summon clicks are sent upward with the hero id.
 */
using net.velmevel.proto;
using UnityEngine;

public class UIHeroCouncilListItem : MonoBehaviour
{
	public UnityEngine.Transform lockedRoot;
	public UnityEngine.Transform unlockedRoot;
	public UIButton buttonSelect;
	public UIButton buttonSummon;
	public UnityEngine.Transform unlockableNotice;
	public UITweener tweenerCanBeSummoned;
	public UIHeroEquipButton[] equipments;
	public StarRating starRating;
	public UILabel levelvalue;
	public UnityEngine.Color iconColorUnlocked = UnityEngine.Color.white;
	public UnityEngine.Color iconColorLocked = UnityEngine.Color.grey;

	private UIHeroCouncilInfo m_info;
	private UILabel m_labelName;
	private UILabel m_labelPreamble;
	private bool m_hidePreamble;
	private UITexture m_heroIcon;

	public UIHeroCouncilInfo Info
	{
		get
		{
			return m_info;
		}
	}

	public string HeroLocalizedName
	{
		get
		{
			// Returns the text that SetInfoCommon localized, or null until SetInfo has found the
			// name label.
			return m_labelName == null ? null : m_labelName.text;
		}
	}

	void Awake()
	{
		if(buttonSelect != null)
		{
			EventDelegate.Add(buttonSelect.onClick, HandleOnButtonSelectClick);
		}
	}

	private void HandleOnButtonSelectClick()
	{
		UIHeroCouncilInfoLocked locked = m_info as UIHeroCouncilInfoLocked;
		if(locked != null)
		{
			// A locked hero reports a select only when it can be summoned or has at least one
			// stone.
			if(locked.CanBeSummoned || locked.stoneCurrent > 0)
			{
				SendMessageUpwards("OnButtonSelectClicked", m_info.id);			
			}
		}
		else
		{
			SendMessageUpwards("OnButtonSelectClicked", m_info.id);
		}
	}

    private void HandleOnButtonSummonClick()
    {
        SendMessageUpwards("OnButtonSummonClicked", m_info.id);
    }

	public void SetInfo(UIHeroCouncilInfo info)
	{
		// Info that is neither subclass is stored but leaves both roots unchanged.
		m_info = info;

		// Set common status
		UIHeroCouncilInfoUnlocked unlocked = info as UIHeroCouncilInfoUnlocked;
		if(unlocked != null) 
		{
			NGUITools.SetActive(lockedRoot.gameObject, false);
			NGUITools.SetActive(unlockedRoot.gameObject, true);
			
			if(buttonSelect != null)
			{
				buttonSelect.enabled = true;
			}

			if (starRating != null)
			{
				starRating.SetStars(unlocked.starRating);
			}
			if (levelvalue != null)
			{
				levelvalue.text = unlocked.level.ToString();
			}

			SetInfoUnlocked(unlocked, unlockedRoot);
		}
		
		UIHeroCouncilInfoLocked locked = info as UIHeroCouncilInfoLocked;
		if(locked != null) 
		{
			NGUITools.SetActive(lockedRoot.gameObject, true);
			NGUITools.SetActive(unlockedRoot.gameObject, false);
			
			if(buttonSelect != null)
			{
				// A locked hero is selectable only with stones. SetInfoLocked runs after this and
				// enables selection again if the hero can be summoned.
				buttonSelect.enabled = locked.stoneCurrent > 0;
			}

			SetInfoLocked(locked, lockedRoot);
		}
	}

	private void SetInfoCommon(UIHeroCouncilInfo info, Transform root, bool inActive, bool hidePreamble)
	{
		this.m_hidePreamble = hidePreamble;

		Transform trsLabelName = root.Find("label_hero_name");
		if(trsLabelName != null)
		{
			m_labelName = trsLabelName.GetComponent<UILabel>();
			if(m_labelName != null)
			{
				UIUtility.SetLocal(m_labelName, info.name);
			}
		}

		Transform trsLabelPreamble = root.Find("label_preamble");
		if(trsLabelPreamble != null)
		{
			m_labelPreamble = trsLabelPreamble.GetComponent<UILabel>();
			if(m_labelPreamble != null)
			{
				// The preamble is masked as "???" only when the view is inactive and the caller
				// asks to hide it.
				if (inActive && hidePreamble)
				{
					m_labelPreamble.text = "???";
				}
				else
				{
				UIUtility.SetLocal(m_labelPreamble, info.preamble);
				}
			}
		}

		// Portrait
		Transform trsPortrait = root.Find("portrait_hero/info/icon_hero");
		if(trsPortrait != null)
		{
			UIUtility.SetImage(trsPortrait, info.icon);

			m_heroIcon = trsPortrait.GetComponent<UITexture>();
			if (m_heroIcon != null)
			{
				// hidePreamble is checked last, so it overrides the gray portrait with the black
				// one.
				int portraitType = 0;  // normal 

				if ( inActive )
				{
					portraitType = 1;  // gray portrait
				}

				// only use Locked prtrait
				if ( hidePreamble)
				{
					portraitType = 2; // black protrait // is locked hero
				}

				UIUtility.SetIconGray(this.m_heroIcon, portraitType);
			}
		}

		Transform trsFrame = root.Find("portrait_hero");
		if(trsFrame != null)
		{
			UIUtility.SetImage(trsFrame, UIUtility.GetHeroFrameIcon(info.colorRank));
		}

		Transform typeRoot = root.Find("portrait_hero/info/icon_unit");
		if(typeRoot != null)
		{
			// The unit type icon is always hidden here.
			NGUITools.SetActive(typeRoot.gameObject, false);
		}

		// Stars
		Transform trsStars = root.Find("portrait_hero/info/stars");
		if( trsStars != null) 
		{
			StarRating rating = trsStars.GetComponent<StarRating>();
			if( rating != null) {
				rating.SetStars( info.starRating);
			}
		}
	}

	private void SetInfoUnlocked(UIHeroCouncilInfoUnlocked info, Transform root)
	{
		SetInfoCommon(info, root, false, false);

		// exp
		Transform trsMeterLevel = root.Find("meter_hero_level");
		if(trsMeterLevel != null)
		{
			// Uses float division; for example, 30 of 120 gives 0.25. An expMax of 0 gives
			// Infinity or NaN rather than throwing.
			trsMeterLevel.GetComponent<UIProgressBar>().value = (float)info.expCurrent / (float)info.expMax;
		}

		// Equipments
		SetEquipments(info);
			
	}

	private void SetInfoLocked(UIHeroCouncilInfoLocked info, Transform root)
	{
		// No stones at all counts as never unlocked.
		bool neverUnlocked = (info.stoneCurrent == 0);
		// The preamble and the black portrait are hidden only for a hero with no stones that
		// cannot be summoned.
		SetInfoCommon(info, root, true, neverUnlocked && !info.CanBeSummoned);

		Transform trsMeterStoneCurrent = root.Find("meter_soul_stone");
		if(trsMeterStoneCurrent != null)
		{
			// For example, 15 stones of 50 gives 0.3 and shows "15 / 50".
			trsMeterStoneCurrent.GetComponent<UIProgressBar>().value = (float)info.stoneCurrent / (float)info.stoneRequired;
			
			Transform trsValueEvolve = trsMeterStoneCurrent.Find("value_evolve");
			if(trsValueEvolve != null)
			{
				trsValueEvolve.GetComponent<UILabel>().text = string.Format("{0} / {1}", info.stoneCurrent, info.stoneRequired);
			}

			// The meter shows only when there are some stones and the hero cannot be summoned yet.
			NGUITools.SetActive(trsMeterStoneCurrent.gameObject, !info.CanBeSummoned && !neverUnlocked);
		}

		// Set up requires
		Transform trsRequires = root.Find("locked_stats");
		if(trsRequires != null)
		{
			// Requirements show in the same case that hides the preamble.
			NGUITools.SetActive(trsRequires.gameObject, neverUnlocked && !info.CanBeSummoned);
		}

		if(buttonSummon != null)
		{
			buttonSummon.isEnabled = info.CanBeSummoned;
			// Reuses the GameButton already on the summon button, adding one only the first time.
			GameButton button = NGUITools.AddMissingComponent<GameButton>(buttonSummon.gameObject);
			button.ScriptAwake("HeroTempleUnlock_" + info.id);
		}

		if(unlockableNotice != null)
		{
			NGUITools.SetActive(unlockableNotice.gameObject, info.CanBeSummoned);
		}

		if(info.CanBeSummoned)
		{
			buttonSelect.enabled = true;
		}

		if(tweenerCanBeSummoned != null)
		{
			if(info.CanBeSummoned)
			{
				// The tween starts only when it is not already running, so repeated SetInfo calls
				// do not restart it.
				if(!tweenerCanBeSummoned.enabled)
				{
					tweenerCanBeSummoned.PlayForward();
				}
			}
			else
			{
				// Disabling the tween stops it where it is.
				tweenerCanBeSummoned.enabled = false;
			}
		}
	}

    private void SetEquipments(UIHeroCouncilInfoUnlocked info)
    {
        for (int i = 0; i < equipments.Length; i++)
        {
            UIHeroEquipButton item = equipments[i];
            if (item == null)
            {
                continue;
            }

            // Slots beyond the equipment count keep whatever they showed before.
            if (info.equipments != null && i < info.equipments.Count)
            {
                UIHeroEquipSlotInfo exInfo = info.equipments[i];
                item.SetInfo(exInfo);
            }
        }
    }
}
