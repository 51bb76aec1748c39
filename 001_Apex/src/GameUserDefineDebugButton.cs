/*
 * Runs a debug menu button that shows its id as its label and reports that id to the owning menu
 * when clicked. Clicks before Regeister is called do nothing.
 */
using UnityEngine;

public class GameUserDefineDebugButton : MonoBehaviour, IDisableObfuscation
{
    public UILabel label_field;

    private GameDebugMenu m_debugMenu = null;
    private string m_id = null;

    public void Regeister(string id, GameDebugMenu owner)
    {
        m_debugMenu = owner;
        m_id = id;
        label_field.text = id;
    }

    void OnClick()
    {
        if (m_debugMenu != null)
        {
            m_debugMenu.OnUserButtonClick(m_id);
        }
    }
}
