/*
 * Finds the scene's HeroPaperDoll in Awake and holds button layout values and a hero name. Its
 * Start, Update and OnGUI have no body, so it draws nothing.
 */
using UnityEngine;

public class PaperDollDebugUI : MonoBehaviour
{
    private HeroPaperDoll m_paperdoll;

    private float m_buttonWidth = 70.0f;
    private float m_buttonWidthBig = 90.0f;
    private float m_buttonHeight = 30.0f;
    private float m_buttonHSpacing = 10.0f;
    private float m_buttonVSpacing = 5.0f;
    private float m_buttonVMargin = 40.0f;
    public string m_heroName = "Hero_001";

    void Awake()
    {
        m_paperdoll = FindObjectOfType<HeroPaperDoll>();
    }

    void Start ()
    {
	
	}
	
	void Update ()
	{
	
	}

    void OnGUI()
    {
    }
}
