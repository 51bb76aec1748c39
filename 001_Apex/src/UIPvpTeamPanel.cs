/*
 * Shows one side of a PVP battle: profile labels, power, rating, hero slots and a 3D hero group
 * drawn on teamView. When the info is a UIPVPReportTeamInfo, it also shows the rating change and
 * the report rewards, and after a delay it animates the rating to its new value. The info is kept
 * in m_player, which SetPlayerTeam, Set3DPreview, DoRatingAnimation and the hero selection
 * callbacks all read, so SetContent must set it before they run. OnDisable clears it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;

public class UIPvpTeamPanel : MonoBehaviour
{
    public UILabel powerValue;
    public UIReportLabelControl ratingValue;
    public UITexture Icon; 
    public UILabel nameValue;
    public UILabel levelValue;
    public UIBattlePlayerHeroItem[] playerTeam;
    public UILabel guildShortNameValue;
    public UILabel addRatingValue;
    /// <summary>
    /// Duration in seconds of the rating count started by DoRatingAnimation.
    /// </summary>
    public float RatingAnimationTime = 2.0f;
    /// <summary>
    /// Seconds SetContent waits through Invoke before calling DoRatingAnimation.
    /// </summary>
    public float RatingAniamtionDelay = 2.0f;
    /// <summary>
    /// Set by SetContent and cleared in OnDisable; if a pending DoRatingAnimation finds it null or
    /// not a report, it does nothing.
    /// </summary>
    UIPVPTeamBaseInfo m_player;
    public UITexture teamView;
    /// <summary>
    /// Added to this GameObject on the first Set3DPreview call that has a teamView, and reused on
    /// later calls.
    /// </summary>
    UI3DHeroGroup m_3dPreview;
    public UIGrid playerTeamRoot;
    public Transform heroTipPosition;
    public UIRewardItemResource[] rewards;

    void OnDisable()
    {
        m_player = null;
    }

    void OnHeroSelected(string id)
    {

    }

    public void SetContent(UIPVPTeamBaseInfo player)
    {
        if (player == null)
        {
            return;
        }

        m_player = player;

        if(nameValue != null)
        {
            nameValue.text = player.name;
        }

        if(powerValue != null)
        {
            powerValue.text = UIUtility.NumFormat(player.power);
        }

        if(levelValue != null)
        {
            levelValue.text = string.Format("{0}", player.level);
        }

        if(Icon != null)
        {
            UIUtility.SetTexture(Icon, player.playerIcon);
        }

        if(guildShortNameValue != null)
        {
            guildShortNameValue.text = player.guildShortName;
        }

        if(ratingValue != null)
        {
            // The same start and end value with zero time shows the current rating without
            // animation; for a report the animated change comes later.
            ratingValue.SetPlayInfo(player.rating, player.rating, 0.0f, 0.0f, "{0}");
        }

        UIPVPReportTeamInfo report = player as UIPVPReportTeamInfo;
        if(report != null)
        {
            int addRating = report.addRating;
            Debug.Log("pvp report player addRating:" + addRating);
            if(addRatingValue != null)
            {
                // Only the size of the change is shown, so -15 and +15 both read "15"; a change of
                // 0 hides the label.
                if (addRating < 0)
                {
                    addRating = -addRating;
                }
                addRatingValue.text = addRating.ToString();
                NGUITools.SetActive(addRatingValue.gameObject, addRating != 0);
            }

            // With rating 1200 and addRating -15, DoRatingAnimation later moves the shown value
            // from 1200 to 1185 over RatingAnimationTime.
            Invoke("DoRatingAnimation", RatingAniamtionDelay);

            if(rewards != null)
            {
                // Slot i shows report reward i; slots past the reward count are hidden, and
                // rewards past the slot count are not shown.
                for(int i=0; i<rewards.Length; i++)
                {
                    if(report.rewards.Count > i)
                    {
                        NGUITools.SetActive(rewards[i].gameObject, true);
                        rewards[i].SetInfo(report.rewards[i]);
                    }
                    else
                    {
                        NGUITools.SetActive(rewards[i].gameObject, false);
                    }
                }
            }

            //For guildwar. Hide the score when draw
            if (ratingValue != null)
            {
                // The sign flip above does not change this test; only a change of exactly 0 hides
                // the rating.
                NGUITools.SetActive(ratingValue.gameObject, addRating != 0);
            }
        }

        SetPlayerTeam();
        Set3DPreview();
    }

    void DoRatingAnimation()
    {
        UIPVPReportTeamInfo report = m_player as UIPVPReportTeamInfo;
        if(report != null)
        {
            if(ratingValue != null)
            {
                // Uses the signed addRating from the report, not the absolute value shown in
                // addRatingValue.
                ratingValue.SetPlayInfo(report.rating, report.rating+report.addRating, RatingAnimationTime, 0, "{0}");
            }
        }                
    }

    void SetPlayerTeam()
    {
        if (playerTeam != null)
        {
            // Slot i takes heroes[i]; a slot past the hero count or holding a null hero is hidden
            // and its info cleared with null.
            for (int i = 0; i < playerTeam.Length; ++i)
            {
                UIBattlePlayerHeroItem heroItem = playerTeam[i];
                if (heroItem == null)
                {
                    continue;
                }

                if (m_player.heroes != null && m_player.heroes.Count > i)
                {
                    UIBattlePlayerHeroInfo player = m_player.heroes[i];
                    if (player != null)
                    {
                        NGUITools.SetActive(heroItem.gameObject, true);
                        heroItem.SetInfo(player);
                        heroItem.SetPressable(true);
                        heroItem.SetClickable(false);
                        heroItem.InitPress();

                        continue;
                    }
                }

                NGUITools.SetActive(heroItem.gameObject, false);
                heroItem.SetInfo(null);

            }

            if(playerTeamRoot != null)
            {
                playerTeamRoot.enabled = true;
            }
        }
    }

    void Set3DPreview()
    {
        if (teamView != null)
        {
            if(teamView != null && m_3dPreview == null)
            {
                m_3dPreview = gameObject.AddComponent<UI3DHeroGroup>();
                m_3dPreview.Init(teamView, OnHeroGroupStageSelect, false);
            }

            if(m_3dPreview != null)
            {
                // Rebuilt on every call, so the 3D group follows the current m_player heroes.
                List<HeroGroupViewer.HeroInfo> info = new List<HeroGroupViewer.HeroInfo>();
                if (m_player.heroes != null)
                {
                    // Models are added in heroes order, null heroes skipped, which stage.Index maps
                    // back to in OnHeroGroupStageSelect.
                    foreach(UIBattlePlayerHeroInfo p in m_player.heroes)
                    {
                        if (p == null)
                        {
                            continue;
                        }
                        info.Add(p.ToGroupViewerInfo());
                    }
                }

                m_3dPreview.SetModel(info);
            }
        }
    }

    /// <summary>
    /// The loop ends after its first pass, so when at least one hero is present the tip always
    /// comes from the pressed heroItem, placed at heroTipPosition's local position or at the
    /// origin.
    /// </summary>
    void OnHeroSelected(UIBattlePlayerHeroItem heroItem)
    {
        if(heroItem!=null && m_player != null && m_player.heroes != null)
        {
            foreach(UIBattlePlayerHeroInfo player in m_player.heroes)
            {
                Vector3 heroTipPos = heroTipPosition != null ? heroTipPosition.localPosition : Vector3.zero;
                UIBattlePveHeroInfo info = SnapshotUtility.CreateHeroTipsInfo(heroItem.heroID);
                info.colorRank = heroItem.heroInfo.colorRank;
                info.level = heroItem.heroInfo.level;
                info.starRating = heroItem.heroInfo.starRating;
                info.ability.abilityLevel = heroItem.heroInfo.abilityLevel;
                GameUI.Common.ShowHeroTips(heroTipPos, info);
                break;
            }
        }
    }

    /// <summary>
    /// Hides the hero tip when a press ends.
    /// </summary>
    void OnHeroPressRelease()
    {
        GameUI.Common.HideToolTips();
    }

    void OnHeroGroupStageSelect(bool isSelected, HeroGroupViewerStage stage)
    {
        if (isSelected)
        {
            if (m_player != null && m_player.heroes != null && stage != null && stage.Index >= 0 && stage.Index < m_player.heroes.Count)
            {
                Vector3 heroTipPos = heroTipPosition != null ? heroTipPosition.localPosition : Vector3.zero;
                // With heroes [A, null, B], stage index 1 selects B, because nulls are filtered
                // out just as Set3DPreview skips them.
                UIBattlePlayerHeroInfo player = m_player.heroes.Where(h => h != null).ElementAt(stage.Index);
                UIBattlePveHeroInfo info = SnapshotUtility.CreateHeroTipsInfo(player.id);
                info.colorRank = player.colorRank;
                info.level = player.level;
                info.starRating = player.starRating;
                info.ability.abilityLevel = player.abilityLevel;
                GameUI.Common.ShowHeroTips(heroTipPos, info);
            }
        }
        else
        {
            // Deselecting a model hides whatever tooltip is showing.
            GameUI.Common.HideToolTips();
        }
    }
}
