/*
 * Renders a loaded combat character into a render texture so that one of its abilities can be
 * previewed. Callers reach the single instance through Instance. CreateHero starts an asynchronous
 * CharacterLoader load. combatCharacterCallback then parents the character here, finds its
 * Animator, attaches an AbilityWindowEventHandler with the ability's data and aims the
 * PreviewCamera at it. FireAbility sets the animator trigger and activates the handler. IsPlaying
 * stays true until the handler reports Done, and UnloadCharacter undoes the setup.
 */
using net.velmevel.proto;
using System;
using UnityEngine;

public class AbilityWindow : MonoBehaviour
{
    #region Variable Decls

    const string PREFAB_PATH = "AbilityWindow";

    GameObject m_character;
    /// <summary>
    /// Together with m_abilityName, this records what is loaded so CreateHero can skip a repeat
    /// request. Both are reset to empty on unload.
    /// </summary>
    string     m_charPrefabName = string.Empty;
    string     m_abilityName = string.Empty;
    /// <summary>
    /// Set from a successful BeginLoad call until combatCharacterCallback runs. While it is set,
    /// CreateHero ignores new requests.
    /// </summary>
    bool       m_isLoading;

    Animator m_animator;

    AbilityWindowEventHandler m_eventHandler;

    public PreviewCamera m_camera;

    readonly string k_activeAbilityTrigger = "TRIGGER_DEBUG_ACTIVE_ABILITY";

    RenderTexture m_texture;
    public int textureWidth = 256;
    public int textureHeight = 256;

    // for Singleton Pattern 
    static AbilityWindow s_instance = null;

    #endregion

    #region Properties

    public RenderTexture PreviewTexture
    {
        get { return m_texture; }
    }

    public bool IsLoaded
    {
        get { return !m_isLoading; }
    }

    /// <summary>
    /// Without a handler, this stays true for as long as an animator exists.
    /// </summary>
    public bool IsPlaying
    {
        get
        {
            if (m_animator == null)
                return false;

            return !(m_eventHandler != null && m_eventHandler.Done);
        }
    }

    public static AbilityWindow Instance
    {
        get
        {
            // If the prefab load fails, this stays null and the next access tries again.
            if (s_instance == null)
                s_instance = AddAbilityWindow();
            return s_instance;
        }
    }

    /// <summary>
    /// Instantiation runs Awake, which already stores the instance. If the prefab lacks the
    /// component, the copy is destroyed and null is returned.
    /// </summary>
    static AbilityWindow AddAbilityWindow()
    {
        UnityEngine.Object prefab = Resources.Load(PREFAB_PATH, typeof(GameObject));
        if (prefab == null)
        {
            Debug.LogError("AbilityWindow prefab null");
            return null;
        }
        GameObject go = UnityEngine.Object.Instantiate(prefab) as GameObject;
        go.name = prefab.name;

        AbilityWindow window = go.GetComponent<AbilityWindow>();
        if (window == null)
        {
            UnityEngine.Object.Destroy(go);
            Debug.LogError("No AbilityWindow script attached to the prefab");
            return null;
        }

        if (GameCore.Instance != null)
        {
            go.transform.parent = GameCore.Instance.gameObject.transform;
            go.transform.localPosition = Vector3.zero;
        }

        return window;
    }


    #endregion

    #region Unity Methods

    void Awake()
    {
        s_instance = this;

        RenderTextureFormat format = RenderTextureFormat.Default;
        // When the probe returns false, no texture is made. The camera below then gets a null
        // target, so it renders to the screen.
        if (DeviceProbe.GetProperRenderTextureFormat(ref format, false))
        {
            m_texture = new RenderTexture(textureWidth, textureHeight, 16, format);
            m_texture.name = "AbilityWindow";
        }

        // Find a camera if we do not already have one.
        if(m_camera == null)
        {
            foreach (Camera cam in Camera.allCameras)
            {
                m_camera = cam.GetComponent<PreviewCamera>();
                if(m_camera != null)
                {
                    break;
                }
            }
        }

        // No camera found.
        if (m_camera == null)
        {
            Debug.LogWarning("There are no PreviewCameras in the level.");
            return;
        }

        // Plug texture into camera.
        Camera camComponent = m_camera.GetComponent<Camera>();
        if (camComponent != null)
            camComponent.targetTexture = m_texture;
    }


