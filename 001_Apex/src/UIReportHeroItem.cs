/*
 * Shows a hero's stars, level and experience bar on a combat report and, when the hero levelled
 * up, animates the bar past full before showing level-up effects. SetInfo stores the hero and
 * fills the stars. For report infos it sets the bar and level label, and on a level-up starts an
 * iTween value tween that calls updateFloat on each update. updateFloat wraps values above 1 back
 * into the bar, and past 0.9 it raises the level label and fires DisplayLevelUp once. Replay stops
 * the tween and runs SetInfo again with the stored hero.
 */
using UnityEngine;
using net.velmevel.proto;

public class UIReportHeroItem : UIBattleHeroItem
{
    public StarRating stars;
    public UILabel labelLevel;
    public UIProgressBar progressBarEXP;
    public UILabel animationLabel;
    private int m_level;
    public string effectName;
    public string effectSound;
    public float displayDelay = 5f;

    private bool levelUped = false;
    private bool playedflag = false;

    public Animator tagLevelupRoot;

    private UIBattleHeroInfo m_heroInfo;
    private bool m_secondPlay = false;

    private IFXInstance m_levelUpFx;
    /// <summary>
    /// Receives each tweened value, which runs from expLast to expCurrent + 1 on a level-up.
    /// Example: tweening 0.6 to 1.3, the label shows m_level + 1 and the effects play once the
    /// value passes 0.9, which only happens when labelLevel is assigned; values above 1 are shifted
    /// down by one, so 1.3 shows as 0.3 on the bar.
    /// </summary>
    private void updateFloat(float value) 
    {
        if (value > 0.9f && levelUped && !playedflag && labelLevel != null)
        {
            labelLevel.text = (m_level + 1).ToString();
            DisplayLevelUp();
        }

        if (value > 1f)
        {
            value--;
        }
        if (progressBarEXP != null)
        {
            progressBarEXP.value = value;
        }
    }

    public void Replay()
    {
        if(m_heroInfo != null)
        {
            // Stopping the running value tween first keeps an earlier animation from calling
            // updateFloat alongside the new one.
            iTween.Stop(gameObject, "value");
            SetInfo(m_heroInfo);
        }
    }

    public override void SetInfo(UIBattleHeroInfo hero)
    {
        base.SetInfo(hero);

        // base.SetInfo still runs for null, but the stored hero is left as it was.
        if (hero == null)
            return;

        m_heroInfo = hero;

        if (stars != null)
        {
            stars.SetStars(hero.starRating);
        }

        var rr = hero as UICombatReportHeroInfo;
        // Only report infos carry experience data; other infos skip the bar, the level label and
        // the animation.
        if (rr == null)
            return;

        m_level = hero.level;

        float exp = rr.expCurrent;
        if (tagLevelupRoot != null)
        {
            // The level-up tag is hidden on every refresh, so a replay starts without it.
            NGUITools.SetActive(tagLevelupRoot.gameObject, false);
        }

        if (playAnimation)
        {
            levelUped = rr.levelUped;
            if (levelUped)
            {
                if (animationLabel != null)
                {
                    animationLabel.text = UIUtility.GetLocal("COMBAT/REPORT_LEVEL_UP");
                }

                // The label starts one level lower because updateFloat reveals the new level as
                // the bar nears full.
                m_level = hero.level - 1;

                float exp_cur = rr.expCurrent;
                if (rr.levelUped)
                {
                    // Adding 1 makes the tween run past full into the new level's share, which
                    // updateFloat subtracts again.
                    exp_cur += 1;
                }
                // The bar first shows the old experience, matching the tween's start value.
                exp = rr.expLast;

                // Reset so the level-up effect can fire again on a replay.
                playedflag = false;

                iTween.ValueTo(gameObject, iTween.Hash(
                "from", rr.expLast,
                "to", exp_cur,
                "time", 2f,
                "delay", displayDelay,
                "onupdate", "updateFloat",
                "easetype", iTween.EaseType.linear
                ));

            }
            else if (rr.capped)
            {
                if (animationLabel != null)
                {
                    animationLabel.text = UIUtility.GetLocal("COMBAT/REPORT_CAPPED");
                }
                // A capped hero gets only the tag animation after the same delay, with no tween,
                // effect or sound.
                Invoke("ShowLevelUpAnimation", displayDelay);
            }
        }


        if (progressBarEXP != null)
        {
            progressBarEXP.value = exp;
        }

        if (labelLevel != null)
        {
            labelLevel.text = m_level.ToString();
        }
    }

    /// <summary>
    /// Marks the effect as played so later values above 0.9 skip it, plays the optional effect
    /// under this transform on the UI layer, stops it again when it lacks an FXAnimCtrl, plays the
    /// sound, then shows the tag.
    /// </summary>
    private void DisplayLevelUp()
    {
        playedflag = true;

        if (!string.IsNullOrEmpty(effectName))
        {
            var levelUpFx = FXMgr.PlayFX(effectName, transform);
            // Kept so StopLevelUpFx can stop the most recent effect later.
            m_levelUpFx = levelUpFx;
            if (levelUpFx != null)
            {
                NGUITools.SetLayer(levelUpFx.GameObject, gameObject.layer);
                var animCtrl = levelUpFx.GameObject.GetComponent<FXAnimCtrl>();
                if (animCtrl == null)
                {
                    Debug.LogWarning("No anim ctrl component found on " + levelUpFx.Config.name + ".  Stopping FX.");
                    FXMgr.StopFX(levelUpFx);
                }
            }
        }
        if (effectSound != null)
        {
            SoundMgr.PlayUISound(effectSound);
        }

        ShowLevelUpAnimation();
    }

    private void ShowLevelUpAnimation()
    {
        if (tagLevelupRoot != null)
        {
            NGUITools.SetActive(tagLevelupRoot.gameObject, true);
            tagLevelupRoot.enabled = true;
        }
    }

    void StopLevelUpFx()
    {
        if (m_levelUpFx != null)
        {
            FXMgr.StopFX(m_levelUpFx);
        }
    }
}
