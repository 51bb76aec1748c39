/*
 * Shows one ability in a list and turns a long press into a popup request. A press or drag-over
 * schedules SendHeroAbilitySelected after 0.5 seconds, and a release, drag-out or drag-end cancels
 * it and sends OnHeroAbilityRelease upward. m_inPress blocks rescheduling once the selection has
 * been sent. The flag is cleared one Invoke later so a stray re-press in the same release cannot
 * fire it again. All of this runs only while m_pressable is true.
 */
using UnityEngine;

public class UIDeploySkillInfoItem : MonoBehaviour
{
    public Transform iconSkill;
    public UILabel skillName;
    public UILabel skillLevel;
    public UILabel skillDesc;
    private bool m_pressable;
	private bool m_inPress;
	private UIHeroAbilityInfo m_abilityInfo;
    void Awake()
	{
		InitPress();
	}

    void Disable()
	{
		m_abilityInfo = null;
	}

    #region Press and Drag Functions
    public void InitPress()
    {
        UIEventTrigger trigger = NGUITools.AddMissingComponent<UIEventTrigger>(gameObject);

        EventDelegate.Add(trigger.onPress, OnPress);

        EventDelegate.Add(trigger.onRelease, OnRelease);

        EventDelegate.Add(trigger.onDragOver, OnPress);

        EventDelegate.Add(trigger.onDragOut, OnRelease);

        EventDelegate.Add(trigger.onDragEnd, OnRelease);

    }

    private void SendHeroAbilitySelected()
    {
        m_inPress = true;
        SendMessageUpwards("OnHeroAbilitySelected",m_abilityInfo, SendMessageOptions.DontRequireReceiver);
    }

	
	/// <summary>
	/// Holding for 0.6 seconds sends the selection at 0.5 seconds. Releasing at 0.3 seconds cancels
	/// it before it fires.
	/// </summary>
	private void OnPress()
	{
        if (m_pressable && ! m_inPress)
        {
            Invoke("SendHeroAbilitySelected", 0.5f);
        }
	}

	private void OnRelease()
	{
        if (! m_pressable)
        {
            return;
        }
        if (IsInvoking("SendHeroAbilitySelected"))
        {
			CancelInvoke("SendHeroAbilitySelected");
        }

        SendMessageUpwards("OnHeroAbilityRelease", null, SendMessageOptions.DontRequireReceiver);
        // The zero-delay Invoke clears m_inPress after this call rather than inside it.
        Invoke("EndPress", 0);
	}

    private void EndPress()
    {
        m_inPress = false;
    }
    #endregion


    /// <summary>
    /// Sets the content.
    /// </summary>
    /// <param name="abilityInfo">Ability info.</param>
    public void SetContent(UIHeroAbilityInfo abilityInfo)
    {
        if (abilityInfo == null) return;
        if (iconSkill != null)
        {
            UIUtility.SetImage(iconSkill, abilityInfo.icon, null);
        }
        if (skillName != null)
        {
            skillName.text = UIUtility.GetLocal(abilityInfo.displayName);
        }
        if (skillLevel != null)
        {
            skillLevel.text = abilityInfo.level.ToString();
        }
        if (skillDesc != null)
        {
			// stats1 is shown as given, without localization.
			skillDesc.text = abilityInfo.stats1;
        }

    }
}
