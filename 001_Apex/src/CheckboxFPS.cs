/*
 * Binds a toggle to GameCore's FPS display: it starts from the current setting and writes every
 * change back.
 */
using UnityEngine;

public class CheckboxFPS : MonoBehaviour
{
    UIToggle m_toggle;

    private void Awake()
    {
        m_toggle = GetComponent<UIToggle>();
        if (m_toggle == null)
            return;
        m_toggle.value = GameCore.Instance.DisplayFPS;
        EventDelegate.Add(m_toggle.onChange, OnChange);
    }

    private void OnChange()
    {
        GameCore.Instance.DisplayFPS = m_toggle.value;
    }
}
