/*
 * Debug overlay for the AbilityWindow found in the scene at Start. Once GameCore is ready, it
 * switches the UI to the "Empty" screen a single time. Each OnGUI draws ability and prefab text
 * fields plus Create Hero and Fire Ability buttons.
 */
using UnityEngine;
using net.velmevel.proto;

public class AbilityWindowDebugUI : MonoBehaviour
{
    AbilityWindow m_abilityWindow;
    bool m_initialized = false;

    float m_buttonHeight = 18f;
    float m_buttonHSpacing = 10f;
    float m_buttonVSpacing = 2f;
    float m_buttonVMargin = 30f;
    float m_textBoxWidth = 120f;
    string  m_prefabName  = "RIG_HC002_L01";
    string  m_abilityName = "Hero11_1_Active";

    void Start()
    {
        m_abilityWindow = FindObjectOfType<AbilityWindow>();
    }

    void Update()
    {
        if(!m_initialized && GameCore.Instance != null && GameCore.Instance.IsReady)
        {
            m_initialized = true;

            GameUI.SwitchScreen("Empty", true, null, string.Empty);
        }
    }

    void OnGUI()
    {
        // Rows start at y = 60 (twice the margin). Each following row is 20 pixels lower: 18 of
        // height plus 2 of spacing.
        Rect buttonPos = new Rect(m_buttonHSpacing, 2*m_buttonVMargin, m_textBoxWidth, m_buttonHeight);
        m_abilityName = GUI.TextField(buttonPos,  m_abilityName);
        buttonPos.y += (m_buttonVSpacing + m_buttonHeight);
        m_prefabName = GUI.TextField(buttonPos, m_prefabName);
        buttonPos.y += (m_buttonVSpacing + m_buttonHeight);

        if (GUI.Button(buttonPos, "Create Hero") && m_abilityWindow != null)
        {
            m_abilityWindow.CreateHero(m_prefabName, m_abilityName);
        }

        buttonPos.y += (m_buttonVSpacing + m_buttonHeight);
        if (GUI.Button(buttonPos, "Fire Ability") && m_abilityWindow != null)
        {
            m_abilityWindow.FireAbility();
        }

    }
}
