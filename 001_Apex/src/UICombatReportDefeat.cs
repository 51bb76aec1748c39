/*
 * Shows the defeat screen of a combat report. SetContent fills the screen from a report: it sets
 * the retry button, the campaign-only stars title, the animators, the reward items and the score
 * stars. Confirm and retry clicks are passed up the hierarchy by message name. The hint buttons
 * either switch to the hero temple screen or open and close a tips panel. When animation is on,
 * SetContent hides the star roots, and a timed coroutine later reveals them using the star count
 * that SetContent stored.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UICombatReportDefeat : UIReportLootBaseView {

    public UIButton buttonConfirm;
    public UIButton buttonRetry;
    public Animator [] animators;
    public Transform[] tagScoreStarsRoots;
    public float LABEL_ANIMATION_TIME = 0.5f;
    public float VICTORY_INVOKE_TIME = 6.0f;
    private ICombatReportInfo m_reportInfo;

    public UITable btnsRoot;
    public UIButton buttonHintAbility;
    public UIButton buttonHintPromotion;
    public UIButton buttonHintMore;
    public UIButton buttonTipsClose;
    public UIButton buttonTipsOkay;
    public Transform moreTipsPanel;
    public Transform starsTitleRoot;

    int m_scoreStarsNum = 3;

    void Start() {
        if (buttonConfirm != null)
            EventDelegate.Add(buttonConfirm.onClick, HandleOnButtonConfirmClick);
        if (buttonRetry != null)
            EventDelegate.Add(buttonRetry.onClick, HandleOnButtonRetryClick);

        if (buttonHintAbility != null) {
            EventDelegate.Add(buttonHintAbility.onClick, HandleBtnHintAbility);
        }
        if (buttonHintPromotion != null) {
            EventDelegate.Add(buttonHintPromotion.onClick, HandleBtnHintPromotion);
        }
        if (buttonHintMore != null) {
            EventDelegate.Add(buttonHintMore.onClick, HandleBtnHintMore);
        }
        if (buttonTipsClose != null) {
            EventDelegate.Add(buttonTipsClose.onClick, CloseMoreTipsPanel);
        }
        if (buttonTipsOkay != null) {
            EventDelegate.Add(buttonTipsOkay.onClick, CloseMoreTipsPanel);
        }
    }

    /// <summary>
    /// Switches to the Manor context and then into HeroTempleSelect on top of it. This handler and
    /// the promotion handler differ only in their extra arguments: this one adds "forceToTab", 1
    /// before the "BI" pair.
    /// </summary>
    private void HandleBtnHintAbility() {
        ClientContext.Instance.SwitchTo(ContextNodeType.Manor, "Ignore", true);
        ClientContext.Instance.SwitchIn(ContextNodeType.HeroTempleSelect, "forceToTab", 1, "BI", "defeat_btn_hint_ability");
    }

    private void HandleBtnHintPromotion() {
        ClientContext.Instance.SwitchTo(ContextNodeType.Manor, "Ignore", true);
        ClientContext.Instance.SwitchIn(ContextNodeType.HeroTempleSelect, "BI", "defeat_btn_hint_promotion");
    }

    private void HandleBtnHintMore() {
        if (moreTipsPanel != null) {
            NGUITools.SetActive(moreTipsPanel.gameObject, true);
        }
    }

    private void CloseMoreTipsPanel() {
        if (moreTipsPanel != null) {
            NGUITools.SetActive(moreTipsPanel.gameObject, false);
        }
    }


    /// <summary>
    /// The receiver is found by method name on this object or its parents. DontRequireReceiver
    /// means nothing happens if no receiver exists, so renaming either side breaks the link without
    /// any error.
    /// </summary>
    void HandleOnButtonRetryClick() {
        SendMessageUpwards("OnButtonRetryClick", SendMessageOptions.DontRequireReceiver);
    }

    void HandleOnButtonConfirmClick() {
        SendMessageUpwards("OnButtonConfirmClick", SendMessageOptions.DontRequireReceiver);
    }

    public void SetContent(ICombatReportNormalInfo report) {
        if (report == null)
            return;

        m_reportInfo = report;

        // Hides a tips panel that was opened earlier, so it does not carry over into this report.
        CloseMoreTipsPanel();

        bool playAnimation = report.PlayAnimation;

        if (buttonRetry != null) {
            NGUITools.SetActive(buttonRetry.gameObject, report.CanRetry);
        }

        // Runs after the retry button's visibility is set, so the button layout follows it.
        if (btnsRoot != null) {
            btnsRoot.enabled = true;
            btnsRoot.Reposition();
        }

        if (starsTitleRoot != null) {
            NGUITools.SetActive(starsTitleRoot.gameObject, report.GetCombatType() == UICombatType.Campaign);
        }

        for (int i = 0; i < animators.Length; i++) {
            Animator animator = animators[i];
            if (animator == null)
                continue;
            animator.enabled = playAnimation;
        }


        IList<UIGameThingInfo> rewards = report.GetRewards(string.Empty);
        CreateRewards(rewards, rewardItemRoot, false, true);

        if (noRewards != null) {
            NGUITools.SetActive(noRewards, rewards == null || rewards.Count == 0);
        }

        // Star i (counting from zero) is lit when i + 1 <= stars. For example, 2 stars with 3
        // roots lights roots 0 and 1, but not root 2.
        m_scoreStarsNum = report.GetScoreStars();
        if (tagScoreStarsRoots != null) {
            for (int i = 0; i < tagScoreStarsRoots.Length; i++) {
                Transform root = tagScoreStarsRoots[i];
                Animator anim = root.Find("star_large").GetComponent<Animator>();
                if (anim != null) {
                    anim.enabled = playAnimation;
                }

                Transform stars = root.Find("star_large/star_large_on");
                if (stars != null) {
                    NGUITools.SetActive(stars.gameObject, i + 1 <= m_scoreStarsNum);
                }

                // With animation on, the roots start hidden; if showStars is false, they stay
                // hidden.
                if (playAnimation) {
                    NGUITools.SetActive(root.gameObject, false);
                }
            }

            // InvokeShowStars is called by name, so renaming it silently stops the reveal.
            if (report.showStars)
                Invoke("InvokeShowStars", 0.5f);
        }
    }

    void InvokeShowStars() {
        StartCoroutine(ShowStars());
    }

    /// <summary>
    /// After the 0.5 s Invoke delay, each root waits another 0.5 s, so three roots appear at 1.0,
    /// 1.5 and 2.0 s. Only lit stars play the sound.
    /// </summary>
    IEnumerator ShowStars() {
        if (tagScoreStarsRoots != null) {
            for (int i = 0; i < tagScoreStarsRoots.Length; i++) {
                yield return new WaitForSeconds(0.5f);
                NGUITools.SetActive(tagScoreStarsRoots[i].gameObject, true);
                if (i < m_scoreStarsNum) {
                    SoundMgr.PlayUISound("combat_victory_star_play");
                }
            }
        }
    }
}
