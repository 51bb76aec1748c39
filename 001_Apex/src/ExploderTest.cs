/*
 * Test scene driver. Each frame it waits until GameCore reports ready and then switches to the
 * exploder screen once. Two OnGUI buttons then load a statue model through CharacterLoader and
 * hand the loaded object to the assigned ExploderObject. m_isLoading blocks a new load until the
 * loader callback clears it.
 */
using UnityEngine;

// 分解测试用
public class ExploderTest : MonoBehaviour
{
    public Exploder.ExploderObject m_exploder;
    public string m_modelName;

    private GameObject m_character;
    private GameObject m_character2;
    private bool m_isLoading;
    private bool m_initialized;

    private float m_buttonWidthBig = 90f;
    private float m_buttonHeight = 18f;
    private float m_buttonHSpacing = 10f;
    private float m_buttonVSpacing = 2f;
    private float m_buttonVMargin = 30f;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        // Polled every frame until GameCore exists and is ready; after that the screen switch
        // never runs again.
        if (m_initialized == false)
        {
            if (GameCore.Instance != null)
            {
                if (GameCore.Instance.IsReady)
                {
                    m_initialized = true;

                    GameUI.SwitchScreen("PanelExploder", true);
                    
                }
            }
        }

    }

    private void OnGUI()
    {
        // The buttons stack downward from y = 60, and each step adds height plus spacing, 20
        // units.
        var rect = new Rect(m_buttonHSpacing, 2*m_buttonVMargin, m_buttonWidthBig, m_buttonHeight);
        if (GUI.Button(rect, "Create"))
        {
            CreateCharacter();
        }
        rect.y += m_buttonVSpacing + m_buttonHeight;

        if (GUI.Button(rect, "Explode"))
        {
            ExplodeCharacter();
        }
        rect.y += m_buttonVSpacing + m_buttonHeight;
    }

    /// <summary>
    /// Does nothing until a character has loaded and an exploder has been assigned.
    /// </summary>
    private void ExplodeCharacter()
    {
        if (m_character != null)
        {
            if (m_exploder != null)
            {
                m_exploder.ExplodeObject(m_character);
            }
        }
    }

    private void CreateCharacter()
    {
        // Ignores clicks while a load is pending.
        if (m_isLoading)
            return;

        // Any previous models are destroyed before the new load starts.
        if (m_character != null)
        {
            Destroy(m_character);
        }
        if (m_character2 != null)
        {
            Destroy(m_character2);
        }

        bool isStatic = true;
        GameObject go = CharacterLoader.BeginLoad(m_modelName,
                                            CharacterDef.LoadType.Statue,
                                            OnCallback,
                                            null,
                                            isStatic);
        // The flag is set only when BeginLoad returns an object; OnCallback clears it again
        // whether or not the load succeeded.
        if (go != null)
        {
            m_isLoading = true;
        }
    }

    private void OnCallback(GameObject go, object token)
    {
        if (go != null)
        {
            // Moves the loaded model onto this object's layer, then parents it here at the world
            // origin and turns it 135 degrees about the Y axis.
            NGUITools.SetLayer(go, gameObject.layer);
            m_character = go;
            m_character.transform.parent = transform;
            m_character.transform.position = Vector3.zero;
            m_character.transform.Rotate(new Vector3(0, 1, 0), 135);
        }
        m_isLoading = false;
    }

    private void OnCallback2(GameObject go, object token)
    {
        if (go != null)
        {
            NGUITools.SetLayer(go, gameObject.layer);
            m_character2 = go;
            m_character2.transform.parent = transform;
            m_character2.transform.position = Vector3.zero;
        }
        m_isLoading = false;
    }
}
