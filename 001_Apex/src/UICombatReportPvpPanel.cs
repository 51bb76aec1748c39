/*
 * Shows the PvP combat report. SetContent passes the owner and opponent sides of the report to
 * their team panels, and confirm clicks are sent upward by message name. An optional effect plays
 * at the title's position each time the panel is enabled.
 */
using UnityEngine;

public class UICombatReportPvpPanel : MonoBehaviour {
    public Transform title;
    public UIButton buttonConfirm;
    public UIPvpTeamPanel owner;
    public UIPvpTeamPanel opponent;


    public string effectName;
    public float LABEL_ANIMATION_TIME = 0.5f;
    public float VICTORY_INVOKE_TIME = 1.0f;

    void Start() {
        if (buttonConfirm != null)
            EventDelegate.Add(buttonConfirm.onClick, HandleOnButtonConfirmClick);
    }

    /// <summary>
    /// An empty effectName skips the effect. A created effect is moved onto this panel's layer, and
    /// it is stopped with a warning if it has no FXAnimCtrl.
    /// </summary>
    void PlayCheckFX() {
        if (!string.IsNullOrEmpty(effectName)) {
            IFXInstance fxInstance = FXMgr.PlayFX(effectName, title.position, default(Quaternion));
            if (fxInstance != null) {
                NGUITools.SetLayer(fxInstance.GameObject, gameObject.layer);
                FXAnimCtrl fxAnim = fxInstance.GameObject.GetComponent<FXAnimCtrl>();
                if (fxAnim == null) {
                    Debug.LogWarning("No anim ctrl component found on " + fxInstance.Config.name + ".  Stopping FX.");
                    FXMgr.StopFX(fxInstance);
                }
            }
            else {
                Debug.LogWarning("Unable to create effect " + effectName);
            }
        }
    }

    void OnEnable() {
        PlayCheckFX();
    }

    void HandleOnButtonConfirmClick() {
        SendMessageUpwards("OnButtonConfirmClick", SendMessageOptions.DontRequireReceiver);
    }

    public void SetContent(ICombatReportPVPInfo report) {
        if (report == null)
            return;

        // Either team panel may be unassigned, and that side is then left untouched.
        if (owner != null)
            owner.SetContent(report.GetOwner());
        if (opponent != null)
            opponent.SetContent(report.GetOpponent());
    }
}
