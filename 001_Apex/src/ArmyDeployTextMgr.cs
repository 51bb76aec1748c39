using System;
using System.Collections.Generic;

/// <summary>
/// Diffs successive indicator sets into text for newly activated and deactivated indicators.
/// </summary>
public class ArmyDeployTextMgr {
    private List<DeployAbilityIndicator> m_activeIndicators = new List<DeployAbilityIndicator>();
    private List<string> m_deletionStrings = new List<string>();
    private List<string> m_addedStrings = new List<string>();

    // Methods:
    public void InitializeIndicators(IList<DeployAbilityIndicator> indicators) {
        m_activeIndicators.Clear();
        m_deletionStrings.Clear();
        m_addedStrings.Clear();

        m_activeIndicators.AddRange(indicators);
    }

    public void UpdateIndicators(IList<DeployAbilityIndicator> indicators) {
        m_addedStrings.Clear();
        m_deletionStrings.Clear();

        // See which indicators are no longer active
        for (int i = m_activeIndicators.Count - 1; i >= 0; --i) {
            if (!indicators.Contains(m_activeIndicators[i])) {

                // Indicator is not in the new list, so it has been deactivated
                if (!string.IsNullOrEmpty(m_activeIndicators[i].DeactivateText)) {
                    m_deletionStrings.Add(m_activeIndicators[i].DeactivateText);
                }

                // Remove this indicator from the active list
                m_activeIndicators.RemoveAt(i);
            }
        }

        // See if there are any indicators we don't recognize
        foreach (DeployAbilityIndicator newIndicator in indicators) {
            if (!m_activeIndicators.Contains(newIndicator)) {

                // Indicator is not in our list, add it
                if (!string.IsNullOrEmpty(newIndicator.ActivateText)) {
                    m_addedStrings.Add(newIndicator.ActivateText);
                }

                // Add this to the active indicators list
                m_activeIndicators.Add(newIndicator);
            }
        }
    }

    // Accessors
    public IList<string> GetDeletionStrings() {
        return m_deletionStrings;
    }

    public IList<string> GetAddedStrings() {
        return m_addedStrings;
    }
}