    void Start()
    {
    }

    void Update()
    {
    }

    void OnDestroy()
    {
        // Cleanup is skipped while the game is quitting.
        if (GameCore.IsQuiting == true)
        {
            return;
        }

        UnityEngine.Object.Destroy(m_texture);
        m_texture = null;

        if (m_character != null)
        {
            UnityEngine.Object.Destroy(m_character);
            m_character = null;
        }
    }

    #endregion

    #region Debug Interface

    /// <summary>
    /// The names are stored before loading so that the callback can look up the ability data by
    /// name. m_isLoading is set only when BeginLoad returns an object.
    /// </summary>
    public void CreateHero(string prefabName, string abilityName)
    {
        if (m_isLoading)
            return;

        if (m_character != null && m_charPrefabName == prefabName && m_abilityName == abilityName)
            return;

        if (m_character != null)
        {
            UnloadCharacter();
        }
        m_charPrefabName = prefabName;
        m_abilityName = abilityName;

        bool isDebug = true;
        GameObject go = CharacterLoader.BeginLoad(prefabName, CharacterDef.LoadType.Combat, combatCharacterCallback, null, isDebug);
        if (go != null)
        {
            m_isLoading = true;
        }
    }

    private void combatCharacterCallback(GameObject go, object cookie)
    {
        if (go != null)
        {
            NGUITools.SetLayer(go, gameObject.layer);
            m_character = go;
            m_character.transform.parent = transform;
            m_character.transform.position = Vector3.zero;

            // m_animator is needed for playing the attack anim
            m_animator = m_character.GetComponent<Animator>();
            if (m_animator == null)
                m_animator = m_character.GetComponentInChildren<Animator>();

            // Attach animation events handler
            m_eventHandler = m_character.AddComponent<AbilityWindowEventHandler>();
            AbilityData abilityData = AbilityData.GetAbilityData(m_abilityName);
            if (m_eventHandler != null)
            {
                m_eventHandler.SetAbilityData(abilityData);
            }

            Transform t = OUtility.FindChild(m_character.transform, "ACH_CoreCast");

            // Move camera to the character
            Vector3 offset = Vector3.zero;
            if(t != null)
            {
                // Example: a core cast point at height 2 gives offset.y = -0.5. SetOffset adds
                // this to the character's own position.
                offset.y -= (t.position.y / 4f);
            }

            if (m_camera != null)
            {
                m_camera.SetTarget(go.transform);
                m_camera.SetOffset(offset);
            }
        }
        // This is cleared even when the load failed with a null object, so a new CreateHero call
        // is accepted.
        m_isLoading = false;
    }

    public void FireAbility()
    {
        if (m_animator != null)
        {
            m_animator.SetTrigger(k_activeAbilityTrigger);
            m_eventHandler.Activate();
        }
    }

    public void RotateCamera(float degrees)
    {
    }

    /// <summary>
    /// The handler is deactivated first so its projectile, line and FX stop before it is destroyed.
    /// Clearing the names lets the same pair load again.
    /// </summary>
    public void UnloadCharacter()
    {
        if (m_character != null)
        {
            if (m_eventHandler != null)
            {
                m_eventHandler.Deactivate();
                UnityEngine.Object.Destroy(m_eventHandler);
                m_eventHandler = null;
            }
            CharacterDef.Unload(m_character.gameObject);
            m_charPrefabName = string.Empty;
            m_abilityName = string.Empty;
            m_character = null;
            m_animator = null;
        }
    }

    public void SetPixelSize(int width, int height)
    {
        // Only a texture not yet created on the GPU is resized, since Unity does not allow
        // resizing a created render texture. ResetAspect then recomputes the camera's aspect from
        // the new size.
        if (m_texture == null || m_texture.IsCreated() || (m_texture.width == width && m_texture.height == height))
            return;

        m_texture.width = width;
        m_texture.height = height;

        if(m_camera != null)
        {
            Camera cam = m_camera.GetComponent<Camera>();
            if(cam != null)
            {
                cam.ResetAspect();
            }
        }
    }
    #endregion
}
