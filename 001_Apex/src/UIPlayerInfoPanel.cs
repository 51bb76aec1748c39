/*
 * Fills the player header with name, level, icon and an experience meter, and animates experience
 * gain. SetInfo sets the meter and places animationFill, hidden and empty, at the meter's current
 * end. PlayExpAniamtion then moves the meter to the new value and shows the fill over the span
 * that was gained.
 */
using UnityEngine;

public class UIPlayerInfoPanel : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelLevel;
    public UIProgressBar meterExp;
    public Transform playerIcon;

    /// <summary>
    /// The meter value is mapped into this range rather than 0 to 1: with xpMin 0.1, xpMax 0.9 and
    /// 50 of 100 exp, the value is 0.1 + 0.8 * 0.5 = 0.5.
    /// </summary>
    public float xpMin;
    public float xpMax;

    public UISprite animationFill;

    public void SetInfo(UIPlayerInfo info)
    {
        if (info == null)
        {
            return;
        }

        if (labelName != null)
        {
            labelName.text = info.name;
        }

        if (labelLevel != null)
        {
            labelLevel.text = info.level.ToString();
        }

        // With expTotal of zero or below, the meter keeps its previous value.
        if (meterExp != null &&
            info.expTotal > 0)
        {
            meterExp.value = xpMin + (xpMax - xpMin) * ((info.expTotal > 0) ?
                (float)info.expCurrent / (float)info.expTotal : 0f);
        }

        if (playerIcon != null)
        {
            UIUtility.SetImage(playerIcon, info.icon);
        }

        if (animationFill != null)
        {
            NGUITools.SetActive(animationFill.gameObject, false);
            Transform fillTransform = meterExp.foregroundWidget.transform;
            animationFill.fillAmount = 0f;
            // Rotates the fill past the meter's foreground by the meter value as a fraction of a
            // full turn, so a value of 0.25 turns it 90 degrees.
            animationFill.transform.localEulerAngles = new Vector3(
                fillTransform.localEulerAngles.x,
                fillTransform.localEulerAngles.y,
                fillTransform.localEulerAngles.z + meterExp.value * 360f);
        }
    }

    public void PlayExpAniamtion(UIPlayerInfo newInfo, bool levelUp)
    {
        if (labelLevel != null)
        {
            labelLevel.text = newInfo.level.ToString();
        }

        // Stays 0 when the meter is not updated, so the fill then spans the whole new value.
        float oldValue = 0f;
        if (meterExp != null &&
            newInfo.expTotal > 0)
        {
            oldValue = meterExp.value;
            meterExp.value = xpMin + (xpMax - xpMin) * ((newInfo.expTotal > 0) ?
                (float)newInfo.expCurrent / (float)newInfo.expTotal : 0f);
        }

        if(animationFill == null)
        {
            return;
        }

        NGUITools.SetActive(animationFill.gameObject, true);
        if (levelUp)
        {
            animationFill.fillAmount = 1f;
        }
        else
        {
            // Fills only the gained span, for example 0.3 to 0.5 gives 0.2, starting from the
            // angle SetInfo set.
            animationFill.fillAmount = meterExp.value - oldValue;
        }

        UIUtility.PlayTweener(animationFill.gameObject, true);
    }
}
