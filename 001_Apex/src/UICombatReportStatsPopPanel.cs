/*
 * Fills the hero detail pop panel with the energy count, the formatted damage taken and dealt, and
 * their progress bars. It also reports half its widget height so the panel can be positioned.
 */
using UnityEngine;

public class UICombatReportStatsPopPanel : MonoBehaviour {

    private UIWidget m_panel;

    public UILabel labelEnergyValue;
    public UIProgressBar progressTaken;
    public UILabel labelTakenValue;
    public UIProgressBar progressDealt;
    public UILabel labelDealtValue;

    /// <summary>
    /// Requires a non-null detail; the hero panel only calls this method when it has one.
    /// </summary>
    public void SetContent(UICombatReportStatsDetail detail) {
        if (labelEnergyValue != null) {
            labelEnergyValue.text = detail.energyCount.ToString();
        }

        if (labelTakenValue != null) {
            labelTakenValue.text = UIUtility.NumFormat(detail.damageTaken);
        }

        if (labelDealtValue != null) {
            labelDealtValue.text = UIUtility.NumFormat(detail.damageDealt);
        }

        if (progressTaken != null) {
            progressTaken.value = detail.takenProgress;
        }

        if (progressDealt != null) {
            progressDealt.value = detail.dealtProgress;
        }
    }

    public float GetOffsetY() {
        if (m_panel == null) {
            m_panel = GetComponent<UIWidget>();
        }
        // height is an int, so odd heights round down: 81 gives 40.
        return m_panel.height / 2;
    }
}
