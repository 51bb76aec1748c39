/*
 * Shows a mana value on a panel that a TweenPosition on root moves from one marker to another. The
 * move is either animated or jumps straight to the end point, and Hide deactivates the panel.
 */
using UnityEngine;

public class UICombatReportManaSlide : MonoBehaviour {
    public GameObject root;
    public UILabel manaLabel;

    public Transform from;
    public Transform to;

    public void Slide(int value, bool play) {
        NGUITools.SetActive(root, true);
        TweenPosition tween = root.GetComponent<TweenPosition>();
        if (from != null)
            tween.from = from.localPosition;
        if (to != null)
            tween.to = to.localPosition;
        tween.ResetToBeginning();
        if (play) {
            tween.PlayForward();
        }
        else {
            root.transform.localPosition = to.localPosition;
        }
        manaLabel.text = value.ToString();
    }

    public void Hide() {
        NGUITools.SetActive(root, false);
    }
}
