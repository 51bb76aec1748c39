/*
 * Fills a popup's labels from an ability info object and localizes the description, the display
 * name and the level prefix. If the ability shown before has the same name and the new one has a
 * higher level, a flash tween plays and the labels are refreshed halfway through it. In every
 * other case they are refreshed at once. The latest info is stored so that the delayed refresh
 * reads it.
 */
using UnityEngine;


public class UIHeroAbilityInfoPopup : MonoBehaviour
{
	public UILabel labelSkillName;
	public UILabel labelLevel;
	public UILabel labelDescription;
	public UILabel labelStats;
	public UILabel labelScale;
	public UILabel labelNextStats;

	public Transform flashEffect;

	private UIHeroAbilityInfo m_info;

	public void SetInfo(UIHeroAbilityInfo info)
	{
		if(info == null)
		{
			return;
		}

		// Abilities are matched by name, and only a level increase triggers the effect. If the
		// effect cannot play, the labels update immediately.
		if (m_info != null && m_info.name == info.name && m_info.level < info.level)
		{
			if (!PlayAbilityUpgardedEffect())
				DoSetInfo(info);
		}
		else
		{
			DoSetInfo(info);
		}

		// This is stored after the branch so that DelayedSetInfo, which runs later, draws this
		// info rather than the previous one.
		m_info = info;
	}

	private void DoSetInfo(UIHeroAbilityInfo info)
	{
		if(labelDescription != null)
		{
			labelDescription.text = UIUtility.GetLocal(info.description);
		}

		if(labelStats != null)
		{
			labelStats.text = info.stats1;
		}

		if(labelScale != null)
		{
			labelScale.text = info.stats3;
		}

		if(labelNextStats != null)
		{
			labelNextStats.text = info.stats2;
		}

		if(labelSkillName != null)
		{
			UIUtility.SetLocal(labelSkillName, info.displayName);
		}

		if(labelLevel != null)
		{
			// The label is hidden at level 0 or below, but its text is still set.
			NGUITools.SetActive(labelLevel.gameObject, info.level > 0);
			labelLevel.text = UIUtility.GetLocal("LEVEL_WITH_COLON") + info.level;
		}
	}

	private bool PlayAbilityUpgardedEffect()
	{

		if (flashEffect == null)
			return false;

		// An active flash means an effect is already playing, so returning false makes the caller
		// update the labels at once.
		if (flashEffect.gameObject.activeSelf)
				return false;

		NGUITools.SetActive(flashEffect.gameObject, true);
		UITweener tween = flashEffect.GetComponent<UITweener>();
		if (tween == null)
		{
			NGUITools.SetActive(flashEffect.gameObject, false);
			return false;
		}
			
		tween.SetOnFinished(OnAbilityUpgardedEffectFinished);
		tween.Play(true);
		tween.ResetToBeginning();

		// Called by name. For example, a duration of 0.4 refreshes the labels after 0.2 seconds,
		// while the flash is at its midpoint.
		Invoke("DelayedSetInfo",tween.duration/2);

		return true;
	}

	void DelayedSetInfo()
	{
		DoSetInfo(m_info);
	}

	private void OnAbilityUpgardedEffectFinished()
	{
		NGUITools.SetActive(flashEffect.gameObject, false);
	}
}
